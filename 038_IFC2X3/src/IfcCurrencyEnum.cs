/*
 * Lists 83 currency codes as static objects of a sealed class, each built from a string identical
 * to its three-letter field name. Because the constructor is private and the class sealed, this
 * list is the whole set that code outside the class can use. Selecting a currency means choosing
 * one of these fields, not building a value from text.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCurrencyEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcCurrencyEnum : ENUMERATION
    {
        /// <summary>
        /// All 83 initializers run together, in declaration order, when the type is first
        /// initialized, so reading any one value, such as AED here, creates every instance.
        /// </summary>
        public static readonly IfcCurrencyEnum AED = new("AED");
        public static readonly IfcCurrencyEnum AES = new("AES");
        public static readonly IfcCurrencyEnum ATS = new("ATS");
        public static readonly IfcCurrencyEnum AUD = new("AUD");
        public static readonly IfcCurrencyEnum BBD = new("BBD");
        public static readonly IfcCurrencyEnum BEG = new("BEG");
        public static readonly IfcCurrencyEnum BGL = new("BGL");
        public static readonly IfcCurrencyEnum BHD = new("BHD");
        public static readonly IfcCurrencyEnum BMD = new("BMD");
        public static readonly IfcCurrencyEnum BND = new("BND");
        public static readonly IfcCurrencyEnum BRL = new("BRL");
        public static readonly IfcCurrencyEnum BSD = new("BSD");
        public static readonly IfcCurrencyEnum BWP = new("BWP");
        public static readonly IfcCurrencyEnum BZD = new("BZD");
        /// <summary>
        /// These are objects, not compile-time constants, so they can't be case labels in a switch;
        /// code that branches on a currency compares against these fields instead.
        /// </summary>
        public static readonly IfcCurrencyEnum CAD = new("CAD");
        public static readonly IfcCurrencyEnum CBD = new("CBD");
        public static readonly IfcCurrencyEnum CHF = new("CHF");
        public static readonly IfcCurrencyEnum CLP = new("CLP");
        public static readonly IfcCurrencyEnum CNY = new("CNY");
        public static readonly IfcCurrencyEnum CYS = new("CYS");
        public static readonly IfcCurrencyEnum CZK = new("CZK");
        public static readonly IfcCurrencyEnum DDP = new("DDP");
        public static readonly IfcCurrencyEnum DEM = new("DEM");
        public static readonly IfcCurrencyEnum DKK = new("DKK");
        public static readonly IfcCurrencyEnum EGL = new("EGL");
        public static readonly IfcCurrencyEnum EST = new("EST");
        /// <summary>
        /// static readonly allows assignment only in this initializer, so after type initialization
        /// EUR and every other field refer to the same object for the rest of the program.
        /// </summary>
        public static readonly IfcCurrencyEnum EUR = new("EUR");
        public static readonly IfcCurrencyEnum FAK = new("FAK");
        public static readonly IfcCurrencyEnum FIM = new("FIM");
        public static readonly IfcCurrencyEnum FJD = new("FJD");
        public static readonly IfcCurrencyEnum FKP = new("FKP");
        public static readonly IfcCurrencyEnum FRF = new("FRF");
        public static readonly IfcCurrencyEnum GBP = new("GBP");
        public static readonly IfcCurrencyEnum GIP = new("GIP");
        public static readonly IfcCurrencyEnum GMD = new("GMD");
        public static readonly IfcCurrencyEnum GRX = new("GRX");
        public static readonly IfcCurrencyEnum HKD = new("HKD");
        public static readonly IfcCurrencyEnum HUF = new("HUF");
        public static readonly IfcCurrencyEnum ICK = new("ICK");
        public static readonly IfcCurrencyEnum IDR = new("IDR");
        public static readonly IfcCurrencyEnum ILS = new("ILS");
        public static readonly IfcCurrencyEnum INR = new("INR");
        public static readonly IfcCurrencyEnum IRP = new("IRP");
        public static readonly IfcCurrencyEnum ITL = new("ITL");
        public static readonly IfcCurrencyEnum JMD = new("JMD");
        public static readonly IfcCurrencyEnum JOD = new("JOD");
        public static readonly IfcCurrencyEnum JPY = new("JPY");
        public static readonly IfcCurrencyEnum KES = new("KES");
        public static readonly IfcCurrencyEnum KRW = new("KRW");
        public static readonly IfcCurrencyEnum KWD = new("KWD");
        public static readonly IfcCurrencyEnum KYD = new("KYD");
        public static readonly IfcCurrencyEnum LKR = new("LKR");
        /// <summary>
        /// Each string must stay unique within this list: two fields built from the same text would
        /// be separate objects that are written identically.
        /// </summary>
        public static readonly IfcCurrencyEnum LUF = new("LUF");
        public static readonly IfcCurrencyEnum MTL = new("MTL");
        public static readonly IfcCurrencyEnum MUR = new("MUR");
        public static readonly IfcCurrencyEnum MXN = new("MXN");
        public static readonly IfcCurrencyEnum MYR = new("MYR");
        public static readonly IfcCurrencyEnum NLG = new("NLG");
        public static readonly IfcCurrencyEnum NZD = new("NZD");
        public static readonly IfcCurrencyEnum OMR = new("OMR");
        public static readonly IfcCurrencyEnum PGK = new("PGK");
        public static readonly IfcCurrencyEnum PHP = new("PHP");
        public static readonly IfcCurrencyEnum PKR = new("PKR");
        public static readonly IfcCurrencyEnum PLN = new("PLN");
        public static readonly IfcCurrencyEnum PTN = new("PTN");
        public static readonly IfcCurrencyEnum QAR = new("QAR");
        public static readonly IfcCurrencyEnum RUR = new("RUR");
        public static readonly IfcCurrencyEnum SAR = new("SAR");
        public static readonly IfcCurrencyEnum SCR = new("SCR");
        public static readonly IfcCurrencyEnum SEK = new("SEK");
        public static readonly IfcCurrencyEnum SGD = new("SGD");
        public static readonly IfcCurrencyEnum SKP = new("SKP");
        public static readonly IfcCurrencyEnum THB = new("THB");
        public static readonly IfcCurrencyEnum TRL = new("TRL");
        public static readonly IfcCurrencyEnum TTD = new("TTD");
        public static readonly IfcCurrencyEnum TWD = new("TWD");
        /// <summary>
        /// A new code is added as one more line like this, with the field name and the string
        /// spelled the same; nothing in this class checks that they match.
        /// </summary>
        public static readonly IfcCurrencyEnum USD = new("USD");
        public static readonly IfcCurrencyEnum VEB = new("VEB");
        public static readonly IfcCurrencyEnum VND = new("VND");
        public static readonly IfcCurrencyEnum XEU = new("XEU");
        public static readonly IfcCurrencyEnum ZAR = new("ZAR");
        public static readonly IfcCurrencyEnum ZWD = new("ZWD");
        /// <summary>
        /// NOK comes after ZWD, outside the alphabetical order of the rest. Declaration order only
        /// decides the order in which the objects are created, and nothing here reads it.
        /// </summary>
        public static readonly IfcCurrencyEnum NOK = new("NOK");

        /// <summary>
        /// Passes the code to ENUMERATION unchanged; being private, it is called only by the field
        /// initializers above.
        /// </summary>
        private IfcCurrencyEnum(string value) : base(value) { }
    }
}
