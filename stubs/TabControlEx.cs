// Stands in for ItTips.TabControlEx: a TabControl whose tabs show a close mark; a click on the mark
// raises TabCloseButtonClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ItTips
{
    public class TabControlEx : TabControl
    {
        public event EventHandler TabCloseButtonClick;

        public TabControlEx()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            Padding = new Point(14, 3);
        }

        Rectangle CloseMark(Rectangle tab) { return new Rectangle(tab.Right - 13, tab.Top + (tab.Height - 8) / 2, 8, 8); }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 12, e.Bounds.Height),
                ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            Rectangle c = CloseMark(e.Bounds);
            e.Graphics.DrawLine(SystemPens.ControlText, c.Left, c.Top, c.Right, c.Bottom);
            e.Graphics.DrawLine(SystemPens.ControlText, c.Right, c.Top, c.Left, c.Bottom);
            base.OnDrawItem(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < TabCount; i++)
            {
                Rectangle c = CloseMark(GetTabRect(i));
                c.Inflate(2, 2);
                if (c.Contains(e.Location) && TabCloseButtonClick != null) TabCloseButtonClick(this, EventArgs.Empty);
            }
        }
    }
}
