/*
 * A fixed dialog for changing the key password: three masked text boxes and an OK button are built
 * in code, and OK runs ChangePassword, which compares the two new entries before passing the old
 * and new passwords to UsbKeyBLL. An empty result closes the dialog after a success message; any
 * other result is shown as an error and the dialog stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZBTools
{
    /// <summary>
    /// 修改加密锁密码
    /// </summary>
    public class FrmCA : Form
    {
        private TextBox txtOldPwd;
        private TextBox txtNewPwd;
        private TextBox txtNewPwd2;
        private Button btnOK;

        /// <summary>
        /// bModifyPwd：主窗口“修改密码”按钮传 true
        /// </summary>
        public FrmCA(bool bModifyPwd)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 修改密码，返回错误信息，成功时为空
        /// </summary>
        public string ChangePassword(string strOldPwd, string strNewPwd, string strNewPwd2)
        {
            // The check runs locally, so a mismatch never reaches the key.
            if (0 != strNewPwd.CompareTo(strNewPwd2)) return "两次输入的新密码不一致！";
            return ZBTools.BLL.UsbKeyBLL.ChangePassword(strOldPwd, strNewPwd);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strErr = ChangePassword(txtOldPwd.Text, txtNewPwd.Text, txtNewPwd2.Text);
            if (!string.IsNullOrEmpty(strErr))
            {
                MessageBox.Show(this, strErr, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "密码修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        /// <summary>
        /// Places a label and a password box on one row at nTop, with the label 3 pixels lower to
        /// line up with the box text.
        /// </summary>
        private TextBox AddPasswordRow(string strLabel, int nTop)
        {
            Label lbl = new Label();
            lbl.Text = strLabel;
            lbl.SetBounds(12, nTop + 3, 80, 20);
            TextBox txt = new TextBox();
            txt.UseSystemPasswordChar = true;
            txt.SetBounds(96, nTop, 180, 22);
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtOldPwd = AddPasswordRow("原密码", 12);
            this.txtNewPwd = AddPasswordRow("新密码", 42);
            this.txtNewPwd2 = AddPasswordRow("确认新密码", 72);
            this.btnOK = new Button();
            this.btnOK.Text = "确定";
            this.btnOK.SetBounds(196, 106, 80, 26);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(290, 144);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改加密锁密码";
            this.ResumeLayout(false);
        }
    }
}
