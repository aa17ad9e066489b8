/*
 * Abstract wrapper that holds one non-null object of a reference type and gives every subclass
 * read access to it and to the Revit document open in Dynamo.
 */
using System;

using Autodesk.Revit.DB;

using RevitServices.Persistence;

namespace DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt
{
    public abstract class BaseDynSuppsDynRvt<T> where T : class
    {
        private T _item;

        protected BaseDynSuppsDynRvt(T item)
        {
            _item = null;
            if (item == null)
            {
                throw new ArgumentNullException("item", "Input item is null");
            }

            if (!(item is T))
            {
                throw new ArgumentException("Invalid input item type", "item");
            }
            _item = item;
        }
        /// <summary>
        /// Read from DocumentManager on every access, so all wrappers share whichever document is
        /// current when they are called.
        /// </summary>
        public static Autodesk.Revit.DB.Document Document
        {
            get
            {
                return DocumentManager.Instance.CurrentDBDocument;
            }
        }

        public T Item
        {
            get { return _item; }
        }
    }
}
