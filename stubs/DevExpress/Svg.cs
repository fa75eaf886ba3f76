// Stand-in for DevExpress WinForms (DevExpress.Utils.Svg): SVG documents kept as their text,
// built from circle elements, and drawn by the Svg package.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.Utils.Svg
{
    public static class SvgLoader
    {
        public static SvgImage LoadFromStream(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            // The bytes are kept unparsed in this stub, so Elements stays empty for a loaded image
            // and a malformed file fails only when it is rendered. DevExpress parses the SVG into
            // elements while loading.
            return ms.ToArray();
        }

        public static SvgImage LoadFromFile(string path)
        {
            return File.ReadAllBytes(path);
        }
    }

    public class SvgImage
    {
        static readonly XNamespace ns = "http://www.w3.org/2000/svg";

        // 读入的文档; 为空时由 Elements 生成
        byte[] document;

        public List<SvgElement> Elements { get; } = new List<SvgElement>();

        public static implicit operator SvgImage(byte[] document)
        {
            return new SvgImage { document = document };
        }

        public void Save(Stream stream)
        {
            var data = Document();
            stream.Write(data, 0, data.Length);
        }

        /// <summary>按给定大小绘制; 本替身只有一种绘法, 不读后两个开关</summary>
        public Image Render(Size size, object palette, DefaultBoolean pixelSnapping, DefaultBoolean useCache)
        {
            // Drawing goes through the Svg package. The palette argument is ignored here as well,
            // whereas DevExpress uses it to recolor the image.
            var svg = global::Svg.SvgDocument.Open<global::Svg.SvgDocument>(new MemoryStream(Document()));
            // 按 viewBox 缩放到给定大小; 没有 viewBox 的按它自己的宽高
            if (svg.ViewBox.Width <= 0)
            {
                var natural = svg.GetDimensions();
                svg.ViewBox = new global::Svg.SvgViewBox(0, 0, natural.Width, natural.Height);
            }
            svg.Width = size.Width;
            svg.Height = size.Height;
            var image = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(image))
                svg.Draw(g);
            return image;
        }

        byte[] Document()
        {
            if (document != null) return document;
            var ms = new MemoryStream();
            new XDocument(Elements.Select(e => e.ToXml(ns))).Save(ms);
            return ms.ToArray();
        }
    }

    public class SvgElementProperties
    {
        public string Fill { get; set; }
        public double Opacity { get; set; } = 1;
    }

    public class SvgViewBox
    {
        public SvgViewBox(double minX, double minY, double width, double height)
        {
            Text = string.Join(" ", new[] { minX, minY, width, height }.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        internal string Text { get; }
    }

    public abstract class SvgElement
    {
        internal abstract XElement ToXml(XNamespace ns);
    }

    public class SvgRoot : SvgElement
    {
        double? x, y, width, height;
        SvgViewBox viewBox;
        SvgElementProperties properties;

        public List<SvgElement> Elements { get; } = new List<SvgElement>();

        public static SvgRoot Create(SvgElementProperties properties, double? x, double? y, double? width, double? height, SvgViewBox viewBox)
        {
            return new SvgRoot { properties = properties, x = x, y = y, width = width, height = height, viewBox = viewBox };
        }

        internal override XElement ToXml(XNamespace ns)
        {
            // 空值的属性不写
            return new XElement(ns + "svg", viewBox == null ? null : new XAttribute("viewBox", viewBox.Text),
                properties.Fill == null ? null : new XAttribute("fill", properties.Fill),
                x == null ? null : new XAttribute("x", x), y == null ? null : new XAttribute("y", y),
                width == null ? null : new XAttribute("width", width), height == null ? null : new XAttribute("height", height),
                Elements.Select(e => e.ToXml(ns)));
        }
    }

    public class SvgCircle : SvgElement
    {
        double cx, cy, r;
        SvgElementProperties properties;

        public static SvgCircle Create(SvgElementProperties properties, double cx, double cy, double r)
        {
            return new SvgCircle { properties = properties, cx = cx, cy = cy, r = r };
        }

        internal override XElement ToXml(XNamespace ns)
        {
            return new XElement(ns + "circle", new XAttribute("cx", cx), new XAttribute("cy", cy), new XAttribute("r", r),
                new XAttribute("fill", properties.Fill ?? "none"), new XAttribute("opacity", properties.Opacity));
        }
    }
}
