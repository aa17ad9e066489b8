/*
 * Writes a curtain wall type as one STEP Part 21 entity instance. The upper-cased runtime type
 * name comes first, then ten comma-separated attributes in schema order inside parentheses, ending
 * with this class's PredefinedType.
 */
#pragma warning disable CS1591
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
    public class IfcCurtainWallType:IfcBuildingElementType
    {
      /// <summary>
      /// The one attribute this class adds; it is serialized last, after ElementType.
      /// </summary>
      [ImmediateAttribute] public 		IfcCurtainWallTypeEnum 	PredefinedType;
		public 		IfcCurtainWallType(){}
        public override void WriteToP21(StreamWriter p21File)
		{ 
			// GetType returns the runtime type, so a subclass that does not override this method
			// would be written under its own upper-cased name with these ten attributes.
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
			// References are written as "#" followed by the EIN, for example "#8" for EIN 8.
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
			// HasPropertySets and RepresentationMaps skip the null and derived checks and must be
			// non-null here.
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
