/*
 * Holds a Revit element and the document it belongs to as a base for wrapper classes; both are set
 * once in the constructor and then only read through the Element and Document properties.
 */
using System;

namespace RevitExtensionsTeltaLia.SuppsRvt
{
    public abstract class BaseSuppsRvt<T> where T : class
    {
        private Autodesk.Revit.DB.Document _document;
        private T _element;

        /// <summary>
        /// Throws ArgumentNullException when the element or the document is null, so derived
        /// classes can rely on both properties being non-null.
        /// </summary>
        protected BaseSuppsRvt(T element, Autodesk.Revit.DB.Document document)
        {
            _element = default(T);
            _document = null;

            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            if (element == null)
            {
                throw new ArgumentException("Invalid input element type", "element");
            }

            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            _element = element;
            _document = document;
        }

        public Autodesk.Revit.DB.Document Document
        {
            get
            {
                return _document;
            }
        }

        public T Element
        {
            get
            {
                return _element;
            }
        }
    }
}
