using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.Precast.UI.Config
{
    /// <summary>
    /// A user control whose input can be invalid: it is invalid when one of its validatable
    /// children is, and it passes their Validated events on to its own listeners.
    /// </summary>
    public class ValidatableUserControl : UserControl, IValidatable
    {
        public event EventHandler ValidatedEventHandler;

        public Color ErrorBackColor { get; set; } = Color.FromArgb(247, 130, 132);

        public Color ErrorForeColor { get; set; } = Color.Black;

        public virtual bool IsInvalid
        {
            get { return HasInvalidChild(this) || invalidCells.Count > 0; }
        }

        readonly System.Collections.Generic.Dictionary<DataGridViewColumn, UiValidator> columnValidators = new System.Collections.Generic.Dictionary<DataGridViewColumn, UiValidator>();
        readonly System.Collections.Generic.HashSet<DataGridViewCell> invalidCells = new System.Collections.Generic.HashSet<DataGridViewCell>();

        /// <summary>
        /// Checks each edit of a cell of the column with the validator: an invalid text marks the
        /// cell with the validator's message and the control invalid until the cell is valid again.
        /// </summary>
        protected void RegisterGridViewColumnToValidator(DataGridViewTextBoxColumn column, UiValidator validator)
        {
            if (column == null || column.DataGridView == null)
                return;
            bool first = !columnValidators.Keys.Any(c => c.DataGridView == column.DataGridView);
            columnValidators[column] = validator;
            if (first)
                column.DataGridView.CellValidating += GridCellValidating;
        }

        void GridCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var grid = (DataGridView)sender;
            UiValidator validator;
            if (!columnValidators.TryGetValue(grid.Columns[e.ColumnIndex], out validator) || grid.Rows[e.RowIndex].IsNewRow)
                return;
            var cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            bool valid = validator.Validate(Convert.ToString(e.FormattedValue));
            cell.ErrorText = valid ? string.Empty : validator.Message;
            if (valid)
                invalidCells.Remove(cell);
            else
                invalidCells.Add(cell);
            RaiseValidatedEvent(grid, EventArgs.Empty);
        }

        /// <summary>Listens to the Validated events of every validatable control inside this one.</summary>
        protected void RegisterValidatingEvent()
        {
            foreach (var child in ValidatableChildren(this))
                child.ValidatedEventHandler += RaiseValidatedEvent;
        }

        protected void RaiseValidatedEvent(object sender, EventArgs e)
        {
            ValidatedEventHandler?.Invoke(sender, e);
        }

        /// <summary>Enables the button only while no enabled validatable control in the container is invalid.</summary>
        public static void ToggleControlEnableState(Control container, Control button)
        {
            button.Enabled = !HasInvalidChild(container);
        }

        static bool HasInvalidChild(Control container)
        {
            return ValidatableChildren(container).Any(c => ((Control)c).Enabled && c.IsInvalid);
        }

        /// <summary>The validatable controls inside the container, not looking into them.</summary>
        static System.Collections.Generic.IEnumerable<IValidatable> ValidatableChildren(Control container)
        {
            foreach (Control child in container.Controls)
            {
                if (child is IValidatable validatable)
                    yield return validatable;
                else
                    foreach (var inner in ValidatableChildren(child))
                        yield return inner;
            }
        }
    }
}
