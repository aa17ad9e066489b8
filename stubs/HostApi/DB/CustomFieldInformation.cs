// Stand-in for the host's CustomFieldInformation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CustomFieldInformation : APIObject
    {
        private readonly List<ElementId> m_categories = new List<ElementId>();
        public string FieldName { get; set; }
        public string FieldTooltip { get; set; }
        public StorageType StorageType { get; set; }
        public bool HasCustomGraphicRepresentationOnSheet { get; set; }
        public double DefaultRowHeightOnSheet { get; set; }
        public HorizontalAlignmentStyle DefaultHorizontalAlignmentStyle { get; set; }
        public VerticalAlignmentStyle DefaultVerticalAlignmentStyle { get; set; }
        public void SetApplicableCategories(IList<ElementId> categoryIds) { m_categories.Clear(); m_categories.AddRange(categoryIds); }
    }
}
