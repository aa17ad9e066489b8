/*
 * Edits one reinforcement layer: its position, shell location, sideways cover offset, the inside
 * and outside rebar areas, and the CFS conversion flag. load must run first. It keeps the layer in
 * reinfLayer, sets controlLoaded, fills the position and shell combos, and hands copies of the
 * inside and outside irons to two child ItUserControlRebarArea controls. btnOk_Click later reads
 * every input back into that same layer object. If load received null, it returns early and
 * btnOk_Click does nothing. The CFS checkbox is enabled only when neither child area uses iron
 * type index 0.
 */
using System;
using System.Windows.Forms;

namespace Autodesk.Precast.UI.Config
{
    using JalranixLocalisation;
    using Jalranix.ZALRERIO;
    using Jalranix.ZALRERIO.Reinforcement;
    using ComboEnumeration = Jalranix.ZALRERIO.ComboEnumeration;
    using static UiValidator;
    using static UiValidator.UiUnitType;

    /// <summary>
    ///     UserControl class to select according to area (inside / outside) the bars
    /// </summary>
    public class ItUserControlRebarLayer : ValidatableUserControl
    {
        const string _cfgReinforcementLayer = "cfgReinforcementLayer";
        /// <summary>
        /// ReinfLayer resulted from user-input
        /// </summary>
        public ItReinfLayerBars reinfLayer { get; set; }
        /// <summary>
        ///     Boolean used to know if user rebar layer is visible and loaded
        /// </summary>
        public bool controlLoaded { get; set; }

        public ItUserControlRebarLayer()
        {
            InitializeComponent();
            Localisation.Localise(this);
            this.controlLoaded = false;
            this.RegisterValidatingEvent();
        }

        /// <summary>
        ///     Initializes the combo box for position and shell
        /// </summary>
        public void load(ItReinfLayerBars reinfLayerBars)
        {
            // Null is not ItReinfLayerBarsSlab, so a null layer yields elementType Wall, stores
            // null and leaves controlLoaded false before the early return.
            this.controlLoaded = reinfLayerBars.isNotNull();
            this.reinfLayer = reinfLayerBars;
            var elementType = reinfLayerBars is ItReinfLayerBarsSlab ? ElementType.Slab : ElementType.Wall;
            if (reinfLayer.isNull()) return;
            // The enum's integer value separates the two element types: slab positions must be
            // above 2 and wall positions 2 or below. A slab layer with a wall position, or the
            // reverse, throws.
            var comboBoxPosition = (int)reinfLayerBars.posReinfLayer;
            ComboBox ctrl = cboPosition;
            if (elementType == ElementType.Slab)
            {
                ListItemHelper<ComboEnumeration.RebarSlabPosition>.setItems(ref ctrl);
                if (comboBoxPosition <= 2) throw new InvalidOperationException();
            }
            else
            {
                ListItemHelper<ComboEnumeration.RebarWallPosition>.setItems(ref ctrl);
                if (comboBoxPosition > 2) throw new InvalidOperationException();
            }

            int item;
            switch (reinfLayer.posReinfLayer)
            {
                case PosReinfLayer.External:
                case PosReinfLayer.Centre:
                case PosReinfLayer.Internal:
                    // Wall positions are used directly as combo indexes. The RebarWallPosition
                    // list must therefore keep the order External, Centre, Internal, matching
                    // External to Internal. btnOk_Click maps them back the same way.
                    item = comboBoxPosition;
                    break;
                case PosReinfLayer.Top:
                    // The slab combo lists Top first and Bottom second. These indexes
                    // must follow that order.
                    item = 0; break;
                case PosReinfLayer.Bottom:
                    item = 1; break;
                default:
                    throw new NotImplementedException();
            }

            // Position is shown first, so the shell combo below is filled for the same element
            // type.
            this.cboPosition.SelectedIndex = item;
            ctrl = this.cboShell;
            // The first argument tells PopulatePosLayerCombo whether the element is a wall.
            reinfLayer.PopulatePosLayerCombo(elementType == ElementType.Wall, ref ctrl);

            this.userControlRebarArea_Outside.groupBoxRebarArea.Text = Localisation.Localise("cfgRebarAreaOutside");
            this.userControlRebarArea_Inside.groupBoxRebarArea.Text = Localisation.Localise("cfgRebarAreaInside");

            // The handlers are attached before the areas are loaded, so an iron type set while the
            // areas load can already update the checkbox's Enabled state.
            this.userControlRebarArea_Inside.cboIronType.SelectedIndexChanged += CboIronType_SelectedIndexChanged;
            this.userControlRebarArea_Outside.cboIronType.SelectedIndexChanged += CboIronType_SelectedIndexChanged;

            var offsetSide = reinfLayer.ironsInside.offset[OffsetArea.Sideways]; // Both sides are supposed to be the same, so get it from one of them
            this.itUserControlOffsetSide.DoubleValue = offsetSide;
            // The offset may be zero but not negative.
            this.itUserControlOffsetSide.addDoubleValidityCheck(ItExtensions.Ge, 0.0, msgMustBeGreaterThenOrEqual);

            // The child controls edit new ItRebarArea objects built from the layer's irons.
            // btnOk_Click copies their results back with copyFrom.
            this.userControlRebarArea_Outside.load(new ItRebarArea(reinfLayerBars.ironsOutside), elementType);
            this.userControlRebarArea_Inside.load(new ItRebarArea(reinfLayerBars.ironsInside), elementType);

            this.chkConvertReinfToCFS.Checked = reinfLayerBars.ConvertToCFS;
        }

