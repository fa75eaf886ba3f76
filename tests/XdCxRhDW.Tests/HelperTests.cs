/*
 * Tests SvgHelper's icons together with ColorHelper, MD5Helper and MsgBoxHelper. Icons are
 * rendered to bitmaps and checked at single pixels through Ui.Html, which also requires the pixel
 * to be opaque. Spots the shape should not cover are checked for zero alpha. The culture case and
 * the message-box case run inside Ui.Run.
 */
using DevExpress.Utils.Svg;
using DxHelper;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using XdCxRhDw.Framework;
using Xunit;

namespace XdCxRhDW.Tests
{
    public class HelperTests
    {
        [Fact]
        public void IconRendersAtTheAskedSizeInTheAskedColour()
        {
            // A size of 48×40 checks that width and height are applied separately: the centre (24,
            // 20) is the red glyph and the corner (2, 2) is transparent.
            var image = SvgHelper.SvgToImage(SvgHelper.CreateAdd("#FF0000"), 48, 40);
            Assert.Equal(48, image.Width);
            Assert.Equal(40, image.Height);
            Assert.Equal("#FF0000", Ui.Html(image, 24, 20));
            Assert.Equal(0, ((System.Drawing.Bitmap)image).GetPixel(2, 2).A);
        }

        [Fact]
        public void EveryIconDraws()
        {
            // Calls every public method whose name starts with Create. Each parameter gets its
            // default value or, if it has none, the string "Blue", so every such parameter without
            // a default must accept a string.
            foreach (var create in typeof(SvgHelper).GetMethods().Where(m => m.Name.StartsWith("Create")))
            {
                var args = create.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue : "Blue").ToArray();
                var image = (Bitmap)SvgHelper.SvgToImage((SvgImage)create.Invoke(null, args), 32, 32);
                // At least one of the 32×32 pixels must have nonzero alpha; the method name is the
                // failure message.
                Assert.True(Enumerable.Range(0, 32 * 32).Any(i => image.GetPixel(i % 32, i / 32).A > 0), create.Name);
            }
        }

        [Fact]
        public void CloseIconTakesItsDefaultColourAndItsOpacityInAnyCulture()
        {
            // An empty colour string falls back to the close icon's default colour.
            Assert.Equal("#D11C1C", Ui.Html(SvgHelper.SvgToImage(SvgHelper.CreateClose(""), 32, 32), 16, 16));
            Ui.Run(() =>
            {
                // German culture writes 0.5 as "0,5". An alpha between 100 and 160, around half of
                // 255, shows the opacity still reaches the drawing correctly.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.InRange(((Bitmap)SvgHelper.SvgToImage(SvgHelper.CreateClose("#D11C1C", 0.5), 32, 32)).GetPixel(16, 16).A, 100, 160);
            });
        }

        [Fact]
        public void CycleIsColouredByItsKey()
        {
            Assert.Equal("#FF0000", Ui.Html(SvgHelper.SvgToImage(SvgHelper.CreateCycle("Red"), 32, 32), 16, 16));

            var sat = SvgHelper.CreateCycle("sat-1");
            // The same key returns the same SvgImage instance, so icons are cached per key.
            Assert.Same(sat, SvgHelper.CreateCycle("sat-1"));
            // A key that is not a colour name takes its colour from ColorHelper, so two fresh keys
            // get different palette entries.
            Assert.Equal(ColorHelper.GetHtmlColor("sat-1"), Ui.Html(SvgHelper.SvgToImage(sat, 32, 32), 16, 16));
            Assert.NotEqual(Ui.Html(SvgHelper.SvgToImage(sat, 32, 32), 16, 16), Ui.Html(SvgHelper.SvgToImage(SvgHelper.CreateCycle("sat-2"), 32, 32), 16, 16));

            // 同色不同透明度或大小各是一个圆; 奇数宽高时圆在正中
            Assert.InRange(((Bitmap)SvgHelper.SvgToImage(SvgHelper.CreateCycle("Red", 0.5), 32, 32)).GetPixel(16, 16).A, 100, 160);
            Assert.Equal("#FF0000", Ui.Html(SvgHelper.SvgToImage(SvgHelper.CreateCycle("Red", 1, 3, 3, 1), 30, 30), 22, 15));

            // Null and empty keys share one cached icon, coloured as ColorHelper colours the empty
            // key.
            Assert.Same(SvgHelper.CreateCycle(""), SvgHelper.CreateCycle(null));
            Assert.Equal(ColorHelper.GetHtmlColor(""), Ui.Html(SvgHelper.SvgToImage(SvgHelper.CreateCycle(null), 32, 32), 16, 16));
        }

        [Fact]
        public void SvgFileIsLoadedAndRendered()
        {
            // The first file has a 10×10 viewBox with a rectangle over its top half. At 20×20 that
            // scales by 2, so (10, 4) is green and (10, 15) in the lower half is empty.
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "<svg xmlns='http://www.w3.org/2000/svg' viewBox='0 0 10 10'><rect width='10' height='5' fill='#00FF00'/></svg>");
            var image = SvgHelper.SvgToImage(SvgHelper.LoadFromFile(path), 20, 20);
            Assert.Equal("#00FF00", Ui.Html(image, 10, 4));
            Assert.Equal(0, ((System.Drawing.Bitmap)image).GetPixel(10, 15).A);

            // 没有 viewBox 的文件按它的宽高缩放
            File.WriteAllText(path, "<svg xmlns='http://www.w3.org/2000/svg' width='10' height='10'><rect width='10' height='5' fill='#00FF00'/></svg>");
            // A width and height of 10 give the same 2× scale: (15, 8) maps back to (7.5, 4),
            // inside the rectangle.
            Assert.Equal("#00FF00", Ui.Html(SvgHelper.SvgToImage(SvgHelper.LoadFromFile(path), 20, 20), 15, 8));
        }

        [Fact]
        public void HtmlColourIsHashAndSixHexDigits()
        {
            // Lowercase hex passes; a missing hash, only five digits or a non-hex letter each
            // fail.
            Assert.True(SvgHelper.IsHtmlColor("#1177d7"));
            Assert.False(SvgHelper.IsHtmlColor("1177D7"));
            Assert.False(SvgHelper.IsHtmlColor("#1177D"));
            Assert.False(SvgHelper.IsHtmlColor("#1177DG"));
        }

        [Fact]
        public void Md5IsOfTheUtf8Bytes()
        {
            // The second input is non-ASCII, so it checks that the hash is taken over UTF-8 bytes.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Helper.StrToMD5("abc"));
            Assert.Equal("eaaf95ff2300b84f90fb44073a8e9c27", MD5Helper.StrToMD5("信号"));
        }

        [Fact]
        public void MessageBoxesAreAnsweredByTheirButtons()
        {
            Ui.Run(() =>
            {
                // Armed before the call because the message box blocks until a button is pressed;
                // its modal loop pumps the timer that presses it.
                var answered = Ui.Answer("OK");
                MsgBoxHelper.ShowError("错误");
                Assert.True(answered());
                Ui.Answer("Yes");
                Assert.True(MsgBoxHelper.ShowConfirm("确认?"));
                Ui.Answer("No");
                Assert.False(MsgBoxHelper.ShowConfirm("确认?"));
            });
        }
    }
}
