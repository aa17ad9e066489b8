namespace Autodesk.Precast.UI.Config
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class ItUserControlSplittingSlab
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
        private void InitializeComponent() {
            this.itUserControlMaxSlabElementWeight = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlWidthShutter = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlSlabElementGap = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMaxSlabElementWidth = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMinSlabElementWidth = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMaxSlabElementLength = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMinSlabElementLength = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMinDistanceToOpenings = new global::Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.SuspendLayout();
            // 
            // itUserControlMaxSlabElementWeight
            // 
            this.itUserControlMaxSlabElementWeight._LabelName = "Max. Weight";
            this.itUserControlMaxSlabElementWeight._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Mass;
            this.itUserControlMaxSlabElementWeight.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlMaxSlabElementWeight.DoubleValue = 0;
            this.itUserControlMaxSlabElementWeight.EnabledTextBox = true;
            this.itUserControlMaxSlabElementWeight.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMaxSlabElementWeight.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlMaxSlabElementWeight.IntegerValue = 0;
            this.itUserControlMaxSlabElementWeight.Label = "labelText";
            this.itUserControlMaxSlabElementWeight.Location = new global::System.Drawing.Point(10, 69);
            this.itUserControlMaxSlabElementWeight.Name = "itUserControlMaxSlabElementWeight";
            this.itUserControlMaxSlabElementWeight.Size = new global::System.Drawing.Size(280, 27);
            this.itUserControlMaxSlabElementWeight.StringValue = "";
            this.itUserControlMaxSlabElementWeight.TabIndex = 48;
            this.itUserControlMaxSlabElementWeight.VisibleTextBox = true;
            // 
            // itUserControlWidthShutter
            // 
            this.itUserControlWidthShutter._LabelName = "Width Shutter";
            this.itUserControlWidthShutter._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlWidthShutter.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlWidthShutter.DoubleValue = 0;
            this.itUserControlWidthShutter.EnabledTextBox = true;
            this.itUserControlWidthShutter.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlWidthShutter.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlWidthShutter.IntegerValue = 0;
            this.itUserControlWidthShutter.Label = "labelText";
            this.itUserControlWidthShutter.Location = new global::System.Drawing.Point(10, 135);
            this.itUserControlWidthShutter.Name = "itUserControlWidthShutter";
            this.itUserControlWidthShutter.Size = new global::System.Drawing.Size(280, 27);
            this.itUserControlWidthShutter.StringValue = "";
            this.itUserControlWidthShutter.TabIndex = 50;
            this.itUserControlWidthShutter.Visible = false;
            this.itUserControlWidthShutter.VisibleTextBox = true;
            // 
            // itUserControlSlabElementGap
            // 
            this.itUserControlSlabElementGap._LabelName = "Gap";
            this.itUserControlSlabElementGap._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlSlabElementGap.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlSlabElementGap.DoubleValue = 0;
            this.itUserControlSlabElementGap.EnabledTextBox = true;
            this.itUserControlSlabElementGap.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlSlabElementGap.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlSlabElementGap.IntegerValue = 0;
            this.itUserControlSlabElementGap.Label = "labelText";
            this.itUserControlSlabElementGap.Location = new global::System.Drawing.Point(10, 102);
            this.itUserControlSlabElementGap.Name = "itUserControlSlabElementGap";
            this.itUserControlSlabElementGap.Size = new global::System.Drawing.Size(280, 27);
            this.itUserControlSlabElementGap.StringValue = "";
            this.itUserControlSlabElementGap.TabIndex = 49;
            this.itUserControlSlabElementGap.VisibleTextBox = true;
            // 
            // itUserControlMaxSlabElementWidth
            // 
            this.itUserControlMaxSlabElementWidth._LabelName = "Max. Slab Width";
            this.itUserControlMaxSlabElementWidth._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlMaxSlabElementWidth.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlMaxSlabElementWidth.DoubleValue = 0;
            this.itUserControlMaxSlabElementWidth.EnabledTextBox = true;
            this.itUserControlMaxSlabElementWidth.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMaxSlabElementWidth.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlMaxSlabElementWidth.IntegerValue = 0;
            this.itUserControlMaxSlabElementWidth.Label = "labelText";
            this.itUserControlMaxSlabElementWidth.Location = new global::System.Drawing.Point(10, 36);
            this.itUserControlMaxSlabElementWidth.Name = "itUserControlMaxSlabElementWidth";
            this.itUserControlMaxSlabElementWidth.Size = new global::System.Drawing.Size(280, 27);
            this.itUserControlMaxSlabElementWidth.StringValue = "";
            this.itUserControlMaxSlabElementWidth.TabIndex = 47;
            this.itUserControlMaxSlabElementWidth.VisibleTextBox = true;
            // 
            // itUserControlMinSlabElementWidth
            // 
            this.itUserControlMinSlabElementWidth._LabelName = "Min. Slab Width";
            this.itUserControlMinSlabElementWidth._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinSlabElementWidth.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlMinSlabElementWidth.DoubleValue = 0;
            this.itUserControlMinSlabElementWidth.EnabledTextBox = true;
            this.itUserControlMinSlabElementWidth.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMinSlabElementWidth.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlMinSlabElementWidth.IntegerValue = 0;
            this.itUserControlMinSlabElementWidth.Label = "labelText";
            this.itUserControlMinSlabElementWidth.Location = new global::System.Drawing.Point(10, 3);
            this.itUserControlMinSlabElementWidth.Name = "itUserControlMinSlabElementWidth";
            this.itUserControlMinSlabElementWidth.Size = new global::System.Drawing.Size(280, 27);
            this.itUserControlMinSlabElementWidth.StringValue = "";
            this.itUserControlMinSlabElementWidth.TabIndex = 46;
            this.itUserControlMinSlabElementWidth.VisibleTextBox = true;
            // 
            // itUserControlMaxSlabElementLength
            // 
            this.itUserControlMaxSlabElementLength._LabelName = "Max. Slab Length";
            this.itUserControlMaxSlabElementLength._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlMaxSlabElementLength.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlMaxSlabElementLength.DoubleValue = 0;
            this.itUserControlMaxSlabElementLength.EnabledTextBox = true;
            this.itUserControlMaxSlabElementLength.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMaxSlabElementLength.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlMaxSlabElementLength.IntegerValue = 0;
            this.itUserControlMaxSlabElementLength.Label = "labelText";
            this.itUserControlMaxSlabElementLength.Location = new global::System.Drawing.Point(10, 234);
            this.itUserControlMaxSlabElementLength.Name = "itUserControlMaxSlabElementLength";
            this.itUserControlMaxSlabElementLength.Size = new global::System.Drawing.Size(280, 27);
            this.itUserControlMaxSlabElementLength.StringValue = "";
            this.itUserControlMaxSlabElementLength.TabIndex = 45;
            this.itUserControlMaxSlabElementLength.Visible = false;
            this.itUserControlMaxSlabElementLength.VisibleTextBox = true;
            // 
            // itUserControlMinSlabElementLength
            // 
            this.itUserControlMinSlabElementLength._LabelName = "Min. Slab Length";
            this.itUserControlMinSlabElementLength._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinSlabElementLength.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlMinSlabElementLength.DoubleValue = 0;
            this.itUserControlMinSlabElementLength.EnabledTextBox = true;
            this.itUserControlMinSlabElementLength.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMinSlabElementLength.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlMinSlabElementLength.IntegerValue = 0;
            this.itUserControlMinSlabElementLength.Label = "labelText";
            this.itUserControlMinSlabElementLength.Location = new global::System.Drawing.Point(10, 201);
            this.itUserControlMinSlabElementLength.Name = "itUserControlMinSlabElementLength";
            this.itUserControlMinSlabElementLength.Size = new global::System.Drawing.Size(280, 27);
            this.itUserControlMinSlabElementLength.StringValue = "";
            this.itUserControlMinSlabElementLength.TabIndex = 44;
            this.itUserControlMinSlabElementLength.Visible = false;
            this.itUserControlMinSlabElementLength.VisibleTextBox = true;
            // 
            // itUserControlMinDistanceToOpenings
            // 
            this.itUserControlMinDistanceToOpenings._LabelName = "Min. Distance to Openings";
            this.itUserControlMinDistanceToOpenings._ValueUnitType = global::Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinDistanceToOpenings.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlMinDistanceToOpenings.DoubleValue = 0;
            this.itUserControlMinDistanceToOpenings.EnabledTextBox = true;
            this.itUserControlMinDistanceToOpenings.ErrorBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMinDistanceToOpenings.ErrorForeColor = global::System.Drawing.Color.Black;
            this.itUserControlMinDistanceToOpenings.IntegerValue = 0;
            this.itUserControlMinDistanceToOpenings.Label = "labelText";
            this.itUserControlMinDistanceToOpenings.Location = new global::System.Drawing.Point(10, 168);
            this.itUserControlMinDistanceToOpenings.Name = "itUserControlMinDistanceToOpenings";
            this.itUserControlMinDistanceToOpenings.Size = new global::System.Drawing.Size(280, 27);
            this.itUserControlMinDistanceToOpenings.StringValue = "";
            this.itUserControlMinDistanceToOpenings.TabIndex = 51;
            this.itUserControlMinDistanceToOpenings.Visible = false;
            this.itUserControlMinDistanceToOpenings.VisibleTextBox = true;
            // 
            // ItUserControlSplittingSlab
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itUserControlMaxSlabElementWeight);
            this.Controls.Add(this.itUserControlMinDistanceToOpenings);
            this.Controls.Add(this.itUserControlWidthShutter);
            this.Controls.Add(this.itUserControlSlabElementGap);
            this.Controls.Add(this.itUserControlMaxSlabElementWidth);
            this.Controls.Add(this.itUserControlMinSlabElementWidth);
            this.Controls.Add(this.itUserControlMaxSlabElementLength);
            this.Controls.Add(this.itUserControlMinSlabElementLength);
            this.Name = "ItUserControlSplittingSlab";
            this.Size = new global::System.Drawing.Size(300, 266);
            this.ResumeLayout(false);

        }

        #endregion
        


        private System.ComponentModel.IContainer components;
        private ItUserControlLabelTextBox itUserControlMaxSlabElementWeight;
        private ItUserControlLabelTextBox itUserControlWidthShutter;
        private ItUserControlLabelTextBox itUserControlSlabElementGap;
        private ItUserControlLabelTextBox itUserControlMaxSlabElementWidth;
        private ItUserControlLabelTextBox itUserControlMinSlabElementWidth;
        private ItUserControlLabelTextBox itUserControlMaxSlabElementLength;
        private ItUserControlLabelTextBox itUserControlMinSlabElementLength;
        private ItUserControlLabelTextBox itUserControlMinDistanceToOpenings;
    }
}
