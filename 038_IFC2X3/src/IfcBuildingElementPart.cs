/*
 * Writes a building element part as one STEP Part 21 entity instance; the class adds no attributes
 * of its own and only emits the eight inherited ones. The upper-cased runtime type name comes
 * first, then the attributes in schema order inside parentheses.
 */
#pragma warning disable CS1591
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
    public class IfcBuildingElementPart:IfcBuildingElementComponent
    {
      public 		IfcBuildingElementPart(){}
        public override void WriteToP21(StreamWriter p21File)
		{ 
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			// Every attribute follows the same rule: null writes "$", a value flagged IsDerived
			// writes "*", and any other value serializes itself.
			if (null==(GlobalId))
			{p21File.Write("$");
			}
			else if (GlobalId.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			GlobalId.WriteToP21(p21File);}
			// Commas go only between attributes, never after the last one, because Part 21 values
			// are positional and an extra or missing separator shifts every later attribute.
			p21File.Write(","); 
			if (null==(OwnerHistory))
			{p21File.Write("$");
			}
			else if (OwnerHistory.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			// Entity references are written as "#" plus the EIN, for example EIN 12 gives "#12";
			// the referenced instance itself is not written here.
			p21File.Write("#");
			p21File.Write(OwnerHistory.EIN);}
			p21File.Write(","); 
			if (null==(Name))
			{p21File.Write("$");
			}
			else if (Name.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			Name.WriteToP21(p21File);}
			p21File.Write(","); 
			if (null==(Description))
			{p21File.Write("$");
			}
			else if (Description.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			Description.WriteToP21(p21File);}
			p21File.Write(","); 
			if (null==(ObjectType))
			{p21File.Write("$");
			}
			else if (ObjectType.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			ObjectType.WriteToP21(p21File);}
			p21File.Write(","); 
			if (null==(ObjectPlacement))
			{p21File.Write("$");
			}
			else if (ObjectPlacement.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			p21File.Write("#");
			p21File.Write(ObjectPlacement.EIN);}
			p21File.Write(","); 
			if (null==(Representation))
			{p21File.Write("$");
			}
			else if (Representation.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			p21File.Write("#");
			p21File.Write(Representation.EIN);}
			p21File.Write(","); 
			if (null==(Tag))
			{p21File.Write("$");
			}
			else if (Tag.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			Tag.WriteToP21(p21File);}

			p21File.Write(")");
		}

	}

}
