using Autodesk.Revit.DB;
using System.ComponentModel;

namespace BendingDetailsUI.Dialog
{
    /// <summary>
    /// The two offset texts of the dialog, checked as lengths in the document's units: an offset
    /// must read as a length that is not negative.
    /// </summary>
    public class OffsetValidationClass : IDataErrorInfo
    {
        private readonly Document m_doc;

        public OffsetValidationClass(Document doc, string dimOffset, string angularDimOffset)
        {
            m_doc = doc;
            DimOffset = dimOffset;
            AngularDimOffset = angularDimOffset;
        }

        public string DimOffset { get; set; }
        public string AngularDimOffset { get; set; }

        public string Error => this[nameof(DimOffset)] ?? this[nameof(AngularDimOffset)];

        public string this[string columnName]
        {
            get
            {
                string text = columnName == nameof(DimOffset) ? DimOffset : columnName == nameof(AngularDimOffset) ? AngularDimOffset : null;
                if (text == null)
                    return null;
                return UnitFormatUtils.TryParse(m_doc.GetUnits(), SpecTypeId.Length, text, out double value) && value >= 0
                    ? null : "The offset must be a length that is not negative.";
            }
        }
    }
}
