using System;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using Autodesk.Precast.UI.Config;
using Autodesk.Precast.UI.Resources;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Reinforcement;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Openings {
    /// <summary>
    /// User control for the irons to edges in openings (includes de diagonal edge cases)
    /// </summary>
    public partial class ItUserControlOpeningIrons : ValidatableUserControl {
        #region private Members

        /// <summary>
        /// This is compared against the lower-cased assembly name.
        /// </summary>
        const string _RevitAPI = "revitapi";

        #endregion
        
        #region Public

        /// <summary>
        /// Property that stores the edge Iron parameters
        /// </summary>
        private ItOpeningEdgeIron edgeIron { get; set; }

        ///<summary>
        ///Variable for checking the Constructor
        ///</summary>
        public bool controlLoaded { get; set; }

        #endregion
        #region Constructors

        public ItUserControlOpeningIrons(){
            InitializeComponent();
            Localisation.Localise(this);
            controlLoaded = false;
            // controlLoaded stays false until Load has filled the fields. btnOk_Click ignores the
            // control until then, so the designer defaults never overwrite the model.
            RegisterValidatingEvent();

        }

        #endregion

        #region Actions
        
        /// <summary>
        /// Init Action
        /// </summary>
        /// <param name="edgeIron">Irons to edge parameters</param>
        public void init( ItOpeningEdgeIron edgeIron /*model parameter*/){
            this.edgeIron = edgeIron;
        }

        /// <summary>
        /// Load action
        /// </summary>
        /// <param name="sender">object that sends the event</param>
        /// <param name="e">General data about the event</param>
        private void ItUserControlOpeningIrons_Load(object sender, EventArgs e){
            tryCallSetImpl(loadImpl);
        }

        /// <summary>
        /// The action runs only when the Revit API assembly is already loaded in the app domain. In
        /// a host without it, such as the forms designer, the fields are not filled and
        /// controlLoaded stays false.
        /// </summary>
        private void tryCallSetImpl(Action action) {
            var loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            var revitApiAssembly = loadedAssemblies.any(assembly => assembly.GetName().Name.ToLower() == _RevitAPI);
            if (revitApiAssembly) {
                action();
            }
        }

        /// <summary>
        /// Do actions associated with the loading of the control
        /// </summary>
        private void loadImpl() {
            controlLoaded = true;
            if (edgeIron == null) {
                return;
            }

            Document doc = edgeIron.doc;
            cboIronType.Items.Clear();
            // Index 0 is always the none entry. itemNumber counts only the names actually added,
            // so it matches each bar type's combo index.
            cboIronType.Items.Add(Localisation.Localise("cfgNoneSelection"));
            int itemNumber = 0;

            int iPosition = -1;
            // An empty iron type selects the none entry. A name not found among the document's bar
            // types leaves -1, and the combo is reset instead.
            if (edgeIron.ironType == string.Empty) {
                iPosition = 0;
            }
            var barTypes = doc.getRebarBarTypes();
            foreach (RebarBarType barType in barTypes) {
                if (barType.Name.Length > 0) {
                    itemNumber++;
                    cboIronType.Items.Add(barType.Name);
                    // Check if iron type is in Revit document
                    if (barType.Name == edgeIron.ironType) {
                        iPosition = itemNumber;
                    }
                }
            }
            if (iPosition >= 0) {
                cboIronType.SelectedIndex = iPosition;
            }
            else {
                ControlHelper.resetComboIndex(ref cboIronType);
            }
            // A layer count of 1 maps to index 0. The list holds two entries, so only 1 or 2
            // select an item, and 0 gives -1, which clears the selection.
            cboNumberLayers.SelectedIndex = edgeIron.numberLayers - 1;

            // For this type the shared text box holds a whole bar count, not a length.
            if (edgeIron.typeEdgeIron == ItOpeningEdgeIron.TypeEdgeIron.ParallelSlanted) {
                itUserControlDistanceToOpening._ValueUnitType = UiValidator.UiUnitType.UT_Number;
                itUserControlDistanceToOpening.IntegerValue = edgeIron.numberIrons;
                itUserControlDistanceToOpening.addIntValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThenOrEqual);
                itUserControlDistanceToOpening.Label = Localisation.Localise("cfgRebarCount");
                itUserControlDistanceToOpening.ResumeLayout(true);
            }
            else {
                itUserControlDistanceToOpening._ValueUnitType = UiValidator.UiUnitType.UT_Length;
                itUserControlDistanceToOpening.DoubleValue = edgeIron.distanceToOpening;
                itUserControlDistanceToOpening.addDoubleValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThenOrEqual);
            }

            itUserControlOverlap._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            itUserControlOverlap.addDoubleValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThenOrEqual);
            // Parallel edge bars show the total bar length, twice the stored excess. For example,
            // an excess of 0.5 is shown as 1.0, and btnOk_Click halves it back.
            if (edgeIron.typeEdgeIron == ItOpeningEdgeIron.TypeEdgeIron.ParallelEdge) {
                itUserControlOverlap.DoubleValue = 2 * edgeIron.excess;
                itUserControlOverlap.Label = Localisation.Localise("cfgRebarLength");
            }
            else {
                itUserControlOverlap.DoubleValue = edgeIron.excess;
            }
        }

        /// <summary>
        /// do actions when pressing the OK button
        /// </summary>
        public void btnOk_Click(){
            if (!controlLoaded || edgeIron == null) {
                return;
            }
            Document doc = edgeIron.doc;

            edgeIron.ironType = cboIronType.SelectedIndex == 0 ? string.Empty : cboIronType.Text;

            if (cboNumberLayers.Text.Length > 0) {
                // Reverses the mapping from load: index 0 is stored as 1 layer.
                edgeIron.numberLayers = cboNumberLayers.SelectedIndex + 1;
            }
            else {
                edgeIron.numberLayers = 0;
            }

            // Only the field that matches the bar type is written back, and the other keeps its
            // earlier value.
            if (edgeIron.typeEdgeIron == ItOpeningEdgeIron.TypeEdgeIron.ParallelSlanted) {
                edgeIron.numberIrons=itUserControlDistanceToOpening.IntegerValue;
            }
            else {
                edgeIron.distanceToOpening = itUserControlDistanceToOpening.DoubleValue;
            }

            if (edgeIron.typeEdgeIron == ItOpeningEdgeIron.TypeEdgeIron.ParallelEdge) {
                edgeIron.excess = itUserControlOverlap.DoubleValue / 2.0;
            }
            else {
                edgeIron.excess = itUserControlOverlap.DoubleValue;
            }
        }

        /// <summary>
        /// reset number of layers combo box when bar type is changed
        /// </summary>
        /// <param name="sender">object that sends the event</param>
        /// <param name="e">General data about the event</param>
        private void cboIronType_SelectedIndexChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// decide if it's necessary to reset number of layers combo box when bar type is changed
        /// </summary>
        /// <param name="sender">object that sends the event</param>
        /// <param name="e">General data about the event</param>
        private void cboIronType_TextChanged(object sender, EventArgs e) {
            // Without a chosen bar type the other inputs are disabled, though btnOk_Click still
            // reads and stores their values.
            if (cboIronType.Text == Localisation.Localise("cfgNoneSelection") || cboIronType.Text == string.Empty) {
                cboNumberLayers.Enabled = false;
                itUserControlDistanceToOpening.EnabledTextBox = false;
                itUserControlOverlap.EnabledTextBox = false;
            }
            else {
                cboNumberLayers.Enabled = true;
                itUserControlDistanceToOpening.EnabledTextBox = true;
                itUserControlOverlap.EnabledTextBox = true;
            }
        }

        #endregion
    }
}
