/*
 * A modal picker that lists the items it is given in a list box and closes with OK or Cancel. Two
 * subclasses fill it with projects or with bills and expose the shared list box under their own
 * name. A caller reads the chosen entry from that list box's SelectedItem once the dialog returns
 * OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using RunEnergySimulationLib.Serialization;

namespace RunEnergySimulationLib
{
    /// <summary>
    /// The full list behind the "more" entry of a combo box in the dialog; OK returns the chosen
    /// entry in the list box.
    /// </summary>
    public class RunEnergySimulationSelectDialog : Form
    {
        /// <summary>
        /// IntegralHeight false lets the list fill its docked area exactly instead of shrinking to
        /// whole rows.
        /// </summary>
        protected readonly ListBox ListBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        protected RunEnergySimulationSelectDialog(IEnumerable items)
        {
            foreach (var item in items) ListBox.Items.Add(item);
            // A double-click that leaves SelectedItem null does not close the dialog.
            ListBox.DoubleClick += (s, e) => { if (ListBox.SelectedItem != null) DialogResult = DialogResult.OK; };

            var ok = new Button { Text = RunEnergySimulationResource.ContinueButtonText, DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = RunEnergySimulationResource.CancelButtonText, DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            // Both buttons dock right, and Cancel, added later, is docked first, so it sits at the
            // far right with OK to its left.
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);

            // WinForms docks in reverse z-order, so the bottom panel takes its strip first and the
            // filled list gets the rest.
            Controls.Add(ListBox);
            Controls.Add(buttons);
            Text = RunEnergySimulationResource.SelectExistingItemText;
            ClientSize = new System.Drawing.Size(320, 360);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }

    public class RunEnergySimulationSelectProjectDialog : RunEnergySimulationSelectDialog
    {
        public RunEnergySimulationSelectProjectDialog(LinkedList<Project> projects) : base(projects) { }

        public ListBox ProjectListBox { get { return ListBox; } }
    }

    public class RunEnergySimulationSelectUtilityDataDialog : RunEnergySimulationSelectDialog
    {
        public RunEnergySimulationSelectUtilityDataDialog(LinkedList<Bill> bills) : base(bills) { }

        public ListBox UtilityDataListBox { get { return ListBox; } }
    }
}
