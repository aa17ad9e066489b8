/*
 * Generic factory that creates any IfcRoot subtype, sets its name, description and the given GUID,
 * and takes the owner history from the shared ContextIFC instance.
 */
using System;

using IFC2X3;

namespace IFCPlugin
{
    internal class IfcRootElementFactory<T> where T : IfcRoot, new()
    {
        public T MakeElement( String name, String description, IfcGloballyUniqueId guid )
        {
            T elementType = new T();
            var element = elementType as IfcRoot;

            element.Name = name;
            element.Description = description;
            element.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
            element.GlobalId = guid;

            return element as T;
        }
    }
}
