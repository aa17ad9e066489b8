/*
 * Holds one non-null reference-type object for subclasses to wrap and exposes it read-only through
 * Item; the protected constructor throws ArgumentNullException on null.
 */
using System;

namespace DynamoCoreExtensionsTeltaLia.GallarioDynCore
{
    public abstract class BaseGallarioDynCore<T> where T : class

    {
        T _item;

        protected BaseGallarioDynCore(T item)
        {
            _item = null;

            if (item == null)
                throw new ArgumentNullException(nameof(item));

            if (item == null)
                throw new ArgumentException("Invalid input item type", nameof(item));

            _item = item;
        }

        public T Item => _item;
    }
}
