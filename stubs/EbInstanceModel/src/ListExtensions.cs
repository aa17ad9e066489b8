// Stand-in for the early-binding instance model library: writing an aggregate attribute. It sits
// in the schema namespace, so the schema classes find it without a using.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;

namespace IFC2X3
{
    public static class ListExtensions
    {
        /// <summary>
        /// Writes "(a,b,...)": entities as #EIN, values and enumerations in their own form, select
        /// values as the select writes them, nested lists in brackets; a null list is "$".
        /// </summary>
        public static void WriteToP21<T>(this List<T> list, StreamWriter p21File)
        {
            WriteAggregate(list, p21File);
        }

        internal static void WriteAggregate(IList list, StreamWriter p21File)
        {
            if (list == null)
            {
                p21File.Write("$");
                return;
            }
            p21File.Write("(");
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0) p21File.Write(",");
                WriteElement(list[i], p21File);
            }
            p21File.Write(")");
        }

        static void WriteElement(object element, StreamWriter p21File)
        {
            if (element == null)
                p21File.Write("$");
            else if (element is P21Instance)
                p21File.Write("#" + ((P21Instance)element).EIN);
            else if (element is P21Base)
                ((P21Base)element).WriteToP21(p21File);
            else if (element is IList)
                WriteAggregate((IList)element, p21File);
            else if (Attributes.IsSelect(element.GetType()))
                element.GetType().GetMethod("WriteToP21").Invoke(element, new object[] { p21File });
            else
                throw new InvalidDataException("Cannot write a list element of type " + element.GetType().Name);
        }
    }
}