        private void CboIronType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For example, if the inside uses index 0 and the outside uses index 1, the checkbox
            // is disabled.
            this.chkConvertReinfToCFS.Enabled =
                (this.userControlRebarArea_Inside.cboIronType.SelectedIndex != 0)
                && (this.userControlRebarArea_Outside.cboIronType.SelectedIndex != 0); // If Inside or Outside is of type straight (index 0), disable chkBox
        }

        public void btnOk_Click()
        {
            // When load got a null layer, nothing is written.
            if (!this.controlLoaded) return;
            var pos = PosReinfLayer.External;
            if (this.reinfLayer is ItReinfLayerBarsSlab)
                switch (ListItemHelper<ComboEnumeration.RebarSlabPosition>.getValue(this.cboPosition.SelectedItem))
                {
                    case ComboEnumeration.RebarSlabPosition.Top:
                        pos = PosReinfLayer.Top;
                        break;
                    case ComboEnumeration.RebarSlabPosition.Bottom:
                        pos = PosReinfLayer.Bottom;
                        break;
                    default: throw new InvalidOperationException();
                }
            else
                switch (ListItemHelper<ComboEnumeration.RebarWallPosition>.getValue(this.cboPosition.SelectedItem))
                {
                    case ComboEnumeration.RebarWallPosition.External:
                        pos = PosReinfLayer.External;
                        break;
                    case ComboEnumeration.RebarWallPosition.Centre:
                        pos = PosReinfLayer.Centre;
                        break;
                    case ComboEnumeration.RebarWallPosition.Internal:
                        pos = PosReinfLayer.Internal;
                        break;
                    default: throw new InvalidOperationException();
                }
            reinfLayer.posReinfLayer = pos;

            // If no shell item is selected, OutsideLayer is used; otherwise the selected value is
            // cast straight to the enum.
            reinfLayer.locationOfReinfLayer = cboShell.SelectedValue.isNull() ?
                LocationReinfLayer.OutsideLayer :
                (LocationReinfLayer)cboShell.SelectedValue;

            var cContext = reinfLayer.doc;
            // The child's btnOk_Click has to run before copyFrom so that its rebarArea holds the
            // user's input.
            this.userControlRebarArea_Outside.btnOk_Click();
            this.reinfLayer.ironsOutside.copyFrom(userControlRebarArea_Outside.rebarArea);

            this.userControlRebarArea_Inside.btnOk_Click();
            this.reinfLayer.ironsInside.copyFrom(userControlRebarArea_Inside.rebarArea);

            // One offset value goes to both sides, the same way load read it from the inside only.
            this.reinfLayer.ironsOutside.offset[OffsetArea.Sideways] = itUserControlOffsetSide.DoubleValue;
            this.reinfLayer.ironsInside.offset[OffsetArea.Sideways] = itUserControlOffsetSide.DoubleValue;

            // A disabled checkbox stores false even when it is still ticked.
            this.reinfLayer.ConvertToCFS = this.chkConvertReinfToCFS.Enabled && this.chkConvertReinfToCFS.Checked;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelRebarLayer;
        private ItUserControlRebarArea userControlRebarArea_Outside;
        private ItUserControlRebarArea userControlRebarArea_Inside;
        private System.Windows.Forms.Label lblPosition;
        private CustomComboBox cboPosition;
        private ItUserControlLabelTextBox itUserControlOffsetSide;
        private System.Windows.Forms.Label lblShell;
        private CustomComboBox cboShell;
        private System.Windows.Forms.CheckBox chkConvertReinfToCFS;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls from resources. The position combo items set here
        /// are replaced per element type in load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlRebarLayer));
            this.panelRebarLayer = new System.Windows.Forms.Panel();
            this.chkConvertReinfToCFS = new System.Windows.Forms.CheckBox();
            this.itUserControlOffsetSide = new ItUserControlLabelTextBox();
            this.userControlRebarArea_Outside = new ItUserControlRebarArea();
            this.userControlRebarArea_Inside = new ItUserControlRebarArea();
            this.lblShell = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.cboShell = new CustomComboBox();
            this.cboPosition = new CustomComboBox();
            this.panelRebarLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRebarLayer
            // 
            this.panelRebarLayer.Controls.Add(this.chkConvertReinfToCFS);
            this.panelRebarLayer.Controls.Add(this.itUserControlOffsetSide);
            this.panelRebarLayer.Controls.Add(this.userControlRebarArea_Outside);
            this.panelRebarLayer.Controls.Add(this.userControlRebarArea_Inside);
            this.panelRebarLayer.Controls.Add(this.lblShell);
            this.panelRebarLayer.Controls.Add(this.lblPosition);
            this.panelRebarLayer.Controls.Add(this.cboShell);
            this.panelRebarLayer.Controls.Add(this.cboPosition);
            resources.ApplyResources(this.panelRebarLayer, "panelRebarLayer");
            this.panelRebarLayer.Name = "panelRebarLayer";
            // 
            // chkConvertReinfToCFS
            // 
            resources.ApplyResources(this.chkConvertReinfToCFS, "chkConvertReinfToCFS");
            this.chkConvertReinfToCFS.Name = "chkConvertReinfToCFS";
            this.chkConvertReinfToCFS.UseVisualStyleBackColor = true;
            // 
            // itUserControlOffsetSide
            // 
            resources.ApplyResources(this.itUserControlOffsetSide, "itUserControlOffsetSide");
            this.itUserControlOffsetSide._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Cover;
            this.itUserControlOffsetSide.EnabledTextBox = true;
            this.itUserControlOffsetSide.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlOffsetSide.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlOffsetSide.Label = "Cover Offset";
            this.itUserControlOffsetSide.MaxLength = 32767;
            this.itUserControlOffsetSide.Name = "itUserControlOffsetSide";
            this.itUserControlOffsetSide.NameTextBox = "textBoxToValidate";
            this.itUserControlOffsetSide.TextBoxSize = 104;
            this.itUserControlOffsetSide.VisibleTextBox = true;
            // 
            // userControlRebarArea_Outside
            // 
            this.userControlRebarArea_Outside.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.userControlRebarArea_Outside.ErrorForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.userControlRebarArea_Outside, "userControlRebarArea_Outside");
            this.userControlRebarArea_Outside.Name = "userControlRebarArea_Outside";
            this.userControlRebarArea_Outside.rebarArea = null;
            // 
            // userControlRebarArea_Inside
            // 
            this.userControlRebarArea_Inside.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.userControlRebarArea_Inside.ErrorForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.userControlRebarArea_Inside, "userControlRebarArea_Inside");
            this.userControlRebarArea_Inside.Name = "userControlRebarArea_Inside";
            this.userControlRebarArea_Inside.rebarArea = null;
            // 
            // lblShell
            // 
            resources.ApplyResources(this.lblShell, "lblShell");
            this.lblShell.Name = "lblShell";
            // 
            // lblPosition
            // 
            resources.ApplyResources(this.lblPosition, "lblPosition");
            this.lblPosition.Name = "lblPosition";
            // 
            // cboShell
            // 
            this.cboShell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShell.FormattingEnabled = true;
            this.cboShell.Items.AddRange(new object[] {
                resources.GetString("cboShell.Items"),
                resources.GetString("cboShell.Items1"),
                resources.GetString("cboShell.Items2")});
            resources.ApplyResources(this.cboShell, "cboShell");
            this.cboShell.Name = "cboShell";
            // 
            // cboPosition
            // 
            this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPosition.FormattingEnabled = true;
            this.cboPosition.Items.AddRange(new object[] {
                resources.GetString("cboPosition.Items"),
                resources.GetString("cboPosition.Items1"),
                resources.GetString("cboPosition.Items2")});
            resources.ApplyResources(this.cboPosition, "cboPosition");
            this.cboPosition.Name = "cboPosition";
            // 
            // ItUserControlRebarLayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRebarLayer);
            this.Name = "ItUserControlRebarLayer";
            this.panelRebarLayer.ResumeLayout(false);
            this.panelRebarLayer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
