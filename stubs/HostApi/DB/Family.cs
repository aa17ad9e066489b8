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
        public bool IsInPlace => false;

        public ISet<ElementId> GetFamilySymbolIds() =>
            new HashSet<ElementId>(Document.m_elements.Values.OfType<FamilySymbol>().Where(s => s.FamilyId == Id).Select(s => s.Id));
    }
}
