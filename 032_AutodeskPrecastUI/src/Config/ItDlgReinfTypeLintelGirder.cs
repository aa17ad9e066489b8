/*
 * Edits a girder-lintel reinforcement type in a dialog. The constructor switches the thread
 * culture to the configured locale and loads the production family list. Load fills the family and
 * type combo boxes and the opening distance from reinfTypeLintel, and only cmdOk_Click writes the
 * chosen values back. Changing the family refills the type list. FormClosed restores the cultures
 * saved at construction, so the thread gets its previous culture back only once the dialog closes.
 */
using System.Collections.Generic;
using System.Threading;
using Autodesk.Precast.UI.Resources;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Reinforcement;
using Jalranix.ZALRERIO.FileIO;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Config
{
    public partial class ItDlgReinfTypeLintelGirder : Form
    {
        /// <summary>
        /// Static, so every instance shares one list; each constructor clears it and then replaces
        /// it with a freshly synchronised list.
        /// </summary>
        static private List<RevitFamily> m_FamiliesList = new List<RevitFamily>();

        private readonly CultureInfo mOrigCulture;
        private readonly CultureInfo mOrigUICulture;

        public ItReinfTypeLintelGirder reinfTypeLintel { get; set; }
        public Document Doc { get; set; }

        public ItDlgReinfTypeLintelGirder( ItReinfTypeLintelGirder _reinfTypeLintel)
        {
            // Saved before the switch so that FormClosed can put the thread back to its previous
            // cultures.
            mOrigCulture = Thread.CurrentThread.CurrentCulture;
            mOrigUICulture = Thread.CurrentThread.CurrentUICulture;
            var ci = new CultureInfo(ItGlobals.getLocal());
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;

            // Runs after the culture switch, so the resources that InitializeComponent applies
            // come from the configured locale.
            this.InitializeComponent();

            Localisation.Localise(this);

            this.reinfTypeLintel = _reinfTypeLintel;
            this.Doc = _reinfTypeLintel.doc;

            this.RegisterValidatingEvents();

            m_FamiliesList.Clear();
            m_FamiliesList = RevitFamilies.SynchroniseContent(FamiliesProvider.GetFamiliesPath(FamilyGroup.FamGrpProduction));
        }

        private void RegisterValidatingEvents()
        {
            // Every validation of the distance control re-evaluates whether OK may be enabled.
            itUserControlDistToOpen.ValidatedEventHandler += (sender, args) =>
            {
                // Call the utility method to toggle the state of the OK button in the form
                ValidatableUserControl.ToggleControlEnableState(this, cmdOk);
            };
        }

        private void ItDlgReinfTypeLintelGirder_FormClosed(object sender, FormClosedEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = mOrigCulture;
            Thread.CurrentThread.CurrentUICulture = mOrigUICulture;
            // Distance, family and type are only written back in cmdOk_Click.
        }

        public void setComboBoxGirder(Document doc, CustomComboBox comboBoxNames, CustomComboBox comboBoxTypes, List<string> listNames, ProductType productType)
        {
            // When this selection changes the index, cboGirder raises SelectedIndexChanged, and
            // that handler already refills the types; the next call then refills them again for
            // the final family text.
            setComboBox(comboBoxNames, listNames, reinfTypeLintel.family);
            setComboGirderType(comboBoxNames.Text, comboBoxTypes, productType);
        }

        private void setComboGirderType(string girderFamiliyName, CustomComboBox comboBoxTypes, ProductType productType)
        {
            string productName = null;
            FamilyHostingBehavior hostingBehavior;
            List<string> types = FamiliesProvider.GetFamilyTypes(Doc, m_FamiliesList, girderFamiliyName, FamilyGroup.FamGrpLintel, out hostingBehavior, out productName);
            // Keeps the stored family type selected if the refreshed list for this family still
            // contains it; otherwise the no-selection entry is chosen.
            setComboBox(comboBoxTypes, types, reinfTypeLintel.familyType);
        }

        public void setComboBox(CustomComboBox comboBox, List<string> listItems, string sSelValue)
        {
            string noSelection = Localisation.Localise("cfgNoSelection");
            comboBox.Items.Clear();
            comboBox.Items.Add(noSelection);
            comboBox.Enabled = true;
            foreach (string sItem in listItems)
                comboBox.Items.Add(sItem);

            // Index 0 is the localised no-selection entry, so list positions shift by one. For
            // listItems ["A", "B"] and sSelValue "B", IndexOf gives 1 and the combo selects 2. A
            // value not in the list gives -1 + 1 = 0, which is the no-selection entry.
            if (sSelValue == noSelection)
                comboBox.SelectedIndex = 0;
            else if (noSelection != null)
                comboBox.SelectedIndex = listItems.IndexOf(sSelValue) + 1;
            else
                comboBox.SelectedIndex = listItems.IndexOf(sSelValue);
        }

        private void ItDlgReinfTypeLintelGirder_Load(object sender, System.EventArgs e)
        {
            string productName;
            List<string> listFamNames = FamiliesProvider.GetFamilyNames(ProductType.Girder, FamilyGroup.FamGrpLintel, out productName, false);
            setComboBoxGirder(Doc, cboGirder, cboGirderType, listFamNames, ProductType.Girder);

            var toolTip = new ToolTip();
            // The tooltip shows the product name returned by GetFamilyNames for girder lintels.
            toolTip.SetToolTip(cboGirder, productName);

            cboGirder.adjustComboDropDownWidth();

            // Shows the stored distance; cmdOk_Click reads DoubleValue back.
            itUserControlDistToOpen.DoubleValue = reinfTypeLintel.distToOpening;
        }

        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            // The no-selection text is stored as an empty string, so the localised placeholder
            // never ends up in family or familyType.
            this.reinfTypeLintel.family = cboGirder.Text != Localisation.Localise("cfgNoSelection") ? cboGirder.Text : string.Empty;
            this.reinfTypeLintel.familyType = cboGirderType.Text != Localisation.Localise("cfgNoSelection") ? cboGirderType.Text : string.Empty;
            this.reinfTypeLintel.distToOpening = itUserControlDistToOpen.DoubleValue;
        }

        private void GirderFamily_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.setComboGirderType(cboGirder.Text, cboGirderType, ProductType.Girder);
        }
    }
}
