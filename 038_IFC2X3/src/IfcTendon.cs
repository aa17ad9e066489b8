/*
 * Holds prestressing tendon data and writes it as one STEP Part 21 record of seventeen positional
 * fields: the nine attributes inherited through IfcReinforcingElement, then PredefinedType and
 * seven measures. Only OwnerHistory, ObjectPlacement and Representation are written as #
 * references. Every other field is written by its own WriteToP21, as $ when null, or as * when
 * derived.
 */
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcTendon: IfcReinforcingElement {
		/// <summary>
		/// PredefinedType is written directly after SteelGrade as field ten, ahead of the measures.
		/// </summary>
		[Immediate]public IfcTendonTypeEnum PredefinedType;
		[Immediate]public IfcPositiveLengthMeasure NominalDiameter;
		[Immediate]public IfcAreaMeasure CrossSectionArea;
		[Immediate]public IfcForceMeasure TensionForce;
		[Immediate]public IfcPressureMeasure PreStress;
		/// <summary>
		/// FrictionCoefficient, AnchorageSlip and MinCurvatureRadius fill fields fifteen to
		/// seventeen in that order.
		/// </summary>
		[Immediate]public IfcNormalisedRatioMeasure FrictionCoefficient;
		[Immediate]public IfcPositiveLengthMeasure AnchorageSlip;
		[Immediate]public IfcPositiveLengthMeasure MinCurvatureRadius;

        public IfcTendon() {}

        /// <summary>
        /// Each check runs null first, then IsDerived, then value. A null field therefore never
        /// reaches IsDerived, and a derived field is written as * whatever value it holds.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File) {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			// An unset GlobalId and OwnerHistory give IFCTENDON($,$, followed by Name's own text.
			if (GlobalId == null) p21File.Write("$"); else if (GlobalId.IsDerived) p21File.Write("*"); else GlobalId.WriteToP21(p21File);
			p21File.Write(",");
			if (OwnerHistory == null) p21File.Write("$"); else if (OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + OwnerHistory.EIN);
			p21File.Write(",");
			if (Name == null) p21File.Write("$"); else if (Name.IsDerived) p21File.Write("*"); else Name.WriteToP21(p21File);
			p21File.Write(",");
			if (Description == null) p21File.Write("$"); else if (Description.IsDerived) p21File.Write("*"); else Description.WriteToP21(p21File);
			p21File.Write(",");
			if (ObjectType == null) p21File.Write("$"); else if (ObjectType.IsDerived) p21File.Write("*"); else ObjectType.WriteToP21(p21File);
			p21File.Write(",");
			if (ObjectPlacement == null) p21File.Write("$"); else if (ObjectPlacement.IsDerived) p21File.Write("*"); else p21File.Write("#" + ObjectPlacement.EIN);
			p21File.Write(",");
			if (Representation == null) p21File.Write("$"); else if (Representation.IsDerived) p21File.Write("*"); else p21File.Write("#" + Representation.EIN);
			p21File.Write(",");
			if (Tag == null) p21File.Write("$"); else if (Tag.IsDerived) p21File.Write("*"); else Tag.WriteToP21(p21File);
			p21File.Write(",");
			if (SteelGrade == null) p21File.Write("$"); else if (SteelGrade.IsDerived) p21File.Write("*"); else SteelGrade.WriteToP21(p21File);
			p21File.Write(",");
			if (PredefinedType == null) p21File.Write("$"); else if (PredefinedType.IsDerived) p21File.Write("*"); else PredefinedType.WriteToP21(p21File);
			p21File.Write(",");
			if (NominalDiameter == null) p21File.Write("$"); else if (NominalDiameter.IsDerived) p21File.Write("*"); else NominalDiameter.WriteToP21(p21File);
			p21File.Write(",");
			if (CrossSectionArea == null) p21File.Write("$"); else if (CrossSectionArea.IsDerived) p21File.Write("*"); else CrossSectionArea.WriteToP21(p21File);
			p21File.Write(",");
			if (TensionForce == null) p21File.Write("$"); else if (TensionForce.IsDerived) p21File.Write("*"); else TensionForce.WriteToP21(p21File);
			p21File.Write(",");
			if (PreStress == null) p21File.Write("$"); else if (PreStress.IsDerived) p21File.Write("*"); else PreStress.WriteToP21(p21File);
			p21File.Write(",");
			if (FrictionCoefficient == null) p21File.Write("$"); else if (FrictionCoefficient.IsDerived) p21File.Write("*"); else FrictionCoefficient.WriteToP21(p21File);
			p21File.Write(",");
			if (AnchorageSlip == null) p21File.Write("$"); else if (AnchorageSlip.IsDerived) p21File.Write("*"); else AnchorageSlip.WriteToP21(p21File);
			p21File.Write(",");
			if (MinCurvatureRadius == null) p21File.Write("$"); else if (MinCurvatureRadius.IsDerived) p21File.Write("*"); else MinCurvatureRadius.WriteToP21(p21File);
			// The closing parenthesis ends field seventeen. Adding an attribute needs another
			// comma and write placed before it.
			p21File.Write(")");
		}

    }
}
