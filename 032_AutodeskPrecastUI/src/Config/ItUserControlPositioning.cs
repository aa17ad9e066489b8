/*
 * Shows a grid of level rows with start position numbers, filled either from a configuration node
 * or from product-type project data, and writes the edited rows back to the same kind of source.
 * Each initDialog overload stores the document and the source, builds the binding list and columns
 * in prepareGridview, then fills the rows; the matching getDataFromDlg overload is called later on
 * the same instance. prepareGridview also points the row type's static document getter at this
 * control's document, which the rows need to compute elevations. projektdatenAnzeige decides
 * whether the read-only highest-used column and the lock column appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using JalranixLocalisation;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.ProjectData;

namespace Autodesk.Precast.UI.Config
{
   public class ItUserControlPositioning : UserControl
   {
      #region Private fields

      private static readonly string _lclstrLevel = Localisation.Localise("dgdLevel");
      private static readonly string _lclstrElevation = Localisation.Localise("dgdElevation");
      private static readonly string _lclstrStart = Localisation.Localise("dgdStart");
      private static readonly string _lclMaxUsed = Localisation.Localise("dgdMaxUsed");
      private static readonly string _lclLocked = Localisation.Localise("dgdLocked");

      /// <summary>
      /// Names of the row properties the columns bind to; they must match the public properties of
      /// the row type exactly, or the cells stay empty.
      /// </summary>
      private const string _PropertyLevelName = "levelName";
      private const string _PropertyElevationString = "elevationString";
      private const string _PropertyStartPosNo = "startPosNo";
      private const string _PropertyMaxUsedPosNo = "maxUsedPosNo";
      private const string _PropertyLocked = "locked";

      private Document m_doc;
      private ItCfgNode m_node;
      private IItProjDataProductType m_projData;
      /// <summary>
      /// Bound to the grid, so rows the user adds or removes appear here directly, and these are
      /// the rows that getDataFromDlg writes back.
      /// </summary>
      private BindingList<ItPositioningGridData> data;

      #endregion

      #region Public Constructors

      public ItUserControlPositioning()
      {
         InitializeComponent();
         Localisation.Localise(this);
      }

      #endregion

      /// <summary>
      /// A null-like node returns before any setup, which leaves the grid with no columns or rows.
      /// </summary>
      public void initDialog(Document document, ItCfgNode node)
      {
         if (node.isNull())
            return;
         m_doc = document;
         m_node = node;

         prepareGridview();

         // Daten aus der Config holen
         fillGridviewFromConfig();
      }

      public void initDialog(Document document, IItProjDataProductType projData)
      {
         if (projData.isNull())
            return;
         m_doc = document;
         m_projData = projData;

         // Grundeinstellungen
         prepareGridview();

         // Daten aus den Projektdaten holen
         fillGridviewFromProjectData();
      }

      private void fillGridviewFromProjectData()
      {
         // Each tuple holds level name, elevation, start number and lock flag, the same shape that
         // getDataFromDlg builds; sorting on the second item orders the rows by elevation.
         var list = (m_projData.startPositionsNumber2);
         // sort it by elevation
         list.Sort((tuple1, tuple2) => tuple1.Item2.CompareTo(tuple2.Item2));

         for (var i = 0; i < list.Count; i++)
         {
            var tuple = list[i];
            // Each entry's range ends at the next higher entry, and the last one gets null as its
            // end; for example, elevations 0, 3 and 6 pair as (0,3), (3,6) and (6,null).
            var nextTuple = i + 1 >= list.Count ? null : list[i + 1];

            var startLevel = tuple.getLevel(m_doc);
            var endLevel = nextTuple.getLevel(m_doc);

            // check for already used position numbers
            int maxUsedPosNo = 0, maxUsedProdNo = 0;
            // Finds the highest position number already used by this element type between the two
            // levels; it fills the read-only column.
            ItPosNrCreator.getHighestPosAndProdNo(m_doc, m_projData.elementType, startLevel, 
               endLevel, out maxUsedPosNo, out maxUsedProdNo);

            var locked = tuple.locked();
            // Item1 is the level name and Item3 the start number.
            var data = new ItPositioningGridData(tuple.Item1, tuple.Item3, maxUsedPosNo, locked);
            this.data.Add(data);
         }
      }

      private void fillGridviewFromConfig()
      {
         // If there is no Positioning node, a single placeholder row asking for a level is shown
         // instead.
         ItCfgNode positionsDatenNode = m_node["Positioning"];
         if (positionsDatenNode != null)
         {
            IList<ItCfgNode> positionPairs = positionsDatenNode.getNamedChildren("Entry");
            foreach (ItCfgNode entry in positionPairs)
            {
               // An entry with a missing or unreadable Level or StartPositionNumber raises a debug
               // assertion and is skipped, so the remaining entries still load.
               try
               {
                  string levelName = entry["Level"].value;
                  int startPosNo = entry["StartPositionNumber"].valueAsInt;
                  var data = new ItPositioningGridData(levelName, startPosNo);
                  this.data.Add(data);
               }
               catch (Exception ex)
               {
                  ex.unused();
                  ItDebug.assert(false, "startPositionsnummerDaten couldn't be read");
               }
            }
         }
         else
         {
            var newData = new ItPositioningGridData();
            this.data.Add(newData);
         }
      }

      private void prepareGridview()
      {
         // Set first so the rows created afterwards pass the constructor check and compute their
         // elevations in this document.
         ItPositioningGridData.getDocument = () => m_doc;

         data = new BindingList<ItPositioningGridData>();
         data.AllowNew = true;
         data.AllowEdit = true;
         data.AllowRemove = true;
         // The handler and all columns are added on every call, so calling initDialog again
         // appends another set of columns.
         this.positioningDataGridView.DataError += this.positioningDataGridView_DataError;
         // The columns are added by hand below; automatic generation would add one more column per
         // public row property.
         this.positioningDataGridView.AutoGenerateColumns = false;
         this.positioningDataGridView.DataSource = data;
         
         // Zeilenkopf erhöhen
         this.positioningDataGridView.RowHeadersWidth = 30;

         // Level
         ItDataGridLevelColumn levelColumn = new ItDataGridLevelColumn(this.positioningDataGridView, m_doc);
         levelColumn.HeaderText = _lclstrLevel;
         levelColumn.DataPropertyName = _PropertyLevelName;
         this.positioningDataGridView.Columns.Add(levelColumn);

         // Elevation
         DataGridViewTextBoxColumn elevationColumn = new DataGridViewTextBoxColumn();
         elevationColumn.HeaderText = _lclstrElevation;
         elevationColumn.DataPropertyName = _PropertyElevationString;
         // Read-only because the bound row property has only a getter.
         elevationColumn.ReadOnly = true;
         this.positioningDataGridView.Columns.Add(elevationColumn);

         // Start-Positionsnummer
         DataGridViewTextBoxColumn startPosNoColumn = new DataGridViewTextBoxColumn();
         startPosNoColumn.HeaderText = _lclstrStart;
         startPosNoColumn.DataPropertyName = _PropertyStartPosNo;
         startPosNoColumn.Width = 120;
         this.positioningDataGridView.Columns.Add(startPosNoColumn);

         // weiter Spalten
         if (projektdatenAnzeige)
         {
            // Hoechste verwendete Positionsnummer
            DataGridViewTextBoxColumn maxUsedPosNoColumn = new DataGridViewTextBoxColumn();
            maxUsedPosNoColumn.HeaderText = _lclMaxUsed;
            maxUsedPosNoColumn.DataPropertyName = _PropertyMaxUsedPosNo;
            maxUsedPosNoColumn.Width = 140;
            maxUsedPosNoColumn.ReadOnly = true;
            this.positioningDataGridView.Columns.Add(maxUsedPosNoColumn);

            // Locked
            DataGridViewCheckBoxColumn lockedColumn = new DataGridViewCheckBoxColumn();
            lockedColumn.HeaderText = _lclLocked;
            lockedColumn.DataPropertyName = _PropertyLocked;
            lockedColumn.Width = 80;
            // The lock flag is editable, but only the project-data overload of getDataFromDlg
            // writes it back.
            lockedColumn.ReadOnly = false;
            this.positioningDataGridView.Columns.Add(lockedColumn);
         }
      }

      #region datagridview events

      void positioningDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
         // nur hier klappern, sonst wird eine Fehlermeldung angezeigt
      }

      void positioningDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
      {
      }

      #endregion

      #region Properties

      [Description("Display additional columns (highest used position number and level lock)?")]
      [Category("_ZALRERIO")]
      public bool projektdatenAnzeige { get; set; }

      [Description("To identify the user control at debug time")]
      [Category("_ZALRERIO")]
      public string myName { get; set; }

      #endregion


      /// <summary>
      /// Replaces all Entry children of the Positioning node with one entry per grid row, storing
      /// the level name, the current elevation and the start number. Nothing is written without a
      /// Positioning node, and neither the highest-used number nor the lock flag is stored here.
      /// </summary>
      public void getDataFromDlg()
      {
         ItCfgNode positionsDatenNode = m_node["Positioning"];
         if (positionsDatenNode != null)
         {
            positionsDatenNode.removeChildren("Entry");
            foreach (ItPositioningGridData posData in data)
            {
               // es wird keine Level-ID wie sonst üblich gepeichert, sondern der Level-Name
               ItConfig.addPositioningEntry(positionsDatenNode, posData.levelName, posData.elevation, posData.startPosNo);
            }

         }
      }

      /// <summary>
      /// Clears the project data list and refills it in grid order with one tuple per row;
      /// elevation is read now through the document getter, so a row naming no level stores 0.
      /// </summary>
      public void getDataFromDlg(Document doc, IItProjDataProductType projData)
      {
         // Datenstruktur neu anlegen
         projData.startPositionsNumber2.Clear();

         var values = from posData in data
                      select new Tuple<string, double, int, bool>
                      (
                         posData.levelName,
                         posData.elevation,
                         posData.startPosNo,
                         posData.locked
                      );

         projData.startPositionsNumber2.AddRange(values);
      }

      #region Windows Forms Designer generated code

      private System.ComponentModel.IContainer components = null;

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
         this.positioningDataGridView = new System.Windows.Forms.DataGridView();
         ((System.ComponentModel.ISupportInitialize)(this.positioningDataGridView)).BeginInit();
         this.SuspendLayout();
         // 
         // positioningDataGridView
         // 
         this.positioningDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.positioningDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.positioningDataGridView.Location = new System.Drawing.Point(0, 0);
         this.positioningDataGridView.Name = "positioningDataGridView";
         this.positioningDataGridView.Size = new System.Drawing.Size(435, 220);
         this.positioningDataGridView.TabIndex = 0;
         this.positioningDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.positioningDataGridView_EditingControlShowing);
         // 
         // ItUserControlPositioning
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.positioningDataGridView);
         this.Name = "ItUserControlPositioning";
         this.Size = new System.Drawing.Size(435, 220);
         ((System.ComponentModel.ISupportInitialize)(this.positioningDataGridView)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.DataGridView positioningDataGridView;
   }
}
