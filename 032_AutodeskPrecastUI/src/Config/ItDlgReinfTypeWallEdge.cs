/*
 * Edits a wall-edge reinforcement type. The parameterised constructor keeps reinfType as the
 * object being edited and stores a copy in reinfTypeOriginal. Load maps its fields onto the
 * controls, cmdOk_Click maps them back, and cmdCancel_Click restores the copy. Both length
 * controls have minimum-value checks, and each of their validation events toggles the OK button.
 * The edge-type combo draws an image from imageList1 for each item instead of text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ComboBox = System.Windows.Forms.ComboBox;
using Jalranix.ZALRERIO.Reinforcement;
using Jalranix.ZALRERIO;
using Autodesk.Precast.UI.Resources;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Config
{
    public partial class ItDlgReinfTypeWallEdge : Form
    {
        private static readonly string helpLink = Localisation.Localise("DlgReinforcementHelpLink");

        /// <summary>
        /// Given to the cut-out control's text box in the constructor. It replaces the name
        /// "textBoxToValidate", which the overlapping-length control also uses.
        /// </summary>
        private const string _cutOutTextBoxName = "{3A17951E-8E17-4CE0-ADA8-346B49AE1F17}";

        public ItReinfTypeWallEdge reinfType { get; set; }

        /// <summary>
        /// Snapshot taken at construction; Cancel copies it back over reinfType.
        /// </summary>
        public ItReinfTypeWallEdge reinfTypeOriginal { get; set; }

        public Document Doc { get; set; }

        public ItDlgReinfTypeWallEdge()
        {
            InitializeComponent();

            Localisation.Localise(this);

            RegisterValidatingEvents();
            userControlCutOut.NameTextBox = _cutOutTextBoxName;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls are built, localised and
        /// registered before the reinforcement type is attached.
        /// </summary>
        public ItDlgReinfTypeWallEdge(ItReinfTypeWallEdge reinfTypeWallEdge) : this()
        {
            reinfType = reinfTypeWallEdge;

            reinfTypeOriginal = new ItReinfTypeWallEdge();
            reinfTypeOriginal.copyFrom(reinfTypeWallEdge);

            Doc = reinfTypeWallEdge.doc;
            this.Text = reinfTypeWallEdge.nameReinfType;

            RegisterValidatingEvents();
        }

        private void RegisterValidatingEvents()
        {
            // The overlapping length must be at least 0.1 converted by MeterToFeet; the cut-out
            // must be at least ItConstants.RebarMinLength.
            itUserControOverlappingLength.addDoubleValidityCheck(ItExtensions.Ge, ItExtensions.MeterToFeet(0.1), UiValidator.msgMustBeGreaterThan);

            // Register for the validation event from the user control
            itUserControOverlappingLength.ValidatedEventHandler += userControl_Validated;

            userControlCutOut.addDoubleValidityCheck(ItExtensions.Ge, ItConstants.RebarMinLength, UiValidator.msgMustBeGreaterThan);

            // Register for the validation event from the user control
            userControlCutOut.ValidatedEventHandler += userControl_Validated;
        }

        /// <summary>
        /// The ItDlgBewTypWandRand_Load event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItDlgBewTypWandRand_Load(object sender, EventArgs e)
        {
            Autodesk.Revit.DB.Document doc = reinfType.doc;

            // The enum values start at 1 while combo indices start at 0, so a stored type of 2
            // selects index 1, the second image. numberLayers uses the same shift: 1 layer selects
            // index 0.
            this.cboEdgeIronType.SelectedIndex = (int)this.reinfType.edgeWallReinfType - 1;

            this.cboNumberLayers.SelectedIndex = this.reinfType.numberLayers - 1;
            this.itUserControOverlappingLength.DoubleValue = this.reinfType.overlapping;

            IEnumerable<RebarBarType> collection = doc.getRebarBarTypes();
            int index = -1;
            int sindex = -1;
            // index counts only the names actually added, so it stays aligned with the combo
            // positions even when empty names are skipped. With duplicate names, the last match
            // wins.
            foreach (RebarBarType barType in collection)
            {
                if (barType.Name.Length <= 0)
                {
                    continue;
                }
                index++;
                cboIronType.Items.Add(barType.Name);
                if (barType.Name != this.reinfType.ironType)
                {
                    continue;
                }
                sindex = index;
            }
            if (sindex >= 0)
            {
                cboIronType.SelectedIndex = sindex;
            }
            else
            {
                // When no bar name matches ironType, ControlHelper resets the combo index instead
                // of selecting anything.
                ComboBox ironTypeCombo = this.cboIronType;
                ControlHelper.resetComboIndex(ref ironTypeCombo);
            }

            this.userControlCutOut.DoubleValue = reinfType.cutOutDimension;
        }        
        
        private void cboEdgeIronType_DrawItem(object sender, DrawItemEventArgs e)
        {
            var cbo = sender as ComboBox;
            if (cbo == null) return;

            // Draw the background
            if (cbo.DroppedDown)
                e.DrawBackground();

            // Draw the image
            if (e.Index > -1 && imageList1.Images.Count >= e.Index)
                e.Graphics.DrawImage(imageList1.Images[e.Index], new PointF(e.Bounds.X, e.Bounds.Y));
            e.DrawFocusRectangle();
        }

        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            var doc = reinfType.doc;
            
            // This is the inverse of the mapping in Load: selected index 1 is stored as enum value
            // 2.
            reinfType.edgeWallReinfType = (ReinfTypeWallEdge)(this.cboEdgeIronType.SelectedIndex + 1);
            
            // Empty text means no layer count was chosen, and that is stored as 0.
            if (this.cboNumberLayers.Text.Length > 0)
                this.reinfType.numberLayers = this.cboNumberLayers.SelectedIndex + 1;
            else
                this.reinfType.numberLayers = 0;

            this.reinfType.overlapping = this.itUserControOverlappingLength.DoubleValue;
            // The bar type is stored by its name, which is the same key Load matches against.
            this.reinfType.ironType = this.cboIronType.Text;
            this.reinfType.cutOutDimension = this.userControlCutOut.DoubleValue;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The cmdCancel_Click event handler.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Restores every field copied at construction, which undoes any change made to
            // reinfType while the dialog was open.
            this.reinfType.copyFrom(this.reinfTypeOriginal);

            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public void userControl_Validated(object sender, System.EventArgs args)
        {
            ValidatableUserControl.ToggleControlEnableState(this, cmdOk);
        }

        /// <summary>
        /// The ItDlgReinfTypeWallEdge_HelpRequested event handler.
        /// </summary>
        private void ItDlgReinfTypeWallEdge_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the localised help link through the operating system shell.
            Process.Start( helpLink );
        }

    }
}
