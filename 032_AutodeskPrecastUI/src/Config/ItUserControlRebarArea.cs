/*
 * Edits one rebar area: a bar type chosen from the document's rebar bar types, the iron direction,
 * count or spacing settings, and four edge offsets. load keeps the area object and copies its
 * values into the controls; btnOk_Click needs load to have run and copies the control values back
 * into that same object. While the leading no-selection entry of the bar type list is chosen,
 * every other input is disabled; this is checked again on each selection change and at the end of
 * load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Reinforcement;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using JalranixLocalisation;
using ComboEnumeration = Jalranix.ZALRERIO.ComboEnumeration;

namespace Autodesk.Precast.UI.Config
{
   public class ItUserControlRebarArea : ValidatableUserControl
   {
      #region Windows Forms Designer generated code

      private IContainer components = null;
      public GroupBox groupBoxRebarArea;
      private Label lblIronBarLayer1Area1IronDirection;
      private CustomComboBox cboIronDirection;
      private Label lblIronBarType;
      public CustomComboBox cboIronType;
      private ItUserControlLabelTextBox itUserControlStart;
      private ItUserControlLabelTextBox itUserControlEnd;
      private ItUserControlLabelTextBox itUserControlBottom;
      private ItUserControlLabelTextBox itUserControlTop;
      private ItUserControlReinfCountDistance itUserControlReinfCountDistance;
      private Label lblBarLengthDirection;
      private Label lblBarDistributionDirection;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlRebarArea));
         this.groupBoxRebarArea = new System.Windows.Forms.GroupBox();
         this.lblBarLengthDirection = new System.Windows.Forms.Label();
         this.lblBarDistributionDirection = new System.Windows.Forms.Label();
         this.itUserControlReinfCountDistance = new Autodesk.Precast.UI.Config.ItUserControlReinfCountDistance();
         this.lblIronBarLayer1Area1IronDirection = new System.Windows.Forms.Label();
         this.cboIronDirection = new CustomComboBox();
         this.itUserControlTop = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
         this.itUserControlEnd = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
         this.itUserControlBottom = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
         this.itUserControlStart = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
         this.lblIronBarType = new System.Windows.Forms.Label();
         this.cboIronType = new CustomComboBox();
         this.groupBoxRebarArea.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBoxRebarArea
         // 
         this.groupBoxRebarArea.Controls.Add(this.lblBarLengthDirection);
         this.groupBoxRebarArea.Controls.Add(this.lblBarDistributionDirection);
         this.groupBoxRebarArea.Controls.Add(this.itUserControlReinfCountDistance);
         this.groupBoxRebarArea.Controls.Add(this.lblIronBarLayer1Area1IronDirection);
         this.groupBoxRebarArea.Controls.Add(this.cboIronDirection);
         this.groupBoxRebarArea.Controls.Add(this.lblIronBarType);
         this.groupBoxRebarArea.Controls.Add(this.cboIronType);
         this.groupBoxRebarArea.Controls.Add(this.itUserControlTop);
         this.groupBoxRebarArea.Controls.Add(this.itUserControlEnd);
         this.groupBoxRebarArea.Controls.Add(this.itUserControlBottom);
         this.groupBoxRebarArea.Controls.Add(this.itUserControlStart);
         resources.ApplyResources(this.groupBoxRebarArea, "groupBoxRebarArea");
         this.groupBoxRebarArea.Name = "groupBoxRebarArea";
         this.groupBoxRebarArea.TabStop = false;
         // 
         // lblBarLengthDirection
         // 
         resources.ApplyResources(this.lblBarLengthDirection, "lblBarLengthDirection");
         this.lblBarLengthDirection.Name = "lblBarLengthDirection";
         // 
         // lblBarDistributionDirection
         // 
         resources.ApplyResources(this.lblBarDistributionDirection, "lblBarDistributionDirection");
         this.lblBarDistributionDirection.Name = "lblBarDistributionDirection";
         // 
         // itUserControlReinfCountDistance
         // 
         resources.ApplyResources(this.itUserControlReinfCountDistance, "itUserControlReinfCountDistance");
         this.itUserControlReinfCountDistance.Name = "itUserControlReinfCountDistance";
         // 
         // lblIronBarLayer1Area1IronDirection
         // 
         resources.ApplyResources(this.lblIronBarLayer1Area1IronDirection, "lblIronBarLayer1Area1IronDirection");
         this.lblIronBarLayer1Area1IronDirection.Name = "lblIronBarLayer1Area1IronDirection";
         // 
         // cboIronDirection
         // 
         this.cboIronDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboIronDirection.FormattingEnabled = true;
         resources.ApplyResources(this.cboIronDirection, "cboIronDirection");
         this.cboIronDirection.Name = "cboIronDirection";
         // 
         // itUserControlTop
         // 
         resources.ApplyResources(this.itUserControlTop, "itUserControlTop");
         this.itUserControlTop._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
         this.itUserControlTop.DoubleValue = 0;
         this.itUserControlTop.EnabledTextBox = true;
         this.itUserControlTop.IntegerValue = 0;
         this.itUserControlTop.Label = "labelText";
         this.itUserControlTop.Name = "itUserControlTop";
         this.itUserControlTop.StringValue = "";
         this.itUserControlTop.VisibleTextBox = true;
         // 
         // itUserControlEnd
         // 
         resources.ApplyResources(this.itUserControlEnd, "itUserControlEnd");
         this.itUserControlEnd._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
         this.itUserControlEnd.DoubleValue = 0;
         this.itUserControlEnd.EnabledTextBox = true;
         this.itUserControlEnd.IntegerValue = 0;
         this.itUserControlEnd.Label = "labelText";
         this.itUserControlEnd.Name = "itUserControlEnd";
         this.itUserControlEnd.StringValue = "";
         this.itUserControlEnd.VisibleTextBox = true;
         // 
         // itUserControlBottom
         // 
         resources.ApplyResources(this.itUserControlBottom, "itUserControlBottom");
         this.itUserControlBottom._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
         this.itUserControlBottom.DoubleValue = 0;
         this.itUserControlBottom.EnabledTextBox = true;
         this.itUserControlBottom.IntegerValue = 0;
         this.itUserControlBottom.Label = "labelText";
         this.itUserControlBottom.Name = "itUserControlBottom";
         this.itUserControlBottom.StringValue = "";
         this.itUserControlBottom.VisibleTextBox = true;
         // 
         // itUserControlStart
         // 
         resources.ApplyResources(this.itUserControlStart, "itUserControlStart");
         this.itUserControlStart._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
         this.itUserControlStart.DoubleValue = 0;
         this.itUserControlStart.EnabledTextBox = true;
         this.itUserControlStart.IntegerValue = 0;
         this.itUserControlStart.Label = "labelText";
         this.itUserControlStart.Name = "itUserControlStart";
         this.itUserControlStart.StringValue = "";
         this.itUserControlStart.VisibleTextBox = true;
         // 
         // lblIronBarType
         // 
         resources.ApplyResources(this.lblIronBarType, "lblIronBarType");
         this.lblIronBarType.Name = "lblIronBarType";
         // 
         // cboIronType
         // 
         this.cboIronType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboIronType.FormattingEnabled = true;
         resources.ApplyResources(this.cboIronType, "cboIronType");
         this.cboIronType.Name = "cboIronType";
         this.cboIronType.SelectedIndexChanged += new System.EventHandler(this.cboIronType_SelectedIndexChanged);
         // 
         // ItUserControlRebarArea
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.groupBoxRebarArea);
         this.Name = "ItUserControlRebarArea";
         this.groupBoxRebarArea.ResumeLayout(false);
         this.groupBoxRebarArea.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      #region Konstruktor
      public ItUserControlRebarArea()
      {
         InitializeComponent();

         Localisation.Localise(this);
         RegisterValidatingEvent();
      }
      #endregion

      #region Eigenschaften
      /// <summary>
      /// Set by load; btnOk_Click changes this object in place rather than returning a new one.
      /// </summary>
      public ItRebarArea rebarArea { get; set; }
      #endregion

      public void load(ItRebarArea rebarArea, Jalranix.ZALRERIO.ElementType type)
      {
         this.rebarArea = rebarArea;
         Document doc = rebarArea.doc;

         // Bewehrungsstil ermitteln und die TextBox-Eigenschaften angleichen
         itUserControlReinfCountDistance.setReinfStyle(rebarArea);

         // Komboboxen laden
         ItDebug.assert(Enum.GetValues(typeof(ComboEnumeration.SlabRebarDirection)).Length == Enum.GetValues(typeof(IronDirection)).Length, "Failure in: ");

         // Slab elements list the slab direction names and all others the IronDirection names;
         // either way the selected index is cast to IronDirection, which is why both enums must
         // have the same number of values.
         ComboBox cboBox1 = this.cboIronDirection;
         
         if(type == Jalranix.ZALRERIO.ElementType.Slab)
         {
            ListItemHelper<ComboEnumeration.SlabRebarDirection>.setItems(ref cboBox1);
         }
         else
         {
            ListItemHelper<IronDirection>.setItems(ref cboBox1);
         }

         // cboIronType
         cboIronType.Items.Clear();
         // Index 0 holds the no-selection entry, so i, counting added types, equals each name's
         // combo index; j keeps the index of the area's current type, so a match on the third
         // named type gives j = 3.
         int i = 0;
         int j = -1;
         System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Structure.RebarBarType> types = doc.getRebarBarTypes();
         this.cboIronType.Items.Add(Localisation.Localise("cfgNoSelection"));
         foreach (Autodesk.Revit.DB.Structure.RebarBarType rebarBarType in types)
         {
            // Types with an empty name are skipped and never counted, which keeps i aligned with
            // the combo items.
            if (rebarBarType.Name.Length > 0)
            {
               ++i;
               this.cboIronType.Items.Add(rebarBarType.Name);
               // If several types share the name, the last match is selected.
               if (rebarBarType.Name == rebarArea.ironType)
                  j = i;
            }
         }
         // With no match, j stays -1 and the helper resets the combo instead.
         if (j >= 0)
            cboIronType.SelectedIndex = j;
         else
         {
            ComboBox _cboIronType = this.cboIronType;
            ControlHelper.resetComboIndex(ref _cboIronType);
         }

         itUserControlReinfCountDistance.load(rebarArea.number, rebarArea.numberOrDistance, rebarArea.distance, rebarArea.maxDistance);
         
         // The direction enum value is used directly as the list index, so it must lie within the
         // loaded list.
         this.cboIronDirection.SelectedIndex = (int)rebarArea.ironDirection;
         
         itUserControlStart.DoubleValue = rebarArea.offset[OffsetArea.Start];
         itUserControlEnd.DoubleValue = rebarArea.offset[OffsetArea.End];
         itUserControlBottom.DoubleValue = rebarArea.offset[OffsetArea.Bottom];
         itUserControlTop.DoubleValue = rebarArea.offset[OffsetArea.Top];

         // Runs last so the enabled state reflects the final bar type selection; the
         // selection-change event may already have run it during loading.
         disableControls();
      }

      public void btnOk_Click()
      {
         Document doc = rebarArea.doc;
         // The no-selection entry is stored as an empty string; any other text is stored as the
         // bar type name.
         rebarArea.ironType = String.Compare(Localisation.Localise("cfgNoSelection"), this.cboIronType.Text) != 0 ? this.cboIronType.Text : string.Empty;
         rebarArea.number = itUserControlReinfCountDistance.itUserControlNumber.IntegerValue;
         rebarArea.distance = itUserControlReinfCountDistance.itUserControlDistance.DoubleValue;
         // If none of the three mode boxes below is checked, numberOrDistance keeps its previous
         // value.
         rebarArea.maxDistance = itUserControlReinfCountDistance.itUserControlMaxDistance.DoubleValue;
      
         // anzahl, abstand oder max-abstand
         if (itUserControlReinfCountDistance.chkCount.Checked)
            rebarArea.numberOrDistance = NumberOrDistance.Number;
         else if (itUserControlReinfCountDistance.chkDistance.Checked)
            rebarArea.numberOrDistance = NumberOrDistance.Distance;
         else if (itUserControlReinfCountDistance.chkMaxDistance.Checked)
            rebarArea.numberOrDistance = NumberOrDistance.MaxDistance;

         rebarArea.ironDirection = (IronDirection)this.cboIronDirection.SelectedIndex;
      
         rebarArea.offset[OffsetArea.Start] = itUserControlStart.DoubleValue;
         rebarArea.offset[OffsetArea.End] =itUserControlEnd.DoubleValue;
         rebarArea.offset[OffsetArea.Bottom] = itUserControlBottom.DoubleValue;
         rebarArea.offset[OffsetArea.Top] = itUserControlTop.DoubleValue;
      }

      private void cboIronType_SelectedIndexChanged(object sender, EventArgs e)
      {
         // deaktivieren
         disableControls();
      }

      void disableControls()
      {
         // Any real bar type enables the dependent inputs; an index of -1 also counts as enabled,
         // because only index 0 disables them.
         itUserControlReinfCountDistance.Enabled = (this.cboIronType.SelectedIndex != 0);
         lblIronBarLayer1Area1IronDirection.Enabled = (this.cboIronType.SelectedIndex != 0);
         this.cboIronDirection.Enabled = (this.cboIronType.SelectedIndex != 0);
         itUserControlStart.Enabled = (this.cboIronType.SelectedIndex != 0);
         itUserControlEnd.Enabled = (this.cboIronType.SelectedIndex != 0);
         itUserControlBottom.Enabled = (this.cboIronType.SelectedIndex != 0);
         itUserControlTop.Enabled = (this.cboIronType.SelectedIndex != 0);
      }
   }
}
