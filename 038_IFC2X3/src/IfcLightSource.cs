/*
 * Holds the common light attributes and writes them as a four-position Part 21 record in
 * declaration order. LightColour is an entity and is written as a # reference. Name and the two
 * intensities write their own values.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcLightSource : IfcGeometricRepresentationItem
    {
        [Immediate]public IfcLabel Name; //0
        /// <summary>
        /// Always written as # and its EIN, never inline.
        /// </summary>
        [Immediate]public IfcColourRgb LightColour; //1
        [Immediate]public IfcNormalisedRatioMeasure AmbientIntensity; //2
        [Immediate]public IfcNormalisedRatioMeasure Intensity; //3

        public IfcLightSource () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (Name == null) 
                p21File.Write ("$"); 
            else if (Name.IsDerived)
                p21File.Write ("*");
            else 
                 Name.WriteToP21 (p21File); 

            p21File.Write (",");
            if (LightColour == null) 
                p21File.Write ("$"); 
            else if (LightColour.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + LightColour.EIN); 

            p21File.Write (",");
            if (AmbientIntensity == null) 
                p21File.Write ("$"); 
            else if (AmbientIntensity.IsDerived)
                p21File.Write ("*");
            else 
                 AmbientIntensity.WriteToP21 (p21File); 

            p21File.Write (",");
            if (Intensity == null) 
                p21File.Write ("$"); 
            else if (Intensity.IsDerived)
                p21File.Write ("*");
            else 
                 Intensity.WriteToP21 (p21File); 

            // Example: Name null, LightColour with EIN 9, AmbientIntensity derived and Intensity
            // null give IFCLIGHTSOURCE($,#9,*,$).
            p21File.Write (")");
        }

    } // end IfcLightSource



} // end namespace IFC2X3
