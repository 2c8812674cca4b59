// Stand-in for Syncfusion Essential PDF (Syncfusion.Pdf namespace): the document, its page
// settings and its pages, as far as frmMain's summary report uses them. The real work is handed on
// to PdfSharpCore (MIT): each PdfPage wraps a PdfSharpCore page and Save writes a real PDF file.
// Drawing is in PdfGraphics.cs, the table in PdfGrid.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    #region Page sizes and settings

    /// <summary>Standard page sizes in points (width x height, portrait).</summary>
    public static class PdfPageSize
    {
        /// <summary>US Letter, 8.5 x 11 inches.</summary>
        public static readonly SizeF Letter = new SizeF(612, 792);

        // The size a new document starts with.
        internal static readonly SizeF A4 = new SizeF(595, 842);
    }

    public enum PdfPageOrientation
    {
        Portrait,
        Landscape
    }

    /// <summary>
    /// Settings for the pages added from now on: size, orientation and margins. Landscape puts the
    /// longer side across, whichever way Size was given.
    /// </summary>
    public class PdfPageSettings
    {
        public PdfPageSettings()
        {
            Size = PdfPageSize.A4;
            Orientation = PdfPageOrientation.Portrait;
            Margins = new PdfMargins();
        }

        public SizeF Size { get; set; }

        public PdfPageOrientation Orientation { get; set; }

        public PdfMargins Margins { get; set; }

        // The page size with the orientation applied.
        internal SizeF OrientedSize
        {
            get
            {
                float shortSide = Math.Min(Size.Width, Size.Height);
                float longSide = Math.Max(Size.Width, Size.Height);
                return Orientation == PdfPageOrientation.Landscape
                    ? new SizeF(longSide, shortSide)
                    : new SizeF(shortSide, longSide);
            }
        }
    }

    #endregion

    #region Document

    /// <summary>A PDF document built in memory and written by Save.</summary>
    public class PdfDocument
    {
        private PdfSharpCore.Pdf.PdfDocument inner;

        public PdfDocument()
        {
            // The font resolver must be in place before PdfSharpCore measures any text.
            PdfFontResolver.Install();
            inner = new PdfSharpCore.Pdf.PdfDocument();
            PageSettings = new PdfPageSettings();
            Pages = new PdfPageCollection(this);
        }

        public PdfPageSettings PageSettings { get; set; }

        public PdfPageCollection Pages { get; private set; }

        internal PdfSharpCore.Pdf.PdfDocument Inner
        {
            get
            {
                if (inner == null)
                {
                    throw new ObjectDisposedException("PdfDocument", "The document has been closed.");
                }
                return inner;
            }
        }

        /// <summary>Writes the document to a PDF file, replacing any file already there.</summary>
        public void Save(string fileName)
        {
            PdfSharpCore.Pdf.PdfDocument doc = Inner;
            // Each page's drawing is flushed into its content stream before writing.
            foreach (PdfPage page in Pages)
            {
                page.FinishGraphics();
            }
            doc.Save(fileName);
        }

        /// <summary>Closes the document; it can no longer be drawn on or saved.</summary>
        public void Close(bool completely)
        {
            if (inner == null)
            {
                return;
            }
            foreach (PdfPage page in Pages)
            {
                page.FinishGraphics();
            }
            inner.Dispose();
            inner = null;
        }
    }

    #endregion

    #region Pages

    /// <summary>The pages of a document; Add makes a page from the current PageSettings.</summary>
    public class PdfPageCollection : IEnumerable<PdfPage>
    {
        private readonly PdfDocument document;
        private readonly List<PdfPage> pages = new List<PdfPage>();

        internal PdfPageCollection(PdfDocument document)
        {
            this.document = document;
        }

        public PdfPage Add()
        {
            PdfPageSettings settings = document.PageSettings;
            SizeF size = settings.OrientedSize;
            PdfSharpCore.Pdf.PdfPage innerPage = document.Inner.AddPage();
            innerPage.Width = PdfSharpCore.Drawing.XUnit.FromPoint(size.Width);
            innerPage.Height = PdfSharpCore.Drawing.XUnit.FromPoint(size.Height);
            PdfMargins margins = settings.Margins ?? new PdfMargins();
            PdfPage page = new PdfPage(innerPage, size,
                new PdfMargins(margins.Left, margins.Top, margins.Right, margins.Bottom));
            pages.Add(page);
            return page;
        }

        public IEnumerator<PdfPage> GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return pages.GetEnumerator();
        }
    }

    /// <summary>
    /// One page. Its Graphics draws in points measured from the top-left margin corner.
    /// </summary>
    public class PdfPage
    {
        private readonly PdfSharpCore.Pdf.PdfPage inner;
        private PdfGraphics graphics;

        internal PdfPage(PdfSharpCore.Pdf.PdfPage inner, SizeF size, PdfMargins margins)
        {
            this.inner = inner;
            Size = size;
            Margins = margins;
        }

        // The page size in points, orientation applied.
        internal SizeF Size { get; private set; }

        public PdfGraphics Graphics
        {
            get
            {
                if (graphics == null)
                {
                    graphics = new PdfGraphics(this);
                }
                return graphics;
            }
        }

        internal PdfMargins Margins { get; private set; }

        internal PdfSharpCore.Pdf.PdfPage Inner
        {
            get { return inner; }
        }

        // The drawing area inside the margins.
        internal SizeF ClientSize
        {
            get
            {
                return new SizeF(Size.Width - Margins.Left - Margins.Right,
                    Size.Height - Margins.Top - Margins.Bottom);
            }
        }

        internal void FinishGraphics()
        {
            if (graphics != null)
            {
                graphics.Finish();
            }
        }
    }

    #endregion
}
