/*
 * Lists validation errors for the main window's pages. Each time the window becomes visible it
 * asks g_FrmZB.ValidateAllPage for five index-aligned lists and rebuilds the rows, so g_FrmZB must
 * be set before showing for the list to fill. Double-clicking a row sends its page column back to
 * g_FrmZB.OnValidatePage, and the check box toggles g_FrmZB's topmost state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ZBTools
{
    /// <summary>
    /// 错误列表窗口（主窗口的 g_FrmError，重复使用）：每次显示时由 g_FrmZB.ValidateAllPage 填充，
    /// 双击一行转到该页面，关闭时只隐藏。
    /// </summary>
    public class FrmError : Form
    {
        public ZBFrm g_FrmZB;

        private ListView lvwError;
        private CheckBox chkTopMost;

        public FrmError()
        {
            InitializeComponent();
        }

        private void FillErrors()
        {
            ArrayList arrName = new ArrayList();
            ArrayList arrUrl = new ArrayList();
            ArrayList arrError = new ArrayList();
            ArrayList arrType = new ArrayList();
            ArrayList arrContent = new ArrayList();
            g_FrmZB.ValidateAllPage(ref arrName, ref arrUrl, ref arrError, ref arrType, ref arrContent);

            lvwError.BeginUpdate();
            lvwError.Items.Clear();
            // The loop runs over arrName's count, so the other four lists must be at least as
            // long.
            for (int i = 0; i < arrName.Count; i++)
            {
                lvwError.Items.Add(new ListViewItem(new string[] {
                    arrName[i].ToString(), arrUrl[i].ToString(), arrError[i].ToString(), arrType[i].ToString(), arrContent[i].ToString() }));
            }
            lvwError.EndUpdate();
            Text = string.Format("错误列表（共 {0} 项）", arrName.Count);
        }

        private void FrmError_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && g_FrmZB != null) FillErrors();
        }

        private void lvwError_DoubleClick(object sender, EventArgs e)
        {
            if (lvwError.SelectedItems.Count == 0) return;
            // 第二列是页面
            g_FrmZB.OnValidatePage(lvwError.SelectedItems[0].SubItems[1].Text);
        }

        private void chkTopMost_CheckedChanged(object sender, EventArgs e)
        {
            if (g_FrmZB != null) g_FrmZB.SetTopMost(chkTopMost.Checked);
        }

        private void FrmError_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 用户关闭时只隐藏，窗口留给下次检查使用
            if (e.CloseReason != CloseReason.UserClosing) return;
            // Cancelling a user close keeps the form and its handle alive for reuse; closes for
            // other reasons, such as shutdown, go ahead.
            e.Cancel = true;
            Hide();
        }

        private void InitializeComponent()
        {
            this.lvwError = new ListView();
            this.chkTopMost = new CheckBox();
            this.SuspendLayout();
            this.lvwError.Dock = DockStyle.Fill;
            this.lvwError.View = View.Details;
            this.lvwError.FullRowSelect = true;
            this.lvwError.GridLines = true;
            this.lvwError.MultiSelect = false;
            this.lvwError.Columns.Add("名称", 200);
            this.lvwError.Columns.Add("页面", 140);
            this.lvwError.Columns.Add("数量", 50);
            this.lvwError.Columns.Add("类型", 50);
            this.lvwError.Columns.Add("内容", 200);
            this.lvwError.DoubleClick += new EventHandler(this.lvwError_DoubleClick);
            this.chkTopMost.Dock = DockStyle.Bottom;
            this.chkTopMost.Text = "置顶";
            this.chkTopMost.CheckedChanged += new EventHandler(this.chkTopMost_CheckedChanged);
            this.ClientSize = new Size(660, 320);
            this.Controls.Add(this.lvwError);
            this.Controls.Add(this.chkTopMost);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "错误列表";
            this.VisibleChanged += new EventHandler(this.FrmError_VisibleChanged);
            this.FormClosing += new FormClosingEventHandler(this.FrmError_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
