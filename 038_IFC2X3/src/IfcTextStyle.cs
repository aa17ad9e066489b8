using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcTextStyle
    //SUBTYPE OF(IfcPresentationStyle);
    //  	TextCharacterAppearance  : IfcCharacterStyleSelect;
    //  	TextStyle                : IfcTextStyleSelect;
    //  	TextFontStyle            : IfcTextFontSelect;
    //END_ENTITY;	
    public class IfcTextStyle : IfcPresentationStyle
    {
        [ImmediateAttribute]
        public IfcCharacterStyleSelect TextCharacterAppearance;
        [ImmediateAttribute]
        public IfcTextStyleSelect TextStyle;
        [ImmediateAttribute]
        public IfcTextFontSelect TextFontStyle;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcTextStyle() : base() { }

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
            // Each select is tested on its Value; a null wrapper throws before "$" can be written,
            // so all three must be set before export.
            if (TextCharacterAppearance.Value == null) p21File.Write("$");
            else if (TextCharacterAppearance.Value.IsDerived) p21File.Write("*");
            else TextCharacterAppearance.WriteToP21(p21File);
            p21File.Write(",");
            if (TextStyle.Value == null) p21File.Write("$");
            else if (TextStyle.Value.IsDerived) p21File.Write("*");
            else TextStyle.WriteToP21(p21File);
            p21File.Write(",");
            // The three selects are written in schema order: character appearance, text style,
            // then font.
            if (TextFontStyle.Value == null) p21File.Write("$");
            else if (TextFontStyle.Value.IsDerived) p21File.Write("*");
            else TextFontStyle.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
