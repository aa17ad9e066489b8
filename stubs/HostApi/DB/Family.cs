// Stand-in for the host's Family.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Family : Element
    {
        internal Family() { }

        public Category FamilyCategory => Category;
        /// <summary>
        /// Always false here; the host reports true for an in-place family.
        /// </summary>
        public bool IsInPlace => false;
    }
}
