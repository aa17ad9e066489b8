/*
 * Builds element tests for selection filters from small predicates. These are a plain type test, a
 * test that a part was made from an element of the type, and a wrapper that applies any test to
 * the members of an assembly. getOrPredicate and getAndPredicate compose them. The test… methods
 * are what GenericElementSelectionFilter picks for each CheckFor mode.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace MivoVel
{
    internal static class GenericPredicates
    {
        /// <summary>
        /// True when the element is a TFilterFor or is an assembly with a member of that type.
        /// </summary>
        internal static bool testWithAssembly<TFilterFor>(Element element) where TFilterFor : Element
        {

            return GenericPredicates.getOrPredicate(
                GenericPredicates.testForElements<TFilterFor>,
                GenericPredicates.testForAssemblyMember<TFilterFor>)
                    (element);
        }
        /// <summary>
        /// True when the element is a TFilterFor or is a part whose original elements include one.
        /// </summary>
        internal static bool testWithPart<TFilterFor>(Element element) where TFilterFor : Element
        {
            return GenericPredicates.getOrPredicate(
                GenericPredicates.testForElements<TFilterFor>,
                GenericPredicates.testForPartOfClass<TFilterFor>)(element);
        }
        /// <summary>
        /// Accepts any of four cases: the element is a T, an assembly containing a T, a part made
        /// from a T, or an assembly containing such a part. Example: an assembly whose only member
        /// is a part cut from a floor passes for T = Floor only through the last case.
        /// </summary>
        internal static bool testWithPartAndAssembly<TFilterFor>(Element element) where TFilterFor : Element
        {
            var assemblyPredicate = GenericPredicates.getOrPredicate(
                GenericPredicates.testForElements<TFilterFor>,
                GenericPredicates.testForAssemblyMember<TFilterFor>);

            var partPredicate = GenericPredicates.getOrPredicate(
                                            GenericPredicates.testForPartOfClass<TFilterFor>,
                                            GenericPredicates.getTestForAssemblyMemberPredicate(GenericPredicates.testForPartOfClass<TFilterFor>));

            return GenericPredicates.getOrPredicate(assemblyPredicate,partPredicate)(element);
        }
        internal static bool testForAssemblyMember<TFilterFor>(Element element) where TFilterFor : Element
        {
            return getTestForAssemblyMemberPredicate(GenericPredicates.testForElements<TFilterFor>)(element);
        }
        /// <summary>
        /// Lifts a predicate to assemblies: the result is true when any non-type member passes. Any
        /// stops at the first hit, and elements that are not assemblies always give false.
        /// </summary>
        internal static Func<Element, bool> getTestForAssemblyMemberPredicate(Func<Element, bool> predicate)
        {
            return  (Element element) =>
             {
                 bool result = false;
                 if (element is AssemblyInstance assemblyInstance)
                 {
                     var mcollector = new FilteredElementCollector(element.Document, assemblyInstance.GetMemberIds());
                     mcollector.WhereElementIsNotElementType();

                     result = mcollector.Any(predicate);
                 }
                 return result;
             };
        }
       
        internal static bool testForElements<TFilterFor>(Element element) where TFilterFor : Element
        {
            return testForClass<TFilterFor>(element);
        }

        /// <summary>
        /// Takes object rather than Element, so it can test any value.
        /// </summary>
        internal static bool testForClass<TFilterFor>(object obj)
        {
            return obj is TFilterFor;
        }

        internal static bool testForPartOfClass<TFilterFor>(Element element) where TFilterFor : Element
        {
            if (!(element is Part part))
            {
                return false;
            }
            // GetOriginalElements recurses through nested parts, so a part of a part of a T still
            // counts.
            return (part.GetOriginalElements().FirstOrDefault(el => el is TFilterFor) != null) ? true : false;

        }

        internal static Func<Element, bool> getOrPredicate(Func<Element,bool> predicate1, Func<Element, bool> predicate2)
        {
            // Short-circuits, so predicate2 runs only when predicate1 is false.
            return (Element element) => { return predicate1(element) || predicate2(element); }; 
        }

        internal static Func<Element, bool> getAndPredicate(Func<Element, bool> predicate1, Func<Element, bool> predicate2)
        {
            return (Element element) => { return predicate1(element) && predicate2(element); };
        }
    }
}
