/*
 * Declares document-scoped callbacks for checking temporary graphics overrides on an element,
 * associating two sets of element ids, removing an element's associations, looking up its local
 * and external counterparts, and passing a string of changes to an element.
 */
namespace Autodesk.Revit.DB
{
    public interface ILightboxClientCallback
    {
        /// <summary>
        /// The U1 marshaling makes each bool return cross to unmanaged code as a one-byte value
        /// instead of the default four-byte BOOL.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool HasTemporaryGraphicsOverrides(Document doc, ElementId idElem);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool AddAssociationBetweenLocalElements(Document doc, System.Collections.Generic.ISet<ElementId> firstGroup, System.Collections.Generic.ISet<ElementId> secondGroup);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool RemoveAssociationsForLocalElement(Document doc, ElementId id);
        /// <summary>
        /// Counterparts come back as sets, so the result holds no duplicate ids.
        /// </summary>
        System.Collections.Generic.ISet<ElementId> GetLocalCounterParts(Document doc, ElementId id);
        System.Collections.Generic.ISet<ElementId> GetExternalCounterParts(Document doc, ElementId id);
        void ExecuteChangesRequestForElement(Document doc, ElementId id, string changes);
    }
}
