// Stand-in for the host's Rebar: a bar's hooks and shape, a free-form bar, moving a bar.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class Rebar
    {
        internal ElementId[] m_hooks = { ElementId.InvalidElementId, ElementId.InvalidElementId };
        internal double[] m_hookRotation = new double[2];

        /// <summary>The hooks of a new bar, and the shape the host makes from its curves.</summary>
        private void SetHooksAndShape(RebarStyle style, RebarHookType startHook, RebarHookType endHook, IList<Curve> curves, XYZ norm)
        {
            m_hooks[0] = startHook?.Id ?? ElementId.InvalidElementId;
            m_hooks[1] = endHook?.Id ?? ElementId.InvalidElementId;
            AddParameter("Shape", StorageType.ElementId).Set(RebarShape.FromCurves(Document, style, curves, norm).Id);
        }

        /// <summary>Makes a free-form bar along the curves; its workshop instructions say whether it is bent.</summary>
        public static Rebar CreateFreeForm(Document doc, RebarBarType barType, Element host, IList<CurveLoop> curves, out RebarFreeFormValidationResult error)
        {
            IList<Curve> all = curves.SelectMany(l => l).ToList();
            XYZ norm = all.Count > 1 ? (all[0].GetEndPoint(1) - all[0].GetEndPoint(0)).CrossProduct(all[1].GetEndPoint(1) - all[1].GetEndPoint(0)) : XYZ.BasisZ;
            Rebar rebar = CreateFromCurves(doc, RebarStyle.Standard, barType, null, null, host, norm.IsZeroLength() ? XYZ.BasisZ : norm, all,
                RebarHookOrientation.Left, RebarHookOrientation.Left, true, true);
            rebar.m_shapeDriven = false;
            error = RebarFreeFormValidationResult.Success;
            return rebar;
        }

        public void MoveBy(XYZ translation)
        {
            Document.CheckModifiable();
            m_bars.Curves = m_bars.Curves.Select(c => c.CreateTransformed(Transform.CreateTranslation(translation))).ToList();
            Document.MarkModified(Id);
        }
    }
}
