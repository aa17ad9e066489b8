/*
 * A four-row address editor: each text box sits beside its label in a two-column table inside a
 * group box. Its values are read and written through string properties, and one event reports
 * whenever the user leaves any of the boxes.
 */
using System.Windows.Forms;

namespace Autodesk.Precast.UI.Config.UserInterface
{
    /// <summary>An address of the CAM header (name, street, post code, place) in a group box.</summary>
    public class UserControlCAMAddress : UserControl
    {
        readonly GroupBox group = new GroupBox { Dock = DockStyle.Fill };
        readonly TextBox txtName = new TextBox();
        readonly TextBox txtStreet = new TextBox();
        readonly TextBox txtPostCode = new TextBox();
        readonly TextBox txtPlace = new TextBox();

        public UserControlCAMAddress()
        {
            // With two columns, each label and its box fill one row, so the rows follow the order
            // of the AddRow calls.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            AddRow(table, "lblName", "Name", txtName);
            AddRow(table, "lblStreet", "Street", txtStreet);
            AddRow(table, "lblPostCode", "Post code", txtPostCode);
            AddRow(table, "lblPlace", "Place", txtPlace);
            group.Controls.Add(table);
            Controls.Add(group);
        }

        /// <summary>Raised when the user leaves one of the address boxes.</summary>
        public event System.EventHandler<System.EventArgs> LeaveTextbox;

        void AddRow(TableLayoutPanel table, string labelName, string text, TextBox box)
        {
            // The box's name is the label's name with its first three characters replaced by
            // "txt", so "lblPostCode" becomes "txtPostCode". labelName must be at least three
            // characters long.
            box.Name = "txt" + labelName.Substring(3);
            box.Dock = DockStyle.Fill;
            // The event is read each time a box is left, so handlers subscribed after construction
            // are still called, with the box as sender.
            box.Leave += (s, e) => LeaveTextbox?.Invoke(s, e);
            table.Controls.Add(new Label { Name = labelName, Text = text, AutoSize = true });
            table.Controls.Add(box);
        }

        public string GroupBoxLabel { get => group.Text; set => group.Text = value; }
        public string GroupBoxName { get => group.Name; set => group.Name = value; }
        public string AddressName { get => txtName.Text; set => txtName.Text = value; }
        public string Street { get => txtStreet.Text; set => txtStreet.Text = value; }
        public string PostCode { get => txtPostCode.Text; set => txtPostCode.Text = value; }
        public string Place { get => txtPlace.Text; set => txtPlace.Text = value; }
    }
}
