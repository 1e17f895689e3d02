/*
 * Grid column and cell types that let a text cell be switched off: disabling the cell makes it
 * read-only and paints its text in the system grey. The column installs the disable-capable cell
 * as its template, and Clone carries the flag into every copy the grid makes of that template.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Footswitch
{
    /// <summary>
    /// The profile grid.
    /// </summary>
    class ExtDataGridView : DataGridView
    {
    }

    class DataGridViewCheckBoxColumnDisable : DataGridViewCheckBoxColumn
    {
    }

    class DataGridViewTextBoxColumnDisable : DataGridViewTextBoxColumn
    {
        public DataGridViewTextBoxColumnDisable()
        {
            // The grid builds each new row's cell by cloning this template, so the template's
            // Enabled state is what new cells start with.
            CellTemplate = new DataGridViewTextBoxCellDisable();
        }
    }

    /// <summary>
    /// A text cell that can be disabled: then it is drawn greyed and cannot be edited.
    /// </summary>
    class DataGridViewTextBoxCellDisable : DataGridViewTextBoxCell
    {
        private bool _Enabled = true;

        public bool Enabled
        {
            get { return _Enabled; }
            set
            {
                _Enabled = value;
                // ReadOnly is what actually blocks editing; the private flag by itself only
                // changes how Paint draws the cell.
                ReadOnly = !value;
            }
        }

        public override object Clone()
        {
            DataGridViewTextBoxCellDisable Cell = (DataGridViewTextBoxCellDisable)base.Clone();
            // base.Clone creates the derived type but knows nothing of this private field, so
            // without this line a copy would come back enabled.
            Cell._Enabled = _Enabled;
            return Cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (!_Enabled)
            {
                cellStyle.ForeColor = SystemColors.GrayText;
                // Selected cells draw with SelectionForeColor, so both colours are set to keep a
                // selected disabled cell grey.
                cellStyle.SelectionForeColor = SystemColors.GrayText;
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
