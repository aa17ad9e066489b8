// Stand-in helper of the host's Document: what a transaction (or sub-transaction or group)
// started from, so that a rollback can restore it, and what it changed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    internal class DocumentState
    {
        private readonly Document m_doc;
        private readonly long m_nextId;
        private readonly Dictionary<long, Element> m_live;
        private readonly Dictionary<long, Dictionary<FieldInfo, object>> m_fields = new Dictionary<long, Dictionary<FieldInfo, object>>();

        internal readonly HashSet<ElementId> Added = new HashSet<ElementId>();
        internal readonly HashSet<ElementId> Modified = new HashSet<ElementId>();
        internal readonly HashSet<ElementId> Deleted = new HashSet<ElementId>();

        internal DocumentState(Document doc)
        {
            m_doc = doc;
            m_nextId = doc.m_nextId;
            m_live = new Dictionary<long, Element>(doc.m_elements);
            foreach (var pair in m_live)
                m_fields[pair.Key] = Capture(pair.Value);
        }

        private static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        private static Dictionary<FieldInfo, object> Capture(object o)
        {
            var values = new Dictionary<FieldInfo, object>();
            foreach (FieldInfo f in Fields(o.GetType()))
            {
                object v = f.GetValue(o);
                if (v is Dictionary<string, Parameter> ps)
                    v = ps.ToDictionary(p => p.Key, p => Tuple.Create(p.Value, p.Value.RawValue));
                else if (v is Dictionary<Guid, Entity> es)
                    v = new Dictionary<Guid, Entity>(es);
                else if (v is Location loc)
                    v = Tuple.Create(loc, Capture(loc));
                else if (v is System.Collections.ICollection && v.GetType().IsGenericType && CollectionCopy.CanCopy(v.GetType()))
                    v = new CollectionCopy(v);
                values[f] = v;
            }
            return values;
        }

        private static void Restore(object o, Dictionary<FieldInfo, object> values)
        {
            foreach (var pair in values)
            {
                object v = pair.Value;
                if (v is Dictionary<string, Tuple<Parameter, object>> ps)
                {
                    foreach (var p in ps.Values) p.Item1.Load(p.Item2);
                    v = ps.ToDictionary(p => p.Key, p => p.Value.Item1);
                }
                else if (v is Dictionary<Guid, Entity> es)
                    v = new Dictionary<Guid, Entity>(es);
                else if (v is Tuple<Location, Dictionary<FieldInfo, object>> loc)
                {
                    Restore(loc.Item1, loc.Item2);
                    v = loc.Item1;
                }
                else if (v is CollectionCopy copy)
                    v = copy.Make();
                pair.Key.SetValue(o, v);
            }
        }

        /// <summary>A list, set or dictionary of an element as it was: its items, copied again on each restore.</summary>
        private class CollectionCopy
        {
            private readonly Type m_type;
            private readonly object m_items;
            internal CollectionCopy(object collection) { m_type = collection.GetType(); m_items = Activator.CreateInstance(m_type, collection); }
            internal object Make() => Activator.CreateInstance(m_type, m_items);

            /// <summary>Only a collection that can be made from one of its own kind is copied.</summary>
            internal static bool CanCopy(Type type) => type.GetConstructors().Any(c =>
                c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsAssignableFrom(type));
        }

        /// <summary>Puts the document back as it was when this state was taken.</summary>
        internal void RollBack()
        {
            foreach (var e in m_doc.m_elements.Values.Where(e => !m_live.ContainsKey(e.Id.Value)).ToList())
                e.MarkDeleted();
            m_doc.m_elements.Clear();
            foreach (var pair in m_live)
            {
                Restore(pair.Value, m_fields[pair.Key]);
                m_doc.m_elements[pair.Key] = pair.Value;
            }
            m_doc.m_nextId = m_nextId;
        }

        /// <summary>Hands this state's changes to the enclosing one when it commits inside it.</summary>
        internal void MergeInto(DocumentState outer)
        {
            foreach (var id in Added) outer.Added.Add(id);
            foreach (var id in Modified) if (!outer.Added.Contains(id)) outer.Modified.Add(id);
            foreach (var id in Deleted)
            {
                if (!outer.Added.Remove(id)) outer.Deleted.Add(id);
                outer.Modified.Remove(id);
            }
        }
    }
}
