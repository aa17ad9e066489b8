// Stand-in for the host's Rebar: a bar's hooks and shape, a free-form bar, moving a bar.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class Rebar
    {
        /// <summary>The hook types at the start and end, kept in the bar's parameters.</summary>
        internal ElementId[] m_hooks => new[] { "Hook At Start", "Hook At End" }.Select(n => LookupParameter(n)?.AsElementId() ?? ElementId.InvalidElementId).ToArray();
        internal double[] m_hookRotation = new double[2];

        /// <summary>The hooks of a new bar, and the shape the host makes from its curves (a matching one of the document's if asked).</summary>
        private void SetHooksAndShape(RebarStyle style, RebarHookType startHook, RebarHookType endHook, IList<Curve> curves, XYZ norm, bool useExistingShape)
        {
            AddParameter("Hook At Start", StorageType.ElementId).Set(startHook?.Id ?? ElementId.InvalidElementId);
            AddParameter("Hook At End", StorageType.ElementId).Set(endHook?.Id ?? ElementId.InvalidElementId);
            AddParameter("Shape", StorageType.ElementId).Set(RebarShape.FromCurves(Document, style, curves, norm, useExistingShape).Id);
        }

        /// <summary>A bar read from the model file gets its shape as a new bar does.</summary>
        internal void LoadShape() => AddParameter("Shape", StorageType.ElementId).Set(RebarShape.FromCurves(Document, RebarStyle.Standard, m_bars.Curves, m_bars.Normal, true).Id);

        /// <summary>Makes a free-form bar along the curves; its workshop instructions say whether it is bent.</summary>
        public static Rebar CreateFreeForm(Document doc, RebarBarType barType, Element host, IList<CurveLoop> curves, out RebarFreeFormValidationResult error)
        {
            IList<Curve> all = curves.SelectMany(l => l).ToList();
            XYZ norm = all.Count > 1 ? (all[0].GetEndPoint(1) - all[0].GetEndPoint(0)).CrossProduct(all[1].GetEndPoint(1) - all[1].GetEndPoint(0)) : XYZ.BasisZ;
            Rebar rebar = CreateFromCurves(doc, RebarStyle.Standard, barType, null, null, host, norm.IsZeroLength() ? XYZ.BasisZ : norm, all,
                RebarHookOrientation.Left, RebarHookOrientation.Left, true, true);
            rebar.AddParameter("Workshop Instructions", StorageType.Integer).Set((int)RebarWorkInstructions.Straight);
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
