// Stand-in for the host's half of GenericRepo: walking its key/value pairs, kept in its proxy.
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB
{
    public partial class GenericRepo
    {
        public bool MoveNext() => ++m_proxy.Position < m_proxy.Entries.Count;
        public void Reset() => m_proxy.Position = -1;
        public string GetKey() => m_proxy.Entries[m_proxy.Position].Key;
        public string GetValue() => m_proxy.Entries[m_proxy.Position].Value;

        /// <summary>A new walk over the same pairs, starting before the first.</summary>
        public GenericRepo GetGenericRepoIterator() => new GenericRepo(new GenericRepoProxy { Entries = m_proxy.Entries });
    }
}
