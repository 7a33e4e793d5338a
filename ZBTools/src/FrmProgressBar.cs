/*
 * Runs a ProgressHandler on a background thread while a marquee dialog is shown, and turns its
 * outcome into the DialogResult. OnShown starts the worker; when the work returns, the outcome is
 * posted to the UI thread, where Exception and DialogResult are set, which closes a dialog shown
 * with ShowDialog. Stop sets a flag, aborts the worker and closes with Abort, and the flag keeps a
 * late worker result from overwriting that.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZBTools
{
    /// <summary>
    /// 进度条窗口要执行的工作。工作把出错原因放进 ht["Exception"]（或抛出异常）表示失败。
    /// </summary>
    public delegate void ProgressHandler(Hashtable ht);

    /// <summary>
    /// 进度条窗口：显示时在工作线程上执行 Progress。
    /// 正常结束返回 DialogResult.OK；工作抛出异常或在 ht["Exception"] 中留下原因时返回 Cancel，原因在 Exception；
    /// 用户点“终止”返回 Abort。
    /// </summary>
    public class FrmProgressBar : Form
    {
        private ProgressBar progressBar1;
        private Label lblStatus;
        private Button btnStop;
        private Thread m_Worker;
        private volatile bool m_bStopped;
        private string m_strStatus = string.Empty;

        public FrmProgressBar()
        {
            InitializeComponent();
        }

        /// <summary>要执行的工作</summary>
        public ProgressHandler Progress { get; set; }

        /// <summary>失败原因（DialogResult.Cancel 时）</summary>
        public string Exception { get; private set; }

        /// <summary>状态文字；可在工作线程中设置，显示时转到界面线程</summary>
        public string Progress_Status
        {
            get { return m_strStatus; }
            set
            {
                m_strStatus = value;
                // Before the handle exists the text is only stored; afterwards the label is
                // updated asynchronously on the UI thread.
                if (IsHandleCreated) BeginInvoke(new MethodInvoker(delegate { lblStatus.Text = m_strStatus; }));
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_Worker = new Thread(DoWork);
            // As a background thread it does not keep the process alive if the application exits
            // mid-work.
            m_Worker.IsBackground = true;
            m_Worker.Start();
        }

        private void DoWork()
        {
            Hashtable ht = new Hashtable();
            string strErr;
            try
            {
                Progress(ht);
                // A handler that returns normally but leaves a string in ht["Exception"] still
                // counts as failure; a non-string value there reads as null and counts as success.
                strErr = ht["Exception"] as string;
            }
            catch (ThreadAbortException)
            {
                // 用户已终止，窗口已关闭
                return;
            }
            catch (Exception ex)
            {
                strErr = ex.Message;
            }
            BeginInvoke(new MethodInvoker(delegate
            {
                if (m_bStopped) return;
                Exception = strErr;
                DialogResult = string.IsNullOrEmpty(strErr) ? DialogResult.OK : DialogResult.Cancel;
            }));
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            m_bStopped = true;
            if (m_Worker != null && m_Worker.IsAlive) m_Worker.Abort();
            DialogResult = DialogResult.Abort;
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.lblStatus = new Label();
            this.btnStop = new Button();
            this.SuspendLayout();
            this.progressBar1.Location = new Point(12, 12);
            this.progressBar1.Size = new Size(360, 20);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.lblStatus.Location = new Point(12, 42);
            this.lblStatus.Size = new Size(270, 23);
            this.lblStatus.Text = "正在处理，请稍候...";
            this.btnStop.Location = new Point(297, 40);
            this.btnStop.Size = new Size(75, 25);
            this.btnStop.Text = "终止";
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            this.ClientSize = new Size(384, 76);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnStop);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "处理中";
            this.ResumeLayout(false);
        }
    }
}
