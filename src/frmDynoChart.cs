/*
 * Shows the three runs held by the owner form: the chart on top, and one grid per run below that
 * mirrors the run's DataTable in both directions. Each RunGridLink pairs one grid with one table
 * and listens to both. A shared syncing flag makes each side ignore the events caused by the
 * link's own writes, so a change is never copied back to where it came from. CSV import writes
 * into the owner's "Run_n" table, and the grid follows through the table events, while export
 * reads straight from a grid. Printing draws the chart into a bitmap and scales it onto one page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Tools;

namespace norvoTo
{
    /// <summary>
    /// The chart window: the run chart, the chart type and run selectors, and one grid per run
    /// holding that run's table. The grids keep their new-row placeholder, so a grid with one row
    /// is an empty run.
    /// </summary>
    public partial class frmDynoChart : Form
    {
        /// <summary>
        /// The main form that owns this window. The run buttons and the chart-type box write to it,
        /// and import reads its dataset.
        /// </summary>
        private frmMain owner;

        // One link per run grid, index 0 = run 1.
        private RunGridLink[] gridLinks;

        /// <summary>
        /// InitializeComponent must run first, because the links take the designer's grids. Each
        /// link hooks its grid's events once, for the life of the window.
        /// </summary>
        public frmDynoChart(frmMain owner)
        {
            this.owner = owner;
            InitializeComponent();

            // The array order is the run order: LoadDataonTable picks gridLinks[run - 1], so run 2
            // uses dataGridRun2.
            this.gridLinks = new RunGridLink[]
            {
                new RunGridLink(this.dataGridRun1),
                new RunGridLink(this.dataGridRun2),
                new RunGridLink(this.dataGridRun3)
            };

            // The context menu starts with "Dark Background" checked.
            chartbgcolor_black();
        }

        #region Chart type and run buttons

        /// <summary>
        /// The index follows the item order set in the designer: 0 is RPM vs Time and 3 is Torque
        /// &amp; Power vs kV.
        /// </summary>
        private void cmbTypeChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            owner.UpdateTypeChart(cmbTypeChart.SelectedIndex);
        }

        /// <summary>
        /// The owner's matching button is checked before owner.optClick is called, so both windows
        /// show the same run when the owner reacts. The other two handlers follow the same order.
        /// </summary>
        private void optRun1_Click(object sender, EventArgs e)
        {
            optRun1.Checked = true;
            owner.optRun1.Checked = true;
            owner.optClick();
        }

        private void optRun2_Click(object sender, EventArgs e)
        {
            optRun2.Checked = true;
            owner.optRun2.Checked = true;
            owner.optClick();
        }

        private void optRun3_Click(object sender, EventArgs e)
        {
            optRun3.Checked = true;
            owner.optRun3.Checked = true;
            owner.optClick();
        }

        #endregion

        #region Chart background

        /// <summary>
        /// CheckOnClick is set in the designer, so each click toggles Checked and raises this
        /// handler. Only the new state decides the palette.
        /// </summary>
        private void mnuBtnChartBg_Dark_CheckedChanged(object sender, EventArgs e)
        {
            if (mnuBtnChartBg_Dark.Checked)
            {
                chartbgcolor_black();
            }
            else
            {
                chartbgcolor_white();
            }
        }

        // Dark chart: black background, white text.
        public void chartbgcolor_black()
        {
            SetChartColors(Color.FromArgb(24, 24, 24), Color.White);
        }

        // Light chart (also used for printing): white background, black text.
        public void chartbgcolor_white()
        {
            SetChartColors(Color.White, Color.Black);
        }

        /// <summary>
        /// Legend text is coloured per legend and per item here, not only through the chart's
        /// ForeColor. Refresh then redraws with the new colours straight away.
        /// </summary>
        private void SetChartColors(Color back, Color fore)
        {
            chartDyno.BackColor = back;
            chartDyno.ForeColor = fore;
            foreach (ChartLegend legend in chartDyno.Legends)
            {
                legend.ForeColor = fore;
                foreach (ChartLegendItem item in legend.Items)
                {
                    item.TextColor = fore;
                }
            }
            chartDyno.Refresh();
        }

        #endregion

        #region Run grids

        /// <summary>
        /// Shows the run's table in its grid and the label above it. The grid follows the table
        /// from then on (rows added, changed, deleted, cleared), and rows removed from the grid
        /// are removed from the table.
        /// </summary>
        public void LoadDataonTable(DataTable table, string label, int run)
        {
            // run is 1-based. Run 0 or 4 throws IndexOutOfRangeException from the array before the
            // label is looked up.
            gridLinks[run - 1].Link(table);
            RunLabel(run).Text = label;
        }

        /// <summary>
        /// Maps a 1-based run to its filename label. Any other number throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private Label RunLabel(int run)
        {
            switch (run)
            {
                case 1:
                    return lblfileName_Run1;
                case 2:
                    return lblfileName_Run2;
                case 3:
                    return lblfileName_Run3;
                default:
                    throw new ArgumentOutOfRangeException("run", run, "Run must be 1, 2 or 3.");
            }
        }

        /// <summary>
        /// Keeps a grid showing one DataTable, with the new-row placeholder last. The grid is
        /// filled by hand rather than through DataSource: Mono's DataGridView, bound to a table,
        /// drops the first row added to an empty table and does not remove table rows when grid
        /// rows are removed, and the program relies on both.
        /// </summary>
        private sealed class RunGridLink
        {
            private readonly DataGridView grid;
            /// <summary>
            /// Null until the first Link, which is why grid_RowsRemoved checks it.
            /// </summary>
            private DataTable table;
            // The table rows in grid order (the placeholder row is not in it).
            private readonly List<DataRow> shown = new List<DataRow>();
            // Set while this link changes the grid or the table itself.
            private bool syncing;

            /// <summary>
            /// The grid handlers stay for the life of the link, while the table handlers are moved
            /// on each Link call.
            /// </summary>
            public RunGridLink(DataGridView grid)
            {
                this.grid = grid;
                this.grid.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.grid_RowsRemoved);
                this.grid.Sorted += new EventHandler(this.grid_Sorted);
            }

            /// <summary>
            /// Unhooks the old table so its later changes stop reaching this grid. It then rebuilds
            /// the columns from the new table in its column order, and copies the rows that are
            /// neither Deleted nor Detached.
            /// </summary>
            public void Link(DataTable newTable)
            {
                if (table != null)
                {
                    table.RowChanged -= new DataRowChangeEventHandler(this.table_RowChanged);
                    table.RowDeleted -= new DataRowChangeEventHandler(this.table_RowDeleted);
                    table.TableCleared -= new DataTableClearEventHandler(this.table_TableCleared);
                }
                table = newTable;

                // The table field already holds the new table. Without syncing, clearing the grid
                // would make grid_RowsRemoved try to remove the old shown rows from it.
                syncing = true;
                try
                {
                    grid.Rows.Clear();
                    shown.Clear();
                    grid.Columns.Clear();
                    foreach (DataColumn column in table.Columns)
                    {
                        DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
                        gridColumn.Name = column.ColumnName;
                        gridColumn.HeaderText = column.ColumnName;
                        gridColumn.ValueType = column.DataType;
                        gridColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                        grid.Columns.Add(gridColumn);
                    }
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                        {
                            AddGridRow(row);
                        }
                    }
                }
                finally
                {
                    syncing = false;
                }

                // Attached only after the fill, so from here on each Add, Change, Delete and Clear
                // on the table starts from a shown list that matches the grid.
                table.RowChanged += new DataRowChangeEventHandler(this.table_RowChanged);
                table.RowDeleted += new DataRowChangeEventHandler(this.table_RowDeleted);
                table.TableCleared += new DataTableClearEventHandler(this.table_TableCleared);
            }

            // Puts a table row into the grid: at its place when the grid is sorted, else last.
            private void AddGridRow(DataRow row)
            {
                // The rule kept throughout: grid row i and shown[i] are the same row, and the
                // placeholder comes after them. Rows.Add returns the index just before the
                // placeholder. Insert shifts the later rows, and shown is shifted at the same
                // index.
                int index = InsertIndex(row);
                object[] values = row.ItemArray;
                if (index >= shown.Count)
                {
                    index = grid.Rows.Add(values);
                }
                else
                {
                    grid.Rows.Insert(index, values);
                }
                shown.Insert(index, row);
            }

            /// <summary>
            /// Finds the upper bound by binary search, so a new row goes after the equal values
            /// already there. For ascending values [1, 2, 2, 5] and a new 2: middle 2 gives 2 &lt;=
            /// 2, so low = 3; middle 3 gives 5 &gt; 2, so high = 3; the result is 3. A descending
            /// sort flips the comparison through sign. An unsorted grid appends the row.
            /// </summary>
            private int InsertIndex(DataRow row)
            {
                DataGridViewColumn sortColumn = grid.SortedColumn;
                if (sortColumn == null || grid.SortOrder == SortOrder.None)
                {
                    return shown.Count;
                }
                // The grid column index doubles as the table column index only because Link builds
                // the grid columns in the table's order.
                int column = sortColumn.Index;
                if (shown.Count == 0)
                {
                    return 0;
                }
                int sign = grid.SortOrder == SortOrder.Descending ? -1 : 1;
                object value = row[column];
                // First index whose value sorts after the new one.
                int low = 0;
                int high = shown.Count;
                while (low < high)
                {
                    int middle = (low + high) / 2;
                    if (sign * CompareValues(shown[middle][column], value) <= 0)
                    {
                        low = middle + 1;
                    }
                    else
                    {
                        high = middle;
                    }
                }
                return low;
            }

            /// <summary>
            /// Null and DBNull count as equal to each other and sort before any value. For a empty
            /// and b = 3, the result is 0 - 1 = -1. Two values use Comparer.Default, which throws
            /// ArgumentException when neither implements IComparable.
            /// </summary>
            private static int CompareValues(object a, object b)
            {
                bool aEmpty = a == null || a == DBNull.Value;
                bool bEmpty = b == null || b == DBNull.Value;
                if (aEmpty || bEmpty)
                {
                    return (aEmpty ? 0 : 1) - (bEmpty ? 0 : 1);
                }
                return Comparer.Default.Compare(a, b);
            }

            /// <summary>
            /// Add places the row by InsertIndex. Change copies the new values cell by cell into
            /// the row's current grid position, up to the smaller of the value count and the column
            /// count, and the row is not moved. Rows not in shown, and any other action, are
            /// ignored.
            /// </summary>
            private void table_RowChanged(object sender, DataRowChangeEventArgs e)
            {
                if (syncing)
                {
                    return;
                }
                syncing = true;
                try
                {
                    if (e.Action == DataRowAction.Add)
                    {
                        AddGridRow(e.Row);
                    }
                    else if (e.Action == DataRowAction.Change)
                    {
                        int index = shown.IndexOf(e.Row);
                        if (index >= 0)
                        {
                            object[] values = e.Row.ItemArray;
                            for (int i = 0; i < values.Length && i < grid.ColumnCount; i++)
                            {
                                grid.Rows[index].Cells[i].Value = values[i];
                            }
                        }
                    }
                }
                finally
                {
                    syncing = false;
                }
            }

            /// <summary>
            /// Finds the row by reference. It removes it from shown before the grid, and syncing
            /// keeps grid_RowsRemoved from removing it from the table a second time.
            /// </summary>
            private void table_RowDeleted(object sender, DataRowChangeEventArgs e)
            {
                if (syncing)
                {
                    return;
                }
                int index = shown.IndexOf(e.Row);
                if (index < 0)
                {
                    return;
                }
                syncing = true;
                try
                {
                    shown.RemoveAt(index);
                    grid.Rows.RemoveAt(index);
                }
                finally
                {
                    syncing = false;
                }
            }

            /// <summary>
            /// Raised by DataTable.Clear, which import calls. Syncing stops the grid clear from
            /// reaching back into the table.
            /// </summary>
            private void table_TableCleared(object sender, DataTableClearEventArgs e)
            {
                syncing = true;
                try
                {
                    shown.Clear();
                    grid.Rows.Clear();
                }
                finally
                {
                    syncing = false;
                }
            }

            // Rows removed from the grid (by code or by the user) leave the table too.
            private void grid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
            {
                // Skipped while the link itself edits the grid, and before any table is linked.
                if (syncing || table == null)
                {
                    return;
                }
                // Clamps the removed range to the rows in shown, so removing the placeholder does
                // nothing. For 5 shown rows, RowIndex 4 and RowCount 2, count = min(2, 1) = 1, and
                // only shown[4] goes.
                int first = Math.Max(0, e.RowIndex);
                int count = Math.Min(e.RowCount, shown.Count - first);
                if (count <= 0)
                {
                    return;
                }
                List<DataRow> removed = shown.GetRange(first, count);
                shown.RemoveRange(first, count);
                // shown is trimmed first. Syncing then makes table_RowDeleted ignore any
                // RowDeleted event raised by these Remove calls. Rows already Detached are not
                // removed again.
                syncing = true;
                try
                {
                    foreach (DataRow row in removed)
                    {
                        if (row.RowState != DataRowState.Detached)
                        {
                            table.Rows.Remove(row);
                        }
                    }
                }
                finally
                {
                    syncing = false;
                }
            }

            // Mono's DataGridView compares numbers by their whole difference, so values less than
            // 1 apart come out in any order; the rows are put in order here from the order they
            // had before, equal values kept as they were.
            private void grid_Sorted(object sender, EventArgs e)
            {
                // shown still holds the order from before the sort, and OrderBy is stable, so
                // equal values keep their earlier order. Ascending values 0.7, 0.2, 0.5 become
                // 0.2, 0.5, 0.7. Each non-placeholder grid row is then overwritten in place, which
                // needs exactly shown.Count such rows, as the other handlers keep.
                int column = grid.SortedColumn.Index;
                int sign = grid.SortOrder == SortOrder.Descending ? -1 : 1;
                List<DataRow> ordered = shown.OrderBy(row => row[column], Comparer<object>.Create((a, b) => sign * CompareValues(a, b))).ToList();
                shown.Clear();
                foreach (DataGridViewRow gridRow in grid.Rows)
                {
                    if (!gridRow.IsNewRow)
                    {
                        gridRow.SetValues(ordered[shown.Count].ItemArray);
                        shown.Add(ordered[shown.Count]);
                    }
                }
            }
        }

        #endregion

        #region CSV export / import

        /// <summary>
        /// Writes the grid as CSV: a header of the column names, then one line per row in the
        /// grid's order (the new-row placeholder is skipped). Numbers use the invariant culture.
        /// </summary>
        public void chartDyno_exportCSV(string path, DataGridView grid)
        {
            // Overwrites the file. UTF8Encoding(false) writes no byte-order mark, so the first
            // header name is written as is. Fields are joined with plain commas, which is what
            // chartDyno_importCSV splits on.
            using (StreamWriter writer = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                string[] names = new string[grid.ColumnCount];
                for (int i = 0; i < grid.ColumnCount; i++)
                {
                    // Link sets each grid column's Name to its table column name, so import can
                    // map the header back to the columns.
                    names[i] = grid.Columns[i].Name;
                }
                writer.WriteLine(string.Join(",", names));

                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    string[] cells = new string[grid.ColumnCount];
                    for (int i = 0; i < grid.ColumnCount; i++)
                    {
                        cells[i] = CsvValue(row.Cells[i].Value);
                    }
                    writer.WriteLine(string.Join(",", cells));
                }
            }
        }

        /// <summary>
        /// Empty cells become empty fields, which import leaves as DBNull. The invariant culture
        /// writes 1234.5 as "1234.5" and not "1234,5", which would split into two fields.
        /// </summary>
        private static string CsvValue(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            // "R" keeps every digit, so an import gives back the same numbers.
            if (value is float)
            {
                return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            }
            if (value is double)
            {
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a CSV written by chartDyno_exportCSV into the run's table, replacing its rows.
        /// Columns are matched by the header names; columns the table lacks are skipped, columns
        /// the file lacks stay empty. The grid and the chart follow the table.
        /// </summary>
        public void chartDyno_importCSV(string fileName, string path, int run)
        {
            // The table is found by name: run 2 reads "Run_2" from the owner's dataset.
            DataTable table = owner.dynoDs.Tables["Run_" + run];
            string[] lines = File.ReadAllLines(path);
            if (lines.Length == 0)
            {
                throw new InvalidDataException("The file " + fileName + " is empty.");
            }

            // File column -> table column (-1: not in the table).
            string[] header = lines[0].Split(',');
            int[] map = new int[header.Length];
            for (int i = 0; i < header.Length; i++)
            {
                string name = header[i].Trim().Trim('"');
                map[i] = table.Columns.Contains(name) ? table.Columns[name].Ordinal : -1;
            }
            // A header with no known column throws before any line is parsed.
            if (Array.TrueForAll(map, delegate(int ordinal) { return ordinal < 0; }))
            {
                throw new InvalidDataException("The file " + fileName + " has no column of a miniPRO run.");
            }

            // Parse everything first, so a bad line leaves the table as it was.
            List<object[]> rows = new List<object[]>();
            // Blank lines are skipped. Fields past the header and unmapped fields are ignored, and
            // columns missing from a line stay DBNull.
            for (int n = 1; n < lines.Length; n++)
            {
                if (lines[n].Trim().Length == 0)
                {
                    continue;
                }
                string[] fields = lines[n].Split(',');
                object[] values = new object[table.Columns.Count];
                for (int c = 0; c < values.Length; c++)
                {
                    values[c] = DBNull.Value;
                }
                for (int i = 0; i < fields.Length && i < map.Length; i++)
                {
                    if (map[i] < 0)
                    {
                        continue;
                    }
                    string text = fields[i].Trim().Trim('"');
                    if (text.Length == 0)
                    {
                        continue;
                    }
                    Type type = table.Columns[map[i]].DataType;
                    // Every field is parsed as a float in the invariant culture, then converted to
                    // the column's type. "12.5" in an Int32 column becomes 12, because Convert
                    // rounds half to even. A field that does not parse throws FormatException, and
                    // the table is left unchanged.
                    values[map[i]] = Convert.ChangeType(float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
                }
                rows.Add(values);
            }

            // Clear raises TableCleared, which empties the grid. Each Rows.Add then raises
            // RowChanged with Add, so the grid refills in its current sort order.
            table.Clear();
            foreach (object[] values in rows)
            {
                DataRow row = table.NewRow();
                row.ItemArray = values;
                table.Rows.Add(row);
            }

            // The label now shows the file name instead of the designer's "Run_n - Live" text.
            RunLabel(run).Text = fileName;
        }

        #endregion

        #region Printing

        /// <summary>Print dialog, then the chart on one page.</summary>
        public void Print_Chart()
        {
            // Both are disposed when the block ends. The document prints only when the dialog
            // returns OK.
            using (PrintDocument document = CreateChartDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        /// <summary>Print preview of the chart page.</summary>
        public void Print_Preview()
        {
            using (PrintDocument document = CreateChartDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = document;
                // The preview always opens at 900 by 700, whatever the chart size.
                dialog.ClientSize = new Size(900, 700);
                dialog.ShowDialog();
            }
        }

        // A one-page document holding the chart scaled into the page margins (portrait: Mono's
        // preview draws landscape pages on a portrait sheet and cuts them).
        private PrintDocument CreateChartDocument()
        {
            PrintDocument document = new PrintDocument();
            document.DocumentName = "Dyno Chart";
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // Renders at the chart's current on-screen size, at least 1 by 1 so the Bitmap
                // gets no zero dimension.
                int width = Math.Max(1, chartDyno.Width);
                int height = Math.Max(1, chartDyno.Height);
                using (Bitmap image = new Bitmap(width, height))
                {
                    chartDyno.Draw(image);
                    Rectangle bounds = e.MarginBounds;
                    // The smaller ratio keeps the aspect ratio. An 800 by 469 chart in 650 by 900
                    // margins gives min(0.8125, 1.919) = 0.8125, so it draws at 650 by about 381.
                    float scale = Math.Min((float)bounds.Width / width, (float)bounds.Height / height);
                    e.Graphics.DrawImage(image, bounds.Left, bounds.Top, width * scale, height * scale);
                }
                // Always a single page.
                e.HasMorePages = false;
            };
            return document;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds the context menu, then lets
            // the base form dispose the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        public Syncfusion.Windows.Forms.Chart.ChartControl chartDyno;
        public System.Windows.Forms.ToolStrip toolStrip;
        public System.Windows.Forms.ToolStripComboBox cmbTypeChart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun1;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun2;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun3;
        public System.Windows.Forms.ContextMenuStrip contextMenu;
        public System.Windows.Forms.ToolStripMenuItem mnuBtnChartBg_Dark;
        private System.Windows.Forms.Splitter splitterGrid;
        public System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabRun1;
        private System.Windows.Forms.TabPage tabRun2;
        private System.Windows.Forms.TabPage tabRun3;
        public System.Windows.Forms.DataGridView dataGridRun1;
        public System.Windows.Forms.DataGridView dataGridRun2;
        public System.Windows.Forms.DataGridView dataGridRun3;
        public System.Windows.Forms.Label lblfileName_Run1;
        public System.Windows.Forms.Label lblfileName_Run2;
        public System.Windows.Forms.Label lblfileName_Run3;
        public System.Windows.Forms.PictureBox watermarkWhite;

        /// <summary>
        /// Chart on top (it takes the height the grids leave), the run grids in tabs below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chartDyno = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuBtnChartBg_Dark = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.cmbTypeChart = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.optRun1 = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.optRun2 = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.optRun3 = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.splitterGrid = new System.Windows.Forms.Splitter();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabRun1 = new System.Windows.Forms.TabPage();
            this.dataGridRun1 = new System.Windows.Forms.DataGridView();
            this.lblfileName_Run1 = new System.Windows.Forms.Label();
            this.tabRun2 = new System.Windows.Forms.TabPage();
            this.dataGridRun2 = new System.Windows.Forms.DataGridView();
            this.lblfileName_Run2 = new System.Windows.Forms.Label();
            this.tabRun3 = new System.Windows.Forms.TabPage();
            this.dataGridRun3 = new System.Windows.Forms.DataGridView();
            this.lblfileName_Run3 = new System.Windows.Forms.Label();
            this.watermarkWhite = new System.Windows.Forms.PictureBox();
            this.contextMenu.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabRun1.SuspendLayout();
            this.tabRun2.SuspendLayout();
            this.tabRun3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRun1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRun2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRun3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.watermarkWhite)).BeginInit();
            this.SuspendLayout();
            // 
            // chartDyno
            // 
            this.chartDyno.ContextMenuStrip = this.contextMenu;
            this.chartDyno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartDyno.Location = new System.Drawing.Point(0, 28);
            this.chartDyno.Name = "chartDyno";
            this.chartDyno.Size = new System.Drawing.Size(800, 469);
            this.chartDyno.TabIndex = 0;
            this.chartDyno.Text = "Dyno Chart";
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnChartBg_Dark});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(170, 26);
            // 
            // mnuBtnChartBg_Dark
            // 
            this.mnuBtnChartBg_Dark.Checked = true;
            this.mnuBtnChartBg_Dark.CheckOnClick = true;
            this.mnuBtnChartBg_Dark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuBtnChartBg_Dark.Name = "mnuBtnChartBg_Dark";
            this.mnuBtnChartBg_Dark.Size = new System.Drawing.Size(169, 22);
            this.mnuBtnChartBg_Dark.Text = "Dark Background";
            this.mnuBtnChartBg_Dark.CheckedChanged += new System.EventHandler(this.mnuBtnChartBg_Dark_CheckedChanged);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbTypeChart,
            this.toolStripSeparator1,
            this.optRun1,
            this.optRun2,
            this.optRun3});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(800, 28);
            this.toolStrip.TabIndex = 1;
            // 
            // cmbTypeChart
            // 
            this.cmbTypeChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypeChart.Items.AddRange(new object[] {
            "RPM vs Time",
            "kV vs Time",
            "Torque & Power vs RPM",
            "Torque & Power vs kV"});
            this.cmbTypeChart.Name = "cmbTypeChart";
            this.cmbTypeChart.Size = new System.Drawing.Size(200, 28);
            this.cmbTypeChart.ToolTipText = "Chart type";
            // Selected before the handler is attached: the owner sets index 0 again before its
            // chart series exist, and that must not redraw the chart.
            this.cmbTypeChart.SelectedIndex = 0;
            this.cmbTypeChart.SelectedIndexChanged += new System.EventHandler(this.cmbTypeChart_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // optRun1
            // 
            this.optRun1.Checked = true;
            this.optRun1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optRun1.Name = "optRun1";
            this.optRun1.Size = new System.Drawing.Size(60, 25);
            this.optRun1.Text = "Test #1";
            this.optRun1.ToolTipText = "Test #1";
            this.optRun1.Click += new System.EventHandler(this.optRun1_Click);
            // 
            // optRun2
            // 
            this.optRun2.Name = "optRun2";
            this.optRun2.Size = new System.Drawing.Size(60, 25);
            this.optRun2.Text = "Test #2";
            this.optRun2.ToolTipText = "Test #2";
            this.optRun2.Click += new System.EventHandler(this.optRun2_Click);
            // 
            // optRun3
            // 
            this.optRun3.Name = "optRun3";
            this.optRun3.Size = new System.Drawing.Size(60, 25);
            this.optRun3.Text = "Test #3";
            this.optRun3.ToolTipText = "Test #3";
            this.optRun3.Click += new System.EventHandler(this.optRun3_Click);
            // 
            // splitterGrid
            // 
            this.splitterGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterGrid.Location = new System.Drawing.Point(0, 497);
            this.splitterGrid.MinExtra = 150;
            this.splitterGrid.MinSize = 80;
            this.splitterGrid.Name = "splitterGrid";
            this.splitterGrid.Size = new System.Drawing.Size(800, 4);
            this.splitterGrid.TabIndex = 2;
            this.splitterGrid.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabRun1);
            this.tabControl.Controls.Add(this.tabRun2);
            this.tabControl.Controls.Add(this.tabRun3);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl.Location = new System.Drawing.Point(0, 501);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(800, 199);
            this.tabControl.TabIndex = 3;
            // 
            // tabRun1
            // 
            this.tabRun1.Controls.Add(this.dataGridRun1);
            this.tabRun1.Controls.Add(this.lblfileName_Run1);
            this.tabRun1.Location = new System.Drawing.Point(4, 22);
            this.tabRun1.Name = "tabRun1";
            this.tabRun1.Size = new System.Drawing.Size(792, 173);
            this.tabRun1.TabIndex = 0;
            this.tabRun1.Text = "Test #1";
            this.tabRun1.UseVisualStyleBackColor = true;
            // 
            // dataGridRun1
            // 
            this.dataGridRun1.AllowUserToAddRows = true;
            this.dataGridRun1.AllowUserToDeleteRows = true;
            this.dataGridRun1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridRun1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridRun1.Location = new System.Drawing.Point(0, 20);
            this.dataGridRun1.Name = "dataGridRun1";
            this.dataGridRun1.ReadOnly = true;
            this.dataGridRun1.RowHeadersWidth = 30;
            this.dataGridRun1.Size = new System.Drawing.Size(792, 153);
            this.dataGridRun1.TabIndex = 0;
            // 
            // lblfileName_Run1
            // 
            this.lblfileName_Run1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblfileName_Run1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblfileName_Run1.Location = new System.Drawing.Point(0, 0);
            this.lblfileName_Run1.Name = "lblfileName_Run1";
            this.lblfileName_Run1.Size = new System.Drawing.Size(792, 20);
            this.lblfileName_Run1.TabIndex = 1;
            this.lblfileName_Run1.Text = "Run_1 - Live";
            this.lblfileName_Run1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabRun2
            // 
            this.tabRun2.Controls.Add(this.dataGridRun2);
            this.tabRun2.Controls.Add(this.lblfileName_Run2);
            this.tabRun2.Location = new System.Drawing.Point(4, 22);
            this.tabRun2.Name = "tabRun2";
            this.tabRun2.Size = new System.Drawing.Size(792, 173);
            this.tabRun2.TabIndex = 1;
            this.tabRun2.Text = "Test #2";
            this.tabRun2.UseVisualStyleBackColor = true;
            // 
            // dataGridRun2
            // 
            this.dataGridRun2.AllowUserToAddRows = true;
            this.dataGridRun2.AllowUserToDeleteRows = true;
            this.dataGridRun2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridRun2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridRun2.Location = new System.Drawing.Point(0, 20);
            this.dataGridRun2.Name = "dataGridRun2";
            this.dataGridRun2.ReadOnly = true;
            this.dataGridRun2.RowHeadersWidth = 30;
            this.dataGridRun2.Size = new System.Drawing.Size(792, 153);
            this.dataGridRun2.TabIndex = 0;
            // 
            // lblfileName_Run2
            // 
            this.lblfileName_Run2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblfileName_Run2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblfileName_Run2.Location = new System.Drawing.Point(0, 0);
            this.lblfileName_Run2.Name = "lblfileName_Run2";
            this.lblfileName_Run2.Size = new System.Drawing.Size(792, 20);
            this.lblfileName_Run2.TabIndex = 1;
            this.lblfileName_Run2.Text = "Run_2 - Live";
            this.lblfileName_Run2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabRun3
            // 
            this.tabRun3.Controls.Add(this.dataGridRun3);
            this.tabRun3.Controls.Add(this.lblfileName_Run3);
            this.tabRun3.Location = new System.Drawing.Point(4, 22);
            this.tabRun3.Name = "tabRun3";
            this.tabRun3.Size = new System.Drawing.Size(792, 173);
            this.tabRun3.TabIndex = 2;
            this.tabRun3.Text = "Test #3";
            this.tabRun3.UseVisualStyleBackColor = true;
            // 
            // dataGridRun3
            // 
            this.dataGridRun3.AllowUserToAddRows = true;
            this.dataGridRun3.AllowUserToDeleteRows = true;
            this.dataGridRun3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridRun3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridRun3.Location = new System.Drawing.Point(0, 20);
            this.dataGridRun3.Name = "dataGridRun3";
            this.dataGridRun3.ReadOnly = true;
            this.dataGridRun3.RowHeadersWidth = 30;
            this.dataGridRun3.Size = new System.Drawing.Size(792, 153);
            this.dataGridRun3.TabIndex = 0;
            // 
            // lblfileName_Run3
            // 
            this.lblfileName_Run3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblfileName_Run3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblfileName_Run3.Location = new System.Drawing.Point(0, 0);
            this.lblfileName_Run3.Name = "lblfileName_Run3";
            this.lblfileName_Run3.Size = new System.Drawing.Size(792, 20);
            this.lblfileName_Run3.TabIndex = 1;
            this.lblfileName_Run3.Text = "Run_3 - Live";
            this.lblfileName_Run3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // watermarkWhite
            // 
            this.watermarkWhite.Image = new System.Drawing.Bitmap(1, 1);
            this.watermarkWhite.Location = new System.Drawing.Point(0, 0);
            this.watermarkWhite.Name = "watermarkWhite";
            this.watermarkWhite.Size = new System.Drawing.Size(1, 1);
            this.watermarkWhite.TabIndex = 4;
            this.watermarkWhite.TabStop = false;
            this.watermarkWhite.Visible = false;
            // 
            // frmDynoChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 700);
            this.ControlBox = false;
            this.Controls.Add(this.chartDyno);
            this.Controls.Add(this.splitterGrid);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.watermarkWhite);
            this.Name = "frmDynoChart";
            this.Text = "Dyno Chart";
            this.contextMenu.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabRun1.ResumeLayout(false);
            this.tabRun2.ResumeLayout(false);
            this.tabRun3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRun1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRun2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRun3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.watermarkWhite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
