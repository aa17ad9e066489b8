/*
 * A base for spatial structure elements that adds a long name and a composition type to the
 * inherited product attributes and keeps three inverse relationship lists. WriteToP21 writes nine
 * positional arguments: GlobalId, OwnerHistory, Name, Description, ObjectType, ObjectPlacement,
 * Representation, LongName and CompositionType. IfcBuilding repeats this sequence and appends its
 * own fields instead of calling this method, so any change to the order here has to be mirrored
 * there.
 */
using EbInstanceModel;
using System.Collections.Generic;

namespace IFC2X3
{
	public class IfcSpatialStructureElement : IfcProduct
	{
						[ImmediateAttribute]
		public IfcLabel LongName = default;
		[ImmediateAttribute]
		public IfcElementCompositionEnum CompositionType = default;
		/// <summary>
		/// Fields marked InverseAttribute are not written by WriteToP21, so these three lists add
		/// nothing to the record. They have no initialiser and start as null.
		/// </summary>
		[InverseAttribute]
		public System.Collections.Generic.List<IfcRelReferencedInSpatialStructure> ReferencesElements;
		[InverseAttribute]
		public System.Collections.Generic.List<IfcRelServicesBuildings> ServicedBySystems;
		[InverseAttribute]
		public System.Collections.Generic.List<IfcRelContainedInSpatialStructure> ContainsElements;

				/** empty constructor used during deserialization */
		public IfcSpatialStructureElement() { }

		/// <summary>
		/// A fresh instance writes IFCSPATIALSTRUCTUREELEMENT($,$,$,$,$,$,$,$,$); OwnerHistory,
		/// ObjectPlacement and Representation become #EIN references once set.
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

			// CompositionType writes itself and closes the argument list, so no comma follows it.
			if (this.CompositionType == null) p21File.Write("$");
			else if (this.CompositionType.IsDerived) p21File.Write("*");
			else this.CompositionType.WriteToP21(p21File);

			p21File.Write(")");
		}
	}
}
