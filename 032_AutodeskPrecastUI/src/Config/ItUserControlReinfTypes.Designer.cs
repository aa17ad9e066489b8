namespace Autodesk.Precast.UI.Config
{
	partial class ItUserControlReinfTypes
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlReinfTypes));
			this.groupBoxReinfTypesForOpenings = new System.Windows.Forms.GroupBox();
			this.lblReinfTypesWindowOpening = new System.Windows.Forms.Label();
			this.userControlReinfTypesLintel = new Autodesk.Precast.UI.Config.ItUserControlReinfType();
			this.userControlReinfTypesOpening = new Autodesk.Precast.UI.Config.ItUserControlReinfType();
			this.userControlReinfTypesDoor = new Autodesk.Precast.UI.Config.ItUserControlReinfType();
			this.lblDoorReinforcementTypes = new System.Windows.Forms.Label();
			this.lblLintelReinforcementTypes = new System.Windows.Forms.Label();
			this.groupBoxReinfTypesForWallParts = new System.Windows.Forms.GroupBox();
			this.userControlReinfTypesWallPerimeter = new Autodesk.Precast.UI.Config.ItUserControlReinfType();
			this.userControlReinfTypesWallArea = new Autodesk.Precast.UI.Config.ItUserControlReinfType();
			this.lblPerimeterBars = new System.Windows.Forms.Label();
			this.lblAreaReinforcementType = new System.Windows.Forms.Label();
			this.groupBoxReinfTypesForOpenings.SuspendLayout();
			this.groupBoxReinfTypesForWallParts.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxReinfTypesForOpenings
			// 
			this.groupBoxReinfTypesForOpenings.Controls.Add(this.lblReinfTypesWindowOpening);
			this.groupBoxReinfTypesForOpenings.Controls.Add(this.userControlReinfTypesLintel);
			this.groupBoxReinfTypesForOpenings.Controls.Add(this.userControlReinfTypesOpening);
			this.groupBoxReinfTypesForOpenings.Controls.Add(this.userControlReinfTypesDoor);
			this.groupBoxReinfTypesForOpenings.Controls.Add(this.lblDoorReinforcementTypes);
			this.groupBoxReinfTypesForOpenings.Controls.Add(this.lblLintelReinforcementTypes);
			resources.ApplyResources(this.groupBoxReinfTypesForOpenings, "groupBoxReinfTypesForOpenings");
			this.groupBoxReinfTypesForOpenings.Name = "groupBoxReinfTypesForOpenings";
			this.groupBoxReinfTypesForOpenings.TabStop = false;
			// 
			// lblReinfTypesWindowOpening
			// 
			resources.ApplyResources(this.lblReinfTypesWindowOpening, "lblReinfTypesWindowOpening");
			this.lblReinfTypesWindowOpening.Name = "lblReinfTypesWindowOpening";
			// 
			// userControlReinfTypesLintel
			// 
			resources.ApplyResources(this.userControlReinfTypesLintel, "userControlReinfTypesLintel");
			this.userControlReinfTypesLintel.Name = "userControlReinfTypesLintel";
			// 
			// userControlReinfTypesOpening
			// 
			resources.ApplyResources(this.userControlReinfTypesOpening, "userControlReinfTypesOpening");
			this.userControlReinfTypesOpening.Name = "userControlReinfTypesOpening";
			// 
			// userControlReinfTypesDoor
			// 
			resources.ApplyResources(this.userControlReinfTypesDoor, "userControlReinfTypesDoor");
			this.userControlReinfTypesDoor.Name = "userControlReinfTypesDoor";
			// 
			// lblDoorReinforcementTypes
			// 
			resources.ApplyResources(this.lblDoorReinforcementTypes, "lblDoorReinforcementTypes");
			this.lblDoorReinforcementTypes.Name = "lblDoorReinforcementTypes";
			// 
			// lblLintelReinforcementTypes
			// 
			resources.ApplyResources(this.lblLintelReinforcementTypes, "lblLintelReinforcementTypes");
			this.lblLintelReinforcementTypes.Name = "lblLintelReinforcementTypes";
			// 
			// groupBoxReinfTypesForWallParts
			// 
			this.groupBoxReinfTypesForWallParts.Controls.Add(this.userControlReinfTypesWallPerimeter);
			this.groupBoxReinfTypesForWallParts.Controls.Add(this.userControlReinfTypesWallArea);
			this.groupBoxReinfTypesForWallParts.Controls.Add(this.lblPerimeterBars);
			this.groupBoxReinfTypesForWallParts.Controls.Add(this.lblAreaReinforcementType);
			resources.ApplyResources(this.groupBoxReinfTypesForWallParts, "groupBoxReinfTypesForWallParts");
			this.groupBoxReinfTypesForWallParts.Name = "groupBoxReinfTypesForWallParts";
			this.groupBoxReinfTypesForWallParts.TabStop = false;
			// 
			// userControlReinfTypesWallPerimeter
			// 
			resources.ApplyResources(this.userControlReinfTypesWallPerimeter, "userControlReinfTypesWallPerimeter");
			this.userControlReinfTypesWallPerimeter.Name = "userControlReinfTypesWallPerimeter";
			// 
			// userControlReinfTypesWallArea
			// 
			resources.ApplyResources(this.userControlReinfTypesWallArea, "userControlReinfTypesWallArea");
			this.userControlReinfTypesWallArea.Name = "userControlReinfTypesWallArea";
			// 
			// lblPerimeterBars
			// 
			resources.ApplyResources(this.lblPerimeterBars, "lblPerimeterBars");
			this.lblPerimeterBars.Name = "lblPerimeterBars";
			// 
			// lblAreaReinforcementType
			// 
			resources.ApplyResources(this.lblAreaReinforcementType, "lblAreaReinforcementType");
			this.lblAreaReinforcementType.Name = "lblAreaReinforcementType";
			// 
			// ItUserControlReinfTypes
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxReinfTypesForOpenings);
			this.Controls.Add(this.groupBoxReinfTypesForWallParts);
			this.Name = "ItUserControlReinfTypes";
			this.groupBoxReinfTypesForOpenings.ResumeLayout(false);
			this.groupBoxReinfTypesForOpenings.PerformLayout();
			this.groupBoxReinfTypesForWallParts.ResumeLayout(false);
			this.groupBoxReinfTypesForWallParts.PerformLayout();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.GroupBox groupBoxReinfTypesForOpenings;
		private System.Windows.Forms.Label lblDoorReinforcementTypes;
		private System.Windows.Forms.Label lblLintelReinforcementTypes;
		private System.Windows.Forms.GroupBox groupBoxReinfTypesForWallParts;
		private System.Windows.Forms.Label lblPerimeterBars;
		private System.Windows.Forms.Label lblAreaReinforcementType;
		private Autodesk.Precast.UI.Config.ItUserControlReinfType userControlReinfTypesWallPerimeter;
		private Autodesk.Precast.UI.Config.ItUserControlReinfType userControlReinfTypesWallArea;
		private Autodesk.Precast.UI.Config.ItUserControlReinfType userControlReinfTypesOpening;
		private Autodesk.Precast.UI.Config.ItUserControlReinfType userControlReinfTypesDoor;
		private Autodesk.Precast.UI.Config.ItUserControlReinfType userControlReinfTypesLintel;
		private System.Windows.Forms.Label lblReinfTypesWindowOpening;
	}
}
