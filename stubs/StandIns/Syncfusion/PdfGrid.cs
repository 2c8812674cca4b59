// Stand-in for Syncfusion Essential PDF (Syncfusion.Pdf.Grid namespace): a table bound to a
// DataTable and drawn on a page, as far as frmMain's summary report uses it. Drawing goes through
// PdfGraphics, so it ends up in PdfSharpCore like the rest of the page.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using PdfSharpCore.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf.Grid
{
    #region Styles

    public enum PdfGridBuiltinStyle
    {
        /// <summary>Black lines round every cell.</summary>
        TableGrid,

        /// <summary>Light grey lines, bold header text over a heavier line.</summary>
        GridTable1Light
    }

    /// <summary>Font and text colour for the cells of a row.</summary>
    public class PdfGridRowStyle
    {
        public PdfFont Font { get; set; }

        public PdfBrush TextBrush { get; set; }
    }

    #endregion

    #region Rows and columns

    public class PdfGridColumn
    {
        internal PdfGridColumn(string name)
        {
            Name = name;
        }

        // The column name, shown in the header row.
        internal string Name { get; private set; }

        /// <summary>Width in points; 0 (not set) shares the width left by the set columns.</summary>
        public float Width { get; set; }

        /// <summary>Text placement for the column's cells, header included.</summary>
        public PdfStringFormat Format { get; set; }
    }

    public class PdfGridColumnCollection
    {
        private readonly List<PdfGridColumn> columns = new List<PdfGridColumn>();

        public PdfGridColumn this[int index]
        {
            get { return columns[index]; }
        }

        public int Count
        {
            get { return columns.Count; }
        }

        internal void Reset(IEnumerable<PdfGridColumn> items)
        {
            columns.Clear();
            columns.AddRange(items);
        }
    }

    public class PdfGridRow
    {
        internal PdfGridRow(string[] values)
        {
            Values = values;
        }

        // The cell texts, one per column.
        internal string[] Values { get; private set; }

        /// <summary>Height in points; 0 (not set) fits the text. Text that needs more grows the row.</summary>
        public float Height { get; set; }

        public PdfGridRowStyle Style { get; set; }
    }

    /// <summary>The data rows; the header row is not among them.</summary>
    public class PdfGridRowCollection
    {
        private readonly List<PdfGridRow> rows = new List<PdfGridRow>();

        public PdfGridRow this[int index]
        {
            get { return rows[index]; }
        }

        public int Count
        {
            get { return rows.Count; }
        }

        internal void Reset(IEnumerable<PdfGridRow> items)
        {
            rows.Clear();
            rows.AddRange(items);
        }
    }

    #endregion

    #region Grid

    /// <summary>
    /// A table from a DataTable: a header row with the column names, then one row per data row.
    /// </summary>
    public class PdfGrid
    {
        // Space between a cell's border and its text, in points.
        private const float PaddingX = 2;
        private const float PaddingY = 1;

        private object dataSource;
        private PdfGridBuiltinStyle? builtinStyle;

        public PdfGrid()
        {
            Columns = new PdfGridColumnCollection();
            Rows = new PdfGridRowCollection();
        }

        /// <summary>
        /// The DataTable (or DataView) to show. Setting it rebuilds the columns and rows from the
        /// table's current contents.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                DataView view = value as DataView;
                DataTable table = value as DataTable;
                if (view == null && table == null)
                {
                    throw new ArgumentException("PdfGrid.DataSource takes a DataTable or a DataView.");
                }
                if (view == null)
                {
                    view = table.DefaultView;
                }
                dataSource = value;

                List<PdfGridColumn> columns = new List<PdfGridColumn>();
                foreach (DataColumn column in view.Table.Columns)
                {
                    columns.Add(new PdfGridColumn(column.Caption));
                }
                Columns.Reset(columns);

                List<PdfGridRow> rows = new List<PdfGridRow>();
                foreach (DataRowView rowView in view)
                {
                    string[] values = new string[columns.Count];
                    for (int i = 0; i < values.Length; i++)
                    {
                        object cell = rowView[i];
                        values[i] = cell == null || cell == DBNull.Value ? "" : cell.ToString();
                    }
                    rows.Add(new PdfGridRow(values));
                }
                Rows.Reset(rows);
            }
        }

        public PdfGridColumnCollection Columns { get; private set; }

        public PdfGridRowCollection Rows { get; private set; }

        public void ApplyBuiltinStyle(PdfGridBuiltinStyle style)
        {
            builtinStyle = style;
        }

        /// <summary>
        /// Draws the header and the rows as a bordered table with its top-left corner at location
        /// (points from the margin corner). The table spans the page width left of location.X.
        /// </summary>
        public void Draw(PdfPage page, PointF location)
        {
            PdfGraphics graphics = page.Graphics;
            XGraphics gfx = graphics.Inner;
            int count = Columns.Count;
            if (count == 0)
            {
                return;
            }

            float[] widths = ColumnWidths(graphics.ClientSize.Width - location.X);

            // Look of the chosen style.
            bool lightStyle = builtinStyle == PdfGridBuiltinStyle.GridTable1Light;
            XPen linePen = lightStyle
                ? new XPen(XColor.FromArgb(153, 153, 153), 0.5)
                : new XPen(XColors.Black, 0.5);
            XPen headerLinePen = lightStyle ? new XPen(XColor.FromArgb(102, 102, 102), 1.5) : null;

            PdfFont defaultFont = new PdfStandardFont(PdfFontFamily.Helvetica, 8);
            PdfBrush defaultBrush = PdfBrushes.Black;

            // Header row, then the data rows.
            string[] header = new string[count];
            for (int i = 0; i < count; i++)
            {
                header[i] = Columns[i].Name;
            }
            float y = location.Y;
            y += DrawRow(gfx, header, 0, defaultFont, lightStyle, defaultBrush, widths, location.X, y, linePen);
            if (headerLinePen != null)
            {
                gfx.DrawLine(headerLinePen, location.X, y, location.X + Sum(widths), y);
            }
            for (int r = 0; r < Rows.Count; r++)
            {
                PdfGridRow row = Rows[r];
                PdfGridRowStyle style = row.Style;
                PdfFont font = style != null && style.Font != null ? style.Font : defaultFont;
                PdfBrush brush = style != null && style.TextBrush != null ? style.TextBrush : defaultBrush;
                y += DrawRow(gfx, row.Values, row.Height, font, false, brush, widths, location.X, y, linePen);
            }
        }

        // Set widths as given; the rest share what is left of the available width.
        private float[] ColumnWidths(float available)
        {
            int count = Columns.Count;
            float[] widths = new float[count];
            float fixedWidth = 0;
            int autoCount = 0;
            for (int i = 0; i < count; i++)
            {
                if (Columns[i].Width > 0)
                {
                    widths[i] = Columns[i].Width;
                    fixedWidth += widths[i];
                }
                else
                {
                    autoCount++;
                }
            }
            if (autoCount > 0)
            {
                float share = Math.Max(0, available - fixedWidth) / autoCount;
                for (int i = 0; i < count; i++)
                {
                    if (Columns[i].Width <= 0)
                    {
                        widths[i] = share;
                    }
                }
            }
            return widths;
        }

        // Draws one row of cells at (x, y) and returns its height.
        private float DrawRow(XGraphics gfx, string[] values, float height, PdfFont font, bool bold,
            PdfBrush brush, float[] widths, float x, float y, XPen linePen)
        {
            XFont xfont = font.ToXFont(bold);
            XBrush xbrush = brush.ToXBrush();
            float lineHeight = (float)xfont.GetHeight();

            // Wrap each cell's text to its column; the row is as tall as its tallest cell needs.
            List<string>[] lines = new List<string>[widths.Length];
            float rowHeight = height;
            for (int i = 0; i < widths.Length; i++)
            {
                lines[i] = Wrap(gfx, values[i] ?? "", xfont, widths[i] - 2 * PaddingX);
                rowHeight = Math.Max(rowHeight, lines[i].Count * lineHeight + 2 * PaddingY);
            }

            float cellX = x;
            for (int i = 0; i < widths.Length; i++)
            {
                PdfStringFormat format = Columns[i].Format ?? new PdfStringFormat();
                float blockHeight = lines[i].Count * lineHeight;
                float top;
                switch (format.LineAlignment)
                {
                    case PdfVerticalAlignment.Middle:
                        top = y + (rowHeight - blockHeight) / 2;
                        break;
                    case PdfVerticalAlignment.Bottom:
                        top = y + rowHeight - PaddingY - blockHeight;
                        break;
                    default:
                        top = y + PaddingY;
                        break;
                }
                XStringFormat xformat = new XStringFormat();
                xformat.LineAlignment = XLineAlignment.Near;
                xformat.Alignment = format.Alignment == PdfTextAlignment.Center ? XStringAlignment.Center
                    : format.Alignment == PdfTextAlignment.Right ? XStringAlignment.Far
                    : XStringAlignment.Near;
                foreach (string line in lines[i])
                {
                    gfx.DrawString(line, xfont, xbrush,
                        new XRect(cellX + PaddingX, top, widths[i] - 2 * PaddingX, lineHeight), xformat);
                    top += lineHeight;
                }
                gfx.DrawRectangle(linePen, cellX, y, widths[i], rowHeight);
                cellX += widths[i];
            }
            return rowHeight;
        }

        // Splits text into lines no wider than width, breaking at spaces (or inside a word that is
        // too long on its own).
        private static List<string> Wrap(XGraphics gfx, string text, XFont font, float width)
        {
            List<string> lines = new List<string>();
            foreach (string paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                string current = "";
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = current.Length == 0 ? word : current + " " + word;
                    if (current.Length == 0 || gfx.MeasureString(candidate, font).Width <= width)
                    {
                        current = candidate;
                    }
                    else
                    {
                        lines.Add(current);
                        current = word;
                    }
                    // A single word wider than the cell is cut into pieces that fit.
                    while (current.Length > 1 && gfx.MeasureString(current, font).Width > width)
                    {
                        int fit = current.Length - 1;
                        while (fit > 1 && gfx.MeasureString(current.Substring(0, fit), font).Width > width)
                        {
                            fit--;
                        }
                        lines.Add(current.Substring(0, fit));
                        current = current.Substring(fit);
                    }
                }
                lines.Add(current);
            }
            return lines;
        }

        private static float Sum(float[] values)
        {
            float sum = 0;
            foreach (float value in values)
            {
                sum += value;
            }
            return sum;
        }
    }

    #endregion
}
