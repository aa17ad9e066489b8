using System.Collections.Generic;

namespace RVT2LMV
{
    /// <summary>
    /// Gives the entity ids of the placeholder property database (DummyDbManager).
    /// </summary>
    public class DummyStableIdProvider
    {
        public DummyStableIdProvider()
        {
        }

        /// <summary>
        /// Numbers the ids from 1 in the order given; a repeated id keeps its first number.
        /// </summary>
        public static Dictionary<string, long> GetMapping(IEnumerable<string> ids)
        {
            var mapping = new Dictionary<string, long>();
            foreach (var id in ids)
            {
                if (!mapping.ContainsKey(id))
                    mapping[id] = mapping.Count + 1;
            }
            return mapping;
        }
    }
}
