/*
 * Shows the contents of a folder unpacked by TBBLL. The constructor stores the folder and flag,
 * builds the controls, then fills them once: project fields from GetZBBaseInfoJson go into a
 * read-only box at the top, and GetZBDocuments supplies the rows. Opening a row hands its full
 * path to the shell, so the file opens in its associated program.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ZBTools.BLL;

namespace ZBTools
{
    /// <summary>
    /// 查看招标/答疑文件：列出 TBBLL 解到 strDir 的文档，双击（或“打开”）用系统程序打开；
    /// bShowBaseInfo 为 true 时在上方显示项目基本信息（TBBLL 存下的 XiangMuInfo）。
    /// </summary>
    public class FrmZBDetail : Form
    {
        private string m_strDir;
        private bool m_bShowBaseInfo;

        private TextBox txtBaseInfo;
        private ListView lvwFile;
        private Button btnOpen;

        public FrmZBDetail(string strDir, bool bShowBaseInfo)
        {
            m_strDir = strDir;
            m_bShowBaseInfo = bShowBaseInfo;
            InitializeComponent();
            FillForm();
        }

        private void FillForm()
        {
            TBBLL tb = new TBBLL();
            string strJson = m_bShowBaseInfo ? tb.GetZBBaseInfoJson(m_strDir) : "";
            // The info box stays hidden when the flag is false or the folder has no saved project
            // info, since both give an empty string.
            txtBaseInfo.Visible = strJson.Length > 0;
            if (strJson.Length > 0)
            {
                JObject info = JObject.Parse(strJson);
                // Missing attributes index to null and format as empty, so an absent field shows
                // its label with nothing after it.
                txtBaseInfo.Text = string.Format("项目名称：{0}\r\n标段编号：{1}\r\n标段名称：{2}\r\n招标人：{3}\r\n招标代理：{4}",
                    info["XiangMuMC"], info["BiaoDuanBM"], info["BiaoDuanMC"], info["JianSheDW"], info["ZhaoBiaoDL"]);
            }

            ArrayList arrPageName = new ArrayList();
            ArrayList arrFileName = new ArrayList();
            tb.GetZBDocuments(m_strDir, ref arrPageName, ref arrFileName);
            for (int i = 0; i < arrPageName.Count; i++)
            {
                ListViewItem item = new ListViewItem(new string[] { arrPageName[i].ToString(), System.IO.Path.GetFileName(arrFileName[i].ToString()) });
                // The full path goes in Tag because the second column shows only the file name.
                item.Tag = arrFileName[i];
                lvwFile.Items.Add(item);
            }
        }

        private void OpenSelected(object sender, EventArgs e)
        {
            if (lvwFile.SelectedItems.Count == 0) return;
            try
            {
                System.Diagnostics.Process.Start(lvwFile.SelectedItems[0].Tag.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "打开文件失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.txtBaseInfo = new TextBox();
            this.lvwFile = new ListView();
            this.btnOpen = new Button();
            this.SuspendLayout();
            this.txtBaseInfo.Dock = DockStyle.Top;
            this.txtBaseInfo.Multiline = true;
            this.txtBaseInfo.ReadOnly = true;
            this.txtBaseInfo.Height = 90;
            this.lvwFile.Dock = DockStyle.Fill;
            this.lvwFile.View = View.Details;
            this.lvwFile.FullRowSelect = true;
            this.lvwFile.MultiSelect = false;
            this.lvwFile.Columns.Add("文档", 220);
            this.lvwFile.Columns.Add("文件", 260);
            this.lvwFile.DoubleClick += new EventHandler(this.OpenSelected);
            this.btnOpen.Dock = DockStyle.Bottom;
            this.btnOpen.Text = "打开";
            this.btnOpen.Click += new EventHandler(this.OpenSelected);
            this.ClientSize = new Size(500, 360);
            this.Controls.Add(this.lvwFile);
            this.Controls.Add(this.txtBaseInfo);
            this.Controls.Add(this.btnOpen);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "招标/答疑文件";
            this.ResumeLayout(false);
        }
    }
}
