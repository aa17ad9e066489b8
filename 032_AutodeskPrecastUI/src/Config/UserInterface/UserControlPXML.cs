/*
 * A WinForms panel that edits order, drawing and file-name settings held under one configuration
 * node, and shows a live preview of the output file name. load copies node values into the fields.
 * Drawing dates go through ParseDate, so a blank or unreadable date becomes today. getDataFromDlg
 * writes the fields back into the same node, so load must run first. Leaving any field or the date
 * picker runs txtFilenameRule_Leave, which fills the rule's tokens from the current field values,
 * the document's file name and the clock.
 */
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using JalranixLocalisation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Autodesk.Precast.UI.Config.UserInterface
{
  public class UserControlPXML : UserControl
  {
    /// <summary>
    /// Format used to store the drawing date in the node, for example 22 May 2017 is stored as
    /// "22.05.2017". ParseDate and DateToString must agree on it, or saved dates no longer read
    /// back.
    /// </summary>
    const string _DateTimeFormat = "dd.MM.yyyy";
    /// <summary>
    /// Date and time formats used only for the file-name preview tokens, not for stored values.
    /// </summary>
    const string _DateFormatForFileName = "yyyyMMdd";
    const string _TimeFormatForFileName = "hhmmss";

    /// <summary>
    /// Configuration node filled by load and written back by getDataFromDlg; the same node object
    /// is read and updated.
    /// </summary>
    private ItCfgNode _node;
    /// <summary>
    /// Revit document, used only for its PathName in the ProjectFilename token; it may be null.
    /// </summary>
    private Autodesk.Revit.DB.Document _doc;

    private System.ComponentModel.IContainer components;
    private GroupBox grpCAMGeneral;
    private ItUserControlLabelTextBox txtOrderNumber;
    private ItUserControlLabelTextBox txtDrawingNumber;
    private ItUserControlLabelTextBox txtComponent;
    private ItUserControlLabelTextBox txtStorey;
    private GroupBox grpCAMGenericOrderInfo;
    private ItUserControlLabelTextBox txtGenericOrderInfo01;
    private ItUserControlLabelTextBox txtGenericOrderInfo02;
    private ItUserControlLabelTextBox txtGenericOrderInfo03;
    private ItUserControlLabelTextBox txtGenericOrderInfo04;
    private ItUserControlLabelTextBox txtGenericOrderInfo05;
    private ItUserControlLabelTextBox txtGenericOrderInfo06;
    private ItUserControlLabelTextBox txtGenericOrderInfo07;
    private ItUserControlLabelTextBox txtGenericOrderInfo08;
    private ItUserControlLabelTextBox txtGenericOrderInfo09;
    private ItUserControlLabelTextBox txtGenericOrderInfo10;
    private ItUserControlLabelTextBox txtGenericOrderInfo11;
    private ItUserControlLabelTextBox txtGenericOrderInfo12;
    private ItUserControlLabelTextBox txtGenericOrderInfo13;
    private ItUserControlLabelTextBox txtGenericOrderInfo14;
    private ItUserControlLabelTextBox txtGenericOrderInfo15;
    private ItUserControlLabelTextBox txtGenericOrderInfo16;
    private ItUserControlLabelTextBox txtGenericOrderInfo17;
    private ItUserControlLabelTextBox txtGenericOrderInfo18;
    private ItUserControlLabelTextBox txtGenericOrderInfo19;
    private ItUserControlLabelTextBox txtGenericOrderInfo20;
    private GroupBox grpCAMDrawing;
    private Label lblDrawingDate;
    private DateTimePicker dateTimePickerDrawingDate;
    private ItUserControlLabelTextBox txtDrawingRevision;
    private ItUserControlLabelTextBox txtDrawingAuthor;
    private GroupBox grpCAMOutputFilename;
    private TextBox txtFilenamePreview;
    private Label lblFilenamePreview;
    private ItUserControlLabelTextBox txtFilenameRule;
    private Button btnFilenameSettings;

    public UserControlPXML()
    {
      InitializeComponent();
      // Runs after InitializeComponent so the controls created there already exist when this
      // control is passed in.
      Localisation.Localise(this);
    }

    /// <summary>
    /// Keeps node and doc before the null check, so getDataFromDlg and the preview later see the
    /// same node even when nothing is loaded.
    /// </summary>
    public void load(ItCfgNode node, Autodesk.Revit.DB.Document doc)
    {
      _doc = doc;

      _node = node;
      if (node.isNull())
        return;

      // General
      txtOrderNumber.StringValue = node["OrderNumber"].value;
      txtStorey.StringValue = node["Storey"].value;
      txtComponent.StringValue = node["Component"].value;
      txtDrawingNumber.StringValue = node["DrawingNumber"].value;

      // Generic Order info                       
      var projectDescriptionNode = node["ProjectDescription"];                  // Row 1-4
      // Rows 1-4 come from the nested ProjectDescription node; the key spellings must match those
      // written in getDataFromDlg.
      txtGenericOrderInfo01.StringValue = projectDescriptionNode["Line1"].value;
      txtGenericOrderInfo02.StringValue = projectDescriptionNode["Line2"].value;
      txtGenericOrderInfo03.StringValue = projectDescriptionNode["Line3"].value;
      txtGenericOrderInfo04.StringValue = projectDescriptionNode["Line4"].value;

      var buildingSiteNode = node["BuildingSite"];
      // Rows 5-8 and 9-12 read the same four child keys, Name, Street, PostCode and Place, from
      // two different parent nodes.
      txtGenericOrderInfo05.StringValue = buildingSiteNode["Name"].value;       // Row 5-8
      txtGenericOrderInfo06.StringValue = buildingSiteNode["Street"].value;
      txtGenericOrderInfo07.StringValue = buildingSiteNode["PostCode"].value;
      txtGenericOrderInfo08.StringValue = buildingSiteNode["Place"].value;

      var buildingOwnerNode = node["BuildingOwner"];
      txtGenericOrderInfo09.StringValue = buildingOwnerNode["Name"].value;      // Row 9-12
      txtGenericOrderInfo10.StringValue = buildingOwnerNode["Street"].value;
      txtGenericOrderInfo11.StringValue = buildingOwnerNode["PostCode"].value;
      txtGenericOrderInfo12.StringValue = buildingOwnerNode["Place"].value;

      // Rows 13-20 have no parent group and are stored directly under the main node.
      txtGenericOrderInfo13.StringValue = node["GenericOrderInfo13"].value;    // Row 13-20
      txtGenericOrderInfo14.StringValue = node["GenericOrderInfo14"].value;
      txtGenericOrderInfo15.StringValue = node["GenericOrderInfo15"].value;
      txtGenericOrderInfo16.StringValue = node["GenericOrderInfo16"].value;
      txtGenericOrderInfo17.StringValue = node["GenericOrderInfo17"].value;
      txtGenericOrderInfo18.StringValue = node["GenericOrderInfo18"].value;
      txtGenericOrderInfo19.StringValue = node["GenericOrderInfo19"].value;
      txtGenericOrderInfo20.StringValue = node["GenericOrderInfo20"].value;

      // Drawing
      var drawingDateNode = node["DrawingDate"];
      // A missing, blank or unparseable stored date shows today's date instead of failing.
      dateTimePickerDrawingDate.Value = ParseDate(drawingDateNode, GetToday());
      txtDrawingAuthor.StringValue = node["DrawingAuthor"].value;
      txtDrawingRevision.StringValue = node["DrawingRevision"].value;

      // PXML Filename Rule
      txtFilenameRule.StringValue = node["FileNameRules"].value;
      // Refreshes the preview once the loaded values are in place; sender is null because no
      // control raised this call.
      txtFilenameRule_Leave(null, EventArgs.Empty);
    }

    /// <summary>
    /// Takes the local calendar day and rebuilds it as midnight tagged UTC, so a local 5 March
    /// 23:30 yields 05.03 00:00 Utc, with only the day kept.
    /// </summary>
    private static DateTime GetToday()
    {
      var now = DateTime.Today;

      int day = now.Day;
      int month = now.Month;
      int year = now.Year;

      return new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Utc);
    }

    /// <summary>
    /// Mirror of load. It writes every field into the same keys and child nodes that load read, so
    /// adding a field means updating both methods and the preview dictionary.
    /// </summary>
    public void getDataFromDlg()
    {
      if (_node.isNull())
        return;

      // General
      _node["OrderNumber"].value = txtOrderNumber.StringValue;
      _node["Storey"].value = txtStorey.StringValue;
      _node["Component"].value = txtComponent.StringValue;
      _node["DrawingNumber"].value = txtDrawingNumber.StringValue;

      // Generic Order info
      var projectDescriptionNode = _node["ProjectDescription"];                 // Row 1-4
      projectDescriptionNode["Line1"].value = txtGenericOrderInfo01.StringValue;
      projectDescriptionNode["Line2"].value = txtGenericOrderInfo02.StringValue;
      projectDescriptionNode["Line3"].value = txtGenericOrderInfo03.StringValue;
      projectDescriptionNode["Line4"].value = txtGenericOrderInfo04.StringValue;

      var buildingSiteNode = _node["BuildingSite"];
      buildingSiteNode["Name"].value = txtGenericOrderInfo05.StringValue;       // Row 5-8
      buildingSiteNode["Street"].value = txtGenericOrderInfo06.StringValue;
      buildingSiteNode["PostCode"].value = txtGenericOrderInfo07.StringValue;
      buildingSiteNode["Place"].value = txtGenericOrderInfo08.StringValue;

      var buildingOwnerNode = _node["BuildingOwner"];
      buildingOwnerNode["Name"].value = txtGenericOrderInfo09.StringValue;      // Row 9-12
      buildingOwnerNode["Street"].value = txtGenericOrderInfo10.StringValue;
      buildingOwnerNode["PostCode"].value = txtGenericOrderInfo11.StringValue;
      buildingOwnerNode["Place"].value = txtGenericOrderInfo12.StringValue;

      _node["GenericOrderInfo13"].value = txtGenericOrderInfo13.StringValue;    // Row 13-20
      _node["GenericOrderInfo14"].value = txtGenericOrderInfo14.StringValue;
      _node["GenericOrderInfo15"].value = txtGenericOrderInfo15.StringValue;
      _node["GenericOrderInfo16"].value = txtGenericOrderInfo16.StringValue;
      _node["GenericOrderInfo17"].value = txtGenericOrderInfo17.StringValue;
      _node["GenericOrderInfo18"].value = txtGenericOrderInfo18.StringValue;
      _node["GenericOrderInfo19"].value = txtGenericOrderInfo19.StringValue;
      _node["GenericOrderInfo20"].value = txtGenericOrderInfo20.StringValue;

      var drawingDateNode = _node["DrawingDate"];
      // Passing MinDate makes a picker left at its minimum value store an empty string, which load
      // then turns back into today.
      drawingDateNode.value = DateToString(dateTimePickerDrawingDate.Value, dateTimePickerDrawingDate.MinDate);
      _node["DrawingAuthor"].value = txtDrawingAuthor.StringValue;
      _node["DrawingRevision"].value = txtDrawingRevision.StringValue;

      _node["FileNameRules"].value = txtFilenameRule.StringValue;
    }

    /// <summary>
    /// Any exception while reading or parsing is swallowed and gives defaultValue. A value must
    /// match dd.MM.yyyy exactly, so "2.5.2017" fails while "02.05.2017" parses.
    /// </summary>
    private static DateTime ParseDate(ItCfgNode drawingDateNode, DateTime defaultValue)
    {
      try
      {
        string str = drawingDateNode.value;

        if (string.IsNullOrWhiteSpace(str))
          return defaultValue;

        // With AssumeUniversal the text is read as a UTC date, and DateTime.ParseExact then
        // returns it converted to local time.
        return DateTime.ParseExact(str, _DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
      }
      catch (Exception e)
      {
        e.unused();

        return defaultValue;
      }
    }

    /// <summary>
    /// Converts a picker value to the stored text; the result is empty only when value equals
    /// defaultValue exactly.
    /// </summary>
    private static string DateToString(DateTime value, DateTime defaultValue)
    {
      if (defaultValue == value)
        return string.Empty;

      // An Unspecified value is first treated as UTC and turned into local time, then converted
      // back to UTC. A Local value is converted to UTC directly, and a Utc value is formatted
      // unchanged.
      if (value.Kind == DateTimeKind.Unspecified)
        value = value.ToLocalTime().ToUniversalTime();
      else if (value.Kind == DateTimeKind.Local)
        value = value.ToUniversalTime();

      return value.ToString(_DateTimeFormat, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Hooked to the Leave event of every input field and the date picker, and called directly from
    /// load. It only updates the preview and never writes the node.
    /// </summary>
    private void txtFilenameRule_Leave(object sender, EventArgs e)
    {
      string rule = txtFilenameRule.StringValue;
      // An empty or whitespace rule previews the built-in default rule. The text box itself is
      // left empty, so getDataFromDlg still stores the empty rule.
      if (string.IsNullOrWhiteSpace(rule))
        rule = "Element_\"ProdNo\".pxml";

      // docPathName is null when load has not supplied a document.
      string docPathName = _doc?.PathName;

      // Keys ignore case, so a token written in any letter case matches. The collection
      // initializer calls Add, so two token names that differ only in case would throw here.
      Dictionary<string, string> tokenInfoDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
      {
        { CNCFilenameTokens.ProjectFilename.ToString(), Path.GetFileNameWithoutExtension(docPathName) },
        { CNCFilenameTokens.Date.ToString(), DateTime.Now.ToString(_DateFormatForFileName) },
        { CNCFilenameTokens.Time.ToString(), DateTime.Now.ToString(_TimeFormatForFileName) },
        { CNCFilenameTokens.ProdNo.ToString(), "0" },

        { CNCFilenameTokens.OrderNumber.ToString(), txtOrderNumber.StringValue },
        { CNCFilenameTokens.Component.ToString(), txtComponent.StringValue },
        { CNCFilenameTokens.Storey.ToString(), txtStorey.StringValue },
        { CNCFilenameTokens.DrawingNumber.ToString(), txtDrawingNumber.StringValue },

        { CNCFilenameTokens.DrawingDate.ToString(), dateTimePickerDrawingDate.Value.ToString(_DateFormatForFileName) },
        { CNCFilenameTokens.DrawingRevision.ToString(), txtDrawingRevision.StringValue },
        { CNCFilenameTokens.DrawingAuthor.ToString(), txtDrawingAuthor.StringValue },

        // Generic Order Info
        { CNCFilenameTokens.GenericOrderInfo01.ToString(), txtGenericOrderInfo01.StringValue },
        { CNCFilenameTokens.GenericOrderInfo02.ToString(), txtGenericOrderInfo02.StringValue },
        { CNCFilenameTokens.GenericOrderInfo03.ToString(), txtGenericOrderInfo03.StringValue },
        { CNCFilenameTokens.GenericOrderInfo04.ToString(), txtGenericOrderInfo04.StringValue },

        { CNCFilenameTokens.GenericOrderInfo05.ToString(), txtGenericOrderInfo05.StringValue },
        { CNCFilenameTokens.GenericOrderInfo06.ToString(), txtGenericOrderInfo06.StringValue },
        { CNCFilenameTokens.GenericOrderInfo07.ToString(), txtGenericOrderInfo07.StringValue },
        { CNCFilenameTokens.GenericOrderInfo08.ToString(), txtGenericOrderInfo08.StringValue },

        { CNCFilenameTokens.GenericOrderInfo09.ToString(), txtGenericOrderInfo09.StringValue },
        { CNCFilenameTokens.GenericOrderInfo10.ToString(), txtGenericOrderInfo10.StringValue },
        { CNCFilenameTokens.GenericOrderInfo11.ToString(), txtGenericOrderInfo11.StringValue },
        { CNCFilenameTokens.GenericOrderInfo12.ToString(), txtGenericOrderInfo12.StringValue },

        { CNCFilenameTokens.GenericOrderInfo13.ToString(), txtGenericOrderInfo13.StringValue },
        { CNCFilenameTokens.GenericOrderInfo14.ToString(), txtGenericOrderInfo14.StringValue },
        { CNCFilenameTokens.GenericOrderInfo15.ToString(), txtGenericOrderInfo15.StringValue },
        { CNCFilenameTokens.GenericOrderInfo16.ToString(), txtGenericOrderInfo16.StringValue },
        { CNCFilenameTokens.GenericOrderInfo17.ToString(), txtGenericOrderInfo17.StringValue },
        { CNCFilenameTokens.GenericOrderInfo18.ToString(), txtGenericOrderInfo18.StringValue },
        { CNCFilenameTokens.GenericOrderInfo19.ToString(), txtGenericOrderInfo19.StringValue },
        { CNCFilenameTokens.GenericOrderInfo20.ToString(), txtGenericOrderInfo20.StringValue },
      };

      IDictionary<string, string> tokenInfo = tokenInfoDictionary;

      // FileNameParser.Parse receives the rule, the token values and true, and its result goes
      // straight into the read-only preview box.
      string result = FileNameParser.Parse(rule, tokenInfo, true);

      txtFilenamePreview.Text = result;
    }

    /// <summary>
    /// Disposes the designer container only on explicit disposal, not from a finaliser, before the
    /// base class releases the control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the four group boxes and their fields. Every text field, the rule box and the date
    /// picker get their Leave event wired to txtFilenameRule_Leave. The settings button is hidden
    /// and has no click handler, and the picker's initial value is replaced when load runs.
    /// </summary>
    private void InitializeComponent()
    {
      this.grpCAMGeneral = new GroupBox();
      this.txtDrawingNumber = new ItUserControlLabelTextBox();
      this.txtComponent = new ItUserControlLabelTextBox();
      this.txtStorey = new ItUserControlLabelTextBox();
      this.txtOrderNumber = new ItUserControlLabelTextBox();
      this.grpCAMGenericOrderInfo = new GroupBox();
      this.txtGenericOrderInfo01 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo02 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo03 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo04 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo05 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo06 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo07 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo08 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo09 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo10 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo11 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo12 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo13 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo14 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo15 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo16 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo17 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo18 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo19 = new ItUserControlLabelTextBox();
      this.txtGenericOrderInfo20 = new ItUserControlLabelTextBox();
      this.grpCAMDrawing = new GroupBox();
      this.lblDrawingDate = new Label();
      this.dateTimePickerDrawingDate = new DateTimePicker();
      this.txtDrawingRevision = new ItUserControlLabelTextBox();
      this.txtDrawingAuthor = new ItUserControlLabelTextBox();
      this.grpCAMOutputFilename = new GroupBox();
      this.txtFilenamePreview = new TextBox();
      this.lblFilenamePreview = new Label();
      this.txtFilenameRule = new ItUserControlLabelTextBox();
      this.btnFilenameSettings = new Button();
      this.grpCAMGeneral.SuspendLayout();
      this.grpCAMGenericOrderInfo.SuspendLayout();
      this.grpCAMDrawing.SuspendLayout();
      this.grpCAMOutputFilename.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpCAMGeneral
      // 
      this.grpCAMGeneral.Controls.Add(this.txtDrawingNumber);
      this.grpCAMGeneral.Controls.Add(this.txtComponent);
      this.grpCAMGeneral.Controls.Add(this.txtStorey);
      this.grpCAMGeneral.Controls.Add(this.txtOrderNumber);
      this.grpCAMGeneral.Location = new Point(3, 3);
      this.grpCAMGeneral.Name = "grpCAMGeneral";
      this.grpCAMGeneral.Size = new Size(804, 78);
      this.grpCAMGeneral.TabIndex = 1;
      this.grpCAMGeneral.TabStop = false;
      this.grpCAMGeneral.Text = "General";
      // 
      // txtDrawingNumber
      // 
      this.txtDrawingNumber._LabelName = "lblCAMDrawingNumber";
      this.txtDrawingNumber._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtDrawingNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtDrawingNumber.EnabledTextBox = true;
      this.txtDrawingNumber.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtDrawingNumber.ErrorForeColor = Color.Black;
      this.txtDrawingNumber.Label = "Drawing Number";
      this.txtDrawingNumber.Location = new Point(406, 40);
      this.txtDrawingNumber.MaxLength = 32767;
      this.txtDrawingNumber.Name = "txtDrawingNumber";
      this.txtDrawingNumber.NameTextBox = "textBoxToValidate";
      this.txtDrawingNumber.Size = new Size(392, 27);
      this.txtDrawingNumber.TabIndex = 4;
      this.txtDrawingNumber.TextBoxSize = 200;
      this.txtDrawingNumber.VisibleTextBox = true;
      this.txtDrawingNumber.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtComponent
      // 
      this.txtComponent._LabelName = "lblCAMComponent";
      this.txtComponent._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtComponent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtComponent.EnabledTextBox = true;
      this.txtComponent.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtComponent.ErrorForeColor = Color.Black;
      this.txtComponent.Label = "Component";
      this.txtComponent.Location = new Point(406, 13);
      this.txtComponent.MaxLength = 32767;
      this.txtComponent.Name = "txtComponent";
      this.txtComponent.NameTextBox = "textBoxToValidate";
      this.txtComponent.Size = new Size(392, 27);
      this.txtComponent.TabIndex = 2;
      this.txtComponent.TextBoxSize = 200;
      this.txtComponent.VisibleTextBox = true;
      this.txtComponent.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtStorey
      // 
      this.txtStorey._LabelName = "lblCAMStorey";
      this.txtStorey._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtStorey.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtStorey.EnabledTextBox = true;
      this.txtStorey.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtStorey.ErrorForeColor = Color.Black;
      this.txtStorey.Label = "Storey";
      this.txtStorey.Location = new Point(4, 40);
      this.txtStorey.MaxLength = 32767;
      this.txtStorey.Name = "txtStorey";
      this.txtStorey.NameTextBox = "textBoxToValidate";
      this.txtStorey.Size = new Size(377, 27);
      this.txtStorey.TabIndex = 3;
      this.txtStorey.TextBoxSize = 200;
      this.txtStorey.VisibleTextBox = true;
      this.txtStorey.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtOrderNumber
      // 
      this.txtOrderNumber._LabelName = "lblCAMOrderNumber";
      this.txtOrderNumber._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtOrderNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtOrderNumber.EnabledTextBox = true;
      this.txtOrderNumber.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtOrderNumber.ErrorForeColor = Color.Black;
      this.txtOrderNumber.Label = "Order Number";
      this.txtOrderNumber.Location = new Point(4, 13);
      this.txtOrderNumber.MaxLength = 32767;
      this.txtOrderNumber.Name = "txtOrderNumber";
      this.txtOrderNumber.NameTextBox = "textBoxToValidate";
      this.txtOrderNumber.Size = new Size(377, 27);
      this.txtOrderNumber.TabIndex = 1;
      this.txtOrderNumber.TextBoxSize = 200;
      this.txtOrderNumber.VisibleTextBox = true;
      this.txtOrderNumber.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // grpCAMGenericOrderInfo
      // 
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo01);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo02);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo03);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo04);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo05);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo06);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo07);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo08);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo09);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo10);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo11);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo12);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo13);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo14);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo15);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo16);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo17);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo18);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo19);
      this.grpCAMGenericOrderInfo.Controls.Add(this.txtGenericOrderInfo20);
      this.grpCAMGenericOrderInfo.Location = new Point(3, 85);
      this.grpCAMGenericOrderInfo.Name = "grpCAMGenericOrderInfo";
      this.grpCAMGenericOrderInfo.Size = new Size(804, 294);
      this.grpCAMGenericOrderInfo.TabIndex = 5;
      this.grpCAMGenericOrderInfo.TabStop = false;
      this.grpCAMGenericOrderInfo.Text = "Generic Order Info";
      // 
      // txtGenericOrderInfo01
      // 
      this.txtGenericOrderInfo01._LabelName = "lblGenericOrderInfo1";
      this.txtGenericOrderInfo01._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo01.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo01.EnabledTextBox = true;
      this.txtGenericOrderInfo01.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo01.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo01.Label = "Line 1";
      this.txtGenericOrderInfo01.Location = new Point(4, 13);
      this.txtGenericOrderInfo01.MaxLength = 32767;
      this.txtGenericOrderInfo01.Name = "txtGenericOrderInfo01";
      this.txtGenericOrderInfo01.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo01.Size = new Size(377, 27);
      this.txtGenericOrderInfo01.TabIndex = 5;
      this.txtGenericOrderInfo01.TextBoxSize = 200;
      this.txtGenericOrderInfo01.VisibleTextBox = true;
      this.txtGenericOrderInfo01.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo02
      // 
      this.txtGenericOrderInfo02._LabelName = "lblGenericOrderInfo2";
      this.txtGenericOrderInfo02._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo02.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo02.EnabledTextBox = true;
      this.txtGenericOrderInfo02.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo02.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo02.Label = "Line 2";
      this.txtGenericOrderInfo02.Location = new Point(406, 13);
      this.txtGenericOrderInfo02.MaxLength = 32767;
      this.txtGenericOrderInfo02.Name = "txtGenericOrderInfo02";
      this.txtGenericOrderInfo02.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo02.Size = new Size(392, 27);
      this.txtGenericOrderInfo02.TabIndex = 6;
      this.txtGenericOrderInfo02.TextBoxSize = 200;
      this.txtGenericOrderInfo02.VisibleTextBox = true;
      this.txtGenericOrderInfo02.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo03
      // 
      this.txtGenericOrderInfo03._LabelName = "lblGenericOrderInfo3";
      this.txtGenericOrderInfo03._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo03.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo03.EnabledTextBox = true;
      this.txtGenericOrderInfo03.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo03.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo03.Label = "Line 3";
      this.txtGenericOrderInfo03.Location = new Point(4, 40);
      this.txtGenericOrderInfo03.MaxLength = 32767;
      this.txtGenericOrderInfo03.Name = "txtGenericOrderInfo03";
      this.txtGenericOrderInfo03.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo03.Size = new Size(377, 27);
      this.txtGenericOrderInfo03.TabIndex = 7;
      this.txtGenericOrderInfo03.TextBoxSize = 200;
      this.txtGenericOrderInfo03.VisibleTextBox = true;
      this.txtGenericOrderInfo03.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo04
      // 
      this.txtGenericOrderInfo04._LabelName = "lblGenericOrderInfo4";
      this.txtGenericOrderInfo04._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo04.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo04.EnabledTextBox = true;
      this.txtGenericOrderInfo04.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo04.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo04.Label = "Line 4";
      this.txtGenericOrderInfo04.Location = new Point(406, 40);
      this.txtGenericOrderInfo04.MaxLength = 32767;
      this.txtGenericOrderInfo04.Name = "txtGenericOrderInfo04";
      this.txtGenericOrderInfo04.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo04.Size = new Size(392, 27);
      this.txtGenericOrderInfo04.TabIndex = 8;
      this.txtGenericOrderInfo04.TextBoxSize = 200;
      this.txtGenericOrderInfo04.VisibleTextBox = true;
      this.txtGenericOrderInfo04.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo05
      // 
      this.txtGenericOrderInfo05._LabelName = "lblGenericOrderInfo5";
      this.txtGenericOrderInfo05._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo05.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo05.EnabledTextBox = true;
      this.txtGenericOrderInfo05.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo05.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo05.Label = "Line 1";
      this.txtGenericOrderInfo05.Location = new Point(4, 67);
      this.txtGenericOrderInfo05.MaxLength = 32767;
      this.txtGenericOrderInfo05.Name = "txtGenericOrderInfo05";
      this.txtGenericOrderInfo05.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo05.Size = new Size(377, 27);
      this.txtGenericOrderInfo05.TabIndex = 9;
      this.txtGenericOrderInfo05.TextBoxSize = 200;
      this.txtGenericOrderInfo05.VisibleTextBox = true;
      this.txtGenericOrderInfo05.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo06
      // 
      this.txtGenericOrderInfo06._LabelName = "lblGenericOrderInfo6";
      this.txtGenericOrderInfo06._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo06.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo06.EnabledTextBox = true;
      this.txtGenericOrderInfo06.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo06.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo06.Label = "Line 2";
      this.txtGenericOrderInfo06.Location = new Point(406, 67);
      this.txtGenericOrderInfo06.MaxLength = 32767;
      this.txtGenericOrderInfo06.Name = "txtGenericOrderInfo06";
      this.txtGenericOrderInfo06.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo06.Size = new Size(392, 27);
      this.txtGenericOrderInfo06.TabIndex = 10;
      this.txtGenericOrderInfo06.TextBoxSize = 200;
      this.txtGenericOrderInfo06.VisibleTextBox = true;
      this.txtGenericOrderInfo06.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo07
      // 
      this.txtGenericOrderInfo07._LabelName = "lblGenericOrderInfo7";
      this.txtGenericOrderInfo07._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo07.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo07.EnabledTextBox = true;
      this.txtGenericOrderInfo07.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo07.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo07.Label = "Line 3";
      this.txtGenericOrderInfo07.Location = new Point(4, 94);
      this.txtGenericOrderInfo07.MaxLength = 32767;
      this.txtGenericOrderInfo07.Name = "txtGenericOrderInfo07";
      this.txtGenericOrderInfo07.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo07.Size = new Size(377, 27);
      this.txtGenericOrderInfo07.TabIndex = 11;
      this.txtGenericOrderInfo07.TextBoxSize = 200;
      this.txtGenericOrderInfo07.VisibleTextBox = true;
      this.txtGenericOrderInfo07.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo08
      // 
      this.txtGenericOrderInfo08._LabelName = "lblGenericOrderInfo8";
      this.txtGenericOrderInfo08._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo08.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo08.EnabledTextBox = true;
      this.txtGenericOrderInfo08.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo08.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo08.Label = "Line 4";
      this.txtGenericOrderInfo08.Location = new Point(406, 94);
      this.txtGenericOrderInfo08.MaxLength = 32767;
      this.txtGenericOrderInfo08.Name = "txtGenericOrderInfo08";
      this.txtGenericOrderInfo08.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo08.Size = new Size(392, 27);
      this.txtGenericOrderInfo08.TabIndex = 12;
      this.txtGenericOrderInfo08.TextBoxSize = 200;
      this.txtGenericOrderInfo08.VisibleTextBox = true;
      this.txtGenericOrderInfo08.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo09
      // 
      this.txtGenericOrderInfo09._LabelName = "lblGenericOrderInfo9";
      this.txtGenericOrderInfo09._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo09.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo09.EnabledTextBox = true;
      this.txtGenericOrderInfo09.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo09.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo09.Label = "Line 1";
      this.txtGenericOrderInfo09.Location = new Point(4, 121);
      this.txtGenericOrderInfo09.MaxLength = 32767;
      this.txtGenericOrderInfo09.Name = "txtGenericOrderInfo09";
      this.txtGenericOrderInfo09.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo09.Size = new Size(377, 27);
      this.txtGenericOrderInfo09.TabIndex = 13;
      this.txtGenericOrderInfo09.TextBoxSize = 200;
      this.txtGenericOrderInfo09.VisibleTextBox = true;
      this.txtGenericOrderInfo09.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo10
      // 
      this.txtGenericOrderInfo10._LabelName = "lblGenericOrderInfo10";
      this.txtGenericOrderInfo10._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo10.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo10.EnabledTextBox = true;
      this.txtGenericOrderInfo10.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo10.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo10.Label = "Line 2";
      this.txtGenericOrderInfo10.Location = new Point(406, 121);
      this.txtGenericOrderInfo10.MaxLength = 32767;
      this.txtGenericOrderInfo10.Name = "txtGenericOrderInfo10";
      this.txtGenericOrderInfo10.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo10.Size = new Size(392, 27);
      this.txtGenericOrderInfo10.TabIndex = 14;
      this.txtGenericOrderInfo10.TextBoxSize = 200;
      this.txtGenericOrderInfo10.VisibleTextBox = true;
      this.txtGenericOrderInfo10.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo11
      // 
      this.txtGenericOrderInfo11._LabelName = "lblGenericOrderInfo11";
      this.txtGenericOrderInfo11._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo11.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo11.EnabledTextBox = true;
      this.txtGenericOrderInfo11.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo11.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo11.Label = "Line 3";
      this.txtGenericOrderInfo11.Location = new Point(4, 148);
      this.txtGenericOrderInfo11.MaxLength = 32767;
      this.txtGenericOrderInfo11.Name = "txtGenericOrderInfo11";
      this.txtGenericOrderInfo11.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo11.Size = new Size(377, 27);
      this.txtGenericOrderInfo11.TabIndex = 15;
      this.txtGenericOrderInfo11.TextBoxSize = 200;
      this.txtGenericOrderInfo11.VisibleTextBox = true;
      this.txtGenericOrderInfo11.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo12
      // 
      this.txtGenericOrderInfo12._LabelName = "lblGenericOrderInfo12";
      this.txtGenericOrderInfo12._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo12.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo12.EnabledTextBox = true;
      this.txtGenericOrderInfo12.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo12.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo12.Label = "Line 4";
      this.txtGenericOrderInfo12.Location = new Point(406, 148);
      this.txtGenericOrderInfo12.MaxLength = 32767;
      this.txtGenericOrderInfo12.Name = "txtGenericOrderInfo12";
      this.txtGenericOrderInfo12.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo12.Size = new Size(392, 27);
      this.txtGenericOrderInfo12.TabIndex = 16;
      this.txtGenericOrderInfo12.TextBoxSize = 200;
      this.txtGenericOrderInfo12.VisibleTextBox = true;
      this.txtGenericOrderInfo12.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo13
      // 
      this.txtGenericOrderInfo13._LabelName = "lblGenericOrderInfo13";
      this.txtGenericOrderInfo13._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo13.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo13.EnabledTextBox = true;
      this.txtGenericOrderInfo13.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo13.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo13.Label = "Line 1";
      this.txtGenericOrderInfo13.Location = new Point(4, 175);
      this.txtGenericOrderInfo13.MaxLength = 32767;
      this.txtGenericOrderInfo13.Name = "txtGenericOrderInfo13";
      this.txtGenericOrderInfo13.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo13.Size = new Size(377, 27);
      this.txtGenericOrderInfo13.TabIndex = 17;
      this.txtGenericOrderInfo13.TextBoxSize = 200;
      this.txtGenericOrderInfo13.VisibleTextBox = true;
      this.txtGenericOrderInfo13.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo14
      // 
      this.txtGenericOrderInfo14._LabelName = "lblGenericOrderInfo14";
      this.txtGenericOrderInfo14._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo14.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo14.EnabledTextBox = true;
      this.txtGenericOrderInfo14.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo14.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo14.Label = "Line 2";
      this.txtGenericOrderInfo14.Location = new Point(406, 175);
      this.txtGenericOrderInfo14.MaxLength = 32767;
      this.txtGenericOrderInfo14.Name = "txtGenericOrderInfo14";
      this.txtGenericOrderInfo14.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo14.Size = new Size(392, 27);
      this.txtGenericOrderInfo14.TabIndex = 18;
      this.txtGenericOrderInfo14.TextBoxSize = 200;
      this.txtGenericOrderInfo14.VisibleTextBox = true;
      this.txtGenericOrderInfo14.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo15
      // 
      this.txtGenericOrderInfo15._LabelName = "lblGenericOrderInfo15";
      this.txtGenericOrderInfo15._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo15.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo15.EnabledTextBox = true;
      this.txtGenericOrderInfo15.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo15.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo15.Label = "Line 3";
      this.txtGenericOrderInfo15.Location = new Point(4, 202);
      this.txtGenericOrderInfo15.MaxLength = 32767;
      this.txtGenericOrderInfo15.Name = "txtGenericOrderInfo15";
      this.txtGenericOrderInfo15.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo15.Size = new Size(377, 27);
      this.txtGenericOrderInfo15.TabIndex = 19;
      this.txtGenericOrderInfo15.TextBoxSize = 200;
      this.txtGenericOrderInfo15.VisibleTextBox = true;
      this.txtGenericOrderInfo15.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo16
      // 
      this.txtGenericOrderInfo16._LabelName = "lblGenericOrderInfo16";
      this.txtGenericOrderInfo16._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo16.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo16.EnabledTextBox = true;
      this.txtGenericOrderInfo16.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo16.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo16.Label = "Line 4";
      this.txtGenericOrderInfo16.Location = new Point(406, 202);
      this.txtGenericOrderInfo16.MaxLength = 32767;
      this.txtGenericOrderInfo16.Name = "txtGenericOrderInfo16";
      this.txtGenericOrderInfo16.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo16.Size = new Size(392, 27);
      this.txtGenericOrderInfo16.TabIndex = 20;
      this.txtGenericOrderInfo16.TextBoxSize = 200;
      this.txtGenericOrderInfo16.VisibleTextBox = true;
      this.txtGenericOrderInfo16.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo17
      // 
      this.txtGenericOrderInfo17._LabelName = "lblGenericOrderInfo17";
      this.txtGenericOrderInfo17._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo17.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo17.EnabledTextBox = true;
      this.txtGenericOrderInfo17.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo17.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo17.Label = "Line 1";
      this.txtGenericOrderInfo17.Location = new Point(4, 229);
      this.txtGenericOrderInfo17.MaxLength = 32767;
      this.txtGenericOrderInfo17.Name = "txtGenericOrderInfo17";
      this.txtGenericOrderInfo17.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo17.Size = new Size(377, 27);
      this.txtGenericOrderInfo17.TabIndex = 21;
      this.txtGenericOrderInfo17.TextBoxSize = 200;
      this.txtGenericOrderInfo17.VisibleTextBox = true;
      this.txtGenericOrderInfo17.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo18
      // 
      this.txtGenericOrderInfo18._LabelName = "lblGenericOrderInfo18";
      this.txtGenericOrderInfo18._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo18.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo18.EnabledTextBox = true;
      this.txtGenericOrderInfo18.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo18.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo18.Label = "Line 2";
      this.txtGenericOrderInfo18.Location = new Point(406, 229);
      this.txtGenericOrderInfo18.MaxLength = 32767;
      this.txtGenericOrderInfo18.Name = "txtGenericOrderInfo18";
      this.txtGenericOrderInfo18.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo18.Size = new Size(392, 27);
      this.txtGenericOrderInfo18.TabIndex = 22;
      this.txtGenericOrderInfo18.TextBoxSize = 200;
      this.txtGenericOrderInfo18.VisibleTextBox = true;
      this.txtGenericOrderInfo18.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo19
      // 
      this.txtGenericOrderInfo19._LabelName = "lblGenericOrderInfo19";
      this.txtGenericOrderInfo19._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo19.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo19.EnabledTextBox = true;
      this.txtGenericOrderInfo19.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo19.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo19.Label = "Line 3";
      this.txtGenericOrderInfo19.Location = new Point(4, 256);
      this.txtGenericOrderInfo19.MaxLength = 32767;
      this.txtGenericOrderInfo19.Name = "txtGenericOrderInfo19";
      this.txtGenericOrderInfo19.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo19.Size = new Size(377, 27);
      this.txtGenericOrderInfo19.TabIndex = 23;
      this.txtGenericOrderInfo19.TextBoxSize = 200;
      this.txtGenericOrderInfo19.VisibleTextBox = true;
      this.txtGenericOrderInfo19.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtGenericOrderInfo20
      // 
      this.txtGenericOrderInfo20._LabelName = "lblGenericOrderInfo20";
      this.txtGenericOrderInfo20._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtGenericOrderInfo20.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtGenericOrderInfo20.EnabledTextBox = true;
      this.txtGenericOrderInfo20.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtGenericOrderInfo20.ErrorForeColor = Color.Black;
      this.txtGenericOrderInfo20.Label = "Line 4";
      this.txtGenericOrderInfo20.Location = new Point(406, 256);
      this.txtGenericOrderInfo20.MaxLength = 32767;
      this.txtGenericOrderInfo20.Name = "txtGenericOrderInfo20";
      this.txtGenericOrderInfo20.NameTextBox = "textBoxToValidate";
      this.txtGenericOrderInfo20.Size = new Size(392, 27);
      this.txtGenericOrderInfo20.TabIndex = 24;
      this.txtGenericOrderInfo20.TextBoxSize = 200;
      this.txtGenericOrderInfo20.VisibleTextBox = true;
      this.txtGenericOrderInfo20.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // grpCAMDrawing
      // 
      this.grpCAMDrawing.Controls.Add(this.lblDrawingDate);
      this.grpCAMDrawing.Controls.Add(this.dateTimePickerDrawingDate);
      this.grpCAMDrawing.Controls.Add(this.txtDrawingRevision);
      this.grpCAMDrawing.Controls.Add(this.txtDrawingAuthor);
      this.grpCAMDrawing.Location = new Point(3, 383);
      this.grpCAMDrawing.Name = "grpCAMDrawing";
      this.grpCAMDrawing.Size = new Size(804, 78);
      this.grpCAMDrawing.TabIndex = 25;
      this.grpCAMDrawing.TabStop = false;
      this.grpCAMDrawing.Text = "Drawing";
      // 
      // lblDrawingDate
      // 
      this.lblDrawingDate.AutoSize = true;
      this.lblDrawingDate.Location = new Point(6, 21);
      this.lblDrawingDate.Name = "lblDrawingDate";
      this.lblDrawingDate.Size = new Size(72, 13);
      this.lblDrawingDate.TabIndex = 7;
      this.lblDrawingDate.Text = "Drawing Date";
      // 
      // dateTimePickerDrawingDate
      // 
      this.dateTimePickerDrawingDate.Location = new Point(184, 15);
      this.dateTimePickerDrawingDate.Name = "dateTimePickerDrawingDate";
      this.dateTimePickerDrawingDate.Size = new Size(197, 20);
      this.dateTimePickerDrawingDate.TabIndex = 25;
      this.dateTimePickerDrawingDate.Value = new DateTime(2017, 5, 22, 0, 0, 0, 0);
      this.dateTimePickerDrawingDate.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtDrawingRevision
      // 
      this.txtDrawingRevision._LabelName = "lblCAMDrawingRevision";
      this.txtDrawingRevision._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtDrawingRevision.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtDrawingRevision.EnabledTextBox = true;
      this.txtDrawingRevision.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtDrawingRevision.ErrorForeColor = Color.Black;
      this.txtDrawingRevision.Label = "Drawing Revision";
      this.txtDrawingRevision.Location = new Point(406, 11);
      this.txtDrawingRevision.MaxLength = 32767;
      this.txtDrawingRevision.Name = "txtDrawingRevision";
      this.txtDrawingRevision.NameTextBox = "textBoxToValidate";
      this.txtDrawingRevision.Size = new Size(392, 27);
      this.txtDrawingRevision.TabIndex = 26;
      this.txtDrawingRevision.TextBoxSize = 200;
      this.txtDrawingRevision.VisibleTextBox = true;
      this.txtDrawingRevision.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // txtDrawingAuthor
      // 
      this.txtDrawingAuthor._LabelName = "lblCAMDrawingAuthor";
      this.txtDrawingAuthor._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtDrawingAuthor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtDrawingAuthor.EnabledTextBox = true;
      this.txtDrawingAuthor.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtDrawingAuthor.ErrorForeColor = Color.Black;
      this.txtDrawingAuthor.Label = "Drawing Author";
      this.txtDrawingAuthor.Location = new Point(4, 40);
      this.txtDrawingAuthor.MaxLength = 32767;
      this.txtDrawingAuthor.Name = "txtDrawingAuthor";
      this.txtDrawingAuthor.NameTextBox = "textBoxToValidate";
      this.txtDrawingAuthor.Size = new Size(794, 27);
      this.txtDrawingAuthor.TabIndex = 27;
      this.txtDrawingAuthor.TextBoxSize = 616;
      this.txtDrawingAuthor.VisibleTextBox = true;
      this.txtDrawingAuthor.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // grpCAMOutputFilename
      // 
      this.grpCAMOutputFilename.Controls.Add(this.txtFilenamePreview);
      this.grpCAMOutputFilename.Controls.Add(this.lblFilenamePreview);
      this.grpCAMOutputFilename.Controls.Add(this.txtFilenameRule);
      this.grpCAMOutputFilename.Controls.Add(this.btnFilenameSettings);
      this.grpCAMOutputFilename.Location = new Point(3, 465);
      this.grpCAMOutputFilename.Name = "grpCAMOutputFilename";
      this.grpCAMOutputFilename.Size = new Size(804, 78);
      this.grpCAMOutputFilename.TabIndex = 26;
      this.grpCAMOutputFilename.TabStop = false;
      this.grpCAMOutputFilename.Text = "General";
      // 
      // txtFilenamePreview
      // 
      this.txtFilenamePreview.Location = new Point(184, 45);
      this.txtFilenamePreview.Name = "txtFilenamePreview";
      this.txtFilenamePreview.ReadOnly = true;
      this.txtFilenamePreview.Size = new Size(614, 20);
      this.txtFilenamePreview.TabIndex = 25;
      // 
      // lblFilenamePreview
      // 
      this.lblFilenamePreview.AutoSize = true;
      this.lblFilenamePreview.Location = new Point(6, 48);
      this.lblFilenamePreview.Name = "lblFilenamePreview";
      this.lblFilenamePreview.Size = new Size(90, 13);
      this.lblFilenamePreview.TabIndex = 24;
      this.lblFilenamePreview.Text = "Filename Preview";
      // 
      // txtFilenameRule
      // 
      this.txtFilenameRule._LabelName = "lblCAMExampleFilename";
      this.txtFilenameRule._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
      this.txtFilenameRule.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.txtFilenameRule.EnabledTextBox = true;
      this.txtFilenameRule.ErrorBackColor = Color.FromArgb(247, 130, 132);
      this.txtFilenameRule.ErrorForeColor = Color.Black;
      this.txtFilenameRule.Label = "Filename Rule";
      this.txtFilenameRule.Location = new Point(4, 13);
      this.txtFilenameRule.MaxLength = 32767;
      this.txtFilenameRule.Name = "txtFilenameRule";
      this.txtFilenameRule.NameTextBox = "textBoxToValidate";
      this.txtFilenameRule.Size = new Size(794, 27);
      this.txtFilenameRule.TabIndex = 22;
      this.txtFilenameRule.TextBoxSize = 616;
      this.txtFilenameRule.VisibleTextBox = true;
      this.txtFilenameRule.Leave += new EventHandler(this.txtFilenameRule_Leave);
      // 
      // btnFilenameSettings
      // 
      this.btnFilenameSettings.Location = new Point(340, 17);
      this.btnFilenameSettings.Name = "btnFilenameSettings";
      this.btnFilenameSettings.Size = new Size(135, 23);
      this.btnFilenameSettings.TabIndex = 23;
      this.btnFilenameSettings.Text = "Filename Settings";
      this.btnFilenameSettings.UseVisualStyleBackColor = true;
      this.btnFilenameSettings.Visible = false;
      // 
      // UserControlPXML
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.grpCAMOutputFilename);
      this.Controls.Add(this.grpCAMDrawing);
      this.Controls.Add(this.grpCAMGenericOrderInfo);
      this.Controls.Add(this.grpCAMGeneral);
      this.Name = "UserControlPXML";
      this.Size = new Size(810, 550);
      this.grpCAMGeneral.ResumeLayout(false);
      this.grpCAMGenericOrderInfo.ResumeLayout(false);
      this.grpCAMDrawing.ResumeLayout(false);
      this.grpCAMDrawing.PerformLayout();
      this.grpCAMOutputFilename.ResumeLayout(false);
      this.grpCAMOutputFilename.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
