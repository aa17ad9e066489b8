// Stand-in for the host's CustomFieldNecessaryData.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CustomFieldNecessaryData : APIObject
    {
        private readonly List<ForgeTypeId> m_specs = new List<ForgeTypeId>();
        private readonly List<ElementId> m_types = new List<ElementId>(), m_categories = new List<ElementId>();
        public void SetNecessarySpecTypeIds(IList<ForgeTypeId> ids) { m_specs.Clear(); m_specs.AddRange(ids); }
        public void SetNecessaryElementTypeIds(IList<ElementId> ids) { m_types.Clear(); m_types.AddRange(ids); }
        public void SetNecessaryCategoryIds(IList<ElementId> ids) { m_categories.Clear(); m_categories.AddRange(ids); }
    }
}
