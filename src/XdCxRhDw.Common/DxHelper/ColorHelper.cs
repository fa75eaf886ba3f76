/*
 * Turns a key into a "#RRGGBB" string. A known .NET colour name gives its own RGB and takes no
 * palette slot. Any other key gets the next palette entry on first use and keeps it in a static
 * map.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DxHelper
{
    public static class ColorHelper
    {
        // 依次分给新键的颜色
        static readonly string[] palette =
        {
            "#1177D7", "#D11C1C", "#039C23", "#FFB115", "#7B3FBF", "#00A5A5",
            "#E05FA0", "#8B5A2B", "#727272", "#3C3C96", "#96B400", "#FF6E00",
        };

        static readonly Dictionary<string, string> colors = new Dictionary<string, string>();

        /// <summary>
        /// 按键取颜色"#RRGGBB": 颜色名取该颜色, 其它键各取调色板中的一色, 同一键总是同一色
        /// </summary>
        public static string GetHtmlColor(string colorKey)
        {
            var known = Color.FromName(colorKey);
            if (known.IsKnownColor)
                return string.Format("#{0:X2}{1:X2}{2:X2}", known.R, known.G, known.B);
            if (!colors.TryGetValue(colorKey, out var color))
            {
                // Keys take colours in the order they are first seen, so the thirteenth new key
                // wraps back to the first entry.
                color = palette[colors.Count % palette.Length];
                colors.Add(colorKey, color);
            }
            return color;
        }
    }
}
