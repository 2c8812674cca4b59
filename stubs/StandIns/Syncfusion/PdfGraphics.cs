// Stand-in for Syncfusion Essential PDF (Syncfusion.Pdf.Graphics namespace): page graphics,
// standard fonts, brushes, bitmaps, string formats and margins, as far as frmMain's summary report
// uses them. The real work is handed on to PdfSharpCore (MIT): PdfGraphics draws through an
// XGraphics on the page, fonts are embedded TrueType fonts found on this machine (the PDF base-14
// families are mapped to look-alikes, see PdfFontResolver), bitmaps go in as PNG.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharpCore.Drawing;
using PdfSharpCore.Fonts;

namespace Syncfusion.Pdf.Graphics
{
    #region Graphics

    /// <summary>
    /// Draws on one page. Coordinates are points from the top-left margin corner, y going down.
    /// </summary>
    public class PdfGraphics
    {
        private readonly PdfPage page;
        private XGraphics gfx;

        internal PdfGraphics(PdfPage page)
        {
            this.page = page;
        }

        // The PdfSharpCore graphics, made on first use with the origin moved to the margin corner.
        // After Finish (at Save) a new one appends to the page's content.
        internal XGraphics Inner
        {
            get
            {
                if (gfx == null)
                {
                    gfx = XGraphics.FromPdfPage(page.Inner);
                    gfx.TranslateTransform(page.Margins.Left, page.Margins.Top);
                }
                return gfx;
            }
        }

        // Width and height of the drawing area inside the margins.
        internal SizeF ClientSize
        {
            get { return page.ClientSize; }
        }

        /// <summary>Draws text with its top-left corner at point.</summary>
        public void DrawString(string s, PdfFont font, PdfBrush brush, PointF point)
        {
            if (string.IsNullOrEmpty(s))
            {
                return;
            }
            Inner.DrawString(s, font.ToXFont(false), brush.ToXBrush(),
                new XRect(point.X, point.Y, 0, 0), XStringFormats.TopLeft);
        }

