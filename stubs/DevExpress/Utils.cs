// Stand-in for DevExpress WinForms (DevExpress.Utils, .Utils.Menu, .Utils.Helpers): only the members
// that this project calls, working on WinForms and System.Drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public class OptionsLayoutBase
    {
        public static OptionsLayoutBase FullLayout { get; } = new OptionsLayoutBase();
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; } = Control.DefaultFont;
        /// <summary>
        /// Text starts black on white in this stub, whereas DevExpress appearances start with empty
        /// colors that defer to the skin.
        /// </summary>
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>文本在给定宽度内的大小</summary>
        public SizeF CalcTextSize(GraphicsCache cache, string text, int width)
        {
            return cache.Graphics.MeasureString(text, Font, width);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var brush = new SolidBrush(ForeColor))
                cache.Graphics.DrawString(text, Font, brush, bounds);
        }
    }

    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public void FillRectangle(Brush brush, Rectangle rect)
        {
            Graphics.FillRectangle(brush, rect);
        }

        public void DrawString(string text, Font font, Brush brush, PointF point)
        {
            Graphics.DrawString(text, font, brush, point);
        }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public event EventHandler Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DXPopupMenu
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }

    /// <summary>同一时间只开一个弹出菜单: 新菜单打开时关闭上一个</summary>
    static class PopupManager
    {
        static ToolStripDropDown open;

        internal static void Show(ToolStripDropDown menu, Point screenPoint)
        {
            if (open != menu) open?.Close();
            open = menu;
            menu.Show(screenPoint);
        }
    }
}

namespace DevExpress.Utils.Helpers
{
    public static class ComponentEventsHelper
    {
        static readonly PropertyInfo events = typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>组件自己的事件列表(Component.Events)</summary>
        public static EventHandlerList Events(Component component)
        {
            return (EventHandlerList)events.GetValue(component);
        }
    }
}
