// Stand-in for iTextSharp (not served by NuGet): the iTextSharp.text members that PDFFooter and the
// bar-list report call, and no others. It lays out and draws real PDF pages with PDFsharp.
using System.Collections.Generic;
using System.IO;
using iTextSharp.text.pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace iTextSharp.text
{
    public interface IElement { }

    public class Element
    {
        public const int ALIGN_LEFT = 0;
        public const int ALIGN_CENTER = 1;
        public const int ALIGN_RIGHT = 2;
    }

    public class Rectangle
    {
        public Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }

        public Rectangle Rotate() => new Rectangle(Height, Width);
    }

    public class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(595, 842);
    }

    public class BaseColor
    {
        public static readonly BaseColor BLACK = new BaseColor(XColors.Black);
        public static readonly BaseColor BLUE = new BaseColor(XColors.Blue);
        public static readonly BaseColor LIGHT_GRAY = new BaseColor(XColors.LightGray);

        internal readonly XBrush Brush;

        private BaseColor(XColor color)
        {
            Brush = new XSolidBrush(color);
        }
    }

    public class Font
    {
        public const int NORMAL = 0;
        public const int BOLD = 1;

        internal readonly XFont XFont;
        internal readonly BaseColor Color;
        internal readonly float Size;

        public Font(BaseFont bf, float size, int style, BaseColor color = null)
        {
            Size = size;
            Color = color ?? BaseColor.BLACK;
            // Only BOLD is told apart; any other style, such as 2 for italic or 3 for bold italic
            // in iText, draws as regular here.
            XFont = new XFont(bf.FamilyName, size, style == BOLD ? XFontStyleEx.Bold : XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
        }
    }

    // Text runs, each in its own font; an Anchor's runs carry its link.
    public class Phrase : IElement
    {
        internal readonly List<Phrase> Parts = new List<Phrase>();
        internal readonly string Text;
        internal readonly Font Font;

        public Phrase() { }

        public Phrase(string text, Font font)
        {
            Text = text ?? "";
            Font = font;
        }

        public bool Add(Phrase element)
        {
            Parts.Add(element);
            return true;
        }

        internal virtual IEnumerable<(string text, Font font, string link)> Runs(string link = null)
        {
            if (Text != null) yield return (Text, Font, link);
            foreach (Phrase part in Parts)
                foreach (var run in part.Runs(link))
                    yield return run;
        }
    }

    public class Anchor : Phrase
    {
        public Anchor(string text, Font font) : base(text, font) { }

        public string Reference { get; set; }

        internal override IEnumerable<(string text, Font font, string link)> Runs(string link = null) => base.Runs(Reference ?? link);
    }

    public class Image : IElement
    {
        internal readonly XImage XImage;

        private Image(XImage image)
        {
            XImage = image;
        }

        public static Image GetInstance(byte[] imgb) => new Image(XImage.FromStream(new MemoryStream(imgb)));
    }

    // A document of pages between margins; what is added flows down the page and on to new pages,
    // and the writer's page event is told of the document's opening, each page's start and end, and its close.
    public class Document
    {
        private readonly Rectangle pageSize;
        private readonly float marginLeft, marginRight, marginTop, marginBottom;
        private PdfDocument pdf;
        internal PdfWriter Writer;
        internal PdfPage Page;
        internal XGraphics Graphics;
        internal float CurrentY;

        public Document() : this(PageSize.A4) { }

        public Document(Rectangle pageSize) : this(pageSize, 36, 36, 36, 36) { }

        public Document(Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            this.pageSize = pageSize;
            this.marginLeft = marginLeft;
            this.marginRight = marginRight;
            this.marginTop = marginTop;
            this.marginBottom = marginBottom;
        }

        public float Left => marginLeft;

        public float Right => pageSize.Width - marginRight;

        public float Top => pageSize.Height - marginTop;

        public float Bottom => marginBottom;

        internal float PageHeight => pageSize.Height;

        public void Open()
        {
            pdf = new PdfDocument();
            StartPage(true);
        }

        public bool Add(IElement element)
        {
            // Only a PdfPTable is laid out; any other element is dropped yet still reported as
            // added, whereas iText draws paragraphs, phrases and images too.
            if (element is PdfPTable table) table.AddTo(this);
            return true;
        }

        public void Close()
        {
            EndPage();
            Writer.PageEvent?.OnCloseDocument(Writer, this);
            pdf.Save(Writer.Stream, false);
            // The output stream is flushed but left open, while iText's writer closes it on Close
            // by default.
            Writer.Stream.Flush();
        }

        internal void NewPage()
        {
            EndPage();
            StartPage(false);
        }

        private void StartPage(bool first)
        {
            Page = pdf.AddPage();
            Page.Width = XUnit.FromPoint(pageSize.Width);
            Page.Height = XUnit.FromPoint(pageSize.Height);
            Graphics = XGraphics.FromPdfPage(Page);
            CurrentY = Top;
            if (first) Writer.PageEvent?.OnOpenDocument(Writer, this);
            Writer.PageEvent?.OnStartPage(Writer, this);
        }

        private void EndPage()
        {
            Writer.PageEvent?.OnEndPage(Writer, this);
            Graphics.Dispose();
        }

        // draws laid-out lines with the first line's top at top (PDF points from the page's foot)
        internal void DrawLines(List<TextLine> lines, float left, float width, float top, float leading, int alignment)
        {
            float y = top;
            foreach (TextLine line in lines)
            {
                float lineLeading = leading > 0 ? leading : line.Leading;
                float baseline = y - lineLeading * 0.8f;
                float x = alignment == Element.ALIGN_CENTER ? left + (width - line.Width) / 2 : alignment == Element.ALIGN_RIGHT ? left + width - line.Width : left;
                foreach (var run in line.Runs)
                {
                    double runWidth = Graphics.MeasureString(run.text, run.font.XFont).Width;
                    Graphics.DrawString(run.text, run.font.XFont, run.font.Color.Brush, x, PageHeight - baseline, XStringFormats.BaseLineLeft);
                    // Each link becomes a web link, so a reference starting with # does not jump
                    // to a named spot inside the PDF as iText's Anchor does.
                    if (run.link != null && run.text.Trim().Length > 0)
                        Page.AddWebLink(new PdfRectangle(new XRect(x, baseline - run.font.Size * 0.25, runWidth, run.font.Size * 1.2)), run.link);
                    x += (float)runWidth;
                }
                y -= lineLeading;
            }
        }

        // breaks a phrase into lines at its line breaks and where a word would pass width
        internal List<TextLine> Layout(Phrase phrase, float width)
        {
            List<TextLine> lines = new List<TextLine> { new TextLine() };
            foreach (var run in phrase.Runs())
            {
                string[] paragraphs = run.text.Split('\n');
                for (int p = 0; p < paragraphs.Length; p++)
                {
                    if (p > 0) lines.Add(new TextLine());
                    foreach (string word in paragraphs[p].Split(' '))
                    {
                        TextLine line = lines[lines.Count - 1];
                        string piece = line.Width > 0 ? " " + word : word;
                        float pieceWidth = (float)Graphics.MeasureString(piece, run.font.XFont).Width;
                        if (line.Width > 0 && line.Width + pieceWidth > width)
                        {
                            line = new TextLine();
                            lines.Add(line);
                            piece = word;
                            pieceWidth = (float)Graphics.MeasureString(piece, run.font.XFont).Width;
                        }
                        line.Runs.Add((piece, run.font, run.link));
                        line.Width += pieceWidth;
                        line.Leading = System.Math.Max(line.Leading, run.font.Size * 1.5f);
                    }
                }
            }
            foreach (TextLine line in lines)
                if (line.Leading == 0) line.Leading = 12 * 1.5f;
            return lines;
        }
    }

    internal class TextLine
    {
        internal readonly List<(string text, Font font, string link)> Runs = new List<(string text, Font font, string link)>();
        internal float Width;
        internal float Leading;
    }
}
