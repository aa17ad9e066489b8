/*
 * Holds fifteen humidifier kinds as fixed shared instances, each passing to ENUMERATION the exact
 * text that stands for it in a file. The private constructor leaves these fields as the only
 * values outside code can pick, so a humidifier type is chosen by field and its text comes with
 * it.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcHumidifierTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcHumidifierTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Every literal here spells its field name exactly; the literal is what gets written, so
        /// editing one changes the file text, and files holding the old text would no longer match
        /// the name read back.
        /// </summary>
        public static readonly IfcHumidifierTypeEnum STEAMINJECTION = new("STEAMINJECTION");
        public static readonly IfcHumidifierTypeEnum ADIABATICAIRWASHER = new("ADIABATICAIRWASHER");
        public static readonly IfcHumidifierTypeEnum ADIABATICPAN = new("ADIABATICPAN");
        public static readonly IfcHumidifierTypeEnum ADIABATICWETTEDELEMENT = new("ADIABATICWETTEDELEMENT");
        public static readonly IfcHumidifierTypeEnum ADIABATICATOMIZING = new("ADIABATICATOMIZING");
        public static readonly IfcHumidifierTypeEnum ADIABATICULTRASONIC = new("ADIABATICULTRASONIC");
        public static readonly IfcHumidifierTypeEnum ADIABATICRIGIDMEDIA = new("ADIABATICRIGIDMEDIA");
        public static readonly IfcHumidifierTypeEnum ADIABATICCOMPRESSEDAIRNOZZLE = new("ADIABATICCOMPRESSEDAIRNOZZLE");
        public static readonly IfcHumidifierTypeEnum ASSISTEDELECTRIC = new("ASSISTEDELECTRIC");
        public static readonly IfcHumidifierTypeEnum ASSISTEDNATURALGAS = new("ASSISTEDNATURALGAS");
        public static readonly IfcHumidifierTypeEnum ASSISTEDPROPANE = new("ASSISTEDPROPANE");
        public static readonly IfcHumidifierTypeEnum ASSISTEDBUTANE = new("ASSISTEDBUTANE");
        public static readonly IfcHumidifierTypeEnum ASSISTEDSTEAM = new("ASSISTEDSTEAM");
        public static readonly IfcHumidifierTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcHumidifierTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcHumidifierTypeEnum(string value) : base(value) { }
    }
}
