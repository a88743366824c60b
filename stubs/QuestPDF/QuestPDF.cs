/*
 * Stand-in for the QuestPDF library, which the package registry does not serve. It holds only the
 * members that DataLink+'s AuditTrailForm calls, and lays the document out for real: the header and
 * footer are drawn on every page, the content flows over as many pages as it needs, table cells are
 * placed left to right in the defined columns, text wraps to the width it is given, a table row or
 * column item moves whole to the next page, and "Page N of M" is filled in once the page count is
 * known. Drawing and text measuring are handed to PDFsharp, with every font resolved to DejaVu Sans
 * from Debian's fonts-dejavu-core.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace QuestPDF
{
    /// <summary>
    /// Imitates the QuestPDF calls used for the audit trail report and lays the document out
    /// itself. Settings.License is stored here but never read, whereas QuestPDF will not generate a
    /// document until a license type is set.
    /// </summary>
    public static class Settings
    {
        public static LicenseType? License { get; set; }
    }
}

namespace QuestPDF.Infrastructure
{
    public enum LicenseType
    {
        Community
    }

    public sealed class PageSize
    {
        public PageSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }
        public double Height { get; }

        public PageSize Landscape() => new PageSize(Math.Max(Width, Height), Math.Min(Width, Height));
    }

    /// <summary>
    /// Unset values are taken from the style the text sits in, and in the end from the page's
    /// default text style.
    /// </summary>
    public class TextStyle
    {
        internal double? Size;
        internal bool? IsBold;
        internal string? Color;

        public TextStyle FontSize(float value) { Size = value; return this; }
        public TextStyle Bold() { IsBold = true; return this; }
        public TextStyle FontColor(string color) { Color = color; return this; }

        internal TextStyle Over(TextStyle parent) =>
            new TextStyle { Size = Size ?? parent.Size, IsBold = IsBold ?? parent.IsBold, Color = Color ?? parent.Color };
    }
}

namespace QuestPDF.Helpers
{
    public static class PageSizes
    {
        public static PageSize A4 => new PageSize(595.28, 841.89);
    }

    public static class Colors
    {
        public const string White = "#FFFFFF";

        public static class Grey
        {
            public const string Lighten2 = "#E0E0E0";
            public const string Lighten4 = "#F5F5F5";
        }
    }
}

namespace QuestPDF.Fluent
{
    public sealed class Document
    {
        private readonly List<PageDescriptor> _pages = new List<PageDescriptor>();

        static Document()
        {
            GlobalFontSettings.FontResolver = new DejaVuFontResolver();
        }

        public static Document Create(Action<DocumentContainer> handler)
        {
            var document = new Document();
            handler(new DocumentContainer(document._pages));
            return document;
        }

        /// <summary>
        /// PDFsharp asks for the current region on each new page, and Mono has none for a neutral
        /// culture such as "en", so a specific culture of the same language stands in meanwhile.
        /// </summary>
        public void GeneratePdf(string filePath)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            if (culture.IsNeutralCulture)
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture.Name);
            try
            {
                using (var pdf = new PdfDocument())
                {
                    foreach (var page in _pages)
                        page.Render(pdf);
                    pdf.Save(filePath);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }

    public sealed class DocumentContainer
    {
        private readonly List<PageDescriptor> _pages;

        internal DocumentContainer(List<PageDescriptor> pages) => _pages = pages;

        public void Page(Action<PageDescriptor> handler)
        {
            var page = new PageDescriptor();
            handler(page);
            _pages.Add(page);
        }
    }

    public sealed class PageDescriptor
    {
        private PageSize _size = PageSizes.A4;
        private double _margin;
        private TextStyle _style = new TextStyle { Size = 12, IsBold = false, Color = "#000000" };
        private readonly Container _header = new Container();
        private readonly Container _content = new Container();
        private readonly Container _footer = new Container();

        public void Size(PageSize size) => _size = size;
        public void Margin(float value) => _margin = value;
        public void DefaultTextStyle(Func<TextStyle, TextStyle> handler) => _style = handler(new TextStyle()).Over(_style);
        public Container Header() => _header;
        public Container Content() => _content;
        public Container Footer() => _footer;

        /// <summary>
        /// Lays the content out first, so the page count is known before any page is drawn.
        /// </summary>
        internal void Render(PdfDocument pdf)
        {
            var ctx = new RenderContext(_style, XGraphics.CreateMeasureContext(new XSize(_size.Width, _size.Height), XGraphicsUnit.Point, XPageDirection.Downwards));
            double width = _size.Width - 2 * _margin;
            double headerHeight = _header.Measure(ctx, width).Height;
            double footerHeight = _footer.Measure(ctx, width).Height;
            double bodyHeight = _size.Height - 2 * _margin - headerHeight - footerHeight;

            var pages = new List<List<(Element Piece, double Height)>> { new List<(Element, double)>() };
            double used = 0;
            foreach (var piece in _content.Pieces())
            {
                double height = piece.Measure(ctx, width).Height;
                // A piece taller than the whole body still goes alone onto an empty page, where it
                // runs past the body into the footer area. QuestPDF instead splits text across
                // pages, and throws a layout exception for content that can never fit.
                if (used + height > bodyHeight && pages[pages.Count - 1].Count > 0)
                {
                    pages.Add(new List<(Element, double)>());
                    used = 0;
                }
                pages[pages.Count - 1].Add((piece, height));
                used += height;
            }

            ctx.TotalPages = pages.Count;
            for (int i = 0; i < pages.Count; i++)
            {
                var page = pdf.AddPage();
                page.Width = XUnit.FromPoint(_size.Width);
                page.Height = XUnit.FromPoint(_size.Height);
                using (var gfx = XGraphics.FromPdfPage(page))
                {
                    ctx.Gfx = gfx;
                    ctx.PageNumber = i + 1;
                    _header.Draw(ctx, new XRect(_margin, _margin, width, headerHeight));
                    double y = _margin + headerHeight;
                    foreach (var (piece, height) in pages[i])
                    {
                        piece.Draw(ctx, new XRect(_margin, y, width, height));
                        y += height;
                    }
                    _footer.Draw(ctx, new XRect(_margin, _size.Height - _margin - footerHeight, width, footerHeight));
                }
            }
        }
    }

    internal sealed class RenderContext
    {
        private readonly Dictionary<(double, bool), XFont> _fonts = new Dictionary<(double, bool), XFont>();

        public RenderContext(TextStyle style, XGraphics gfx)
        {
            Style = style;
            Gfx = gfx;
        }

        public TextStyle Style { get; }
        public XGraphics Gfx { get; set; }
        public int PageNumber { get; set; }
        public int TotalPages { get; set; }

        public XFont Font(TextStyle style)
        {
            var key = (style.Size ?? 12, style.IsBold ?? false);
            if (!_fonts.TryGetValue(key, out var font))
                _fonts[key] = font = new XFont("DejaVu Sans", key.Item1, key.Item2 ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            return font;
        }

        /// <summary>
        /// Only the low six hex digits are used. The alpha of an "#AARRGGBB" value is dropped, and
        /// a short "#RGB" form gives a different colour. QuestPDF accepts both of these forms.
        /// </summary>
        public static XColor Color(string hex)
        {
            int rgb = Convert.ToInt32(hex.TrimStart('#'), 16);
            return XColor.FromArgb((rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
        }
    }

    /// <summary>
    /// Measure gives the natural size within the available width; Draw fills the area it is given.
    /// Pieces are the parts that may go to different pages: one, unless the element is a column or a
    /// table.
    /// </summary>
    public abstract class Element
    {
        internal abstract XSize Measure(RenderContext ctx, double width);
        internal abstract void Draw(RenderContext ctx, XRect area);
        internal virtual IEnumerable<Element> Pieces() { yield return this; }
    }

    /// <summary>
    /// The slot every fluent call fills: a wrapper call puts an element here and returns the slot
    /// inside it.
    /// </summary>
    public class Container : Element
    {
        private Element? _child;
        private Element? _owner;

        private Container Wrap(Wrapper wrapper)
        {
            _child = wrapper;
            wrapper.Inner._owner = wrapper;
            return wrapper.Inner;
        }

        public Container PaddingTop(float value) => Wrap(new Padding { Top = value });
        public Container Padding(float value) => Wrap(new Padding { Top = value, Left = value, Right = value, Bottom = value });
        public Container Background(string color) => Wrap(new Background(color));
        public Container BorderBottom(float width) => Wrap(new BorderBottomLine(width));
        public Container AlignLeft() => Wrap(new Align(center: false, middle: false));
        public Container AlignCenter() => Wrap(new Align(center: true, middle: false));
        public Container AlignMiddle() => Wrap(new Align(center: false, middle: true));

        internal void Put(Element element) => _child = element;

        public Container BorderColor(string color)
        {
            if (_owner is BorderBottomLine border) border.Color = color;
            return this;
        }

        public void Column(Action<ColumnDescriptor> handler)
        {
            var column = new ColumnDescriptor();
            handler(column);
            _child = column;
        }

        public void Table(Action<TableDescriptor> handler)
        {
            var table = new TableDescriptor();
            handler(table);
            _child = table;
        }

        public LineDescriptor LineHorizontal(float thickness)
        {
            var line = new LineDescriptor(thickness);
            _child = line;
            return line;
        }

        public TextSpanDescriptor Text(string text)
        {
            var descriptor = new TextDescriptor();
            _child = descriptor;
            return descriptor.Span(text);
        }

        public void Text(Action<TextDescriptor> handler)
        {
            var descriptor = new TextDescriptor();
            handler(descriptor);
            _child = descriptor;
        }

        internal override XSize Measure(RenderContext ctx, double width) => _child?.Measure(ctx, width) ?? new XSize(0, 0);
        internal override void Draw(RenderContext ctx, XRect area) => _child?.Draw(ctx, area);
        internal override IEnumerable<Element> Pieces() => _child?.Pieces() ?? Enumerable.Empty<Element>();
    }

    internal abstract class Wrapper : Element
    {
        public readonly Container Inner = new Container();
    }

    internal sealed class Padding : Wrapper
    {
        public double Top, Left, Right, Bottom;

        internal override XSize Measure(RenderContext ctx, double width)
        {
            var size = Inner.Measure(ctx, width - Left - Right);
            return new XSize(size.Width + Left + Right, size.Height + Top + Bottom);
        }

        internal override void Draw(RenderContext ctx, XRect area) =>
            Inner.Draw(ctx, new XRect(area.X + Left, area.Y + Top, area.Width - Left - Right, area.Height - Top - Bottom));

        /// <summary>
        /// The top padding goes with the first piece and the bottom padding with the last.
        /// </summary>
        internal override IEnumerable<Element> Pieces()
        {
            var pieces = Inner.Pieces().ToList();
            for (int i = 0; i < pieces.Count; i++)
            {
                var padding = new Padding { Left = Left, Right = Right, Top = i == 0 ? Top : 0, Bottom = i == pieces.Count - 1 ? Bottom : 0 };
                padding.Inner.Put(pieces[i]);
                yield return padding;
            }
        }
    }

    internal sealed class Background : Wrapper
    {
        private readonly string _color;

        public Background(string color) => _color = color;

        internal override XSize Measure(RenderContext ctx, double width) => Inner.Measure(ctx, width);

        internal override void Draw(RenderContext ctx, XRect area)
        {
            ctx.Gfx.DrawRectangle(new XSolidBrush(RenderContext.Color(_color)), area);
            Inner.Draw(ctx, area);
        }
    }

    internal sealed class BorderBottomLine : Wrapper
    {
        private readonly double _width;
        public string Color = "#000000";

        public BorderBottomLine(double width) => _width = width;

        internal override XSize Measure(RenderContext ctx, double width) => Inner.Measure(ctx, width);

        internal override void Draw(RenderContext ctx, XRect area)
        {
            Inner.Draw(ctx, area);
            double y = area.Bottom - _width / 2;
            ctx.Gfx.DrawLine(new XPen(RenderContext.Color(Color), _width), area.Left, y, area.Right, y);
        }
    }

    internal sealed class Align : Wrapper
    {
        private readonly bool _center;
        private readonly bool _middle;

        public Align(bool center, bool middle)
        {
            _center = center;
            _middle = middle;
        }

        internal override XSize Measure(RenderContext ctx, double width) => Inner.Measure(ctx, width);

        internal override void Draw(RenderContext ctx, XRect area)
        {
            var size = Inner.Measure(ctx, area.Width);
            double x = _center ? area.X + (area.Width - size.Width) / 2 : area.X;
            double y = _middle ? area.Y + (area.Height - size.Height) / 2 : area.Y;
            Inner.Draw(ctx, new XRect(x, y, _center ? size.Width : area.Width, _middle ? size.Height : area.Height));
        }
    }

    public sealed class LineDescriptor : Element
    {
        private readonly double _thickness;
        private string _color = "#000000";

        internal LineDescriptor(double thickness) => _thickness = thickness;

        public LineDescriptor LineColor(string color) { _color = color; return this; }

        internal override XSize Measure(RenderContext ctx, double width) => new XSize(width, _thickness);

        internal override void Draw(RenderContext ctx, XRect area)
        {
            double y = area.Y + _thickness / 2;
            ctx.Gfx.DrawLine(new XPen(RenderContext.Color(_color), _thickness), area.Left, y, area.Right, y);
        }
    }

    /// <summary>
    /// Draws its pieces one under the other.
    /// </summary>
    public abstract class Stack : Element
    {
        internal override XSize Measure(RenderContext ctx, double width)
        {
            double naturalWidth = 0, height = 0;
            foreach (var piece in Pieces())
            {
                var size = piece.Measure(ctx, width);
                naturalWidth = Math.Max(naturalWidth, size.Width);
                height += size.Height;
            }
            return new XSize(naturalWidth, height);
        }

        internal override void Draw(RenderContext ctx, XRect area)
        {
            double y = area.Y;
            foreach (var piece in Pieces())
            {
                double height = piece.Measure(ctx, area.Width).Height;
                piece.Draw(ctx, new XRect(area.X, y, area.Width, height));
                y += height;
            }
        }
    }

    public sealed class ColumnDescriptor : Stack
    {
        internal readonly List<Element> Items = new List<Element>();

        public Container Item()
        {
            var item = new Container();
            Items.Add(item);
            return item;
        }

        internal override IEnumerable<Element> Pieces() => Items.SelectMany(item => item.Pieces());
    }

    public sealed class TableColumnsDefinitionDescriptor
    {
        internal readonly List<(double Constant, double Relative)> Columns = new List<(double, double)>();

        public void ConstantColumn(float width) => Columns.Add((width, 0));
        public void RelativeColumn(float width = 1) => Columns.Add((0, width));
    }

    public sealed class TableDescriptor : Stack
    {
        private readonly TableColumnsDefinitionDescriptor _columns = new TableColumnsDefinitionDescriptor();
        private readonly List<Container> _cells = new List<Container>();

        public void ColumnsDefinition(Action<TableColumnsDefinitionDescriptor> handler) => handler(_columns);

        public Container Cell()
        {
            var cell = new Container();
            _cells.Add(cell);
            return cell;
        }

        /// <summary>
        /// Constant columns keep their width; relative columns share what is left in proportion.
        /// </summary>
        internal double[] Widths(double width)
        {
            double fixedWidth = _columns.Columns.Sum(c => c.Constant);
            double relativeTotal = _columns.Columns.Sum(c => c.Relative);
            return _columns.Columns
                .Select(c => c.Relative > 0 ? Math.Max(0, width - fixedWidth) * c.Relative / relativeTotal : c.Constant)
                .ToArray();
        }

        internal override IEnumerable<Element> Pieces()
        {
            int count = _columns.Columns.Count;
            for (int i = 0; i < _cells.Count; i += count)
                yield return new TableRow(this, _cells.Skip(i).Take(count).ToList());
        }
    }

    internal sealed class TableRow : Element
    {
        private readonly TableDescriptor _table;
        private readonly List<Container> _cells;

        public TableRow(TableDescriptor table, List<Container> cells)
        {
            _table = table;
            _cells = cells;
        }

        internal override XSize Measure(RenderContext ctx, double width)
        {
            var widths = _table.Widths(width);
            double height = 0;
            for (int i = 0; i < _cells.Count; i++)
                height = Math.Max(height, _cells[i].Measure(ctx, widths[i]).Height);
            return new XSize(width, height);
        }

        internal override void Draw(RenderContext ctx, XRect area)
        {
            var widths = _table.Widths(area.Width);
            double x = area.X;
            for (int i = 0; i < _cells.Count; i++)
            {
                _cells[i].Draw(ctx, new XRect(x, area.Y, widths[i], area.Height));
                x += widths[i];
            }
        }
    }

    public sealed class TextSpanDescriptor
    {
        internal readonly Func<RenderContext, string> Content;
        internal readonly TextStyle Style = new TextStyle();

        internal TextSpanDescriptor(Func<RenderContext, string> content) => Content = content;

        public TextSpanDescriptor FontSize(float value) { Style.FontSize(value); return this; }
        public TextSpanDescriptor Bold() { Style.Bold(); return this; }
        public TextSpanDescriptor FontColor(string color) { Style.FontColor(color); return this; }
    }

    public sealed class TextDescriptor : Element
    {
        private static readonly Regex Words = new Regex(@"\S+\s*|\s+");
        private readonly List<TextSpanDescriptor> _spans = new List<TextSpanDescriptor>();

        public TextSpanDescriptor Span(string text) => Add(ctx => text);
        public TextSpanDescriptor CurrentPageNumber() => Add(ctx => ctx.PageNumber.ToString());
        public TextSpanDescriptor TotalPages() => Add(ctx => ctx.TotalPages.ToString());

        private TextSpanDescriptor Add(Func<RenderContext, string> content)
        {
            var span = new TextSpanDescriptor(content);
            _spans.Add(span);
            return span;
        }

        private sealed class Line
        {
            public readonly List<(string Text, XFont Font, XColor Color, double X)> Parts = new List<(string, XFont, XColor, double)>();
            public double Width, Height;
        }

        /// <summary>
        /// Breaks between words; a word wider than the whole width is broken between characters.
        /// </summary>
        private List<Line> Lines(RenderContext ctx, double width)
        {
            var lines = new List<Line> { new Line() };
            foreach (var span in _spans)
            {
                var style = span.Style.Over(ctx.Style);
                var font = ctx.Font(style);
                var color = RenderContext.Color(style.Color ?? "#000000");
                var pieces = new Queue<string>(Words.Matches(span.Content(ctx)).Cast<Match>().Select(m => m.Value));
                while (pieces.Count > 0)
                {
                    string piece = pieces.Dequeue();
                    var line = lines[lines.Count - 1];
                    double fitWidth = ctx.Gfx.MeasureString(piece.TrimEnd(), font).Width;
                    if (line.Width + fitWidth > width && line.Parts.Count > 0)
                    {
                        lines.Add(line = new Line());
                        if (piece.Trim().Length == 0) continue;
                    }
                    else if (fitWidth > width && piece.Length > 1)
                    {
                        int fit = 1;
                        while (fit < piece.Length && ctx.Gfx.MeasureString(piece.Substring(0, fit + 1), font).Width <= width) fit++;
                        pieces = new Queue<string>(new[] { piece.Substring(0, fit), piece.Substring(fit) }.Concat(pieces));
                        continue;
                    }
                    line.Parts.Add((piece, font, color, line.Width));
                    line.Width += ctx.Gfx.MeasureString(piece, font).Width;
                    line.Height = Math.Max(line.Height, font.GetHeight());
                }
            }
            return lines;
        }

        internal override XSize Measure(RenderContext ctx, double width)
        {
            var lines = Lines(ctx, width);
            return new XSize(Math.Min(width, lines.Max(l => l.Width)), lines.Sum(l => l.Height));
        }

        internal override void Draw(RenderContext ctx, XRect area)
        {
            double y = area.Y;
            foreach (var line in Lines(ctx, area.Width))
            {
                foreach (var part in line.Parts)
                    ctx.Gfx.DrawString(part.Text, part.Font, new XSolidBrush(part.Color), area.X + part.X, y, XStringFormats.TopLeft);
                y += line.Height;
            }
        }
    }

    /// <summary>
    /// Every family resolves to DejaVu Sans, regular or bold.
    /// </summary>
    internal sealed class DejaVuFontResolver : IFontResolver
    {
        public FontResolverInfo? ResolveTypeface(string familyName, bool bold, bool italic) =>
            new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans");

        public byte[]? GetFont(string faceName) =>
            File.ReadAllBytes(Path.Combine("/usr/share/fonts/truetype/dejavu", faceName + ".ttf"));
    }
}
