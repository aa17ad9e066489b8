using System;
using System.Collections.Generic;
using EbInstanceModel;
using System.IO;
namespace IFC2X3
{
/// <summary>
/// An IfcSystem is an interrelated group of elements assigned to perform a specific function.  A system grouping can comprise a number of different types of elements - or even be empty (e.g. a system may be created for which there are not initially any specific element assigned).
/// </summary>
public class IfcSystem : IfcGroup
{
	/// <summary>
	/// An inverse attribute. It is the inverse of the attribute Relatingsystem of the IfcRelServicesBuildings relationship.
	/// </summary>
	[InverseAttribute]
	public List<IfcRelServicesBuildings> ServicesBuildings;
	/// <summary>
	/// ServicesBuildings is left null by this constructor.
	/// </summary>
	public IfcSystem() {}
	/// <summary>
	/// Inverse attributes such as ServicesBuildings are not written; the line holds only the five
	/// direct fields, ending with ObjectType.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		p21File.Write(GetType().Name.ToUpper());
		p21File.Write("(");

		if( GlobalId == null ) { p21File.Write("$"); }
		else if( GlobalId.IsDerived ) { p21File.Write("*"); }
		else { GlobalId.WriteToP21(p21File); }

		p21File.Write(",");
		

		// Only the "#" number of the owner history is written here.
		if( OwnerHistory == null ) { p21File.Write("$"); }
		else if( OwnerHistory.IsDerived ) { p21File.Write("*"); }
		else { p21File.Write("#"+OwnerHistory.EIN); }

		p21File.Write(",");
		

		if( Name == null ) { p21File.Write("$"); }
		else if( Name.IsDerived ) { p21File.Write("*"); }
		else { Name.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( Description == null ) { p21File.Write("$"); }
		else if( Description.IsDerived ) { p21File.Write("*"); }
		else { Description.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( ObjectType == null ) { p21File.Write("$"); }
		else if( ObjectType.IsDerived ) { p21File.Write("*"); }
		else { ObjectType.WriteToP21(p21File); }

		p21File.Write(")");
	}
}
}
