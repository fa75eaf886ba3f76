// Stand-in for DevExpress WinForms (DevExpress.XtraBars): bar items and a popup menu shown as a WinForms context menu.
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// Carries no data in this stub, whereas DevExpress's ItemClickEventArgs exposes the clicked
    /// Item and Link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
    }

    public class BarItemImageOptions
    {
        public SvgImage SvgImage { get; set; }
    }

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarButtonItemLink
    {
        internal BarButtonItemLink(BarButtonItem item)
        {
            Item = item;
        }

        public BarButtonItem Item { get; }
    }

    public class BarManager : Component
    {
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
    }

    /// <summary>右键菜单: 显示时按链接生成 WinForms 菜单项</summary>
    public class PopupMenu : ContextMenuStrip
    {
        public BarManager Manager { get; set; }
        public List<BarButtonItemLink> ItemLinks { get; } = new List<BarButtonItemLink>();

        public BarButtonItemLink AddItem(BarButtonItem item)
        {
            var link = new BarButtonItemLink(item);
            ItemLinks.Add(link);
            return link;
        }

        /// <summary>
        /// Here each call rebuilds WinForms menu items from the links, whereas DevExpress's
        /// PopupMenu is not a ContextMenuStrip and draws its bar links itself.
        /// </summary>
        public void ShowPopup(Point screenPoint)
        {
            Items.Clear();
            foreach (var link in ItemLinks)
            {
                var item = link.Item;
                if (item.Visibility == BarItemVisibility.Never) continue;
                var image = item.ImageOptions.SvgImage?.Render(new Size(16, 16), null, DefaultBoolean.Default, DefaultBoolean.Default);
                Items.Add(new ToolStripMenuItem(item.Caption, image, (s, e) => item.PerformClick()) { Enabled = item.Enabled });
            }
            Utils.Menu.PopupManager.Show(this, screenPoint);
        }
    }
}
