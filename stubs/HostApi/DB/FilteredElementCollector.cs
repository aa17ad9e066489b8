// Stand-in for the host's FilteredElementCollector: the document's elements narrowed by the filters applied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FilteredElementCollector : IEnumerable<Element>, IDisposable
    {
        private readonly Document m_doc;
        private readonly List<Func<Element, bool>> m_tests = new List<Func<Element, bool>>();

        public FilteredElementCollector(Document document)
        {
            m_doc = document ?? throw new Exceptions.ArgumentNullException("document", "document");
        }

        public FilteredElementCollector(Document document, ElementId viewId) : this(document)
        {
            // The host keeps only the elements visible in the view. This stub keeps an element if
            // it has no owner view or its owner view is this view, and checks nothing about
            // visibility.
            m_tests.Add(e => e.OwnerViewId == ElementId.InvalidElementId || e.OwnerViewId == viewId);
        }

        public FilteredElementCollector(Document document, ICollection<ElementId> elementIds) : this(document)
        {
            var ids = new HashSet<ElementId>(elementIds);
            m_tests.Add(e => ids.Contains(e.Id));
        }

        public FilteredElementCollector WherePasses(ElementFilter filter) { m_tests.Add(e => filter.Passes(e)); return this; }
        public FilteredElementCollector OfClass(Type type) => WherePasses(new ElementClassFilter(type));
        public FilteredElementCollector OfCategory(BuiltInCategory category) => WherePasses(new ElementCategoryFilter(category));
        public FilteredElementCollector OfCategoryId(ElementId categoryId) => WherePasses(new ElementCategoryFilter(categoryId));
        public FilteredElementCollector WhereElementIsElementType() => WherePasses(new ElementIsElementTypeFilter(false));
        public FilteredElementCollector WhereElementIsNotElementType() => WherePasses(new ElementIsElementTypeFilter(true));
        public FilteredElementCollector Excluding(ICollection<ElementId> ids) { var set = new HashSet<ElementId>(ids); m_tests.Add(e => !set.Contains(e.Id)); return this; }

        /// <summary>
        /// The host throws if a collector with no filter is read or iterated. This stub returns
        /// every element of the document instead.
        /// </summary>
        private IEnumerable<Element> Matches() => m_doc.m_elements.Values.Where(e => m_tests.All(t => t(e))).ToList();

        public IList<Element> ToElements() => Matches().ToList();
        public ICollection<ElementId> ToElementIds() => Matches().Select(e => e.Id).ToList();
        public Element FirstElement() => Matches().FirstOrDefault();
        public ElementId FirstElementId() => FirstElement()?.Id ?? ElementId.InvalidElementId;
        public int GetElementCount() => Matches().Count();
        public FilteredElementIterator GetElementIterator() => new FilteredElementIterator(Matches());
        public IEnumerator<Element> GetEnumerator() => Matches().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public FilteredElementCollector UnionWith(FilteredElementCollector other)
        {
            var mine = new HashSet<ElementId>(ToElementIds());
            var theirs = new HashSet<ElementId>(other.ToElementIds());
            m_tests.Clear();
            m_tests.Add(e => mine.Contains(e.Id) || theirs.Contains(e.Id));
            return this;
        }

        public void Dispose() { }
    }
}
