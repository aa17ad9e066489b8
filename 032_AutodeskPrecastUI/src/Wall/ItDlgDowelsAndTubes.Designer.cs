namespace Autodesk.Precast.UI.Wall
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class ItDlgDowelsAndTubes
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///   Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && ( components != null )) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///   Required method for Designer support - do not modify
		///   the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridFamilies = new System.Windows.Forms.DataGridView();
			this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colElementWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTopFamily = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colTopFamilyType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colBottomFamily = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colBottomFamilyType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.chkCreateTop = new System.Windows.Forms.CheckBox();
			this.chkCreateBottom = new System.Windows.Forms.CheckBox();
			this.grpRules = new System.Windows.Forms.GroupBox();
			this.lblUnitEdgeDistance = new System.Windows.Forms.Label();
			this.lblEdgeDistanceDowelsTubes = new System.Windows.Forms.Label();
			this.txtEdgeDistance = new System.Windows.Forms.TextBox();
			this.lblUnitMaxDistance = new System.Windows.Forms.Label();
			this.txtMaxDistance = new System.Windows.Forms.TextBox();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.rbRuleMaxDistance = new System.Windows.Forms.RadioButton();
			this.rbRuleNumber = new System.Windows.Forms.RadioButton();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			( (System.ComponentModel.ISupportInitialize)( this.gridFamilies ) ).BeginInit();
			this.grpRules.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridFamilies
			// 
			this.gridFamilies.AllowUserToAddRows = false;
			this.gridFamilies.AllowUserToDeleteRows = false;
			this.gridFamilies.AllowUserToResizeColumns = false;
			this.gridFamilies.AllowUserToResizeRows = false;
			this.gridFamilies.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                | System.Windows.Forms.AnchorStyles.Left )
                | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.gridFamilies.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.gridFamilies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridFamilies.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colElementWidth,
            this.colTopFamily,
            this.colTopFamilyType,
            this.colBottomFamily,
            this.colBottomFamilyType} );
			this.gridFamilies.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gridFamilies.Location = new System.Drawing.Point( 12,
				12 );
			this.gridFamilies.MultiSelect = false;
			this.gridFamilies.Name = "gridFamilies";
			this.gridFamilies.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.gridFamilies.RowHeadersVisible = false;
			this.gridFamilies.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.gridFamilies.Size = new System.Drawing.Size( 976,
				220 );
			this.gridFamilies.TabIndex = 0;
			this.gridFamilies.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler( this.gridFamilies_EditingControlShowing );
			this.gridFamilies.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler( this.gridFamilies_CellValueChanged );
			// 
			// colCheck
			// 
			this.colCheck.DividerWidth = 1;
			this.colCheck.HeaderText = "Select";
			this.colCheck.Name = "colCheck";
			this.colCheck.Width = 55;
			// 
			// colElementWidth
			// 
			this.colElementWidth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colElementWidth.DividerWidth = 1;
			this.colElementWidth.HeaderText = "Wall Width ($$)";
			this.colElementWidth.MaxInputLength = 10;
			this.colElementWidth.Name = "colElementWidth";
			this.colElementWidth.ReadOnly = true;
			this.colElementWidth.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colElementWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colElementWidth.Width = 150;
			// 
			// colTopFamily
			// 
			this.colTopFamily.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colTopFamily.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.colTopFamily.DividerWidth = 1;
			this.colTopFamily.HeaderText = "Top Family";
			this.colTopFamily.Name = "colTopFamily";
			this.colTopFamily.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colTopFamily.Width = 200;
			// 
			// colTopFamilyType
			// 
			this.colTopFamilyType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colTopFamilyType.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.colTopFamilyType.DividerWidth = 1;
			this.colTopFamilyType.HeaderText = "Top Family Type";
			this.colTopFamilyType.Name = "colTopFamilyType";
			this.colTopFamilyType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colTopFamilyType.Width = 200;
			// 
			// colBottomFamily
			// 
			this.colBottomFamily.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.colBottomFamily.DividerWidth = 1;
			this.colBottomFamily.HeaderText = "Bottom Family";
			this.colBottomFamily.Name = "colBottomFamily";
			this.colBottomFamily.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colBottomFamily.Width = 200;
			// 
			// colBottomFamilyType
			// 
			this.colBottomFamilyType.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.colBottomFamilyType.DividerWidth = 1;
			this.colBottomFamilyType.HeaderText = "Bottom Family Type";
			this.colBottomFamilyType.Name = "colBottomFamilyType";
			this.colBottomFamilyType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colBottomFamilyType.Width = 200;
			// 
			// chkCreateTop
			// 
			this.chkCreateTop.AutoSize = true;
			this.chkCreateTop.Location = new System.Drawing.Point( 12,
				259 );
			this.chkCreateTop.Name = "chkCreateTop";
			this.chkCreateTop.Size = new System.Drawing.Size( 147,
				17 );
			this.chkCreateTop.TabIndex = 3;
			this.chkCreateTop.Text = "Create Parts on Top Face";
			this.chkCreateTop.UseVisualStyleBackColor = true;
			this.chkCreateTop.CheckedChanged += new System.EventHandler( this.chkCreateTop_CheckedChanged );
			// 
			// chkCreateBottom
			// 
			this.chkCreateBottom.AutoSize = true;
			this.chkCreateBottom.Location = new System.Drawing.Point( 12,
				283 );
			this.chkCreateBottom.Name = "chkCreateBottom";
			this.chkCreateBottom.Size = new System.Drawing.Size( 157,
				17 );
			this.chkCreateBottom.TabIndex = 4;
			this.chkCreateBottom.Text = "Create Parts on Bottom Face";
			this.chkCreateBottom.UseVisualStyleBackColor = true;
			this.chkCreateBottom.CheckedChanged += new System.EventHandler( this.chkCreateBottom_CheckedChanged );
			// 
			// grpRules
			// 
			this.grpRules.Controls.Add( this.lblUnitEdgeDistance );
			this.grpRules.Controls.Add( this.lblEdgeDistanceDowelsTubes );
			this.grpRules.Controls.Add( this.txtEdgeDistance );
			this.grpRules.Controls.Add( this.lblUnitMaxDistance );
			this.grpRules.Controls.Add( this.txtMaxDistance );
			this.grpRules.Controls.Add( this.txtNumber );
			this.grpRules.Controls.Add( this.rbRuleMaxDistance );
			this.grpRules.Controls.Add( this.rbRuleNumber );
			this.grpRules.Location = new System.Drawing.Point( 12,
				306 );
			this.grpRules.Name = "grpRules";
			this.grpRules.Size = new System.Drawing.Size( 314,
				105 );
			this.grpRules.TabIndex = 5;
			this.grpRules.TabStop = false;
			this.grpRules.Text = "Layout Rule";
			// 
			// lblUnitEdgeDistance
			// 
			this.lblUnitEdgeDistance.AutoSize = true;
			this.lblUnitEdgeDistance.Location = new System.Drawing.Point( 224,
				74 );
			this.lblUnitEdgeDistance.Name = "lblUnitEdgeDistance";
			this.lblUnitEdgeDistance.Size = new System.Drawing.Size( 35,
				13 );
			this.lblUnitEdgeDistance.TabIndex = 6;
			this.lblUnitEdgeDistance.Text = "label1";
			// 
			// lblEdgeDistanceDowelsTubes
			// 
			this.lblEdgeDistanceDowelsTubes.AutoSize = true;
			this.lblEdgeDistanceDowelsTubes.Location = new System.Drawing.Point( 7,
				74 );
			this.lblEdgeDistanceDowelsTubes.Name = "lblEdgeDistanceDowelsTubes";
			this.lblEdgeDistanceDowelsTubes.Size = new System.Drawing.Size( 74,
				13 );
			this.lblEdgeDistanceDowelsTubes.TabIndex = 5;
			this.lblEdgeDistanceDowelsTubes.Text = "Edge Distance";
			// 
			// txtEdgeDistance
			// 
			this.txtEdgeDistance.Location = new System.Drawing.Point( 93,
				71 );
			this.txtEdgeDistance.MaxLength = 10;
			this.txtEdgeDistance.Name = "txtEdgeDistance";
			this.txtEdgeDistance.Size = new System.Drawing.Size( 120,
				20 );
			this.txtEdgeDistance.TabIndex = 4;
			// 
			// lblUnitMaxDistance
			// 
			this.lblUnitMaxDistance.AutoSize = true;
			this.lblUnitMaxDistance.Location = new System.Drawing.Point( 224,
				46 );
			this.lblUnitMaxDistance.Name = "lblUnitMaxDistance";
			this.lblUnitMaxDistance.Size = new System.Drawing.Size( 35,
				13 );
			this.lblUnitMaxDistance.TabIndex = 3;
			this.lblUnitMaxDistance.Text = "label1";
			// 
			// txtMaxDistance
			// 
			this.txtMaxDistance.Location = new System.Drawing.Point( 93,
				43 );
			this.txtMaxDistance.MaxLength = 10;
			this.txtMaxDistance.Name = "txtMaxDistance";
			this.txtMaxDistance.Size = new System.Drawing.Size( 120,
				20 );
			this.txtMaxDistance.TabIndex = 2;
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point( 93,
				18 );
			this.txtNumber.MaxLength = 10;
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size( 120,
				20 );
			this.txtNumber.TabIndex = 1;
			// 
			// rbRuleMaxDistance
			// 
			this.rbRuleMaxDistance.AutoSize = true;
			this.rbRuleMaxDistance.Location = new System.Drawing.Point( 8,
				47 );
			this.rbRuleMaxDistance.Name = "rbRuleMaxDistance";
			this.rbRuleMaxDistance.Size = new System.Drawing.Size( 79,
				17 );
			this.rbRuleMaxDistance.TabIndex = 3;
			this.rbRuleMaxDistance.TabStop = true;
			this.rbRuleMaxDistance.Text = "Max Distance";
			this.rbRuleMaxDistance.UseVisualStyleBackColor = true;
			this.rbRuleMaxDistance.CheckedChanged += new System.EventHandler( this.radioButtonRules_CheckedChanged );
			// 
			// rbRuleNumber
			// 
			this.rbRuleNumber.AutoSize = true;
			this.rbRuleNumber.Location = new System.Drawing.Point( 8,
				18 );
			this.rbRuleNumber.Name = "rbRuleNumber";
			this.rbRuleNumber.Size = new System.Drawing.Size( 58,
				17 );
			this.rbRuleNumber.TabIndex = 0;
			this.rbRuleNumber.TabStop = true;
			this.rbRuleNumber.Text = "Number";
			this.rbRuleNumber.UseVisualStyleBackColor = true;
			this.rbRuleNumber.CheckedChanged += new System.EventHandler( this.radioButtonRules_CheckedChanged );
			// 
			// cmdOk
			// 
			this.cmdOk.AutoEllipsis = true;
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.Location = new System.Drawing.Point( 605,
				411 );
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size( 75,
				23 );
			this.cmdOk.TabIndex = 6;
			this.cmdOk.Text = "Ok";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler( this.cmdOk_Click );
			// 
			// cmdCancel
			// 
			this.cmdCancel.AutoEllipsis = true;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point( 698,
				411 );
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size( 75,
				23 );
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// ItDlgDowelsAndTubes
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size( 1000,
				446 );
			this.Controls.Add( this.cmdCancel );
			this.Controls.Add( this.cmdOk );
			this.Controls.Add( this.grpRules );
			this.Controls.Add( this.chkCreateBottom );
			this.Controls.Add( this.chkCreateTop );
			this.Controls.Add( this.gridFamilies );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ItDlgDowelsAndTubes";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Dowels and Tubes";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.ItDlgDowelsAndTubes_FormClosed );
			this.Load += new System.EventHandler( this.ItDlgDowelsAndTubes_Load );
			( (System.ComponentModel.ISupportInitialize)( this.gridFamilies ) ).EndInit();
			this.grpRules.ResumeLayout( false );
			this.grpRules.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private DataGridView gridFamilies;
		private DataGridViewCheckBoxColumn colCheck;
		private DataGridViewTextBoxColumn colElementWidth;
		private DataGridViewComboBoxColumn colTopFamily;
		private DataGridViewComboBoxColumn colTopFamilyType;
		private DataGridViewComboBoxColumn colBottomFamily;
		private DataGridViewComboBoxColumn colBottomFamilyType;
		private CheckBox chkCreateTop;
		private CheckBox chkCreateBottom;
		private GroupBox grpRules;
		private RadioButton rbRuleNumber;
		private RadioButton rbRuleMaxDistance;
		private Label lblUnitMaxDistance;
		private TextBox txtMaxDistance;
		private TextBox txtNumber;
		private Button cmdOk;
		private Button cmdCancel;
		private Label lblUnitEdgeDistance;
		private Label lblEdgeDistanceDowelsTubes;
		private TextBox txtEdgeDistance;
	}
}
