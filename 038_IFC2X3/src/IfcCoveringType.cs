/*
 * Writes a covering type as one STEP Part 21 entity instance. WriteToP21 emits the upper-cased
 * runtime type name, then ten attributes in schema order inside parentheses: the nine inherited
 * ones, then PredefinedType.
 */
#pragma warning disable CS1591
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
    public class IfcCoveringType:IfcBuildingElementType
    {
      /// <summary>
      /// Added by this class and written after ElementType as the final attribute.
      /// </summary>
      [ImmediateAttribute] public 		IfcCoveringTypeEnum 	PredefinedType;
		public 		IfcCoveringType(){}
        public override void WriteToP21(StreamWriter p21File)
		{ 
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			// Null writes "$" and IsDerived writes "*". The derived check comes second, so
			// IsDerived is never read on a null attribute.
			if (null==(GlobalId))
			{p21File.Write("$");
			}
			else if (GlobalId.IsDerived)
			{p21File.Write("*");
			}
			else
			{
			GlobalId.WriteToP21(p21File);}
			// Part 21 attributes are positional, so these comma writes must stay in step with the
			// schema order; a dropped or extra one shifts every later value.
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

			// This closes the list; no instance number or terminating semicolon is written by this
			// method.
			p21File.Write(")");
		}

	}

}
