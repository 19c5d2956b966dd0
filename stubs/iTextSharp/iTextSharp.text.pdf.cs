// Stand-in for iTextSharp (not served by NuGet): the iTextSharp.text.pdf members that PDFFooter and
// the bar-list report call, and no others, drawing with PDFsharp. Fonts come from TTF files.
using System.Collections.Generic;
using System.IO;
using PdfSharp.Fonts;

namespace iTextSharp.text.pdf
{
    public class BaseFont
    {
        public const string IDENTITY_H = "Identity-H";

        private static readonly FileFontResolver resolver = new FileFontResolver();

        internal readonly string FamilyName;

        private BaseFont(string familyName)
        {
            FamilyName = familyName;
        }

        // the font file at fontPath, embedded in the PDF
        public static BaseFont CreateFont(string fontPath, string encoding, bool embedded)
        {
            // encoding and embedded are ignored and fontPath must name a font file, while iText
            // also takes built-in names like Helvetica.
            return new BaseFont(resolver.Register(fontPath));
        }

        private class FileFontResolver : IFontResolver
        {
            private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

            internal string Register(string path)
            {
                lock (files)
                {
                    if (!files.ContainsKey(path)) files[path] = File.ReadAllBytes(path);
                    if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = this;
                }
                return path;
            }

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return files.ContainsKey(familyName) ? new FontResolverInfo(familyName, bold, italic) : null;
            }

