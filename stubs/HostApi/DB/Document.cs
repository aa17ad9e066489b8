// Stand-in for the host's Document: keeps its elements by id, lets them change only inside a
// transaction, and opens and saves them in a plain model file of one element a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.DB
{
    public partial class Document : IDisposable
    {
        internal readonly SortedDictionary<long, Element> m_elements = new SortedDictionary<long, Element>();
        internal long m_nextId = 1;
        internal readonly Stack<DocumentState> m_states = new Stack<DocumentState>();
        internal Transaction m_transaction;
        private bool m_closed;

        internal Document(Application application, string pathName)
        {
            Application = application;
            PathName = pathName ?? "";
        }

        public Application Application { get; }        public string PathName { get; private set; }
        public string Title => PathName.Length == 0 ? "Project1" : Path.GetFileNameWithoutExtension(PathName);
        public bool IsModified { get; internal set; }
        public bool IsModifiable => m_transaction != null;
        /// <summary>
        /// Read-only, family and linked documents are never made by this stub, so these report
        /// false for every document, while the host reports what each document actually is.
        /// </summary>
        public bool IsReadOnly => false;
        public bool IsFamilyDocument => false;
        public bool IsWorkshared => m_worksets != null;
        public bool IsLinked => false;
        public bool IsValidObject => !m_closed;
        public View ActiveView { get; internal set; }

        private ProjectLocation m_location;
        private BasePoint m_survey, m_projectBase;

        /// <summary>The document's project location, survey point and project base point, made on first use.</summary>
        public ProjectLocation ActiveProjectLocation => m_location ?? (m_location = AddWithoutTransaction(new ProjectLocation()));
        internal BasePoint SurveyPoint => m_survey ?? (m_survey = AddWithoutTransaction(new BasePoint { IsShared = true }));
        internal BasePoint ProjectBasePoint => m_projectBase ?? (m_projectBase = AddWithoutTransaction(new BasePoint()));

        /// <summary>
        /// Each stub document starts with imperial units, whereas the host's document units come
        /// from the template or file it was made from.
        /// </summary>
        private Units m_units = new Units(UnitSystem.Imperial);

        public Units GetUnits() => m_units;

        public Element GetElement(ElementId id) => id != null && m_elements.TryGetValue(id.Value, out var e) ? e : null;

        public Element GetElement(string uniqueId) => m_elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);

        public Element GetElement(Reference reference) => reference == null ? null : GetElement(reference.ElementId);

        /// <summary>Adds an element to the model inside the open transaction and gives it its id.</summary>
        internal T AddElement<T>(T element, Category category = null) where T : Element
        {
            CheckModifiable();
            Attach(element, new ElementId(m_nextId++));
            if (category != null) element.Category = category;
            m_states.Peek().Added.Add(element.Id);
            return element;
        }

        /// <summary>Adds an element that the host itself makes with a new document.</summary>
        internal T AddWithoutTransaction<T>(T element) where T : Element
        {
            Attach(element, new ElementId(m_nextId++));
            return element;
        }

        private void Attach(Element element, ElementId id)
        {
            element.Id = id;
            element.Document = this;
            if (element.Location != null) element.Location.Owner = element;
            m_elements[id.Value] = element;
        }

        public ICollection<ElementId> Delete(ElementId elementId) => Delete(new List<ElementId> { elementId });

        /// <summary>
        /// Unlike the host, which also deletes and returns the elements that depend on the given
        /// ones, this stub removes and returns only the listed ids; an id that is not in the
        /// document throws.
        /// </summary>
        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            CheckModifiable();
            var deleted = new List<ElementId>();
            foreach (ElementId id in elementIds)
            {
                if (!m_elements.TryGetValue(id.Value, out var e))
                    throw new Exceptions.ArgumentException("The element " + id + " is not in the document.", "elementId");
                m_elements.Remove(id.Value);
                e.MarkDeleted();
                if (e == ActiveView)
                    ActiveView = m_elements.Values.OfType<View>().FirstOrDefault();
                DocumentState state = m_states.Peek();
                if (!state.Added.Remove(id)) state.Deleted.Add(id);
                state.Modified.Remove(id);
                deleted.Add(id);
            }
            return deleted;
        }

        internal void ClearPath() { PathName = ""; }

        internal void CheckModifiable()
        {
            if (!IsModifiable)
                throw new Exceptions.ModificationOutsideTransactionException("Attempt to modify the model outside of transaction.");
        }

        internal void MarkModified(ElementId id)
        {
            if (m_states.Count > 0 && !m_states.Peek().Added.Contains(id))
                m_states.Peek().Modified.Add(id);
        }

        public bool Save()
        {
            if (PathName.Length == 0)
                throw new Exceptions.InvalidOperationException("The document has never been saved; use SaveAs.");
            Write(PathName);
            Application.RaiseDocumentSaved(this);
            return true;
        }

        public void SaveAs(string filepath) => SaveAs(filepath, null);
        public void SaveAs(ModelPath path, SaveAsOptions options) => SaveAs(ModelPathUtils.ConvertModelPathToUserVisiblePath(path), options);


        public void SaveAs(string filepath, SaveAsOptions options)
        {
            if (File.Exists(filepath) && !(options?.OverwriteExistingFile ?? false))
                throw new Exceptions.InvalidOperationException("The file already exists: " + filepath);
            string original = PathName;
            Write(filepath);
            PathName = filepath;
            Application.RaiseDocumentSavedAs(this, original);
            Autodesk.Revit.UI.RecentFileProvider.Add(filepath);
        }

        public bool Close() => Close(true);

        public bool Close(bool saveModified)
        {
            if (m_transaction != null)
                throw new Exceptions.InvalidOperationException("The document has an open transaction.");
            if (!Application.RaiseDocumentClosing(this))
                return false;
            if (saveModified && IsModified && PathName.Length > 0)
                Write(PathName);
            m_closed = true;
            Application.RemoveDocument(this);
            return true;
        }

        /// <summary>The document's steel model, as the model file keeps it: "element id, object" a line (see Steel.SteelModelManager).</summary>
        internal readonly List<string> m_steel = new List<string>();

        private void Write(string path)
        {
            File.WriteAllLines(path, m_elements.Values.Select(ModelFile.Format).Concat(m_steel.Select(s => "Steel\t" + s)));
            IsModified = false;
        }

        /// <summary>Reads a model file written by Save/SaveAs (or by hand, one element a line).</summary>
        internal static Document Read(Application application, string path)
        {
            var doc = new Document(application, path);
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                if (line.StartsWith("Steel\t"))
                {
                    doc.m_steel.Add(line.Substring(6));
                    continue;
                }
                Element e = ModelFile.Parse(line, Path.GetFileName(path), out long id);
                doc.Attach(e, new ElementId(id));
                doc.m_nextId = Math.Max(doc.m_nextId, id + 1);
            }
            doc.ActiveView = doc.m_elements.Values.OfType<View>().FirstOrDefault();
            // Bars get their shapes as new bars do; what this adds is part of the opened model, not a change.
            doc.m_states.Push(new DocumentState(doc));
            doc.m_transaction = new Transaction(doc, "open");
            foreach (Structure.Rebar bar in doc.m_elements.Values.OfType<Structure.Rebar>().ToList())
                bar.LoadShape();
            doc.m_states.Pop();
            doc.m_transaction = null;
            return doc;
        }

        /// <summary>
        /// This stub leaves Dispose empty, while the host's Dispose frees the document's native
        /// resources.
        /// </summary>
        public void Dispose() { }
    }
}
