/*
 * Defines a stair flight building element with four added fields: two counts and two length
 * measures. WriteToP21 serializes the flight as a STEP Part 21 record body: the upper-cased type
 * name and twelve positional values. These are the eight values IfcElement writes, followed by
 * NumberOfRiser, NumberOfTreads, RiserHeight and TreadLength in that order. Each value uses the
 * same null, derived or written rule.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcStairFlight : IfcBuildingElement
    {
        /// <summary>
        /// Ninth positional value. Nothing here compares it with NumberOfTreads; both counts are
        /// written as held.
        /// </summary>
        [ImmediateAttribute()]public INTEGER NumberOfRiser;
        /// <summary>
        /// Tenth positional value, written directly after NumberOfRiser.
        /// </summary>
        [ImmediateAttribute()]public INTEGER NumberOfTreads;
        /// <summary>
        /// Eleventh positional value. Its sign or size is not checked in this class; the value's
        /// own WriteToP21 produces the text.
        /// </summary>
        [ImmediateAttribute()]public IfcPositiveLengthMeasure RiserHeight;
        /// <summary>
        /// Twelfth and last value, followed directly by the closing parenthesis.
        /// </summary>
        [ImmediateAttribute()]public IfcPositiveLengthMeasure TreadLength;

        public IfcStairFlight()
        {
        }

        /// <summary>
        /// With every attribute null this writes IFCSTAIRFLIGHT($,$,$,$,$,$,$,$,$,$,$,$), twelve $
        /// separated by eleven commas. If only RiserHeight is derived, the eleventh position
        /// becomes * and the rest stay $.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Null is tested before IsDerived for every attribute, so a missing value writes $
            // without reading IsDerived.
            if (this.GlobalId == null) p21File.Write("$");
            else if (this.GlobalId.IsDerived) p21File.Write("*");
            else
            {
                this.GlobalId.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.OwnerHistory == null) p21File.Write("$");
            else if (this.OwnerHistory.IsDerived) p21File.Write("*");
            else
            {
                // OwnerHistory, ObjectPlacement and Representation are written as # plus the
                // target's EIN, not inline.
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
            // The four stair flight values follow Tag. Because Part 21 values are positional,
            // swapping these blocks would swap the meaning a reader gives them.
            p21File.Write(",");
            if (this.NumberOfRiser == null) p21File.Write("$");
            else if (this.NumberOfRiser.IsDerived) p21File.Write("*");
            else
            {
                this.NumberOfRiser.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.NumberOfTreads == null) p21File.Write("$");
            else if (this.NumberOfTreads.IsDerived) p21File.Write("*");
            else
            {
                this.NumberOfTreads.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.RiserHeight == null) p21File.Write("$");
            else if (this.RiserHeight.IsDerived) p21File.Write("*");
            else
            {
                this.RiserHeight.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.TreadLength == null) p21File.Write("$");
            else if (this.TreadLength.IsDerived) p21File.Write("*");
            else
            {
                this.TreadLength.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

   }
} //IfcStairFlight
