/*
 * Edits one girder reinforcement layer in a configuration panel. load copies the layer's position,
 * girder family and type, count or distance mode, four offsets and product-specific opening or
 * double-wall values into the controls, and btnOk_Click writes them back to the same layer object.
 * The constructor fills the shared family list that load, setComboBoxGirder and
 * cboGirder_SelectedValueChanged read, so it must run before load. The product type picked in load
 * (DBW for walls, GDS otherwise) decides which of the opening-behaviour and double-wall group
 * boxes is shown, and btnOk_Click saves only the visible group. Event handlers keep the type combo
 * in step with the chosen girder, and the End offset disabled while distance mode is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.ComboEnumeration;
using Jalranix.ZALRERIO.FileIO;
using Jalranix.ZALRERIO.Reinforcement;
using static Autodesk.Precast.UI.Config.UiValidator;

using JalranixLocalisation;

using Autodesk.Precast.UI;
using Autodesk.Revit.DB;


namespace Autodesk.Precast.UI.Config
{
    public partial class ItUserControlGirderLayer : ValidatableUserControl
    {
        /// <summary>
        /// Lower bound for MinimumLength, 0.1 m converted to feet; enforced in setValidityChecks.
        /// </summary>
        private readonly double _minLength                       = Jalranix.ZALRERIO.ItExtensions.MeterToFeet(0.100000);
        /// <summary>
        /// Lower bound for DistanceToOpening, 0.05 m converted to feet; enforced in
        /// setValidityChecks.
        /// </summary>
        private readonly double _minDistToOpening                = Jalranix.ZALRERIO.ItExtensions.MeterToFeet(0.050000);
        /// <summary>
        /// Static, so every instance shares it; each constructor replaces it with a freshly
        /// synchronised list.
        /// </summary>
        private static           List<RevitFamily> m_FamiliesList = new List<RevitFamily>();
        /// <summary>
        /// Text of the single, fixed entry shown in the position combo for slab layers.
        /// </summary>
        private static readonly String _lclRebarSlabPos          = Localisation.Localise("RebarSlabPosition.Bottom");

        /// <summary>
        /// Set in load from the layer; cboGirder_SelectedValueChanged needs it to look up family
        /// types.
        /// </summary>
        private Document doc;

        /// <summary>
        /// Keeps track of the reinforcement product type selected by user
        /// </summary>
        private ProductType m_productType;

        /// <summary>
        /// The layer being edited; load assigns it and btnOk_Click writes into it.
        /// </summary>
        public ItReinfLayerGirder reinfLayer { get; set; }

        /// <summary>
        /// True only after load received a non-null layer; btnOk_Click does nothing while it is
        /// false.
        /// </summary>
        public Boolean controlLoaded { get; set; }

        public ItUserControlGirderLayer()
        {
            // Controls must exist before localising them and before hooking chkDistance below.
            InitializeComponent();

            // Localise the dialog
            Localisation.Localise(this);
            controlLoaded = false;

            RegisterValidatingEvent();

            m_FamiliesList.Clear();
            // Curve-based filtering in load and the type lookups match girder names against this
            // list.
            m_FamiliesList = RevitFamilies.SynchroniseContent(FamiliesProvider.GetFamiliesPath(FamilyGroup.GDS));

            // Keeps the End offset disabled whenever distance mode is checked, the same rule load
            // applies from the stored mode.
            itUserControlReinfCountDistance.chkDistance.CheckedChanged += userCtrlDistanceChecked;

        }

        private void userCtrlDistanceChecked( Object sender, EventArgs e )
        {
            itUserControlEnd.Enabled = !itUserControlReinfCountDistance.chkDistance.Checked;
        }


        /// <summary>
        /// bIsWall selects DBW, otherwise GDS; the choice drives the group visibility that
        /// btnOk_Click later relies on.
        /// </summary>
        public void load( ItReinfLayerGirder reinfLayerGirder, bool bIsWall )
        {
            // Keep reinforcement product type
            m_productType = bIsWall ? ProductType.DBW : ProductType.GDS;

            reinfLayer = reinfLayerGirder;
            // A null layer leaves the controls unfilled and clears controlLoaded, so btnOk_Click
            // saves nothing.
            if (reinfLayer == null)
            {
                controlLoaded = false;
                return;
            }

            controlLoaded = true;

            // Setup the UI controls
            doc = reinfLayerGirder.doc;

            itUserControlReinfCountDistance.setReinfStyle(reinfLayerGirder);

            // Slab layers get one disabled position entry; btnOk_Click always stores Top for them.
            if (reinfLayer is ItReinfLayerGirderSlab)
            {
                cboPosition.Items.Clear();
                cboPosition.Items.Add( _lclRebarSlabPos );
                cboPosition.SelectedIndex = 0;
                cboPosition.Enabled       = false;
            }
            else
            {
                ComboBox cboPos = cboPosition;
                ListItemHelper<RebarWallPosition>.setItems( ref cboPos );
                // Stored positions 3 and above fold onto the first three entries, e.g. 4 selects
                // index 1, and btnOk_Click saves the index back, so that layer is saved as
                // position 1.
                var indexPos = (int)reinfLayer.posReinfLayer;
                if (indexPos >= 3)
                    indexPos -= 3;
                cboPosition.SelectedIndex = indexPos;
            }

            // A ref argument must be a variable of exactly the parameter type, hence the
            // ComboBox-typed local.
            ComboBox cboRebarLoc = cboShell;
            reinfLayer.PopulatePosLayerCombo( m_productType == ProductType.DBW, ref cboRebarLoc );

            string familyFilter;
            List<string> girderComboItems = FamiliesProvider.GetFamilyNames (m_productType, FamilyGroup.GIRDER, out familyFilter, false);

            // Filtering runs only when both lists report items; otherwise the girder names pass
            // through unfiltered.
            if (girderComboItems.any() && m_FamiliesList.any())
            {
                /// For some RPB / RWB families loaded as from Revit 2021, even if category is set to 
                /// Structural Framing, Revitmay override the category and does no copy data into 
                /// RebarFamForSegmentProperties parameter, which is mandatory in GDS  system. 
                /// That is why we need to filter the Structural Framing families loaded in Revit 
                /// by the content of the RebarFamForSegmentProperties parameter. 
                /// GDS system requires family to be host based not face based.
                girderComboItems = girderComboItems
                    .Where( x => m_FamiliesList.Any( fam => fam.Name == x && fam.FamilyPlacementType == FamilyPlacementType.CurveBased ) )
                    .ToList();
            }
            // Names are filled before types because the type list is looked up from the selected
            // girder's text.
            setComboBoxGirder(doc, cboGirder, cboGirderType, girderComboItems, m_productType);
            // Set the count/distance parameters
            itUserControlReinfCountDistance.load(reinfLayer.number, reinfLayer.numberOrDistance, reinfLayer.distance, reinfLayer.maxDistance);

            // In Distance mode the End offset is not editable.
            itUserControlEnd.Enabled = reinfLayer.numberOrDistance != NumberOrDistance.Distance;

            // Start stirrup control
            itUserControlStart.DoubleValue = reinfLayer.offset[OffsetArea.Start];
            itUserControlEnd.DoubleValue = reinfLayer.offset[OffsetArea.End];
            itUserControlBottom.DoubleValue = reinfLayer.offset[OffsetArea.Bottom];
            itUserControlTop.DoubleValue = reinfLayer.offset[OffsetArea.Top];


            // RPB only - Opening behavior group box
            grpOpeningBehavior.Visible = (m_productType == ProductType.GDS);
            if (grpOpeningBehavior.Visible)
            {
                // Girder passthrough and its offsets - Revit 2020 Wall 
                var reinfLayerGirderSlab = reinfLayer as ItReinfLayerGirderSlab;
                if (reinfLayerGirderSlab.isNotNull())
                {
                    chkGirderPassthrough.Checked      = reinfLayerGirderSlab.OpeningPassthrough;
                    // Offsets A and B are editable only while passthrough is off;
                    // OnGirderPassthroughChecked keeps this in sync afterwards.
                    userCtrlOpeningOffsetA.Enabled = userCtrlOpeningOffsetB.Enabled = !chkGirderPassthrough.Checked;
                    userCtrlOpeningOffsetA.DoubleValue = reinfLayerGirderSlab.OpeningOffsetA;
                    userCtrlOpeningOffsetB.DoubleValue = reinfLayerGirderSlab.OpeningOffsetB;
                }
            }

            grpDoubleWallItems.Visible = m_productType == ProductType.DBW;
            if (grpDoubleWallItems.Visible)
            {
                grpDoubleWallItems.Text = String.Empty;
                var reinfLayerGirderWall = reinfLayer as ItReinfLayerGirderWall;
                if (reinfLayerGirderWall.isNotNull())
                {
                    userCtrlDistanceToOpening.DoubleValue = reinfLayerGirderWall.DistanceToOpening;
                    userCtrlMinimumLength.DoubleValue = reinfLayerGirderWall.MinimumLength;
                }
            }
            // Added after the values are filled in, on the controls whose ranges this panel
            // restricts.
            setValidityChecks();
        }

        /// <summary>
        /// Adding validations from new CP, to be applied only on specific control,
        /// </summary>
        private void setValidityChecks()
        {
            // Start, End and both opening offsets must be zero or more; the double-wall values get
            // their own metric minimums below.
            Action<ItUserControlLabelTextBox> addValidityCheck = (userCtrl) =>
            {
                userCtrl.addDoubleValidityCheck(Jalranix.ZALRERIO.ItExtensions.Ge, 0.0, msgMustBeGreaterThenOrEqual);
            };

            addValidityCheck(itUserControlStart);
            addValidityCheck(itUserControlEnd);
            addValidityCheck(userCtrlOpeningOffsetA);
            addValidityCheck(userCtrlOpeningOffsetB);


            userCtrlDistanceToOpening.addDoubleValidityCheck(Jalranix.ZALRERIO.ItExtensions.Ge, _minDistToOpening, msgMustBeGreaterThenOrEqual);
            userCtrlMinimumLength.addDoubleValidityCheck(Jalranix.ZALRERIO.ItExtensions.Ge, _minLength, msgMustBeGreaterThenOrEqual);
        }

        /// <summary>
        /// Read values from controls and set object param
        /// </summary>
        public void btnOk_Click()
        {
            // Guards against saving when load was never given a layer.
            if (controlLoaded == false) return;

            Document doc = reinfLayer.doc;

            int posIndex = cboPosition.SelectedIndex;

            if (reinfLayer is ItReinfLayerGirderSlab)
            {
                reinfLayer.posReinfLayer = PosReinfLayer.Top;
            }
            else
            {
                // Relies on the position combo listing entries in the same order as the first
                // PosReinfLayer values.
                reinfLayer.posReinfLayer = (PosReinfLayer)posIndex;
            }

            reinfLayer.girderName = cboGirder.Text;
            reinfLayer.girderType = cboGirderType.Text;
            // With nothing selected the layer defaults to OutsideLayer.
            reinfLayer.locationOfReinfLayer = cboShell.SelectedValue.isNull() ? LocationReinfLayer.OutsideLayer : (LocationReinfLayer) cboShell.SelectedValue;

            reinfLayer.number = itUserControlReinfCountDistance.itUserControlNumber.IntegerValue;
            reinfLayer.distance = itUserControlReinfCountDistance.itUserControlDistance.DoubleValue;
            reinfLayer.maxDistance = itUserControlReinfCountDistance.itUserControlMaxDistance.DoubleValue;

            // The first checked option wins; if none is checked, numberOrDistance keeps its
            // previous value.
            if (itUserControlReinfCountDistance.chkCount.Checked)
            {
                reinfLayer.numberOrDistance = NumberOrDistance.Number;
            }
            else if (itUserControlReinfCountDistance.chkDistance.Checked)
            {
                reinfLayer.numberOrDistance = NumberOrDistance.Distance;
            }
            else if (itUserControlReinfCountDistance.chkMaxDistance.Checked)
            {
                reinfLayer.numberOrDistance = NumberOrDistance.MaxDistance;
            }

            reinfLayer.offset[OffsetArea.Start] = itUserControlStart.DoubleValue;
            reinfLayer.offset[OffsetArea.End] = itUserControlEnd.DoubleValue;
            reinfLayer.offset[OffsetArea.Bottom] = itUserControlBottom.DoubleValue;
            reinfLayer.offset[OffsetArea.Top] = itUserControlTop.DoubleValue;

            // RPB only - Opening behavior group box
            if (grpOpeningBehavior.Visible)
            {
                // Girder passthrough and its offsets - Revit 2020 Wall  
                var reinfLayerGirderSlab = reinfLayer as ItReinfLayerGirderSlab;
                // Only slab layers carry passthrough settings; other layer types skip this block.
                if (reinfLayerGirderSlab.isNotNull())
                {
                    reinfLayerGirderSlab.OpeningPassthrough = chkGirderPassthrough.Checked;
                    reinfLayerGirderSlab.OpeningOffsetA     = userCtrlOpeningOffsetA.DoubleValue;
                    reinfLayerGirderSlab.OpeningOffsetB     = userCtrlOpeningOffsetB.DoubleValue;
                }
            }

            if (grpDoubleWallItems.Visible)
            {
                var reinfLayerGirderWall = reinfLayer as ItReinfLayerGirderWall;
                // Only wall layers carry these values; other layer types skip this block.
                if (reinfLayerGirderWall.isNotNull())
                {
                    reinfLayerGirderWall.DistanceToOpening = userCtrlDistanceToOpening.DoubleValue;
                    reinfLayerGirderWall.MinimumLength = userCtrlMinimumLength.DoubleValue;
                }
            }

        }

        /// <summary>
        /// Fills the name combo, preselecting the layer's stored girder when present, then fills
        /// the type combo for whichever name ended up selected, preselecting the stored type.
        /// </summary>
        public void setComboBoxGirder(Document doc, CustomComboBox comboBoxNames, CustomComboBox comboBoxTypes, List<string> listNames, ProductType productType)
        {
            setComboBox(comboBoxNames, listNames, reinfLayer.girderName);

            string famFilter = null;
            FamilyHostingBehavior famType = default(FamilyHostingBehavior);

            List<string> listTypes = FamiliesProvider.GetFamilyTypes(doc, m_FamiliesList,
                comboBoxNames.Text, FamilyGroup.GIRDER, out famType, out famFilter);

            setComboBox(comboBoxTypes, listTypes, reinfLayer.girderType);

        }

        /// <summary>
        /// Leaves the combo empty, with Enabled unchanged, on a null or empty list. Otherwise it
        /// selects the first item and then the stored value if listed: with [A, B, C], "C" selects
        /// index 2 and "X" stays at index 0.
        /// </summary>
        public void setComboBox(CustomComboBox comboBox, List<string> listItems, String sSelValue)
        {
            comboBox.Items.Clear();
            if (listItems == null || listItems.Count == 0)
                return;

            comboBox.Enabled = true;
            foreach (String familyName in listItems)
                comboBox.Items.Add(familyName);

            comboBox.SelectedIndex = 0;
            var indTmp = listItems.IndexOf(sSelValue);
            if (indTmp >= 0)
                comboBox.SelectedIndex = indTmp;
        }

        /// <summary>
        /// Refreshes types for the newly chosen girder, keeping the stored girderType if that
        /// family has it and falling back to the first type otherwise.
        /// </summary>
        private void cboGirder_SelectedValueChanged(object sender, EventArgs e)
        {
            string famFilter = null;
            FamilyHostingBehavior famType = default(FamilyHostingBehavior);

            List<string> listTypes = FamiliesProvider.GetFamilyTypes(doc, m_FamiliesList,
                 cboGirder.Text, FamilyGroup.GIRDER, out famType, out famFilter);
            setComboBox(cboGirderType, listTypes, reinfLayer.girderType);

        }

        /// <summary>
        /// Passthrough on makes the opening offsets irrelevant, so both are disabled.
        /// </summary>
        private void OnGirderPassthroughChecked( object sender, EventArgs e )
        {
            userCtrlOpeningOffsetA.Enabled = userCtrlOpeningOffsetB.Enabled = !chkGirderPassthrough.Checked;
        }
    }
}
