using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RunEnergySimulationLib.Serialization;

namespace RunEnergySimulationLib
{
    /// <summary>
    /// The full list behind the "more" entry of the dialog's Project box; OK returns the chosen entry
    /// in ProjectListBox.
    /// </summary>
    public class RunEnergySimulationSelectProjectDialog : Form
    {
        public ListBox ProjectListBox;

        public RunEnergySimulationSelectProjectDialog(LinkedList<Project> items)
        {
            ProjectListBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            foreach (var item in items) ProjectListBox.Items.Add(item);
            ProjectListBox.DoubleClick += (s, e) => { if (ProjectListBox.SelectedItem != null) DialogResult = DialogResult.OK; };

            var ok = new Button { Text = RunEnergySimulationResource.ContinueButtonText, DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = RunEnergySimulationResource.CancelButtonText, DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);

            Controls.Add(ProjectListBox);
            Controls.Add(buttons);
            Text = RunEnergySimulationResource.SelectExistingItemText;
            ClientSize = new System.Drawing.Size(320, 360);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
