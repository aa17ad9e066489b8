/*
 * Holds the size and bar data of a reinforcing mesh and writes the entity as one STEP Part 21
 * record. WriteToP21 emits the upper-cased runtime type name, then all 17 attributes in a fixed
 * positional order: the nine inherited ones first, then the eight declared here. Each attribute
 * becomes $ when null, * when flagged IsDerived, a # reference for linked entities, or the value's
 * own serialised text.
 */
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcReinforcingMesh: IfcReinforcingElement {
		/// <summary>
		/// The eight mesh measures are written after SteelGrade in exactly this declaration order.
		/// A reader matches Part 21 fields by position, so reordering the writes changes what each
		/// value means.
		/// </summary>
		[Immediate]public IfcPositiveLengthMeasure MeshLength;
		[Immediate]public IfcPositiveLengthMeasure MeshWidth;
		[Immediate]public IfcPositiveLengthMeasure LongitudinalBarNominalDiameter;
		[Immediate]public IfcPositiveLengthMeasure TransverseBarNominalDiameter;
		[Immediate]public IfcAreaMeasure LongitudinalBarCrossSectionArea;
		[Immediate]public IfcAreaMeasure TransverseBarCrossSectionArea;
		[Immediate]public IfcPositiveLengthMeasure LongitudinalBarSpacing;
		[Immediate]public IfcPositiveLengthMeasure TransverseBarSpacing;

        public IfcReinforcingMesh() {}

        /// <summary>
        /// Writes only the type keyword and the parenthesised attribute list; no instance label or
        /// closing semicolon is written here. A mesh with every field null comes out as
        /// IFCREINFORCINGMESH($,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$), which is seventeen $ separated by
        /// sixteen commas.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File) {
			// Uses the runtime type, so the keyword follows the actual class of the object being
			// written.
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			if (GlobalId == null) p21File.Write("$"); else if (GlobalId.IsDerived) p21File.Write("*"); else GlobalId.WriteToP21(p21File);
			p21File.Write(",");
			// An entity reference is written as # plus the referenced instance's EIN, so EIN 5
			// gives #5. The referenced entity is not serialised inline.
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
			// MeshLength is field ten, the first field declared by this class.
			if (MeshLength == null) p21File.Write("$"); else if (MeshLength.IsDerived) p21File.Write("*"); else MeshLength.WriteToP21(p21File);
			p21File.Write(",");
			if (MeshWidth == null) p21File.Write("$"); else if (MeshWidth.IsDerived) p21File.Write("*"); else MeshWidth.WriteToP21(p21File);
			p21File.Write(",");
			if (LongitudinalBarNominalDiameter == null) p21File.Write("$"); else if (LongitudinalBarNominalDiameter.IsDerived) p21File.Write("*"); else LongitudinalBarNominalDiameter.WriteToP21(p21File);
			p21File.Write(",");
			if (TransverseBarNominalDiameter == null) p21File.Write("$"); else if (TransverseBarNominalDiameter.IsDerived) p21File.Write("*"); else TransverseBarNominalDiameter.WriteToP21(p21File);
			p21File.Write(",");
			if (LongitudinalBarCrossSectionArea == null) p21File.Write("$"); else if (LongitudinalBarCrossSectionArea.IsDerived) p21File.Write("*"); else LongitudinalBarCrossSectionArea.WriteToP21(p21File);
			p21File.Write(",");
			if (TransverseBarCrossSectionArea == null) p21File.Write("$"); else if (TransverseBarCrossSectionArea.IsDerived) p21File.Write("*"); else TransverseBarCrossSectionArea.WriteToP21(p21File);
			p21File.Write(",");
			if (LongitudinalBarSpacing == null) p21File.Write("$"); else if (LongitudinalBarSpacing.IsDerived) p21File.Write("*"); else LongitudinalBarSpacing.WriteToP21(p21File);
			p21File.Write(",");
			if (TransverseBarSpacing == null) p21File.Write("$"); else if (TransverseBarSpacing.IsDerived) p21File.Write("*"); else TransverseBarSpacing.WriteToP21(p21File);
			p21File.Write(")");
		}

    }
}
