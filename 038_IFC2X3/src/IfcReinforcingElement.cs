/*
 * Writes a reinforcing element as one STEP Part 21 entity instance. WriteToP21 emits the
 * upper-cased runtime type name, then nine comma-separated attributes in schema order inside
 * parentheses: the eight inherited occurrence attributes followed by SteelGrade.
 */
#pragma warning disable CS1591
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
    public class IfcReinforcingElement:IfcBuildingElementComponent
    {
      /// <summary>
      /// The one attribute this class adds; it is written ninth, after Tag.
      /// </summary>
      [ImmediateAttribute] public 		IfcLabel 	SteelGrade;
		public 		IfcReinforcingElement(){}
        public override void WriteToP21(StreamWriter p21File)
		{ 
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			// Each attribute maps null to "$", IsDerived to "*", and any other value to its own
			// serialization.
			if (null==(GlobalId))
			{p21File.Write("$");
			}
			else if (GlobalId.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			GlobalId.WriteToP21(p21File);}
			p21File.Write(","); 
			if (null==(OwnerHistory))
			{p21File.Write("$");
			}
			else if (OwnerHistory.IsDerived)
			{p21File.Write("*");
			}
			else
			{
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
			// ObjectPlacement, like OwnerHistory and Representation, is a reference written as "#"
			// plus its EIN, for example "#40" for EIN 40.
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
			p21File.Write(","); 
			// SteelGrade follows the same null, derived and value rule as the inherited
			// attributes, so an unset grade writes "$".
			if (null==(SteelGrade))
			{p21File.Write("$");
			}
			else if (SteelGrade.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			SteelGrade.WriteToP21(p21File);}

			p21File.Write(")");
		}

	}

}
