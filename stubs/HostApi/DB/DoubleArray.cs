// Stand-in for the host's DoubleArray: a list of numbers.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class DoubleArray : APIObject, IEnumerable
    {
        private readonly List<double> m_values;

        public DoubleArray() { m_values = new List<double>(); }
        internal DoubleArray(IEnumerable<double> values) { m_values = new List<double>(values); }

        public int Size => m_values.Count;
        public double get_Item(int index) => m_values[index];
        public void Append(double value) => m_values.Add(value);
        public IEnumerator GetEnumerator() => m_values.GetEnumerator();
    }
}
