// Stand-in for the host's FamilyInstance.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance : Element
    {
        internal FamilyInstance() { }

        public FamilySymbol Symbol => Document?.GetElement(GetTypeId()) as FamilySymbol;
        public Element Host { get; internal set; }
        public XYZ HandOrientation { get; internal set; } = XYZ.BasisX;
        public XYZ FacingOrientation { get; internal set; } = XYZ.BasisY;
        /// <summary>Whether the instance is swept along a profile: the stand-in's instances are placed at a point.</summary>
        public bool HasSweptProfile() => Location is LocationCurve;
        /// <summary>The family's geometry in the instance's place, before cuts and joins: the instance's solids.</summary>
        public GeometryElement GetOriginalGeometry(Options options) => new GeometryElement(GetSolids());
        public ElementId SuperComponentId => LookupParameter("SuperComponent")?.AsElementId() ?? ElementId.InvalidElementId;

        public Transform GetTransform()
        {
            if (Location is LocationCurve) return CurveFrame();
            var t = Transform.Identity;
            t.Origin = (Location as LocationPoint)?.Point ?? XYZ.Zero;
            t.BasisX = HandOrientation;
            t.BasisY = FacingOrientation;
            t.BasisZ = HandOrientation.CrossProduct(FacingOrientation);
            return t;
        }

        public ICollection<ElementId> GetSubComponentIds() =>
            new FilteredElementCollector(Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Where(f => f.SuperComponentId == Id).Select(f => f.Id).ToList();
    }
}
