/*
 * Writes a standard-case wall using only attributes inherited from IfcWall and its ancestors,
 * since this class declares none of its own. The eight slots are GlobalId, OwnerHistory, Name,
 * Description, ObjectType, ObjectPlacement, Representation and Tag. OwnerHistory, ObjectPlacement
 * and Representation are entity references and are written as #EIN; the other slots use their own
 * writers. Each slot is $ when null and * when derived.
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcWallStandardCase 
		   SEE IfcWall; 
	*/
	public class IfcWallStandardCase: IfcWall
	{
		public IfcWallStandardCase() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	// GetType() supplies the keyword, so the runtime class name heads the record, here
		   	// IFCWALLSTANDARDCASE.
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			if(this.GlobalId is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.GlobalId.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.GlobalId.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.OwnerHistory is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.OwnerHistory.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					// For example, an owner history with EIN 5 is written as #5, giving a record
					// that begins IFCWALLSTANDARDCASE(x,#5, where x is the GlobalId text.
					p21File.Write("#"+this.OwnerHistory.EIN);
				}
			}
			p21File.Write(",");
			if(this.Name is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Name.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Name.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.Description is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Description.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Description.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.ObjectType is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.ObjectType.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.ObjectType.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.ObjectPlacement is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.ObjectPlacement.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					p21File.Write("#"+this.ObjectPlacement.EIN);
				}
			}
			p21File.Write(",");
			if(this.Representation is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Representation.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					p21File.Write("#"+this.Representation.EIN);
				}
			}
			p21File.Write(",");
			if(this.Tag is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Tag.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Tag.WriteToP21(p21File);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcWallStandardCase
} // End of namespace IFC2X3
