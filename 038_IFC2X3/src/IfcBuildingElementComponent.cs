/*
 * A building element component with no attributes of its own, so its record holds the eight
 * inherited attributes from GlobalId to Tag. OwnerHistory, ObjectPlacement and Representation are
 * entity references written as "#" plus EIN. The other five attributes write their own values, and
 * any unset attribute is written as "$".
 */
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcBuildingElementComponent : IfcBuildingElement
	{
				/** empty constructor used during deserialization */
		public IfcBuildingElementComponent() { }

		/// <summary>
		/// The name comes from GetType, so the record begins IFCBUILDINGELEMENTCOMPONENT(; with
		/// nothing set it reads IFCBUILDINGELEMENTCOMPONENT($,$,$,$,$,$,$,$).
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

			// Tag is the eighth and last argument, so no comma follows it.
			if (this.Tag == null) p21File.Write("$");
			else if (this.Tag.IsDerived) p21File.Write("*");
			else this.Tag.WriteToP21(p21File);

			p21File.Write(")");
		}
	}
}
