namespace ZBTools
{
    partial class ZBFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iNewYZF = new DevExpress.XtraBars.BarButtonItem();
            this.iNewYCF = new DevExpress.XtraBars.BarButtonItem();
            this.iOpen = new DevExpress.XtraBars.BarButtonItem();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.iClose = new DevExpress.XtraBars.BarButtonItem();
            this.iNewDY = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bSave = new DevExpress.XtraBars.BarButtonItem();
            this.bSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.bCheckErr = new DevExpress.XtraBars.BarButtonItem();
            this.bExportToWord = new DevExpress.XtraBars.BarButtonItem();
            this.bNewDY = new DevExpress.XtraBars.BarButtonItem();
            this.bUpdateLock = new DevExpress.XtraBars.BarButtonItem();
            this.bUserPlat = new DevExpress.XtraBars.BarButtonItem();
            this.btnDWG2PDF = new DevExpress.XtraBars.BarButtonItem();
            this.bFileAttach = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewNZFZ = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barProjectInfo = new DevExpress.XtraBars.BarStaticItem();
            this.chkEnableRemind = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarCtrl_Left = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemBaseInfo = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSign = new DevExpress.XtraNavBar.NavBarItem();
            this.navbarItemCheck = new DevExpress.XtraNavBar.NavBarItem();
            this.navbarItemGenerate = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemUserPlat = new DevExpress.XtraNavBar.NavBarItem();
            this.tvwZBFile = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.WebMain = new System.Windows.Forms.WebBrowser();
            this.axPDF = new AxiWebPDF.AxWebPDF();
            this.saveDlg = new System.Windows.Forms.SaveFileDialog();
            this.openDlg = new System.Windows.Forms.OpenFileDialog();
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.m_Timer_Remind = new System.Windows.Forms.Timer(this.components);
            this.splitContainerControl1.Panel1.SuspendLayout();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // iNewYZF
            // 
            this.iNewYZF.Caption = "新建招标项目";
            this.iNewYZF.Name = "iNewYZF";
            this.iNewYZF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewYZF_ItemClick);
            // 
            // iNewYCF
            // 
            this.iNewYCF.Caption = "新建答疑项目";
            this.iNewYCF.Name = "iNewYCF";
            this.iNewYCF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewYCF_ItemClick);
            // 
            // iOpen
            // 
            this.iOpen.Caption = "打开";
            this.iOpen.Name = "iOpen";
            this.iOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpen_ItemClick);
            // 
            // iSave
            // 
            this.iSave.Caption = "保存";
            this.iSave.Name = "iSave";
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSave_ItemClick);
            // 
            // iSaveAs
            // 
            this.iSaveAs.Caption = "另存为";
            this.iSaveAs.Name = "iSaveAs";
            this.iSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveAs_ItemClick);
            // 
            // iClose
            // 
            this.iClose.Caption = "关闭";
            this.iClose.Name = "iClose";
            this.iClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClose_ItemClick);
            // 
            // iNewDY
            // 
            this.iNewDY.Caption = "新建答疑";
            this.iNewDY.Name = "iNewDY";
            this.iNewDY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewDY_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "退出";
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // bSave
            // 
            this.bSave.Caption = "保存";
            this.bSave.Name = "bSave";
            this.bSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bSave_ItemClick);
            // 
            // bSaveAs
            // 
            this.bSaveAs.Caption = "另存为";
            this.bSaveAs.Name = "bSaveAs";
            this.bSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bSaveAs_ItemClick);
            // 
            // bCheckErr
            // 
            this.bCheckErr.Caption = "检查错误";
            this.bCheckErr.Name = "bCheckErr";
            this.bCheckErr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bCheckErr_ItemClick);
            // 
            // bExportToWord
            // 
            this.bExportToWord.Caption = "导出Word";
            this.bExportToWord.Name = "bExportToWord";
            this.bExportToWord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bExportToWord_ItemClick);
            // 
            // bNewDY
            // 
            this.bNewDY.Caption = "新建答疑";
            this.bNewDY.Name = "bNewDY";
            this.bNewDY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bNewDY_ItemClick);
            // 
            // bUpdateLock
            // 
            this.bUpdateLock.Caption = "修改密码";
            this.bUpdateLock.Name = "bUpdateLock";
            this.bUpdateLock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bUpdateLock_ItemClick);
            // 
            // bUserPlat
            // 
            this.bUserPlat.Caption = "会员平台";
            this.bUserPlat.Name = "bUserPlat";
            this.bUserPlat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bUserPlat_ItemClick);
            // 
            // btnDWG2PDF
            // 
            this.btnDWG2PDF.Caption = "DWG转PDF";
            this.btnDWG2PDF.Name = "btnDWG2PDF";
            this.btnDWG2PDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDWG2PDF_ItemClick);
            // 
            // bFileAttach
            // 
            this.bFileAttach.Caption = "上传附件";
            this.bFileAttach.Name = "bFileAttach";
            this.bFileAttach.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bFileAttach_ItemClick);
            // 
            // btnViewNZFZ
            // 
            this.btnViewNZFZ.Caption = "查看招标/答疑文件";
            this.btnViewNZFZ.Name = "btnViewNZFZ";
            this.btnViewNZFZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnViewNZFZ_ItemClick);
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "帮助";
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelp_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "关于";
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barProjectInfo
            // 
            this.barProjectInfo.Caption = "";
            this.barProjectInfo.Name = "barProjectInfo";
            // 
            // chkEnableRemind
            // 
            this.chkEnableRemind.Caption = "启用保存提醒";
            this.chkEnableRemind.Edit = this.repositoryItemCheckEdit1;
            this.chkEnableRemind.Name = "chkEnableRemind";
            this.chkEnableRemind.EditValueChanged += new System.EventHandler(this.chkEnableRemind_EditValueChanged);
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Text = "项目";
            this.ribbonPageGroup1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bSave,
            this.bSaveAs,
            this.bNewDY,
            this.btnViewNZFZ});
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.Text = "招标文件";
            this.ribbonPageGroup2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bFileAttach,
            this.bCheckErr,
            this.bExportToWord,
            this.btnDWG2PDF});
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.Text = "工具";
            this.ribbonPageGroup3.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bUpdateLock,
            this.bUserPlat,
            this.chkEnableRemind,
            this.btnHelp,
            this.barButtonItem6});
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.Text = "当前项目";
            this.ribbonPageGroup4.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barProjectInfo});
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Text = "开始";
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButton.Text = "文件";
            this.ribbonControl1.ApplicationButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iNewYZF,
            this.iNewYCF,
            this.iOpen,
            this.iSave,
            this.iSaveAs,
            this.iClose,
            this.iNewDY,
            this.barButtonItem1});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.Add(this.ribbonPage1);
            this.ribbonControl1.Size = new System.Drawing.Size(1024, 28);
            this.ribbonControl1.TabIndex = 0;
            this.ribbonControl1.MouseHover += new System.EventHandler(this.ribbonControl1_MouseHover);
            this.ribbonControl1.MouseLeave += new System.EventHandler(this.ribbonControl1_MouseLeave);
            this.ribbonControl1.ApplicationButtonClick += new System.EventHandler(this.ribbonControl1_ApplicationButtonClick);
            this.ribbonControl1.SelectedPageChanged += new System.EventHandler(this.ribbonControl1_SelectedPageChanged);
            this.ribbonControl1.SelectedPage = this.ribbonPage1;
            // 
            // navBarItemBaseInfo
            // 
            this.navBarItemBaseInfo.Caption = "基本信息";
            this.navBarItemBaseInfo.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemBaseInfo_LinkClicked);
            // 
            // navBarItemSign
            // 
            this.navBarItemSign.Caption = "电子签章";
            this.navBarItemSign.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemSign_LinkClicked);
            // 
            // navbarItemCheck
            // 
            this.navbarItemCheck.Caption = "检查错误";
            this.navbarItemCheck.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navbarItemCheck_LinkClicked);
            // 
            // navbarItemGenerate
            // 
            this.navbarItemGenerate.Caption = "生成招标文件";
            this.navbarItemGenerate.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navbarItemGenerate_LinkClicked);
            // 
            // navBarItemUserPlat
            // 
            this.navBarItemUserPlat.Caption = "会员平台";
            this.navBarItemUserPlat.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemUserPlat_LinkClicked);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "招标文件编制";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemBaseInfo,
            this.navBarItemSign});
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "检查与生成";
            this.navBarGroup2.Name = "navBarGroup2";
            this.navBarGroup2.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navbarItemCheck,
            this.navbarItemGenerate});
            // 
            // navBarGroup3
            // 
            this.navBarGroup3.Caption = "会员平台";
            this.navBarGroup3.Name = "navBarGroup3";
            this.navBarGroup3.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemUserPlat});
            // 
            // navBarCtrl_Left
            // 
            this.navBarCtrl_Left.Dock = System.Windows.Forms.DockStyle.Top;
            this.navBarCtrl_Left.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2,
            this.navBarGroup3});
            this.navBarCtrl_Left.Location = new System.Drawing.Point(0, 0);
            this.navBarCtrl_Left.Name = "navBarCtrl_Left";
            this.navBarCtrl_Left.Size = new System.Drawing.Size(220, 130);
            this.navBarCtrl_Left.TabIndex = 0;
            this.navBarCtrl_Left.Click += new System.EventHandler(this.navBarCtrl_Left_Click);
            this.navBarCtrl_Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.navBarCtrl_Left_MouseDown);
            this.navBarCtrl_Left.MouseMove += new System.Windows.Forms.MouseEventHandler(this.navBarCtrl_Left_MouseMove);
            this.navBarCtrl_Left.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarCtrl_Left_GroupCollapsed);
            this.navBarCtrl_Left.GroupExpanded += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarCtrl_Left_GroupExpanded);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // tvwZBFile
            // 
            this.tvwZBFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwZBFile.HideSelection = false;
            this.tvwZBFile.ImageIndex = 0;
            this.tvwZBFile.ImageList = this.imageList1;
            this.tvwZBFile.Location = new System.Drawing.Point(0, 130);
            this.tvwZBFile.Name = "tvwZBFile";
            this.tvwZBFile.SelectedImageIndex = 0;
            this.tvwZBFile.Size = new System.Drawing.Size(220, 542);
            this.tvwZBFile.TabIndex = 1;
            this.tvwZBFile.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwZBFile_NodeMouseClick);
            this.tvwZBFile.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwZBFile_AfterSelect);
            // 
            // WebMain
            // 
            this.WebMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebMain.Location = new System.Drawing.Point(0, 0);
            this.WebMain.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebMain.Name = "WebMain";
            this.WebMain.Size = new System.Drawing.Size(800, 672);
            this.WebMain.TabIndex = 0;
            this.WebMain.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebMain_Navigating);
            this.WebMain.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebMain_DocumentCompleted);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 28);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.tvwZBFile);
            this.splitContainerControl1.Panel1.Controls.Add(this.navBarCtrl_Left);
            this.splitContainerControl1.Panel2.Controls.Add(this.WebMain);
            this.splitContainerControl1.Size = new System.Drawing.Size(1024, 672);
            this.splitContainerControl1.SplitterDistance = 220;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.SizeChanged += new System.EventHandler(this.splitContainerControl1_SizeChanged);
            // 
            // axPDF
            // 
            this.axPDF.Location = new System.Drawing.Point(0, 0);
            this.axPDF.Name = "axPDF";
            this.axPDF.Size = new System.Drawing.Size(10, 10);
            this.axPDF.TabIndex = 2;
            this.axPDF.Visible = false;
            // 
            // m_Timer
            // 
            this.m_Timer.Enabled = true;
            this.m_Timer.Interval = 1000;
            // 
            // m_Timer_Remind
            // 
            this.m_Timer_Remind.Interval = 600000;
            this.m_Timer_Remind.Tick += new System.EventHandler(this.m_Timer_Remind_Tick);
            // 
            // ZBFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.axPDF);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "ZBFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "南京工程总承包网上招标文件制作工具";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.ZBFrm_Shown);
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem iNewYZF;
        private DevExpress.XtraBars.BarButtonItem iNewYCF;
        private DevExpress.XtraBars.BarButtonItem iOpen;
        private DevExpress.XtraBars.BarButtonItem iSave;
        private DevExpress.XtraBars.BarButtonItem iSaveAs;
        private DevExpress.XtraBars.BarButtonItem iClose;
        private DevExpress.XtraBars.BarButtonItem iNewDY;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem bSave;
        private DevExpress.XtraBars.BarButtonItem bSaveAs;
        private DevExpress.XtraBars.BarButtonItem bCheckErr;
        private DevExpress.XtraBars.BarButtonItem bExportToWord;
        private DevExpress.XtraBars.BarButtonItem bNewDY;
        private DevExpress.XtraBars.BarButtonItem bUpdateLock;
        private DevExpress.XtraBars.BarButtonItem bUserPlat;
        private DevExpress.XtraBars.BarButtonItem btnDWG2PDF;
        private DevExpress.XtraBars.BarButtonItem bFileAttach;
        private DevExpress.XtraBars.BarButtonItem btnViewNZFZ;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarStaticItem barProjectInfo;
        private DevExpress.XtraBars.BarEditItem chkEnableRemind;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarCtrl_Left;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraNavBar.NavBarItem navBarItemBaseInfo;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSign;
        private DevExpress.XtraNavBar.NavBarItem navbarItemCheck;
        private DevExpress.XtraNavBar.NavBarItem navbarItemGenerate;
        private DevExpress.XtraNavBar.NavBarItem navBarItemUserPlat;
        private System.Windows.Forms.TreeView tvwZBFile;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.WebBrowser WebMain;
        private AxiWebPDF.AxWebPDF axPDF;
        private System.Windows.Forms.SaveFileDialog saveDlg;
        private System.Windows.Forms.OpenFileDialog openDlg;
        private System.Windows.Forms.Timer m_Timer;
        private System.Windows.Forms.Timer m_Timer_Remind;
    }
}
