// Stand-in for the native property-database library's lookup tables: each maps a text key to a number.
using System.Collections.Generic;

namespace pdb
{
    internal static class KeyTable
    {
        public static Dictionary<string, long> Of(int handle) => (Dictionary<string, long>)std.Native.State(handle);

        public static unsafe T* New<T>() where T : unmanaged => std.Native.New<T>(new Dictionary<string, long>());
    }

    public struct PropertyTable
    {
        private int m_handle;
        public void Clean() => KeyTable.Of(m_handle).Clear();
    }

    public struct ElementCategoryTable
    {
        private int m_handle;
        public void ClearMem() => KeyTable.Of(m_handle).Clear();
        public void Clean() => KeyTable.Of(m_handle).Clear();
    }

    public struct PropertyKeyTable
    {
        private int m_handle;
        public void ClearMem() => KeyTable.Of(m_handle).Clear();
        public void Clean() => KeyTable.Of(m_handle).Clear();
    }

    public struct LinkedDocTable
    {
        private int m_handle;
        public static unsafe LinkedDocTable* Create() => KeyTable.New<LinkedDocTable>();
        public void Set(string key, long value) => KeyTable.Of(m_handle)[key] = value;
        public void ClearMem() => KeyTable.Of(m_handle).Clear();
        public void Clean() => KeyTable.Of(m_handle).Clear();
    }

    public struct ElementFlagTable
    {
        private int m_handle;
        public static unsafe ElementFlagTable* Create() => KeyTable.New<ElementFlagTable>();
        public void Set(string key, long value) => KeyTable.Of(m_handle)[key] = value;
        public IEnumerable<KeyValuePair<string, long>> Rows => KeyTable.Of(m_handle);
        public void ClearMem() => KeyTable.Of(m_handle).Clear();
        public void Clean() => KeyTable.Of(m_handle).Clear();
    }

    public struct TypeFilePairTable
    {
        private int m_handle;
    }
}
