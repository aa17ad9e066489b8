/*
 * Wraps a UIDocument's Revit selection, both for reading the current selection and for prompting
 * the user to pick elements. The pick methods turn a user cancel into a SelectionStatus instead of
 * letting the exception escape. Reads of the current selection go through getSelectedElements,
 * which runs a FilteredElementCollector over the selected ids. The nested SelectionFilter first
 * resolves an assembly to its main member and a part to its main element, as the CheckFor flags
 * ask, and then tests the type. getFromPart and getFromAssembly pull a typed element out of a part
 * or assembly and report MoreThanOne when more than one element matches.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Exceptions;
using Jalranix.ZALRERIO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using View = Autodesk.Revit.DB.View;

namespace MivoVel
{
    internal partial class Selection : IEnumerable<ElementId>, IEnumerable
    {
        /// <summary>
        /// Ok is the only success value; InvalidStatus is the starting value each method keeps when
        /// no other case applies.
        /// </summary>
        public  enum SelectionStatus
        {
            Ok = 0,
            UserCanceled = 1,
            MoreThanOne = 2,
            InvalidStatus = 3
        };

        /// <summary>
        /// Set only by the constructor and used by the methods without a null check.
        /// </summary>
        private UIDocument uiDocument;

        public Selection(UIDocument uiDoc)
        {
            uiDocument = uiDoc;
        }

        private class SelectionFilter : ISelectionFilter
        {
            private readonly IEnumerable<Type> mAllowedElements;
            private readonly CheckFor mCheckfor;

            public SelectionFilter(IEnumerable<Type> allowedElements, CheckFor checkfor)
            {
                mAllowedElements = allowedElements;
                mCheckfor = checkfor;
            }

            /// <summary>
            /// HasFlag lets a combined CheckFor value enable each step whose bits it contains. The
            /// assembly step runs first, so if its main member is a part, the part step then
            /// resolves it further. Example: an assembly around a part cut from a floor, with both
            /// steps on, is tested as a Floor.
            /// </summary>
            public bool AllowElement(Element elem)
            {
                if(mCheckfor.HasFlag(CheckFor.kElementsWithAssemblies))
                {
                    if (elem is Autodesk.Revit.DB.AssemblyInstance assembly)
                    {
                        elem = elem.Document.GetElement(assembly.GetMainMemberId());
                    }
                }
                if (mCheckfor.HasFlag(CheckFor.kElementsWithParts))
                {
                    if (elem is Autodesk.Revit.DB.Part part)
                    {
                        elem = part.GetMainElement();
                    }
                }

                Type elemType = (elem).GetType();
                // IsAssignableFrom lets subclasses of an allowed type pass, not only exact
                // matches.
                return mAllowedElements.Any(type => type.IsAssignableFrom(elemType));
            }

            public bool AllowReference(Reference reference, XYZ position)
            {
                return false;
            }
        }

        /// <summary>
        /// Multi-pick: success gives Ok with the picked elements, and a Revit cancel gives
        /// UserCanceled with an empty list. Other exceptions propagate.
        /// </summary>
        public SelectionStatus getElements(string displayText, 
                                                               IEnumerable<Type> allowedElements,
                                                               out List<Element> selected, CheckFor checkfor)
        {
            SelectionStatus status = SelectionStatus.InvalidStatus;
            selected = new List<Element>();
            try
            {
                ISelectionFilter selectionFilter = new SelectionFilter(allowedElements,checkfor);
                IList<Reference> references = uiDocument.Selection.PickObjects(ObjectType.Element,
                                                                                                   selectionFilter,
                                                                                                   displayText);
                selected =  references.Select(reference => uiDocument.Document.GetElement(reference)).ToList();
                return SelectionStatus.Ok;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                status = SelectionStatus.UserCanceled;
            }
            return status;
        }

        /// <summary>
        /// Single pick through GenericElementSelectionFilter; both the System and the Revit
        /// cancellation exceptions map to UserCanceled, leaving selected null.
        /// </summary>
        public SelectionStatus getElement<TFilterFor>(string display_text,out Element selected,CheckFor checkFor) where TFilterFor : Element
        {
            SelectionStatus status = SelectionStatus.InvalidStatus;
            selected = null;
            try
            {
                var reference = uiDocument.Selection.PickObject(ObjectType.Element, new GenericElementSelectionFilter<TFilterFor>(checkFor), display_text);
                selected = uiDocument.Document.GetElement(reference);
                status = SelectionStatus.Ok;
            }
            catch (System.OperationCanceledException)
            {
                status = SelectionStatus.UserCanceled;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                status = SelectionStatus.UserCanceled;
            }
            return status;
        }
        public SelectionStatus getFloor(string display_text,out Floor selectedFloor)
        {
           // Delegates to get<Floor>, passing kElementsWithAssembliesAndParts.
           return get<Floor>(display_text, out selectedFloor,CheckFor.kElementsWithAssembliesAndParts);   
        }

        /// <summary>
        /// Takes the lowest-id original element of the type, since GetOriginalElements sorts by id.
        /// Example: a part made from two floors gives the first floor with MoreThanOne; a part from
        /// no floor gives null with InvalidStatus.
        /// </summary>
        private SelectionStatus getFromPart<TFilterFor>(Part part, out TFilterFor selected) where TFilterFor : Element
        {
            selected = default;
            var status = SelectionStatus.InvalidStatus;
            if (part == null)
            {
                return status;
            }
            var partElements = part.GetOriginalElements().Where(element => element is TFilterFor).ToList();

            selected = (TFilterFor)partElements.FirstOrDefault();
            if(selected != null)
            {
                status = partElements.Count() == 1 ? SelectionStatus.Ok : SelectionStatus.MoreThanOne;
            }
            return status;
        }
        /// <summary>
        /// Collects the assembly's members of class TFilterFor. The first is returned with Ok, or
        /// with MoreThanOne when several match; no match leaves null and InvalidStatus.
        /// </summary>
        private SelectionStatus getFromAssembly<TFilterFor>(AssemblyInstance instance, out TFilterFor selectedElement) where TFilterFor : Element

        {
            SelectionStatus status = SelectionStatus.InvalidStatus;
            selectedElement = null;
            var members = instance.GetMemberIds();
            FilteredElementCollector collector = new FilteredElementCollector(uiDocument.Document,members);
            collector.OfClass(typeof(TFilterFor));
            var memberlist = collector.ToElements();

            if (memberlist.Count > 0)
            {
                selectedElement = (TFilterFor)memberlist[0];
                status = SelectionStatus.Ok;
                if (memberlist.Count > 1)
                {
                    status = SelectionStatus.MoreThanOne;
                }
            }
            return status;
        }

        /// <summary>
        /// The explicit generic enumerator yields ids. A foreach on a Selection variable binds to
        /// the public non-generic GetEnumerator below and gets Element objects instead.
        /// </summary>
        IEnumerator<ElementId> IEnumerable<ElementId>.GetEnumerator()
        {
            return getSelectedIds().GetEnumerator();
        }

        /// <summary>
        /// A lazy iterator, so the selection is read when enumeration starts, not when this method
        /// is called.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            var ids = uiDocument.Selection.GetElementIds();
            foreach (var elemId in ids)
            {
                yield return uiDocument.Document.GetElement(elemId);
            }
        }

        public IEnumerable<ElementId> getSelectedIds()
        {
            return uiDocument.Selection.GetElementIds();
        }

        public IEnumerable<T> getSelectedElements<T>() where T : Element
        {
            var filter = new ElementClassFilter(typeof(T));
            // The class filter narrows on the Revit side; OfType then casts each result to T.
            return getSelectedElements(filter).OfType<T>();
        }
        public IList<Element> getSelectedElements(ElementFilter filter)
        {
            var selectedElementIds = uiDocument.Selection.GetElementIds();
            // Returns a fresh empty list when none() holds for the ids, before any collector is
            // built on them.
            if (selectedElementIds.none())
            {
                return new List<Element>();
            }
            var collector = new FilteredElementCollector(uiDocument.Document, selectedElementIds);
            collector.WherePasses(filter);
            return collector.ToElements();
        }

        /// <summary>
        /// The exclusion filter removes only InvalidElementId, so every selected element goes to
        /// SelectionFilter's test. Example: with T = Wall and kElementsWithAssemblies, a selected
        /// wall and an assembly built around a wall are both returned, the assembly as itself.
        /// </summary>
        public IEnumerable<Element> getSelectedElements<T>(CheckFor checkfor) where T : Element
        {
            ISelectionFilter selectionFilter = new SelectionFilter(new[] { typeof(T) },checkfor);
            ElementFilter exclusionFilter = new ExclusionFilter(new[] { ElementId.InvalidElementId });
            return getSelectedElements(exclusionFilter).Where(selectionFilter.AllowElement);
        }
    }
}
