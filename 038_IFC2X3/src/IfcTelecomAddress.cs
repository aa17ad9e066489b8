/*
 * Writes a telecom address as a STEP Part 21 record of eight positional values: the three
 * inherited address values, Purpose, Description and UserDefinedPurpose, then the five added here.
 * Single labels follow the $, * or inline rule. The three List<IfcLabel> fields go through the
 * generic list helper, with no null check in this method.
 */
namespace IFC2X3
{
    using EbInstanceModel;
    using System.Collections.Generic;

    // ENTITY
    public class IfcTelecomAddress : IfcAddress
    {

        /// <summary>
        /// TelephoneNumbers, FacsimileNumbers and ElectronicMailAddresses are lists of labels,
        /// written as the fourth, fifth and seventh values.
        /// </summary>
        [ImmediateAttribute]
        public List<IfcLabel> TelephoneNumbers; // OPTIONAL : IfcLabel;
        [ImmediateAttribute]
        public List<IfcLabel> FacsimileNumbers; // OPTIONAL : IfcLabel;
        /// <summary>
        /// A single label, written as the sixth value, between FacsimileNumbers and
        /// ElectronicMailAddresses.
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel PagerNumber; // OPTIONAL : IfcLabel;
        [ImmediateAttribute]
        public List<IfcLabel> ElectronicMailAddresses; // OPTIONAL : IfcLabel;
        [ImmediateAttribute]
        public IfcLabel WWWHomePageURL; // OPTIONAL : IfcLabel;

        public IfcTelecomAddress() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Purpose is written inline through its own WriteToP21, never as a # reference; null
            // yields $.
            if (this.Purpose == null) 
                p21File.Write("$");
            else if (this.Purpose.IsDerived)
                p21File.Write("*");
            else 
                this.Purpose.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) 
                p21File.Write("$");
            else if (this.Description.IsDerived)
                p21File.Write("*");
            else 
                this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.UserDefinedPurpose == null) 
                p21File.Write("$");
            else if (this.UserDefinedPurpose.IsDerived)
                p21File.Write("*");
            else 
                this.UserDefinedPurpose.WriteToP21(p21File);
            p21File.Write(",");
            this.TelephoneNumbers.WriteToP21<IfcLabel>(p21File);
            p21File.Write(",");
            this.FacsimileNumbers.WriteToP21<IfcLabel>(p21File);
            p21File.Write(",");
            if (this.PagerNumber == null) 
                p21File.Write("$");
            else if (this.PagerNumber.IsDerived)
                p21File.Write("*");
            else 
                this.PagerNumber.WriteToP21(p21File);
            p21File.Write(",");
            this.ElectronicMailAddresses.WriteToP21<IfcLabel>(p21File);
            p21File.Write(",");
            // WWWHomePageURL is the eighth and last value; null gives $ before the closing
            // parenthesis.
            if (this.WWWHomePageURL == null) 
                p21File.Write("$");
            else if (this.WWWHomePageURL.IsDerived)
                p21File.Write("*");
            else 
                this.WWWHomePageURL.WriteToP21(p21File);
            p21File.Write(")");
        }
    } // end IfcTelecomAddress
} // end IFC2X3namespace
