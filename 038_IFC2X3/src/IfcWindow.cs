/*
 * Defines a window building element that adds two length fields, OverallHeight and OverallWidth.
 * WriteToP21 serializes the window as a STEP Part 21 record body: the upper-cased type name and
 * ten positional values. These are the eight values IfcElement writes, followed by OverallHeight
 * and then OverallWidth.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcWindow : IfcBuildingElement
    {
        /// <summary>
        /// Ninth positional value, written before OverallWidth.
        /// </summary>
        [ImmediateAttribute()]public IfcPositiveLengthMeasure OverallHeight;
        /// <summary>
        /// Tenth and last value; null gives $ and a derived value gives *.
        /// </summary>
        [ImmediateAttribute()]public IfcPositiveLengthMeasure OverallWidth;

        public IfcWindow()
        {
        }

        /// <summary>
        /// With every attribute null this writes IFCWINDOW($,$,$,$,$,$,$,$,$,$). If only
        /// OverallWidth is set, the last position holds its written value and the other nine are $.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Null is tested before IsDerived for each attribute, so a missing value is written as
            // $ without being dereferenced.
            if (this.GlobalId == null) p21File.Write("$");
            else if (this.GlobalId.IsDerived) p21File.Write("*");
            else
            {
                this.GlobalId.WriteToP21(p21File);
            }
            p21File.Write(",");
            // OwnerHistory, ObjectPlacement and Representation are written as #EIN references; the
            // other values write themselves.
            if (this.OwnerHistory == null) p21File.Write("$");
            else if (this.OwnerHistory.IsDerived) p21File.Write("*");
            else
            {
                p21File.Write("#" + this.OwnerHistory.EIN);
            }
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else
            {
                this.Name.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$");
            else if (this.Description.IsDerived) p21File.Write("*");
            else
            {
                this.Description.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.ObjectType == null) p21File.Write("$");
            else if (this.ObjectType.IsDerived) p21File.Write("*");
            else
            {
                this.ObjectType.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.ObjectPlacement == null) p21File.Write("$");
            else if (this.ObjectPlacement.IsDerived) p21File.Write("*");
            else
            {
                p21File.Write("#" + this.ObjectPlacement.EIN);
            }
            p21File.Write(",");
            if (this.Representation == null) p21File.Write("$");
            else if (this.Representation.IsDerived) p21File.Write("*");
            else
            {
                p21File.Write("#" + this.Representation.EIN);
            }
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$");
            else if (this.Tag.IsDerived) p21File.Write("*");
            else
            {
                this.Tag.WriteToP21(p21File);
            }
            // The two window dimensions follow Tag. Their order is positional, so swapping these
            // blocks would make a reader swap height and width.
            p21File.Write(",");
            if (this.OverallHeight == null) p21File.Write("$");
            else if (this.OverallHeight.IsDerived) p21File.Write("*");
            else
            {
                this.OverallHeight.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.OverallWidth == null) p21File.Write("$");
            else if (this.OverallWidth.IsDerived) p21File.Write("*");
            else
            {
                this.OverallWidth.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

   }
} //IfcWindow
