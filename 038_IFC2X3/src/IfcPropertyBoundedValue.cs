using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcPropertyBoundedValue
    //SUBTYPE OF(IfcSimpleProperty);
    //  	UpperBoundValue  : OPTIONAL IfcValue;
    //  	LowerBoundValue  : OPTIONAL IfcValue;
    //  	Unit             : OPTIONAL IfcUnit;
    //WHERE
    //  	HasValueOrBound : EXISTS(SELF\IfcPropertyBoundedValue.UpperBoundValue) OR EXISTS(SELF\IfcPropertyBoundedValue.LowerBoundValue);
    //  	CorrectValue : NOT(EXISTS(SELF\IfcPropertyBoundedValue.UpperBoundValue)) OR NOT(EXISTS(SELF\IfcPropertyBoundedValue.LowerBoundValue)) OR ( TYPEOF(UpperBoundValue) = TYPEOF(LowerBoundValue) );
    //END_ENTITY;	
    public class IfcPropertyBoundedValue : IfcSimpleProperty
    {
        [ImmediateAttribute]
        public IfcValue UpperBoundValue;
        [ImmediateAttribute]
        public IfcValue LowerBoundValue;
        [ImmediateAttribute]
        public IfcUnit Unit;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcPropertyBoundedValue() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null) p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null) p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            // Both bounds are optional, but the WHERE rules want at least one of them, and
            // matching types when both are set; nothing here checks either rule.
            if (UpperBoundValue.Value == null) p21File.Write("$");
            else if (UpperBoundValue.Value.IsDerived) p21File.Write("*");
            else UpperBoundValue.WriteToP21(p21File);
            p21File.Write(",");
            if (LowerBoundValue.Value == null) p21File.Write("$");
            else if (LowerBoundValue.Value.IsDerived) p21File.Write("*");
            else LowerBoundValue.WriteToP21(p21File);
            p21File.Write(",");
            // The select wrappers must not be null, because only their Value is tested for "$".
            if (Unit.Value == null) p21File.Write("$");
            else if (Unit.Value.IsDerived) p21File.Write("*");
            else Unit.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
