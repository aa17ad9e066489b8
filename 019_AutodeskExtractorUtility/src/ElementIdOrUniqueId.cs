using System;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// A class to store an element id or unique id.
    /// </summary>
    public class ElementIdOrUniqueId
    {
        /// <summary>
        /// Creates a new instance based on an element id.
        /// </summary>
        /// <param name="id">The id.</param>
        public ElementIdOrUniqueId(long id)
        {
            Id = id;
        }

        /// <summary>
        /// Creates a new instance based on a unique id.
        /// </summary>
        /// <param name="id">The id.</param>
        public ElementIdOrUniqueId(string id)
        {
            Id = id;
        }
        
        /// <summary>
        /// Gets the id, which could be a long number or a string.
        /// </summary>
        public object Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return $"{Id}";
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// <remarks>Override Equals.</remarks>
        /// </summary>
        /// <param name="obj">The object to compare with the current object. </param>
        /// <returns><c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            if (this.Id is string)
            {
                // Strings compare by value through object.Equals; a string compared with a long id
                // gives false.
                return Equals(this.Id, (obj as ElementIdOrUniqueId).Id);
            }
            else
            {
                // A long id equals only another long id with the same value; a string on the
                // other side gives false.
                return (obj as ElementIdOrUniqueId).Id is long otherId && (long) this.Id == otherId;
            }
        }

        /// <summary>
        /// Returns a hash code for the current object.
        /// <remarks>Override GetHashCode.</remarks>
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // The type prefix keeps the numeric id 5 and the unique id "5" from sharing a hash,
            // which matches Equals treating them as different.
            return this.Id is string ? $"string:{this.Id}".GetHashCode() : $"Int64:{this.Id}".GetHashCode();
        }
    }
}
