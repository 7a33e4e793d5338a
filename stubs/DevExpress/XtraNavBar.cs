// 替身（stand-in）：代替商业界面控件库 DevExpress XtraNavBar（导航栏），此处无该产品。
// NavBarControl 是一个 Panel：自己画各组的标题条（右端是展开/折叠按钮），组内各项是 LinkLabel；
// 组展开时显示其链接，折叠时隐藏；Dock 为 Top 时高度随内容变化。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; private set; }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
    }

    /// <summary>CalcHitInfo 的结果：点是否在某组的标题条上、是否在标题条右端的展开按钮上。</summary>
    public class NavBarHitInfo
    {
        public bool InGroupCaption { get; internal set; }
        public bool InExpandButton { get; internal set; }
        public bool InGroupButton { get; internal set; }
        public NavBarGroup Group { get; internal set; }
    }

    public class NavBarItem
    {
        internal readonly LinkLabel Label = new LinkLabel();

        public NavBarItem()
        {
            Label.LinkClicked += delegate { if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(this)); };
        }

        public string Caption { get { return Label.Text; } set { Label.Text = value; } }

        public event NavBarLinkEventHandler LinkClicked;
    }

    public class NavBarGroup
    {
        private bool m_Expanded;
        internal NavBarControl Owner;
        internal Rectangle CaptionBounds;

        public NavBarGroup() { Items = new List<NavBarItem>(); }

        public string Name { get; set; }
        public string Caption { get; set; }
        public List<NavBarItem> Items { get; private set; }

        /// <summary>改变后重排导航栏并引发 GroupExpanded / GroupCollapsed。</summary>
        public bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                if (m_Expanded == value) return;
                m_Expanded = value;
                // Owner is set only by a layout pass, so in this stub a group expanded or
                // collapsed before the control has laid it out raises neither GroupExpanded nor
                // GroupCollapsed. A DevExpress group belongs to its control as soon as it is in
                // Groups.
                if (Owner != null) Owner.OnGroupChanged(this);
            }
        }
    }

    public class NavBarControl : Panel
    {
        private const int CaptionHeight = 26, LinkHeight = 22, ButtonWidth = 24;
        private bool m_Arranging;

        public NavBarControl()
        {
            Groups = new List<NavBarGroup>();
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public List<NavBarGroup> Groups { get; private set; }

        public event NavBarGroupEventHandler GroupCollapsed;
        public event NavBarGroupEventHandler GroupExpanded;

        /// <summary>
        /// Only group caption bars are hit-tested here, and both button flags come from the same
        /// test: the rightmost ButtonWidth pixels of a caption. DevExpress's NavBarHitInfo also
        /// reports links such as InLink and Link, which this stub always leaves unset.
        /// </summary>
        public NavBarHitInfo CalcHitInfo(Point pt)
        {
            NavBarHitInfo hit = new NavBarHitInfo();
            foreach (NavBarGroup group in Groups)
            {
                if (!group.CaptionBounds.Contains(pt)) continue;
                hit.Group = group;
                hit.InGroupCaption = true;
                hit.InExpandButton = hit.InGroupButton = pt.X >= group.CaptionBounds.Right - ButtonWidth;
            }
            return hit;
        }

        internal void OnGroupChanged(NavBarGroup group)
        {
            PerformLayout();
            NavBarGroupEventHandler handler = group.Expanded ? GroupExpanded : GroupCollapsed;
            if (handler != null) handler(this, new NavBarGroupEventArgs(group));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // 标题条右端的按钮由控件自己展开/折叠该组。
            NavBarHitInfo hit = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && hit.InExpandButton) hit.Group.Expanded = !hit.Group.Expanded;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (m_Arranging) return;
            m_Arranging = true;
            int y = 0;
            foreach (NavBarGroup group in Groups)
            {
                group.Owner = this;
                group.CaptionBounds = new Rectangle(0, y, ClientSize.Width, CaptionHeight);
                y += CaptionHeight;
                foreach (NavBarItem item in group.Items)
                {
                    if (item.Label.Parent != this) Controls.Add(item.Label);
                    item.Label.Visible = group.Expanded;
                    if (!group.Expanded) continue;
                    item.Label.SetBounds(20, y + 3, Math.Max(ClientSize.Width - 20, 0), LinkHeight - 3);
                    y += LinkHeight;
                }
            }
            if (Dock == DockStyle.Top) Height = y + 4;
            m_Arranging = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (NavBarGroup group in Groups)
            {
                Rectangle r = group.CaptionBounds;
                ControlPaint.DrawButton(e.Graphics, r, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, group.Caption, Font, new Rectangle(r.X + 6, r.Y, r.Width - ButtonWidth - 6, r.Height),
                    ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                TextRenderer.DrawText(e.Graphics, group.Expanded ? "-" : "+", Font, new Rectangle(r.Right - ButtonWidth, r.Y, ButtonWidth, r.Height),
                    ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }
    }
}
