/*
 * Writes a column type as one STEP Part 21 entity instance. The upper-cased runtime type name is
 * followed by ten comma-separated attributes in schema order inside parentheses: nine inherited
 * from the type hierarchy, then PredefinedType.
 */
#pragma warning disable CS1591
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
    public class IfcColumnType:IfcBuildingElementType
    {
      /// <summary>
      /// The one attribute this class adds, written as the tenth and final value.
      /// </summary>
      [ImmediateAttribute] public 		IfcColumnTypeEnum 	PredefinedType;
		public 		IfcColumnType(){}
        public override void WriteToP21(StreamWriter p21File)
		{ 
			// With a null GlobalId and an OwnerHistory whose EIN is 3, the output begins
			// IFCCOLUMNTYPE($,#3, and then continues with the remaining attributes.
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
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
			// OwnerHistory is a reference, so only "#" and its EIN are written, not the referenced
			// instance.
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
			// These two collections are written with no null or derived check, so they must be
			// non-null before this method is called.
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

			p21File.Write(")");
		}

	}

}
