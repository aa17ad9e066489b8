// Stand-in for the native property-database library: keeps entities, attributes and values in memory and
// writes them as the gzipped JSON tables of a property database.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json;

namespace pdb
{
    public class DatabaseState
    {
        public List<string> Ids = new List<string> { "" };
        public Dictionary<string, long> IdIndex = new Dictionary<string, long>();
        public List<object[]> Attrs = new List<object[]> { null };
        public Dictionary<string, long> AttrIndex = new Dictionary<string, long>();
        public List<object> Vals = new List<object> { "" };
        public Dictionary<string, long> ValIndex = new Dictionary<string, long>();
        public List<List<long>> Avs = new List<List<long>> { new List<long>() };
        public int OpenTransactions;
    }

    public struct PropertyDatabase
    {
        private int m_handle;

        private DatabaseState State => (DatabaseState)std.Native.State(m_handle);

        public static unsafe PropertyDatabase* Create() => std.Native.New<PropertyDatabase>(new DatabaseState());

        public void BeginTransaction() => State.OpenTransactions++;

        public void CommitTransaction()
        {
            if (State.OpenTransactions == 0)
                throw new System.InvalidOperationException("No transaction is open.");
            State.OpenTransactions--;
        }

        public void Clean()
        {
        }

        /// <summary>
        /// The entity id of an external id, adding the entity when new. Ids count from 1.
        /// </summary>
        public long AddEntity(string externalId)
        {
            var s = State;
            if (s.IdIndex.TryGetValue(externalId, out var id))
                return id;
            s.Ids.Add(externalId);
            s.Avs.Add(new List<long>());
            return s.IdIndex[externalId] = s.Ids.Count - 1;
        }

        /// <summary>
        /// The entity id of an external id, 0 when there is none.
        /// </summary>
        public long FindEntity(string externalId) => State.IdIndex.TryGetValue(externalId, out var id) ? id : 0;

        public long AddAttribute(string name, string category, int dataType, string displayName, int flags)
        {
            var s = State;
            var key = category + "\u0001" + name;
            if (s.AttrIndex.TryGetValue(key, out var id))
                return id;
            s.Attrs.Add(new object[] { name, category, dataType, null, null, displayName, flags });
            return s.AttrIndex[key] = s.Attrs.Count - 1;
        }

        public void AddValue(long entity, long attribute, object value)
        {
            var s = State;
            var key = JsonConvert.SerializeObject(value);
            if (!s.ValIndex.TryGetValue(key, out var valueId))
            {
                s.Vals.Add(value);
                valueId = s.ValIndex[key] = s.Vals.Count - 1;
            }
            s.Avs[(int)entity].Add(attribute);
            s.Avs[(int)entity].Add(valueId);
        }

        /// <summary>
        /// Writes the tables into folder and returns the paths written.
        /// </summary>
        public List<string> Save(string folder)
        {
            Directory.CreateDirectory(folder);
            var s = State;
            var avs = new List<long>();
            var offs = new List<long>();
            foreach (var row in s.Avs)
            {
                offs.Add(avs.Count / 2);
                avs.AddRange(row);
            }
            var written = new List<string>();
            void Write(string file, object content)
            {
                var path = Path.Combine(folder, file);
                using (var fs = File.Create(path))
                using (var gz = new GZipStream(fs, CompressionMode.Compress))
                {
                    var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(content));
                    gz.Write(bytes, 0, bytes.Length);
                }
                written.Add(path);
            }
            Write("objects_ids.json.gz", s.Ids);
            Write("objects_attrs.json.gz", s.Attrs);
            Write("objects_vals.json.gz", s.Vals);
            Write("objects_avs.json.gz", avs);
            Write("objects_offs.json.gz", offs);
            return written;
        }
    }
}
