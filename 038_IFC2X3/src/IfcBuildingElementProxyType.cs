/*
 * Writes a building element proxy type as one STEP Part 21 entity instance. WriteToP21 emits the
 * upper-cased runtime type name and then ten attributes in schema order inside parentheses,
 * separated by commas: the nine inherited ones, then PredefinedType.
 */
#pragma warning disable CS1591
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
    public class IfcBuildingElementProxyType:IfcBuildingElementType
    {
      /// <summary>
      /// This is the only attribute the class adds, and it is written last, so it must stay the
      /// final entry in WriteToP21.
      /// </summary>
      [ImmediateAttribute] public 		IfcBuildingElementProxyTypeEnum 	PredefinedType;
		public 		IfcBuildingElementProxyType(){}
        public override void WriteToP21(StreamWriter p21File)
		{ 
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			// Null writes "$", IsDerived writes "*", and any other value serializes itself; each
			// optional attribute below uses the same rule.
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
			if (null==(ApplicableOccurrence))
			{p21File.Write("$");
			}
			else if (ApplicableOccurrence.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			ApplicableOccurrence.WriteToP21(p21File);}
			// HasPropertySets and RepresentationMaps have no null or derived check, so both must
			// be non-null when this runs; they rely entirely on their own WriteToP21.
			p21File.Write(","); HasPropertySets.WriteToP21(p21File);
			p21File.Write(","); RepresentationMaps.WriteToP21(p21File);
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
			if (null==(ElementType))
			{p21File.Write("$");
			}
			else if (ElementType.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			ElementType.WriteToP21(p21File);}
			p21File.Write(","); 
			if (null==(PredefinedType))
			{p21File.Write("$");
			}
			else if (PredefinedType.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			PredefinedType.WriteToP21(p21File);}

			// Only the parenthesized list is produced; no instance number or closing semicolon is
			// written by this method.
			p21File.Write(")");
		}

	}

}
