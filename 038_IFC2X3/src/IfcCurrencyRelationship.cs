/*
 * Serializes a currency relationship as one P21 entity: the upper-cased runtime class name, then
 * five attributes in fixed positional order, comma separated and wrapped in parentheses. Each slot
 * becomes $ when unset, * when flagged derived, a #-prefixed instance number for referenced
 * entities, or the measure's own text for the exchange rate.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCurrencyRelationship : P21Instance
    {
        [ImmediateAttribute()]
        public IfcMonetaryUnit RelatingMonetaryUnit;
        [ImmediateAttribute()]
        public IfcMonetaryUnit RelatedMonetaryUnit;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure ExchangeRate;
        [ImmediateAttribute()]
        public IfcDateAndTime RateDateTime;
        [ImmediateAttribute()]
        public IfcLibraryInformation RateSource;



        public IfcCurrencyRelationship()
        {

        }
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");

            // Slots are positional, so every comma is written even around empty values; units #3
            // and #4 with no date or source give IFCCURRENCYRELATIONSHIP(#3,#4,<rate>,$,$).
            if (RelatingMonetaryUnit == null)
                    p21File.Write("$");
                else if (RelatingMonetaryUnit.IsDerived) p21File.Write("*");
                else p21File.Write("#" + RelatingMonetaryUnit.EIN);
            p21File.Write(",");
            if (RelatedMonetaryUnit == null)
                    p21File.Write("$");
                else if (RelatedMonetaryUnit.IsDerived) p21File.Write("*");
                else p21File.Write("#" + RelatedMonetaryUnit.EIN);
            p21File.Write(",");
            if (ExchangeRate == null)
                    p21File.Write("$");
                else if (ExchangeRate.IsDerived) p21File.Write("*");
                else ExchangeRate.WriteToP21( p21File);
            p21File.Write(",");
            if (RateDateTime == null)
                    p21File.Write("$");
                else if (RateDateTime.IsDerived) p21File.Write("*");
                else p21File.Write("#" + RateDateTime.EIN);
            p21File.Write(",");
            if (RateSource == null)
                    p21File.Write("$");
                else if (RateSource.IsDerived) p21File.Write("*");
                else p21File.Write("#" + RateSource.EIN);
            p21File.Write(")");
        }
    }
}
