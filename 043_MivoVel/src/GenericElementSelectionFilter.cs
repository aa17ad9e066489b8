/*
 * A Revit pick filter that accepts elements by a predicate, either chosen from a CheckFor mode or
 * supplied directly, and rejects every reference.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace MivoVel
{
    internal class GenericElementSelectionFilter<T> : ISelectionFilter where T : Element
    {
        /// <summary>
        /// With no arguments, the filter accepts elements, assemblies and parts together.
        /// </summary>
        internal GenericElementSelectionFilter() : this(CheckFor.kElementsWithAssembliesAndParts)
        {
        }
        internal GenericElementSelectionFilter(CheckFor checkfor)
        {
            // Each listed mode maps to the GenericPredicates test of the same scope for T; values
            // other than these four assign no predicate.
            switch(checkfor)
            {
                case CheckFor.kElementsWithAssembliesAndParts:
                    predicate = GenericPredicates.testWithPartAndAssembly<T>;
                    break;
                case CheckFor.kElementsWithParts:
                    predicate = GenericPredicates.testWithPart<T>;
                    break;
                case CheckFor.kElementsWithAssemblies:
                    predicate = GenericPredicates.testWithAssembly<T>;
                    break;
                case CheckFor.kElementsOnly:
                    predicate = GenericPredicates.testForElements<T>;
                    break;

            }
        }
        internal GenericElementSelectionFilter(Func<Element, bool> pred)
        {
            predicate = pred;
        }

        Func<Element, bool> predicate;
        public bool AllowElement(Element elem)
        {
            return predicate(elem);
        }

        /// <summary>
        /// Always false, so only AllowElement decides what can be picked.
        /// </summary>
        public bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
    }
}
