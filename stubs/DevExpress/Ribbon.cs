// 替身（stand-in）：代替商业界面控件库 DevExpress 的 Ribbon（RibbonForm、RibbonControl），此处无该产品。
// RibbonForm 是普通 Form；RibbonControl 是一个 ToolStrip：最左是应用程序按钮（下拉菜单），
// 其后按分组排出所选页的工具栏项，放不下时换行。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form { }

    public class RibbonPage
    {
        public RibbonPage() { Groups = new List<RibbonPageGroup>(); }
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; private set; }
    }

    public class RibbonPageGroup
    {
        public RibbonPageGroup() { Items = new List<BarItem>(); }
        public string Text { get; set; }
        public List<BarItem> Items { get; private set; }
    }

    public class RibbonControl : ToolStrip
    {
        private RibbonPage m_SelectedPage;

        public RibbonControl()
        {
            Pages = new List<RibbonPage>();
            LayoutStyle = ToolStripLayoutStyle.Flow;
            GripStyle = ToolStripGripStyle.Hidden;
            ApplicationButton = new ToolStripDropDownButton();
            ApplicationButton.Click += delegate { if (ApplicationButtonClick != null) ApplicationButtonClick(this, EventArgs.Empty); };
        }

        /// <summary>应用程序按钮；其 DropDownItems 即应用程序菜单。</summary>
        public ToolStripDropDownButton ApplicationButton { get; private set; }

        public List<RibbonPage> Pages { get; private set; }

        public event EventHandler ApplicationButtonClick;
        public event EventHandler SelectedPageChanged;

        /// <summary>设置后重排工具栏：应用程序按钮，再逐组放分隔线、组名和组内各项。</summary>
        public RibbonPage SelectedPage
        {
            get { return m_SelectedPage; }
            set
            {
                m_SelectedPage = value;
                SuspendLayout();
                // Only the selected page's groups are laid out, with no page tabs, so pages can
                // only be switched from code. DevExpress instead shows a tab for each page.
                Items.Clear();
                Items.Add(ApplicationButton);
                foreach (RibbonPageGroup group in value.Groups)
                {
                    Items.Add(new ToolStripSeparator());
                    Items.Add(new ToolStripLabel(group.Text) { ForeColor = SystemColors.GrayText });
                    foreach (BarItem item in group.Items) Items.Add(item);
                }
                ResumeLayout();
                if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
            }
        }
    }
}
