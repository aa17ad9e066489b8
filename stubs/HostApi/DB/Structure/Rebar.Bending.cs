// Stand-in for the host's Rebar: a bar made from centerline curves, with its type, shape, hooks
// and bar positions; a free-form bar keeps its workshop instructions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class Rebar
    {
        internal List<Curve> m_curves = new List<Curve>();
        internal XYZ m_normal = XYZ.BasisZ;
        internal ElementId[] m_hooks = { ElementId.InvalidElementId, ElementId.InvalidElementId };
        internal double[] m_hookRotation = new double[2];
        internal ElementId m_shapeId = ElementId.InvalidElementId;
        internal int m_positions = 1;
        internal RebarFreeFormAccessor m_freeForm;

        /// <summary>Makes a bar along the curves (in the model); the host gives it a shape made from them.</summary>
        public static Rebar CreateFromCurves(Document doc, RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
            Element host, XYZ norm, IList<Curve> curves, RebarHookOrientation startHookOrient, RebarHookOrientation endHookOrient,
            bool useExistingShapeIfPossible, bool createNewShape)
        {
            if (curves == null || curves.Count == 0)
                throw new Exceptions.ArgumentException("A bar needs at least one curve.", "curves");
            var rebar = new Rebar { m_curves = curves.ToList(), m_normal = norm.Normalize() };
            rebar.m_hooks[0] = startHook?.Id ?? ElementId.InvalidElementId;
            rebar.m_hooks[1] = endHook?.Id ?? ElementId.InvalidElementId;
            doc.AddElement(rebar, Category.For(BuiltInCategory.OST_Rebar));
            rebar.ChangeTypeId(barType.Id);
            rebar.m_shapeId = RebarShape.FromCurves(doc, style, curves, norm).Id;
            return rebar;
        }

        /// <summary>Makes a free-form bar along the curves; its workshop instructions say whether it is bent.</summary>
        public static Rebar CreateFreeForm(Document doc, RebarBarType barType, Element host, IList<CurveLoop> curves, out RebarFreeFormValidationResult error)
        {
            IList<Curve> all = curves.SelectMany(l => l).ToList();
            XYZ norm = all.Count > 1 ? (all[0].GetEndPoint(1) - all[0].GetEndPoint(0)).CrossProduct(all[1].GetEndPoint(1) - all[1].GetEndPoint(0)) : XYZ.BasisZ;
            Rebar rebar = CreateFromCurves(doc, RebarStyle.Standard, barType, null, null, host, norm.IsZeroLength() ? XYZ.BasisZ : norm, all,
                RebarHookOrientation.Left, RebarHookOrientation.Left, true, true);
            rebar.m_freeForm = new RebarFreeFormAccessor(rebar);
            error = RebarFreeFormValidationResult.Success;
            return rebar;
        }

        public bool IsRebarFreeForm() => m_freeForm != null;
        public bool IsRebarShapeDriven() => m_freeForm == null;
        public RebarFreeFormAccessor GetFreeFormAccessor() =>
            m_freeForm ?? throw new Exceptions.InvalidOperationException("The bar is not free form.");
        public DistributionType DistributionType => DistributionType.UniformSpacing;
        public int NumberOfBarPositions => m_positions;
        public int GetBarIndexFromReference(Reference reference) => reference.SubelementKey;

        /// <summary>The centerline curves of the bar; changing them is a change of the bar.</summary>
        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius) => m_curves.ToList();

        public void MoveBy(XYZ translation)
        {
            Document.CheckModifiable();
            m_curves = m_curves.Select(c => c.CreateTransformed(Transform.CreateTranslation(translation))).ToList();
            Document.MarkModified(Id);
        }

        public void SetHookRotationAngle(double angle, int end)
        {
            Document.CheckModifiable();
            m_hookRotation[end] = angle;
            Document.MarkModified(Id);
        }

        public double GetHookRotationAngle(int end) => m_hookRotation[end];
        public ElementId GetHookTypeId(int end) => m_hooks[end];
    }
}
