/*
 * Writes a classification system record with Source, Edition, EditionDate and Name, in that order.
 * EditionDate is a reference to a separate IfcCalendarDate record, written as # plus its EIN, and
 * the three labels are written inline. Any null attribute becomes $ and any derived one becomes *.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcClassification : P21Instance
    {
        [Immediate]
        public IfcLabel Source; // IfcLabel [optional]
        [Immediate]
        public IfcLabel Edition; // IfcLabel [optional]
        [Immediate]
        public IfcCalendarDate EditionDate; // IfcCalendarDate [optional]
        [Immediate]
        public IfcLabel Name; // IfcLabel
        /// <summary>
        /// Contains is an inverse relation and is not written by WriteToP21, so the record has four
        /// attributes however many items this list holds.
        /// </summary>
        [Inverse]
        public List<IfcClassificationItem> Contains; // SET [0:?] OF IfcClassificationItem FOR ItemOf

        public IfcClassification() { }



        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Source == null) p21File.Write("$"); // IfcLabel
            else if (this.Source.IsDerived) p21File.Write("*");
            else this.Source.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Edition == null) p21File.Write("$"); // IfcLabel
            else if (this.Edition.IsDerived) p21File.Write("*");
            else this.Edition.WriteToP21(p21File);
            p21File.Write(",");
            if (this.EditionDate == null) p21File.Write("$"); // IfcCalendarDate
            else if (this.EditionDate.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.EditionDate.EIN);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$"); // IfcLabel
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
