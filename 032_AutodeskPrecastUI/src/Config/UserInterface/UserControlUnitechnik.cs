/*
 * Edits a Unitechnik CAM project-order configuration node in a WinForms panel and shows a live
 * preview of the output file name. load copies values from the node and its ProjectDescription,
 * BuildingSite and BuildingOwner children into the controls, and getDataFromDlg writes them back
 * under the same keys, so both must change together when a field is added. The drawing date is
 * kept in the node as dd.MM.yyyy text and converted through ParseDate and DateToString. Leaving
 * any editing field, and the end of load, rebuilds the preview through txtFilenameRule_Leave.
 * IsUnitechnik6 should be set before load, because author and revision are only read and written
 * while it is true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using JalranixLocalisation;
using Autodesk.Revit.DB;

namespace Autodesk.Precast.UI.Config.UserInterface
{
    public partial class UserControlUnitechnik : UserControl
    {
        /// <summary>
        /// Storage format of DrawingDate in the node, always used with the invariant culture so the
        /// stored text does not depend on the user's locale.
        /// </summary>
        private const string _DateTimeFormat = "dd.MM.yyyy";
        /// <summary>
        /// This and the next format feed the Date, Time and CamDrawingDate tokens of the file-name
        /// preview, not the stored configuration.
        /// </summary>
        private const string _DateFormatForFileName = "yyyyMMdd";
        private const string _TimeFormatForFileName = "hhmmss";
        /// <summary>
        /// Order-number limit while IsUnitechnik6 is true; the designer also uses it as the limit
        /// of the four project description lines.
        /// </summary>
        private const int _orderNoLengthV6 = 20;
        private const int _orderNoLengthV52 = 8;
        /// <summary>
        /// Bound by load and written back by getDataFromDlg; null until load has run.
        /// </summary>
        private ItCfgNode _node;
        private bool _isUnitechnik6;
        /// <summary>
        /// Supplies the FileName token through its PathName; when it is null, that token value is
        /// null.
        /// </summary>
        private Document _doc;

        public UserControlUnitechnik()
        {
            InitializeComponent();
            // Runs after InitializeComponent so every control to be localised already exists.
            Localisation.Localise(this);
        }


        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("If this is set to false, Drawing Author and Revision Fields are not available.")]
        public bool IsUnitechnik6
        {
            get
            {
                return _isUnitechnik6;
            }
            set
            {
                _isUnitechnik6 = value;
                // For example, setting false caps the order number at 8 characters and hides
                // author and revision, whose values stay in the controls.
                txtOrderNumber.MaxLength = value ? _orderNoLengthV6 : _orderNoLengthV52;
                txtDrawingAuthor.Visible = value;
                txtDrawingRevision.Visible = value;
            }
        }

        public void load(ItCfgNode node, Document doc)
        {
            // Stored before the null check, so the preview can still use the document path if the
            // node is null.
            _doc = doc;

            _node = node;
            // A null node leaves every control at its designer default and skips the preview
            // refresh below.
            if (_node.isNull()) return;

            // From <ProjectOrder>

            txtOrderNumber.StringValue = node["OrderNumber"].value;
            txtStorey.StringValue = node["Storey"].value;
            txtComponent.StringValue = node["Component"].value;
            txtDrawingNumber.StringValue = node["DrawingNumber"].value;

            // From <ProjectDescription> in <ProjectOrder>

            ItCfgNode projNode = node["ProjectDescription"];
            txtProjectLine1.StringValue = projNode["Line1"].value;
            txtProjectLine2.StringValue = projNode["Line2"].value;
            txtProjectLine3.StringValue = projNode["Line3"].value;
            txtProjectLine4.StringValue = projNode["Line4"].value;

            //From <Building Site> in <ProjectOrder>

            ItCfgNode buildingSite = node["BuildingSite"];
            userControlBuildingSite.AddressName = buildingSite["Name"].value;
            userControlBuildingSite.Street = buildingSite["Street"].value;
            userControlBuildingSite.PostCode = buildingSite["PostCode"].value;
            userControlBuildingSite.Place = buildingSite["Place"].value;

            //From <Building Owner> in <ProjectOrder>

            ItCfgNode buildingOwner = node["BuildingOwner"];
            userControlBuildingOwner.AddressName = buildingOwner["Name"].value;
            userControlBuildingOwner.Street = buildingOwner["Street"].value;
            userControlBuildingOwner.PostCode = buildingOwner["PostCode"].value;
            userControlBuildingOwner.Place = buildingOwner["Place"].value;

            //From <Drawing Date>, <DrawingAuthor>, <DrawingRevision> in <ProjectOrder>

            ItCfgNode drawingDateNode = node["DrawingDate"];

            // A missing, blank or unparsable DrawingDate shows today's date instead.
            DateTime today = GetToday();
            dateTimePickerDrawingDate.Value = ParseDate(drawingDateNode, today);

            // With the flag false, author and revision are not read, so those hidden fields keep
            // their previous text.
            if (IsUnitechnik6)
            {
                txtDrawingAuthor.StringValue = node["DrawingAuthor"].value;
                txtDrawingRevision.StringValue = node["DrawingRevision"].value;
            }

            txtFilenameRule.StringValue = node["FileNameRules"].value;
            // Setting values in code raises no Leave event, so the preview is rebuilt here once
            // all fields are filled.
            txtFilenameRule_Leave(null, EventArgs.Empty);
        }

        /// <summary>
        /// Builds midnight of the local calendar day but marks it Utc, matching the Kind used for
        /// stored dates.
        /// </summary>
        private static DateTime GetToday()
        {
            DateTime now = DateTime.Today;
            int day = now.Day;
            int month = now.Month;
            int year = now.Year;

            return new DateTime(year, month, day, 0,0,0, DateTimeKind.Utc);
        }

        public void getDataFromDlg()
        {
            // Nothing is written without a node, so calling this before load leaves the
            // configuration untouched.
            if (_node.isNull()) return;

            // From <ProjectOrder>

            _node["OrderNumber"].value = txtOrderNumber.StringValue;
            _node["Storey"].value = txtStorey.StringValue;
            _node["Component"].value = txtComponent.StringValue;
            _node["DrawingNumber"].value = txtDrawingNumber.StringValue;

            // From <ProjectDescription> in <ProjectOrder>

            ItCfgNode projNode = _node["ProjectDescription"];
            projNode["Line1"].value = txtProjectLine1.StringValue;
            projNode["Line2"].value = txtProjectLine2.StringValue;
            projNode["Line3"].value = txtProjectLine3.StringValue;
            projNode["Line4"].value = txtProjectLine4.StringValue;

            //From <Building Site> in <ProjectOrder>

            ItCfgNode buildingSite = _node["BuildingSite"];
            buildingSite["Name"].value = userControlBuildingSite.AddressName;
            buildingSite["Street"].value = userControlBuildingSite.Street;
            buildingSite["PostCode"].value = userControlBuildingSite.PostCode;
            buildingSite["Place"].value = userControlBuildingSite.Place;

            //From <Building Owner> in <ProjectOrder>

            ItCfgNode buildingOwner = _node["BuildingOwner"];
            buildingOwner["Name"].value = userControlBuildingOwner.AddressName;
            buildingOwner["Street"].value = userControlBuildingOwner.Street;
            buildingOwner["PostCode"].value = userControlBuildingOwner.PostCode;
            buildingOwner["Place"].value = userControlBuildingOwner.Place;

            //From <Drawing Date>, <DrawingAuthor>, <DrawingRevision> in <ProjectOrder>

            ItCfgNode drawingDateNode = _node["DrawingDate"];
            // The picker's MinDate acts as the "no date" value and is stored as an empty string.
            drawingDateNode.value = DateToString(dateTimePickerDrawingDate.Value, dateTimePickerDrawingDate.MinDate);

            // With the flag false, the node's existing author and revision are left as they were.
            if (IsUnitechnik6)
            {
                _node["DrawingAuthor"].value = txtDrawingAuthor.StringValue;
                _node["DrawingRevision"].value = txtDrawingRevision.StringValue;
            }

            _node["FileNameRules"].value = txtFilenameRule.StringValue;

        }

        /// <summary>
        /// Returns defaultValue for blank text or any parse failure, including a null node value or
        /// text not in exact dd.MM.yyyy form.
        /// </summary>
        private static DateTime ParseDate(ItCfgNode drawingDateNode, DateTime defaultValue)
        {
            DateTime dt;
            try
            {

                string dateString = drawingDateNode.value;
                if (string.IsNullOrWhiteSpace(dateString))
                {
                    return defaultValue;
                }

                // AssumeUniversal reads the text as a UTC midnight and returns it converted to
                // local time.
                dt = DateTime.ParseExact(dateString, _DateTimeFormat, CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal);
            }
            catch (Exception ex)
            {
                ex.unused();
                // Any exception from reading or parsing is swallowed and replaced by the default.
                dt = defaultValue;
            }

            return dt;
        }

        /// <summary>
        /// Returns an empty string when value equals defaultValue; otherwise the UTC calendar day
        /// as dd.MM.yyyy.
        /// </summary>
        private static string DateToString(DateTime value, DateTime defaultValue)
        {
            if (value == defaultValue)
            {
                return string.Empty;
            }

            if (value.Kind == DateTimeKind.Unspecified)
            {
                // Unspecified values are treated as UTC by ToLocalTime, so converting back to UTC
                // keeps the same clock value while marking it Utc.
                value = value.ToLocalTime().ToUniversalTime();
            }
            else if (value.Kind == DateTimeKind.Local)
            {
                // Local values are shifted to UTC first, so the stored day is the UTC day.
                value = value.ToUniversalTime();
            }

            return value.ToString(_DateTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shared handler for leaving every editing field and for load; it reads all current
        /// control values and rebuilds the preview.
        /// </summary>
        private void txtFilenameRule_Leave(object sender, EventArgs e)
        {
            string nameRule = txtFilenameRule.StringValue,
                defaultNameRule = "\"FileName:9\".\"ProdNo:3:3:0:r\"";

            // A blank rule previews with the built-in default rule, but the blank text itself is
            // what getDataFromDlg stores.
            if (string.IsNullOrWhiteSpace(nameRule))
            {
                nameRule = defaultNameRule;
            }

            // The null-conditional keeps this working before load, when no document is set.
            string rvtFilePath = _doc?.PathName;
            // Keys are token enum names compared case-insensitively, so a rule may spell a token
            // in any case.
            IDictionary<string, string> tokens =
                new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                {
                    {CNCFilenameTokens.FileName.ToString(), Path.GetFileNameWithoutExtension(rvtFilePath)},
                    {CNCFilenameTokens.Date.ToString(), DateTime.Now.ToString( _DateFormatForFileName)},
                    {CNCFilenameTokens.Time.ToString(), DateTime.Now.ToString(_TimeFormatForFileName)},
                    {CNCFilenameTokens.ProdNo.ToString(), "0"},
                    {CNCFilenameTokens.CamOrder.ToString(), txtOrderNumber.StringValue},
                    {CNCFilenameTokens.CamComponent.ToString(), txtComponent.StringValue},
                    {CNCFilenameTokens.CamStorey.ToString(), txtStorey.StringValue},
                    {CNCFilenameTokens.CamDrawingNumber.ToString(), txtDrawingNumber.StringValue},
                    {CNCFilenameTokens.CamDrawingDate.ToString(), dateTimePickerDrawingDate.Value.ToString(_DateFormatForFileName)},
                    {CNCFilenameTokens.CamDrawingRevision.ToString(), txtDrawingRevision.StringValue},
                    {CNCFilenameTokens.CamDrawingAuthor.ToString(), txtDrawingAuthor.StringValue},
                    {CNCFilenameTokens.CamProjectLine4.ToString(), txtProjectLine4.StringValue},
                    {CNCFilenameTokens.CamProjectLine2.ToString(), txtProjectLine2.StringValue},
                    {CNCFilenameTokens.CamProjectLine3.ToString(), txtProjectLine3.StringValue},
                    {CNCFilenameTokens.CamProjectLine1.ToString(), txtProjectLine1.StringValue},
                    {CNCFilenameTokens.CamBuildingSiteName.ToString(), userControlBuildingSite.AddressName},
                    {CNCFilenameTokens.CamBuildingSiteStreet.ToString(), userControlBuildingSite.Street},
                    {CNCFilenameTokens.CamBuildingSitePostCode.ToString(), userControlBuildingSite.PostCode},
                    {CNCFilenameTokens.CamBuildingSitePlace.ToString(), userControlBuildingSite.Place},
                    {CNCFilenameTokens.CamBuildingOwnerName.ToString(), userControlBuildingOwner.AddressName},
                    {CNCFilenameTokens.CamBuildingOwnerStreet.ToString(), userControlBuildingOwner.Street},
                    {CNCFilenameTokens.CamBuildingOwnerPostCode.ToString(), userControlBuildingOwner.PostCode},
                    {CNCFilenameTokens.CamBuildingOwnerPlace.ToString(), userControlBuildingOwner.Place}
                };

            // ProdNo is fixed at "0" above, so the preview shows a sample name rather than the
            // name of a specific produced part.
            string resultFilename = FileNameParser.Parse(nameRule, tokens, true);
            txtFilenamePreview.Text = resultFilename;

        }
    }
}
