namespace Autodesk.Precast.UI.Config
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

    partial class ItUserControlSplittingWall
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.itUserControlOverlappingHeightProfile = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMinDistanceToOpening = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlSplitting = new global::Autodesk.Precast.UI.Config.ItUserControlSplitting();
            this.SuspendLayout();
            // 
            // itUserControlOverlappingHeightProfile
            // 
            this.itUserControlOverlappingHeightProfile._LabelName = "Profile Overlap Height";
            this.itUserControlOverlappingHeightProfile._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlOverlappingHeightProfile.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlOverlappingHeightProfile.EnabledTextBox = true;
            this.itUserControlOverlappingHeightProfile.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlOverlappingHeightProfile.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlOverlappingHeightProfile.Label = "labelText";
            this.itUserControlOverlappingHeightProfile.Location = new global::System.Drawing.Point(16, 223);
            this.itUserControlOverlappingHeightProfile.MaxLength = 32767;
            this.itUserControlOverlappingHeightProfile.Name = "itUserControlOverlappingHeightProfile";
            this.itUserControlOverlappingHeightProfile.NameTextBox = "textBoxToValidate";
            this.itUserControlOverlappingHeightProfile.Size = new global::System.Drawing.Size(300, 27);
            this.itUserControlOverlappingHeightProfile.TabIndex = 2;
            this.itUserControlOverlappingHeightProfile.TextBoxSize = 114;
            this.itUserControlOverlappingHeightProfile.VisibleTextBox = true;
            // 
            // itUserControlMinDistanceToOpening
            // 
            this.itUserControlMinDistanceToOpening._LabelName = "Min. Distance to Openings";
            this.itUserControlMinDistanceToOpening._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinDistanceToOpening.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlMinDistanceToOpening.EnabledTextBox = true;
            this.itUserControlMinDistanceToOpening.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMinDistanceToOpening.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlMinDistanceToOpening.Label = "labelText";
            this.itUserControlMinDistanceToOpening.Location = new global::System.Drawing.Point(16, 196);
            this.itUserControlMinDistanceToOpening.MaxLength = 32767;
            this.itUserControlMinDistanceToOpening.Name = "itUserControlMinDistanceToOpening";
            this.itUserControlMinDistanceToOpening.NameTextBox = "textBoxToValidate";
            this.itUserControlMinDistanceToOpening.Size = new global::System.Drawing.Size(300, 27);
            this.itUserControlMinDistanceToOpening.TabIndex = 1;
            this.itUserControlMinDistanceToOpening.TextBoxSize = 114;
            this.itUserControlMinDistanceToOpening.VisibleTextBox = true;
            // 
            // itUserControlSplitting
            // 
            this.itUserControlSplitting.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlSplitting.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlSplitting.Location = new global::System.Drawing.Point(13, 3);
            this.itUserControlSplitting.Name = "itUserControlSplitting";
            this.itUserControlSplitting.Size = new global::System.Drawing.Size(302, 200);
            this.itUserControlSplitting.TabIndex = 0;
            // 
            // ItUserControlSplittingWall
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itUserControlOverlappingHeightProfile);
            this.Controls.Add(this.itUserControlMinDistanceToOpening);
            this.Controls.Add(this.itUserControlSplitting);
            this.Name = "ItUserControlSplittingWall";
            this.Size = new global::System.Drawing.Size(327, 265);
            this.ResumeLayout(false);

		}

		#endregion

		private global::System.ComponentModel.IContainer components = null;
		private global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox	itUserControlMinDistanceToOpening;
		private global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox	itUserControlOverlappingHeightProfile;
		public	global::Autodesk.Precast.UI.Config.ItUserControlSplitting			itUserControlSplitting;

	}

}
