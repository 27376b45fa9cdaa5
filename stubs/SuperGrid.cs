// Stand-in for the SuperGrid control of the DevComponents DotNetBar library, which no registry
// here serves, built on DataGridView. Only the members that the program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    // Same numbers as DataGridViewContentAlignment.
    public enum Alignment { MiddleLeft = 16, MiddleCenter = 32 }

    public class CellVisualStyle
    {
        private readonly DataGridViewCellStyle _style;

        internal CellVisualStyle(DataGridViewCellStyle style) { _style = style; }

        public Alignment Alignment { set { _style.Alignment = (DataGridViewContentAlignment)value; } }
        public Alignment ImageAlignment { get; set; }
    }

    public class CellVisualStyles
    {
        internal CellVisualStyles(DataGridViewCellStyle style) { Default = new CellVisualStyle(style); }

        public CellVisualStyle Default { get; }
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>
    /// Grid whose columns show their values through the editor that EditorType and EditorParams
    /// name.
    /// </summary>
    public class SuperGridControl : DataGridView
    {
        public SuperGridControl()
        {
            PrimaryGrid = new GridPanel(this);
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToOrderColumns = true;
            ReadOnly = true;
            // Room for the two-line headers.
            ColumnHeadersHeight = 2 * Font.Height + 8;
        }

        public GridPanel PrimaryGrid { get; }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            GridDoubleInputEditControl editor = ((GridColumn)Columns[e.ColumnIndex]).Editor as GridDoubleInputEditControl;
            if (editor != null && e.Value != null && e.Value != DBNull.Value)
            {
                e.Value = Convert.ToDouble(e.Value).ToString(editor.DisplayFormat);
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            GridColumn column = e.ColumnIndex < 0 || e.RowIndex < 0 ? null : (GridColumn)Columns[e.ColumnIndex];
            GridImageEditControl editor = column?.Editor as GridImageEditControl;
            string key = Convert.ToString(e.Value);
            if (editor != null && editor.ImageList.Images.ContainsKey(key))
            {
                Image image = editor.ImageList.Images[key];
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                int x = column.CellStyles.Default.ImageAlignment == Alignment.MiddleCenter ? (e.CellBounds.Width - image.Width) / 2 : 2;
                e.Graphics.DrawImage(image, e.CellBounds.X + x, e.CellBounds.Y + (e.CellBounds.Height - image.Height) / 2);
                e.Handled = true;
            }
            base.OnCellPainting(e);
        }
    }

    public class GridPanel
    {
        private readonly DataGridView _grid;

        internal GridPanel(DataGridView grid)
        {
            _grid = grid;
            Columns = new GridColumnCollection(grid);
        }

        public GridColumnCollection Columns { get; }

        /// <summary>
        /// A DataTable: one column per table column, named after it.
        /// </summary>
        public object DataSource
        {
            set
            {
                foreach (DataColumn column in ((DataTable)value).Columns)
                    _grid.Columns.Add(new GridColumn { Name = column.ColumnName, HeaderText = column.ColumnName, DataPropertyName = column.ColumnName });
                _grid.DataSource = value;
            }
        }

        /// <summary>
        /// clearRows is ignored: DataGridView drops the bound rows as soon as DataSource becomes
        /// null, whereas SuperGrid keeps them when clearRows is false.
        /// </summary>
        public void DetachDataSource(bool clearRows) { _grid.DataSource = null; }
    }

    public class GridColumnCollection
    {
        private readonly DataGridView _grid;

        internal GridColumnCollection(DataGridView grid) { _grid = grid; }

        public int Count { get { return _grid.Columns.Count; } }
        public GridColumn this[int index] { get { return (GridColumn)_grid.Columns[index]; } }
        public GridColumn this[string name] { get { return (GridColumn)_grid.Columns[name]; } }

        public void Clear() { _grid.Columns.Clear(); }

        /// <summary>
        /// Null when no column stands at that place.
        /// </summary>
        public GridColumn ColumnAtDisplayIndex(int index)
        {
            return (GridColumn)_grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DisplayIndex == index);
        }
    }

    public class GridColumn : DataGridViewTextBoxColumn
    {
        private object _editor;

        public GridColumn() { CellStyles = new CellVisualStyles(DefaultCellStyle); }

        public CellVisualStyles CellStyles { get; }

        /// <summary>
        /// Mono ranks a column moved onto a taken place by its place in the collection, not in
        /// front of the column there. Here every column moves to the end, in the new order.
        /// </summary>
        public new int DisplayIndex
        {
            get { return base.DisplayIndex; }
            set
            {
                List<DataGridViewColumn> order = DataGridView.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Where(c => c != this).ToList();
                order.Insert(value, this);
                foreach (DataGridViewColumn column in order)
                    column.DisplayIndex = order.Count;
            }
        }

        public Type EditorType { get; set; }
        public object[] EditorParams { get; set; }

        internal object Editor
        {
            get { return _editor ?? (EditorType == null ? null : _editor = Activator.CreateInstance(EditorType, EditorParams)); }
        }
    }

    public class GridDoubleInputEditControl
    {
        public string DisplayFormat { get; set; }
    }

    public class GridImageEditControl
    {
        public ImageList ImageList { get; set; }
    }
}
