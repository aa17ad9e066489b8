/*
 * Writes a calendar date as a Part 21 record with three inline values in day, month, year order.
 * Each value is written as $ when null, * when derived, and otherwise by its own WriteToP21.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCalendarDate : P21Instance
    {
        [Immediate]
        public IfcDayInMonthNumber DayComponent; // IfcDayInMonthNumber
        [Immediate]
        public IfcMonthInYearNumber MonthComponent; // IfcMonthInYearNumber
        [Immediate]
        public IfcYearNumber YearComponent; // IfcYearNumber

        public IfcCalendarDate() { }



        /// <summary>
        /// Example: with DayComponent null, MonthComponent derived and YearComponent set, the
        /// output begins IFCCALENDARDATE($,*, and ends with the year value and a closing
        /// parenthesis.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.DayComponent == null) p21File.Write("$"); // IfcDayInMonthNumber
            else if (this.DayComponent.IsDerived) p21File.Write("*");
            else this.DayComponent.WriteToP21(p21File);
            p21File.Write(",");
            if (this.MonthComponent == null) p21File.Write("$"); // IfcMonthInYearNumber
            else if (this.MonthComponent.IsDerived) p21File.Write("*");
            else this.MonthComponent.WriteToP21(p21File);
            p21File.Write(",");
            if (this.YearComponent == null) p21File.Write("$"); // IfcYearNumber
            else if (this.YearComponent.IsDerived) p21File.Write("*");
            else this.YearComponent.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
