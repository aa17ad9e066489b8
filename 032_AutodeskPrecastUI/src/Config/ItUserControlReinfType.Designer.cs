namespace Autodesk.Precast.UI.Config
{
	partial class ItUserControlReinfType
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridViewReinfTypes = new System.Windows.Forms.DataGridView();
			this.txtcolReinfType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewReinfTypes)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewReinfTypes
			// 
			this.dataGridViewReinfTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewReinfTypes.ColumnHeadersVisible = false;
			this.dataGridViewReinfTypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.txtcolReinfType,
			this.Column1});
			this.dataGridViewReinfTypes.Location = new System.Drawing.Point(0, 2);
			this.dataGridViewReinfTypes.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.dataGridViewReinfTypes.Name = "dataGridViewReinfTypes";
			this.dataGridViewReinfTypes.RowHeadersWidth = 25;
			this.dataGridViewReinfTypes.RowTemplate.Height = 24;
			this.dataGridViewReinfTypes.Size = new System.Drawing.Size(395, 116);
			this.dataGridViewReinfTypes.TabIndex = 1;
			this.dataGridViewReinfTypes.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewReinfTypes_CellMouseClick);
			this.dataGridViewReinfTypes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewReinfTypes_CellValueChanged);
			this.dataGridViewReinfTypes.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridViewBewTypen_UserDeletingRow);
			// 
			// txtcolReinfType
			// 
			this.txtcolReinfType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.txtcolReinfType.HeaderText = "txtcolReinfType";
			this.txtcolReinfType.Name = "txtcolReinfType";
			this.txtcolReinfType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.txtcolReinfType.ToolTipText = "Bezeichnung des Bewehrungstyps";
			// 
			// Column1
			// 
			this.Column1.HeaderText = "cmdcolEdit";
			this.Column1.Name = "Column1";
			this.Column1.Text = "Edit";
			this.Column1.ToolTipText = "txtcolReinfType bearbeiten";
			this.Column1.UseColumnTextForButtonValue = true;
			// 
			// ItUserControlReinfType
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridViewReinfTypes);
			this.Name = "ItUserControlReinfType";
			this.Size = new System.Drawing.Size(397, 121);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewReinfTypes)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.DataGridView dataGridViewReinfTypes;
		private System.Windows.Forms.DataGridViewTextBoxColumn txtcolReinfType;
		private System.Windows.Forms.DataGridViewButtonColumn Column1;
	}
}
