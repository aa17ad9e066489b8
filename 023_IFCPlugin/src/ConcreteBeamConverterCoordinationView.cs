/*
 * Converts concrete beams for the coordination view: a Role of "Foundation" yields IfcFooting
 * whatever the direction; otherwise the start axis direction picks IfcBeam, IfcColumn or
 * IfcMember.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using IFC2X3;
namespace IFCPlugin
{
    class ConcreteBeamConverterCoordinationView : BeamConverter
    {
        public ConcreteBeamConverterCoordinationView(Autodesk.AdvanceSteel.Modelling.ConcreteBeam obj) : base(obj)
        {
        }

        protected override IfcProduct CreateIfcProduct()
        {
            IfcElement creElem = null;
            var obj = ASObject as Autodesk.AdvanceSteel.Modelling.ConcreteBeam;
            var dirX = GetBeamAxisDirectionAtStart();
            // This is an ordinal, case-sensitive match, so "foundation" falls through to the
            // direction tests.
            if (obj.Role == "Foundation")
            {
                creElem = new IfcFooting();
            }
            else if (dirX.IsPerpendicularTo(Vector3d.kZAxis, ContextIFC.Instance.Tol))
            {
                creElem = new IfcBeam();
            }
            else if (dirX.IsParallelTo(Vector3d.kZAxis, ContextIFC.Instance.Tol))
            {
                creElem = new IfcColumn();
            }
            else
            {
                creElem = new IfcMember();
            }
            return creElem;
        }

        protected override void AddProperties(IfcProduct ifcElem)
        {
            // Nothing is added beyond the base properties.
            base.AddProperties(ifcElem);
        }
    }
}