        /// <summary>Fills the rectangle with the brush.</summary>
        public void DrawRectangle(PdfBrush brush, RectangleF rectangle)
        {
            Inner.DrawRectangle(brush.ToXBrush(), rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        /// <summary>Draws the image scaled into the rectangle.</summary>
        public void DrawImage(PdfImage image, RectangleF rectangle)
        {
            Inner.DrawImage(image.ToXImage(), rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        // Writes what was drawn into the page content.
        internal void Finish()
        {
            if (gfx != null)
            {
                gfx.Dispose();
                gfx = null;
            }
        }
    }

    /// <summary>Page margins in points.</summary>
    public class PdfMargins
    {
        public PdfMargins()
            : this(40, 40, 40, 40)
        {
        }

        internal PdfMargins(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Right { get; set; }

        public float Bottom { get; set; }

        /// <summary>Sets all four margins.</summary>
        public float All
        {
            set
            {
                Left = value;
                Top = value;
                Right = value;
                Bottom = value;
            }
        }
    }

    #endregion

    #region Fonts

    public enum PdfFontFamily
    {
        Helvetica,
        Courier,
        TimesRoman
    }

    /// <summary>A font of a given size in points.</summary>
    public abstract class PdfFont
    {
        private readonly Dictionary<bool, XFont> fonts = new Dictionary<bool, XFont>();

        protected PdfFont(float size)
        {
            Size = size;
        }

        public float Size { get; private set; }

        // The PdfSharpCore family name the font resolves to.
        internal abstract string XFamilyName { get; }

        // The PdfSharpCore font, plain or bold (bold is used for some table headers).
        internal XFont ToXFont(bool bold)
        {
            XFont font;
            if (!fonts.TryGetValue(bold, out font))
            {
                font = new XFont(XFamilyName, Size, bold ? XFontStyle.Bold : XFontStyle.Regular,
                    new XPdfFontOptions(PdfSharpCore.Pdf.PdfFontEncoding.Unicode));
                fonts[bold] = font;
            }
            return font;
        }
    }

    /// <summary>
    /// One of the standard PDF families. It is embedded as a look-alike TrueType font found on
    /// this machine (Courier: a monospace font, TimesRoman: a serif font, Helvetica: a sans font).
    /// </summary>
    public class PdfStandardFont : PdfFont
    {
        public PdfStandardFont(PdfFontFamily fontFamily, float size)
            : base(size)
        {
            PdfFontResolver.Install();
            FontFamily = fontFamily;
        }

        public PdfFontFamily FontFamily { get; private set; }

        internal override string XFamilyName
        {
            get { return PdfFontResolver.FamilyName(FontFamily); }
        }
    }

    /// <summary>
    /// PdfSharpCore font resolver for the standard families. Its own family names are looked up
    /// in the font folders by file name, from a list of look-alikes; any other family name goes to
    /// PdfSharpCore's own resolver. PdfSharpCore takes a resolver only before its first text, so
    /// Install runs when a document or font is made.
    /// </summary>
    internal class PdfFontResolver : IFontResolver
    {
        private const string Prefix = "StandIn-";

        // Regular and bold file names per family, best look-alike first.
        private static readonly Dictionary<PdfFontFamily, string[][]> Candidates =
            new Dictionary<PdfFontFamily, string[][]>
            {
                {
                    PdfFontFamily.Courier, new[]
                    {
                        new[] { "LiberationMono-Regular.ttf", "LiberationMono-Bold.ttf" },
                        new[] { "cour.ttf", "courbd.ttf" },
                        new[] { "DejaVuSansMono.ttf", "DejaVuSansMono-Bold.ttf" },
                        new[] { "FreeMono.ttf", "FreeMonoBold.ttf" },
                        new[] { "NotoSansMono-Regular.ttf", "NotoSansMono-Bold.ttf" },
                        new[] { "NotoMono-Regular.ttf", "NotoMono-Regular.ttf" }
                    }
                },
                {
                    PdfFontFamily.TimesRoman, new[]
                    {
                        new[] { "LiberationSerif-Regular.ttf", "LiberationSerif-Bold.ttf" },
                        new[] { "times.ttf", "timesbd.ttf" },
                        new[] { "DejaVuSerif.ttf", "DejaVuSerif-Bold.ttf" },
                        new[] { "FreeSerif.ttf", "FreeSerifBold.ttf" },
                        new[] { "NotoSerif-Regular.ttf", "NotoSerif-Bold.ttf" }
                    }
                },
                {
                    PdfFontFamily.Helvetica, new[]
                    {
                        new[] { "LiberationSans-Regular.ttf", "LiberationSans-Bold.ttf" },
                        new[] { "arial.ttf", "arialbd.ttf" },
                        new[] { "DejaVuSans.ttf", "DejaVuSans-Bold.ttf" },
                        new[] { "FreeSans.ttf", "FreeSansBold.ttf" },
                        new[] { "NotoSans-Regular.ttf", "NotoSans-Bold.ttf" }
                    }
                }
            };

        private static readonly object Sync = new object();
        private static bool installed;
        private static Dictionary<string, string> fontFiles;

        private readonly IFontResolver fallback;

        private PdfFontResolver(IFontResolver fallback)
        {
            this.fallback = fallback;
        }

        public string DefaultFontName
        {
            get { return FamilyName(PdfFontFamily.Helvetica); }
        }

        internal static string FamilyName(PdfFontFamily family)
        {
            return Prefix + family;
        }

        internal static void Install()
        {
            lock (Sync)
            {
                if (installed)
                {
                    return;
                }
                installed = true;
                try
                {
                    GlobalFontSettings.FontResolver = new PdfFontResolver(GlobalFontSettings.FontResolver);
                }
                catch (InvalidOperationException)
                {
                    // PdfSharpCore already drew text with its own resolver. Our family names then
                    // fall to that resolver's default font; the text is still written.
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            PdfFontFamily family;
            if (!TryParseFamily(familyName, out family))
            {
                return fallback != null ? fallback.ResolveTypeface(familyName, isBold, isItalic) : null;
            }
            string regular;
            string bold;
            FindFiles(family, out regular, out bold);
            if (isBold && bold != null)
            {
                return new FontResolverInfo(bold, false, isItalic);
            }
            return new FontResolverInfo(regular, isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            // Our face names are full paths to the font files.
            if (Path.IsPathRooted(faceName) && File.Exists(faceName))
            {
                return File.ReadAllBytes(faceName);
            }
            return fallback != null ? fallback.GetFont(faceName) : null;
        }

        private static bool TryParseFamily(string familyName, out PdfFontFamily family)
        {
            family = PdfFontFamily.Helvetica;
            if (familyName == null || !familyName.StartsWith(Prefix, StringComparison.Ordinal))
            {
                return false;
            }
            return Enum.TryParse(familyName.Substring(Prefix.Length), out family);
        }

        // Paths of the regular and bold files for a family (bold may be null: simulated).
        private static void FindFiles(PdfFontFamily family, out string regular, out string bold)
        {
            Dictionary<string, string> files = FontFiles();
            foreach (string[] pair in Candidates[family])
            {
                if (files.TryGetValue(pair[0].ToLowerInvariant(), out regular))
                {
                    files.TryGetValue(pair[1].ToLowerInvariant(), out bold);
                    return;
                }
            }
            // No look-alike: any TrueType font, so the text is still written.
            foreach (KeyValuePair<string, string> file in files)
            {
                regular = file.Value;
                bold = null;
                return;
            }
            throw new InvalidOperationException(
                "No TrueType font found in the font folders (on Debian: apt-get install fonts-dejavu-core).");
        }

        // All .ttf files in the usual font folders, by lower-case file name.
        private static Dictionary<string, string> FontFiles()
        {
            lock (Sync)
            {
                if (fontFiles != null)
                {
                    return fontFiles;
                }
                Dictionary<string, string> files = new Dictionary<string, string>();
                string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                string[] folders =
                {
                    Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                    "/usr/share/fonts",
                    "/usr/local/share/fonts",
                    Path.Combine(home, ".fonts"),
                    Path.Combine(home, ".local/share/fonts")
                };
                foreach (string folder in folders)
                {
                    if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    {
                        continue;
                    }
                    try
                    {
                        foreach (string file in Directory.GetFiles(folder, "*.ttf", SearchOption.AllDirectories))
                        {
                            string name = Path.GetFileName(file).ToLowerInvariant();
                            if (!files.ContainsKey(name))
                            {
                                files.Add(name, file);
                            }
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // A folder we may not read: skip it.
                    }
                }
                fontFiles = files;
                return fontFiles;
            }
        }
    }

    #endregion

    #region Brushes

    /// <summary>Something to fill shapes and text with.</summary>
    public abstract class PdfBrush
    {
        internal abstract XBrush ToXBrush();
    }

    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        internal override XBrush ToXBrush()
        {
            return new XSolidBrush(XColor.FromArgb(Color.A, Color.R, Color.G, Color.B));
        }
    }

    public static class PdfBrushes
    {
        public static PdfBrush Black
        {
            get { return new PdfSolidBrush(Color.Black); }
        }
    }

    #endregion

    #region Images

    /// <summary>An image that can be drawn on a page.</summary>
    public abstract class PdfImage
    {
        internal abstract XImage ToXImage();
    }

    /// <summary>
    /// A bitmap taken from a System.Drawing image. The pixels are copied (as PNG) when it is made,
    /// so the image may be changed or disposed afterwards.
    /// </summary>
    public class PdfBitmap : PdfImage
    {
        private readonly byte[] png;
        private XImage image;

        public PdfBitmap(Image image)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
        }

        internal override XImage ToXImage()
        {
            if (image == null)
            {
                image = XImage.FromStream(() => new MemoryStream(png));
            }
            return image;
        }
    }

    #endregion

    #region Text format

    public enum PdfTextAlignment
    {
        Left,
        Center,
        Right
    }

    public enum PdfVerticalAlignment
    {
        Top,
        Middle,
        Bottom
    }

    /// <summary>How text is placed in its box.</summary>
    public class PdfStringFormat
    {
        public PdfStringFormat()
        {
            Alignment = PdfTextAlignment.Left;
            LineAlignment = PdfVerticalAlignment.Top;
        }

        public PdfTextAlignment Alignment { get; set; }

        public PdfVerticalAlignment LineAlignment { get; set; }
    }

    #endregion
}
