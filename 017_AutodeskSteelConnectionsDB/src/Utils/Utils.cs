/*
 * Helpers shared by the steel connection code. They cover an unmanaged byte buffer and lookups
 * from a host element to its linked steel object through SteelModelManager's attachments. They
 * also select and count steel objects and write journal comments through the application that
 * Idling stores. Finally, they find an open template database and keep a process-wide store of
 * subelement numbers keyed by object GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.ApplicabilityRanges;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.Revit.DB;
using Document = Autodesk.Revit.DB.Document;

namespace Autodesk.SteelConnectionsDB.Utils
{
    /// <summary>
    /// An unmanaged buffer for the host's byte-buffer calls, freed on Dispose.
    /// </summary>
    public sealed class MarshalBufferManager : IDisposable
    {
        public MarshalBufferManager(int size)
        {
            BufferSize = size;
            // At least one byte is allocated, so a zero size still yields a pointer that Dispose
            // frees. BufferSize stays 0 in that case, and GetBytes then returns an empty array.
            Buffer = Marshal.AllocHGlobal(Math.Max(size, 1));
        }

        /// <summary>
        /// Null data counts as size 0, so the copy below is skipped.
        /// </summary>
        public MarshalBufferManager(byte[] data) : this(data == null ? 0 : data.Length)
        {
            if (BufferSize > 0)
                Marshal.Copy(data, 0, Buffer, BufferSize);
        }

        public IntPtr Buffer { get; private set; }
        public int BufferSize { get; private set; }

        public byte[] GetBytes()
        {
            var bytes = new byte[BufferSize];
            Marshal.Copy(Buffer, bytes, 0, BufferSize);
            return bytes;
        }

        public void Dispose()
        {
            if (Buffer != IntPtr.Zero)
                Marshal.FreeHGlobal(Buffer);
            // Zeroing the pointer makes a second Dispose do nothing.
            Buffer = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Describes a connected element for the applicability ranges: profile height and width of a
    /// beam, thickness of a plate (drawing units).
    /// </summary>
    public static class ApplicabilityRangeDescBuilder
    {
        /// <summary>
        /// Values are set by name. An element with no linked steel object, or one that is neither a
        /// Beam nor a PlateBase, gets an empty descriptor.
        /// </summary>
        public static RuleApplicabilityObjectDescriptor Build(Document doc, ElementId id, String forceSource, String forcePath)
        {
            var desc = new RuleApplicabilityObjectDescriptor();
            FilerObject fo = GetSteelObject(doc, id);
            var beam = fo as Beam;
            if (beam != null)
            {
                desc.Values["ProfileHeight"] = beam.GetProfType().Height;
                desc.Values["ProfileWidth"] = beam.GetProfType().Width;
            }
            var plate = fo as PlateBase;
            if (plate != null)
                desc.Values["Thickness"] = plate.Thickness;
            return desc;
        }

        public static FilerObject GetSteelObject(Document doc, ElementId id)
        {
            var att = SteelModelManager.Instance.GetAttachments(doc);
            // Goes from ElementId to GUID through RevitLink, then from GUID to handle to
            // FilerObject in GetASObject. GetAttachments first makes the document's drawing
            // current, and that lookup reads from it.
            return att == null ? null : SteelModelManager.Instance.GetASObject(doc, att.RevitLink.GetExtUniqueId(id));
        }
    }

    public static class ElementSelection
    {
        public static IEnumerable<ObjectId> GetASElements(Document doc, ClassTypeFilter filter, bool bOnlyModel)
        {
            // Keeps the objects whose type the filter maps to anything but kNone. ToList evaluates
            // the query at once rather than lazily.
            return DatabaseManager.Objects.Where(o => filter.Filter(o.Type()) != FilerObject.eObjectType.kNone).Select(o => o.GetObjectId()).ToList();
        }

        /// <summary>
        /// The host elements that stand for a steel object, and their numbered subelements (holes, bolts, welds).
        /// </summary>
        public static int GetNumberOfRelevantRevitElements(Document doc, bool bOnlyModel)
        {
            var att = SteelModelManager.Instance.GetAttachments(doc);
            // Each linked element counts 1, plus its subelements with rvtSubId of 0 or more;
            // negative ones are not counted. For example, one element with subelement ids 0, 1 and
            // -1 and one with none gives (1+2)+(1+0)=4. With no attachments the count is 0.
            return att == null ? 0 : att.RevitLink.GetLinkedElementIds().Sum(id =>
                1 + att.Subelements.GetSubelementsIds(doc, att.RevitLink.GetExtUniqueId(id)).Values.Count(s => s.rvtSubId >= 0));
        }
    }

    public static class ApplicationUtilities
    {
        /// <summary>
        /// Set by SteelModelManager.Idling; until then it is null and journal comments are silently
        /// dropped.
        /// </summary>
        internal static Autodesk.Revit.ApplicationServices.Application Application { get; set; }

        public static void WriteJournalComment(string comment, bool timeStamp)
        {
            if (Application != null)
                Application.WriteJournalComment(comment, timeStamp);
        }
    }

    public static class CustomConnectionUtils
    {
        /// <summary>
        /// The database already open on the template file, with its document; null if none.
        /// </summary>
        public static OpenDatabase FindTemplateOpenDb(string fileName, out Autodesk.AdvanceSteel.DocumentManagement.Document document)
        {
            document = DocumentManager.GetCurrentDocument();
            // The file name must match exactly and the first match wins. With no match the result
            // is null, but the document out value is still set.
            return document.Databases.FirstOrDefault(d => d.CADDatabase != null && d.CADDatabase.FileName == fileName);
        }
    }

    /// <summary>
    /// The subelement numbers kept with each main steel object between sessions.
    /// </summary>
    internal static class AsyncRvtDataSerializer
    {
        /// <summary>
        /// Static, so entries last for the process. Saving again for the same GUID replaces the
        /// earlier data.
        /// </summary>
        private static readonly Dictionary<Guid, IDictionary<Guid, SubelementsInfo.SubelementInfo>> s_store = new Dictionary<Guid, IDictionary<Guid, SubelementsInfo.SubelementInfo>>();

        internal static void SaveSubelementsData(FilerObject fo, IDictionary<Guid, SubelementsInfo.SubelementInfo> data)
        {
            s_store[fo.GetUniqueId()] = data;
        }

        internal static IDictionary<Guid, SubelementsInfo.SubelementInfo> LoadSubelementsData(FilerObject fo)
        {
            IDictionary<Guid, SubelementsInfo.SubelementInfo> data;
            // A missing GUID yields a new empty dictionary that is not stored, so changes to it
            // are lost unless passed to SaveSubelementsData.
            return s_store.TryGetValue(fo.GetUniqueId(), out data) ? data : new Dictionary<Guid, SubelementsInfo.SubelementInfo>();
        }
    }
}