            public byte[] GetFont(string faceName) => files[faceName];
        }
    }

    public class PdfWriter
    {
        public const int RUN_DIRECTION_LTR = 2;
        public const int RUN_DIRECTION_RTL = 3;

        internal readonly Stream Stream;
        private readonly PdfContentByte content;

        private PdfWriter(Document document, Stream stream)
        {
            Stream = stream;
            content = new PdfContentByte(document);
            document.Writer = this;
        }

        public static PdfWriter GetInstance(Document document, Stream os) => new PdfWriter(document, os);

        public PdfPageEventHelper PageEvent { get; set; }

        public PdfContentByte DirectContent => content;

        // drawn at once, before the page's own content
        public PdfContentByte DirectContentUnder => content;
    }

    public class PdfContentByte
    {
        internal readonly Document Document;

        internal PdfContentByte(Document document)
        {
            Document = document;
        }
    }

    public class PdfPageEventHelper
    {
        public virtual void OnOpenDocument(PdfWriter writer, Document document) { }

        public virtual void OnStartPage(PdfWriter writer, Document document) { }

        public virtual void OnEndPage(PdfWriter writer, Document document) { }

        public virtual void OnCloseDocument(PdfWriter writer, Document document) { }
    }

    public class PdfPCell
    {
        internal readonly Phrase Phrase;
        internal readonly Image Image;
        internal const float Padding = 2;

        public PdfPCell() { }

        public PdfPCell(Phrase phrase)
        {
            Phrase = phrase;
        }

        // the image fitted to the cell's width
        public PdfPCell(Image image, bool fit)
        {
            // fit is ignored: the image is always shrunk to the cell's width, while iText with fit
            // false draws it at its own size.
            Image = image;
        }

        public int HorizontalAlignment { get; set; } = Element.ALIGN_LEFT;

        /// <summary>
        /// Stored but never read, so cell text always runs left to right, unlike iText, where RTL
        /// reorders it.
        /// </summary>
        public int RunDirection { get; set; }

        public float BorderWidth { get; set; } = 0.5f;

        public int Border { get; set; } = 15;

        internal float Height(Document document, float width)
        {
            if (Image != null)
                return (float)(Image.XImage.PointHeight * System.Math.Min(1, (width - 2 * Padding) / Image.XImage.PointWidth)) + 2 * Padding;
            float height = 2 * Padding;
            if (Phrase != null)
                foreach (TextLine line in document.Layout(Phrase, width - 2 * Padding))
                    height += line.Leading;
            return height;
        }

        internal void Draw(Document document, float left, float top, float width, float height)
        {
            // Any nonzero Border draws all four sides, whereas iText draws only the sides whose
            // bits are set in Border.
            if (Border != 0 && BorderWidth > 0)
                document.Graphics.DrawRectangle(new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColors.Black, BorderWidth), left, document.PageHeight - top, width, height);
            if (Image != null)
            {
                double scale = System.Math.Min(1, (width - 2 * Padding) / Image.XImage.PointWidth);
                document.Graphics.DrawImage(Image.XImage, left + Padding, document.PageHeight - top + Padding, Image.XImage.PointWidth * scale, Image.XImage.PointHeight * scale);
            }
            else if (Phrase != null)
                document.DrawLines(document.Layout(Phrase, width - 2 * Padding), left + Padding, width - 2 * Padding, top - Padding, 0, HorizontalAlignment);
        }
    }

    // Cells in rows of numColumns equal columns. Added to a document, its rows flow over pages and
    // the first HeaderRows rows start each page again.
    public class PdfPTable : IElement
    {
        private readonly int columns;
        private readonly List<PdfPCell> cells = new List<PdfPCell>();

        public PdfPTable(int numColumns)
        {
            columns = numColumns;
        }

        public PdfPCell DefaultCell { get; } = new PdfPCell();

        public float TotalWidth { get; set; }

        public float WidthPercentage { get; set; } = 80;

        public int HeaderRows { get; set; }

        public void AddCell(PdfPCell cell)
        {
            cells.Add(cell);
        }

        /// <summary>
        /// An incomplete last row counts and is drawn here, while iText leaves it out unless
        /// CompleteRow fills it.
        /// </summary>
        private int RowCount => (cells.Count + columns - 1) / columns;

        private float RowHeight(Document document, int row, float width)
        {
            float height = 0;
            for (int c = row * columns; c < System.Math.Min(cells.Count, (row + 1) * columns); c++)
                height = System.Math.Max(height, cells[c].Height(document, width / columns));
            return height;
        }

        private float DrawRow(Document document, int row, float left, float top, float width)
        {
            float height = RowHeight(document, row, width);
            for (int c = row * columns; c < System.Math.Min(cells.Count, (row + 1) * columns); c++)
                cells[c].Draw(document, left + (c % columns) * width / columns, top, width / columns, height);
            return height;
        }

        // rows rowStart up to rowEnd (-1: all) with their top left corner at xPos, yPos; returns the y below them
        public float WriteSelectedRows(int rowStart, int rowEnd, float xPos, float yPos, PdfContentByte canvas)
        {
            for (int row = rowStart; row < (rowEnd < 0 ? RowCount : rowEnd); row++)
                yPos -= DrawRow(canvas.Document, row, xPos, yPos, TotalWidth);
            return yPos;
        }

        internal void AddTo(Document document)
        {
            // Any TotalWidth above 0 sets the width here, whereas iText uses it only when
            // LockedWidth is true.
            float width = TotalWidth > 0 ? TotalWidth : (document.Right - document.Left) * WidthPercentage / 100;
            float left = document.Left + (document.Right - document.Left - width) / 2;
            for (int row = 0; row < RowCount; row++)
            {
                if (document.CurrentY - RowHeight(document, row, width) < document.Bottom && document.CurrentY < document.Top)
                {
                    document.NewPage();
                    for (int header = 0; header < System.Math.Min(HeaderRows, row); header++)
                        document.CurrentY -= DrawRow(document, header, left, document.CurrentY, width);
                }
                document.CurrentY -= DrawRow(document, row, left, document.CurrentY, width);
            }
        }
    }

    public class ColumnText
    {
        public const int NO_MORE_TEXT = 1;
        private readonly PdfContentByte canvas;
        private Phrase phrase;
        private float llx, lly, urx, ury, leading;
        private int alignment;

        public ColumnText(PdfContentByte canvas)
        {
            this.canvas = canvas;
        }

        public int RunDirection { get; set; }

        public void SetSimpleColumn(Phrase phrase, float llx, float lly, float urx, float ury, float leading, int alignment)
        {
            this.phrase = phrase;
            this.llx = llx;
            this.lly = lly;
            this.urx = urx;
            this.ury = ury;
            this.leading = leading;
            this.alignment = alignment;
        }

        // writes the lines that fit in the column
        public int Go()
        {
            List<TextLine> lines = canvas.Document.Layout(phrase, urx - llx);
            int fit = System.Math.Min(lines.Count, (int)((ury - lly) / leading));
            canvas.Document.DrawLines(lines.GetRange(0, fit), llx, urx - llx, ury, leading, alignment);
            // Always NO_MORE_TEXT, even when lines were cut for lack of room; iText returns
            // NO_MORE_COLUMN then and keeps the rest.
            return NO_MORE_TEXT;
        }
    }
}
