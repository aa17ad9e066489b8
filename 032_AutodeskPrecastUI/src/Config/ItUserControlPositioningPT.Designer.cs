namespace Autodesk.Precast.UI.Config
{
   partial class ItUserControlPositioningPT
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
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

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlPositioningPT));
            this.positioningGroup = new System.Windows.Forms.GroupBox();
            this.chkUniquePositioning = new System.Windows.Forms.CheckBox();
            this.positioningGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // positioningGroup
            // 
            this.positioningGroup.Controls.Add(this.chkUniquePositioning);
            resources.ApplyResources(this.positioningGroup, "positioningGroup");
            this.positioningGroup.Name = "positioningGroup";
            this.positioningGroup.TabStop = false;
            // 
            // chkUniquePositioning
            // 
            resources.ApplyResources(this.chkUniquePositioning, "chkUniquePositioning");
            this.chkUniquePositioning.Name = "chkUniquePositioning";
            this.chkUniquePositioning.UseVisualStyleBackColor = true;
            // 
            // ItUserControlPositioningPT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.positioningGroup);
            this.Name = "ItUserControlPositioningPT";
            this.positioningGroup.ResumeLayout(false);
            this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.GroupBox positioningGroup;
      private System.Windows.Forms.CheckBox chkUniquePositioning;
   }
}
