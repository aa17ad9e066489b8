namespace Autodesk.Precast.UI.Config
{
    partial class ItUserControlDefReinfType
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridViewDefReinfTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtcolFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtcolTo;
        private System.Windows.Forms.DataGridViewComboBoxColumn cbocolReinfType;
        private System.Windows.Forms.DataGridViewButtonColumn cmdcolEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlDefReinfType));
            this.dataGridViewDefReinfTypes = new System.Windows.Forms.DataGridView();
            this.txtcolFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtcolTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbocolReinfType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cmdcolEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefReinfTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDefReinfTypes
            // 
            this.dataGridViewDefReinfTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDefReinfTypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtcolFrom,
            this.txtcolTo,
            this.cbocolReinfType,
            this.cmdcolEdit});
            resources.ApplyResources(this.dataGridViewDefReinfTypes, "dataGridViewDefReinfTypes");
            this.dataGridViewDefReinfTypes.Name = "dataGridViewDefReinfTypes";
            this.dataGridViewDefReinfTypes.RowTemplate.Height = 24;
            this.dataGridViewDefReinfTypes.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewReinfType_CellMouseClick);
            this.dataGridViewDefReinfTypes.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.EventHandlerFunc_DataError);
            this.dataGridViewDefReinfTypes.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewReinfType_RowsAdded);
            // 
            // txtcolFrom
            // 
            resources.ApplyResources(this.txtcolFrom, "txtcolFrom");
            this.txtcolFrom.Name = "txtcolFrom";
            // 
            // txtcolTo
            // 
            resources.ApplyResources(this.txtcolTo, "txtcolTo");
            this.txtcolTo.Name = "txtcolTo";
            // 
            // cbocolReinfType
            // 
            this.cbocolReinfType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.cbocolReinfType, "cbocolReinfType");
            this.cbocolReinfType.MaxDropDownItems = 10;
            this.cbocolReinfType.Name = "cbocolReinfType";
            this.cbocolReinfType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cbocolReinfType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cbocolReinfType.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            // 
            // cmdcolEdit
            // 
            resources.ApplyResources(this.cmdcolEdit, "cmdcolEdit");
            this.cmdcolEdit.Name = "cmdcolEdit";
            this.cmdcolEdit.Text = "Edit";
            this.cmdcolEdit.UseColumnTextForButtonValue = true;
            // 
            // ItUserControlDefReinfType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewDefReinfTypes);
            this.Name = "ItUserControlDefReinfType";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefReinfTypes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
