using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;

namespace Autodesk.Precast.UI.Config
{
    /// <summary>
    /// The connections page of a wall product: the order in which a wall's ends are joined to the
    /// top, the floor and other walls (node "Connections", one child per kind holding its rank).
    /// </summary>
    public class ItUserControlConnections : ValidatableUserControl
    {
        static readonly ConnectionPriority[] kinds = { ConnectionPriority.Top, ConnectionPriority.Floor, ConnectionPriority.Wall };

        readonly Dictionary<ConnectionPriority, ComboBox> ranks = new Dictionary<ConnectionPriority, ComboBox>();
        ItCfgNode node;

        public ItUserControlConnections()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            foreach (var kind in kinds)
            {
                var combo = new ComboBox { Name = "cboConnection" + kind, DropDownStyle = ComboBoxStyle.DropDownList };
                combo.Items.AddRange(Enumerable.Range(1, kinds.Length).Cast<object>().ToArray());
                table.Controls.Add(new Label { Name = "lblConnection" + kind, Text = JalranixLocalisation.Localisation.Localise("ConnectionPriority." + kind), AutoSize = true });
                table.Controls.Add(combo);
                ranks[kind] = combo;
            }
            Controls.Add(table);
        }

        /// <summary>Shows the ranks kept under the product's node; without a rank a kind keeps its place in the list.</summary>
        public void initDialog(Autodesk.Revit.DB.Document doc, ProductType productType, ItCfgNode productNode, bool bSetData)
        {
            if (!bSetData || productNode == null)
                return;
            node = productNode.forcePath("Connections");
            for (int i = 0; i < kinds.Length; i++)
            {
                var rank = node[kinds[i].ToString()];
                int value = rank == null || string.IsNullOrEmpty(rank.value) ? i + 1 : rank.valueAsInt;
                ranks[kinds[i]].SelectedIndex = System.Math.Max(0, System.Math.Min(kinds.Length, value) - 1);
            }
        }

        public void getDataFromDlg()
        {
            if (node == null)
                return;
            foreach (var kind in kinds)
                node.forcePath(kind.ToString()).valueAsInt = ranks[kind].SelectedIndex + 1;
        }
    }
}
