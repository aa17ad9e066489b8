/*
 * A single, lazily created store that collects ADPEvent objects in one list. AddEventToStore skips
 * events for which isNull() holds. It also rebuilds the list when Clear has set it to null, so
 * ADPEvents can return null between a Clear and the next add. Each ADPEvent holds its values keyed
 * by ADPAtributeKeys.
 */
using Jalranix.ZALRERIO;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace MivoVel.ADP
{
    public sealed class ADPEventStore
    {
        private static readonly Lazy<ADPEventStore> lazy =
                new Lazy<ADPEventStore>(() => new ADPEventStore());

        public static ADPEventStore Instance { get { return lazy.Value; } }

        private ADPEventStore()
        {
        }
        internal void AddEventToStore(ADPEvent adpEvent)
        {
            if(adpEvent.isNull())
            {
                return;
            }
            // Clear leaves the list null, so the next add must recreate it before appending.
            if(events.isNull())
            {
                events = new List<ADPEvent>();
            }
            events.Add(adpEvent);
        }
        internal void Clear()
        {
            events = null;
        }
        internal List<ADPEvent> ADPEvents => events;
        List<ADPEvent> events = new List<ADPEvent>();

    }
    internal class ADPEvent
    {

        public Dictionary<ADPAtributeKeys, string> Attributes { get; internal set; } = new Dictionary<ADPAtributeKeys, string>();
    }
}
