using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RunEnergySimulationLib.Serialization;

namespace RunEnergySimulationLib
{
    /// <summary>
    /// The full list behind the "more" entry of the dialog's UtilityData box; OK returns the chosen entry
    /// in UtilityDataListBox.
    /// </summary>
    public class RunEnergySimulationSelectUtilityDataDialog : Form
    {
        public ListBox UtilityDataListBox;

        public RunEnergySimulationSelectUtilityDataDialog(LinkedList<Bill> items)
        {
            UtilityDataListBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            foreach (var item in items) UtilityDataListBox.Items.Add(item);
            UtilityDataListBox.DoubleClick += (s, e) => { if (UtilityDataListBox.SelectedItem != null) DialogResult = DialogResult.OK; };

            var ok = new Button { Text = RunEnergySimulationResource.ContinueButtonText, DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = RunEnergySimulationResource.CancelButtonText, DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);

            Controls.Add(UtilityDataListBox);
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
