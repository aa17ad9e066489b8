using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCurrencyEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcCurrencyEnum : ENUMERATION
    {
        public static readonly IfcCurrencyEnum AED = new IfcCurrencyEnum("AED");
        public static readonly IfcCurrencyEnum AES = new IfcCurrencyEnum("AES");
        public static readonly IfcCurrencyEnum ATS = new IfcCurrencyEnum("ATS");
        public static readonly IfcCurrencyEnum AUD = new IfcCurrencyEnum("AUD");
        public static readonly IfcCurrencyEnum BBD = new IfcCurrencyEnum("BBD");
        public static readonly IfcCurrencyEnum BEG = new IfcCurrencyEnum("BEG");
        public static readonly IfcCurrencyEnum BGL = new IfcCurrencyEnum("BGL");
        public static readonly IfcCurrencyEnum BHD = new IfcCurrencyEnum("BHD");
        public static readonly IfcCurrencyEnum BMD = new IfcCurrencyEnum("BMD");
        public static readonly IfcCurrencyEnum BND = new IfcCurrencyEnum("BND");
        public static readonly IfcCurrencyEnum BRL = new IfcCurrencyEnum("BRL");
        public static readonly IfcCurrencyEnum BSD = new IfcCurrencyEnum("BSD");
        public static readonly IfcCurrencyEnum BWP = new IfcCurrencyEnum("BWP");
        public static readonly IfcCurrencyEnum BZD = new IfcCurrencyEnum("BZD");
        public static readonly IfcCurrencyEnum CAD = new IfcCurrencyEnum("CAD");
        public static readonly IfcCurrencyEnum CBD = new IfcCurrencyEnum("CBD");
        public static readonly IfcCurrencyEnum CHF = new IfcCurrencyEnum("CHF");
        public static readonly IfcCurrencyEnum CLP = new IfcCurrencyEnum("CLP");
        public static readonly IfcCurrencyEnum CNY = new IfcCurrencyEnum("CNY");
        public static readonly IfcCurrencyEnum CYS = new IfcCurrencyEnum("CYS");
        public static readonly IfcCurrencyEnum CZK = new IfcCurrencyEnum("CZK");
        public static readonly IfcCurrencyEnum DDP = new IfcCurrencyEnum("DDP");
        public static readonly IfcCurrencyEnum DEM = new IfcCurrencyEnum("DEM");
        public static readonly IfcCurrencyEnum DKK = new IfcCurrencyEnum("DKK");
        public static readonly IfcCurrencyEnum EGL = new IfcCurrencyEnum("EGL");
        public static readonly IfcCurrencyEnum EST = new IfcCurrencyEnum("EST");
        public static readonly IfcCurrencyEnum EUR = new IfcCurrencyEnum("EUR");
        public static readonly IfcCurrencyEnum FAK = new IfcCurrencyEnum("FAK");
        public static readonly IfcCurrencyEnum FIM = new IfcCurrencyEnum("FIM");
        public static readonly IfcCurrencyEnum FJD = new IfcCurrencyEnum("FJD");
        public static readonly IfcCurrencyEnum FKP = new IfcCurrencyEnum("FKP");
        public static readonly IfcCurrencyEnum FRF = new IfcCurrencyEnum("FRF");
        public static readonly IfcCurrencyEnum GBP = new IfcCurrencyEnum("GBP");
        public static readonly IfcCurrencyEnum GIP = new IfcCurrencyEnum("GIP");
        public static readonly IfcCurrencyEnum GMD = new IfcCurrencyEnum("GMD");
        public static readonly IfcCurrencyEnum GRX = new IfcCurrencyEnum("GRX");
        public static readonly IfcCurrencyEnum HKD = new IfcCurrencyEnum("HKD");
        public static readonly IfcCurrencyEnum HUF = new IfcCurrencyEnum("HUF");
        public static readonly IfcCurrencyEnum ICK = new IfcCurrencyEnum("ICK");
        public static readonly IfcCurrencyEnum IDR = new IfcCurrencyEnum("IDR");
        public static readonly IfcCurrencyEnum ILS = new IfcCurrencyEnum("ILS");
        public static readonly IfcCurrencyEnum INR = new IfcCurrencyEnum("INR");
        public static readonly IfcCurrencyEnum IRP = new IfcCurrencyEnum("IRP");
        public static readonly IfcCurrencyEnum ITL = new IfcCurrencyEnum("ITL");
        public static readonly IfcCurrencyEnum JMD = new IfcCurrencyEnum("JMD");
        public static readonly IfcCurrencyEnum JOD = new IfcCurrencyEnum("JOD");
        public static readonly IfcCurrencyEnum JPY = new IfcCurrencyEnum("JPY");
        public static readonly IfcCurrencyEnum KES = new IfcCurrencyEnum("KES");
        public static readonly IfcCurrencyEnum KRW = new IfcCurrencyEnum("KRW");
        public static readonly IfcCurrencyEnum KWD = new IfcCurrencyEnum("KWD");
        public static readonly IfcCurrencyEnum KYD = new IfcCurrencyEnum("KYD");
        public static readonly IfcCurrencyEnum LKR = new IfcCurrencyEnum("LKR");
        public static readonly IfcCurrencyEnum LUF = new IfcCurrencyEnum("LUF");
        public static readonly IfcCurrencyEnum MTL = new IfcCurrencyEnum("MTL");
        public static readonly IfcCurrencyEnum MUR = new IfcCurrencyEnum("MUR");
        public static readonly IfcCurrencyEnum MXN = new IfcCurrencyEnum("MXN");
        public static readonly IfcCurrencyEnum MYR = new IfcCurrencyEnum("MYR");
        public static readonly IfcCurrencyEnum NLG = new IfcCurrencyEnum("NLG");
        public static readonly IfcCurrencyEnum NZD = new IfcCurrencyEnum("NZD");
        public static readonly IfcCurrencyEnum OMR = new IfcCurrencyEnum("OMR");
        public static readonly IfcCurrencyEnum PGK = new IfcCurrencyEnum("PGK");
        public static readonly IfcCurrencyEnum PHP = new IfcCurrencyEnum("PHP");
        public static readonly IfcCurrencyEnum PKR = new IfcCurrencyEnum("PKR");
        public static readonly IfcCurrencyEnum PLN = new IfcCurrencyEnum("PLN");
        public static readonly IfcCurrencyEnum PTN = new IfcCurrencyEnum("PTN");
        public static readonly IfcCurrencyEnum QAR = new IfcCurrencyEnum("QAR");
        public static readonly IfcCurrencyEnum RUR = new IfcCurrencyEnum("RUR");
        public static readonly IfcCurrencyEnum SAR = new IfcCurrencyEnum("SAR");
        public static readonly IfcCurrencyEnum SCR = new IfcCurrencyEnum("SCR");
        public static readonly IfcCurrencyEnum SEK = new IfcCurrencyEnum("SEK");
        public static readonly IfcCurrencyEnum SGD = new IfcCurrencyEnum("SGD");
        public static readonly IfcCurrencyEnum SKP = new IfcCurrencyEnum("SKP");
        public static readonly IfcCurrencyEnum THB = new IfcCurrencyEnum("THB");
        public static readonly IfcCurrencyEnum TRL = new IfcCurrencyEnum("TRL");
        public static readonly IfcCurrencyEnum TTD = new IfcCurrencyEnum("TTD");
        public static readonly IfcCurrencyEnum TWD = new IfcCurrencyEnum("TWD");
        public static readonly IfcCurrencyEnum USD = new IfcCurrencyEnum("USD");
        public static readonly IfcCurrencyEnum VEB = new IfcCurrencyEnum("VEB");
        public static readonly IfcCurrencyEnum VND = new IfcCurrencyEnum("VND");
        public static readonly IfcCurrencyEnum XEU = new IfcCurrencyEnum("XEU");
        public static readonly IfcCurrencyEnum ZAR = new IfcCurrencyEnum("ZAR");
        public static readonly IfcCurrencyEnum ZWD = new IfcCurrencyEnum("ZWD");
        public static readonly IfcCurrencyEnum NOK = new IfcCurrencyEnum("NOK");

        private IfcCurrencyEnum(string value) : base(value) { }
    }
}
