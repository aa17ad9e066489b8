/*
 * RegenInfo holds a regeneration reason as bit flags and, for each child GUID, the union of the
 * reasons that reach it. VisitorBase sends a steel object to the visit method of its most specific
 * type. Each default method either does nothing or forwards to its more general type, so overrides
 * can stop or extend that chain. HelperMethods maps the parts connected to a bolt pattern or weld
 * to GUIDs through the external link.
 */
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.SteelConnectionsDB.Worksharing
{
    /// <summary>
    /// Why an object is regenerated, and the objects its regeneration reaches.
    /// </summary>
    class RegenInfo
    {
        [Flags]
        internal enum eRegenReason
        {
            /// <summary>
            /// Each reason is a distinct power of two so they can be combined; kAll is 63.
            /// </summary>
            kUnset = 0,
            kSupport = 1,
            kNotify = 2,
            kWeakFeatureChanged = 4,
            kHardFeatureChanged = 8,
            kHardChange = 16,
            kErased = 32,
            kAll = kSupport | kNotify | kWeakFeatureChanged | kHardFeatureChanged | kHardChange | kErased
        }

        internal eRegenReason _reason = eRegenReason.kUnset;

        internal Dictionary<Guid, eRegenReason> Children { get; } = new Dictionary<Guid, eRegenReason>();

        internal void AddChild(Guid uid, eRegenReason rr)
        {
            // When the GUID is absent, TryGetValue leaves existing at kUnset (0), so the first
            // call stores rr unchanged. Later calls OR the flags in: kSupport then kErased gives
            // 33.
            eRegenReason existing;
            Children.TryGetValue(uid, out existing);
            Children[uid] = existing | rr;
        }
    }

    /// <summary>
    /// Visits a steel object by its most specific kind; each visit by default goes on to the
    /// visit of the more general kind.
    /// </summary>
    abstract class VisitorBase
    {
        internal void Visit(FilerObject fo)
        {
            // The first matching case wins, so derived types are listed before their bases, e.g.
            // FoldedPlate before Plate and Plate before AtomicElement. An object matching no case,
            // or null, is ignored.
            switch (fo)
            {
                case FoldedPlate o: visit_FoldedPlate(o); break;
                case Plate o: visit_Plate(o); break;
                case ScrewBoltPattern o: visit_ScrewBoltPattern(o); break;
                case WeldPattern o: visit_WeldPattern(o); break;
                case Connector o: visit_Connector(o); break;
                case ConnectionHoleFeature o: visit_ConnectionHoleFeature(o); break;
                case FeatureObject o: visit_FeatureObject(o); break;
                case AtomicElement o: visit_AtomicElement(o); break;
                case UserDefinedPoint o: visit_UserDefinedPoint(o); break;
                case ExternalConElement o: visit_ExternalConElement(o); break;
                case AutoConstructionObject o: visit_AutoConstructionObject(o); break;
                case PlateFoldRelation o: visit_PlateFoldRelation(o); break;
            }
        }

        public virtual void visit_AutoConstructionObject(AutoConstructionObject obj) { }
        public virtual void visit_ExternalConElement(ExternalConElement obj) { }
        public virtual void visit_AtomicElement(AtomicElement obj) { }
        public virtual void visit_UserDefinedPoint(UserDefinedPoint obj) { }
        /// <summary>
        /// A FoldedPlate goes through visit_FoldedPlate, visit_Plate and visit_AtomicElement in
        /// turn. An override that does not call its base method ends the chain there.
        /// </summary>
        public virtual void visit_Plate(Plate obj) { visit_AtomicElement(obj); }
        public virtual void visit_FoldedPlate(FoldedPlate obj) { visit_Plate(obj); }
        public virtual void visit_PlateFoldRelation(PlateFoldRelation obj) { }
        public virtual void visit_ScrewBoltPattern(ScrewBoltPattern obj) { visit_AtomicElement(obj); }
        public virtual void visit_WeldPattern(WeldPattern obj) { visit_AtomicElement(obj); }
        public virtual void visit_Connector(Connector obj) { visit_AtomicElement(obj); }
        public virtual void visit_FeatureObject(FeatureObject obj) { }
        public virtual void visit_ConnectionHoleFeature(ConnectionHoleFeature obj) { visit_FeatureObject(obj); }
    }

    static class HelperMethods
    {
        /// <summary>
        /// The GUIDs of the parts a bolt pattern or weld connects; parts without one are left out.
        /// </summary>
        internal static IEnumerable<Guid> GetConnectedObjects(RvtExtLink link, AtomicElement obj)
        {
            var uids = new List<Guid>();
            IEnumerable<Autodesk.AdvanceSteel.CADLink.Database.ObjectId> ids;
            obj.GetConnectedElements(out ids, 0);
            foreach (var id in ids)
            {
                Guid uid = link.GetExtUniqueId(id.Handle);
                // An empty GUID means the handle has no link entry, so that part is left out.
                if (uid != Guid.Empty)
                    uids.Add(uid);
            }
            return uids;
        }
    }
}
