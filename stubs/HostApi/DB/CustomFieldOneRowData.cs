// Stand-in for the host's CustomFieldOneRowData.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CustomFieldOneRowData : APIObject
    {
        private readonly List<ScheduleItem> m_items;
        public CustomFieldOneRowData(IList<ScheduleItem> items, double cellWidth, double cellHeight) { m_items = items.ToList(); CellWidth = cellWidth; CellHeight = cellHeight; }
        public double CellWidth { get; }
        public double CellHeight { get; }
        public IList<ScheduleItem> GetScheduleItems() => m_items.ToList();
    }
}
