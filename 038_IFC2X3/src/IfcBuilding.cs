/*
 * A building-level spatial element with two elevations and a postal address. WriteToP21 writes
 * twelve arguments in order: the seven inherited product fields, then LongName and CompositionType
 * from the spatial structure element, then the three fields declared here. Entity-valued
 * attributes (OwnerHistory, ObjectPlacement, Representation and BuildingAddress) are written as
 * #EIN references, the others through their own WriteToP21, and unset ones as "$". The base
 * class's inverse relationship lists are not written.
 */
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcBuilding : IfcSpatialStructureElement
	{
						/// <summary>
						/// The two elevations are length measures and take positions ten and
						/// eleven; the address is an entity and takes position twelve as a
						/// reference.
						/// </summary>
						[ImmediateAttribute]
		public IfcLengthMeasure ElevationOfRefHeight = default;
		[ImmediateAttribute]
		public IfcLengthMeasure ElevationOfTerrain = default;
		[ImmediateAttribute]
		public IfcPostalAddress BuildingAddress = default;

				/** empty constructor used during deserialization */
		public IfcBuilding() { }

		/// <summary>
		/// Repeats every inherited attribute instead of calling the base method, because the base
		/// closes the parenthesis right after CompositionType.
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");

			if (this.GlobalId == null) p21File.Write("$");
			else if (this.GlobalId.IsDerived) p21File.Write("*");
			else this.GlobalId.WriteToP21(p21File);
			p21File.Write(",");

			if (this.OwnerHistory == null) p21File.Write("$");
			else if (this.OwnerHistory.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.OwnerHistory.EIN);
			p21File.Write(",");

			if (this.Name == null) p21File.Write("$");
			else if (this.Name.IsDerived) p21File.Write("*");
			else this.Name.WriteToP21(p21File);
			p21File.Write(",");

			if (this.Description == null) p21File.Write("$");
			else if (this.Description.IsDerived) p21File.Write("*");
			else this.Description.WriteToP21(p21File);
			p21File.Write(",");

			if (this.ObjectType == null) p21File.Write("$");
			else if (this.ObjectType.IsDerived) p21File.Write("*");
			else this.ObjectType.WriteToP21(p21File);
			p21File.Write(",");

			if (this.ObjectPlacement == null) p21File.Write("$");
			else if (this.ObjectPlacement.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.ObjectPlacement.EIN);
			p21File.Write(",");

			if (this.Representation == null) p21File.Write("$");
			else if (this.Representation.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.Representation.EIN);
			p21File.Write(",");

			if (this.LongName == null) p21File.Write("$");
			else if (this.LongName.IsDerived) p21File.Write("*");
			else this.LongName.WriteToP21(p21File);
			p21File.Write(",");

			if (this.CompositionType == null) p21File.Write("$");
			else if (this.CompositionType.IsDerived) p21File.Write("*");
			else this.CompositionType.WriteToP21(p21File);
			p21File.Write(",");

			if (this.ElevationOfRefHeight == null) p21File.Write("$");
			else if (this.ElevationOfRefHeight.IsDerived) p21File.Write("*");
			else this.ElevationOfRefHeight.WriteToP21(p21File);
			p21File.Write(",");

			if (this.ElevationOfTerrain == null) p21File.Write("$");
			else if (this.ElevationOfTerrain.IsDerived) p21File.Write("*");
			else this.ElevationOfTerrain.WriteToP21(p21File);
			p21File.Write(",");

			// With nothing set, the output is IFCBUILDING($,$,$,$,$,$,$,$,$,$,$,$).
			if (this.BuildingAddress == null) p21File.Write("$");
			else if (this.BuildingAddress.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.BuildingAddress.EIN);

			p21File.Write(")");
		}
	}
}
