/*
 * Edits a tender project in a ribbon form. The project XML is kept in memory, and its embedded zip
 * is unpacked into a hidden "ydtmp~" working folder beside the project file. Pages decoded from a
 * template are shown in an embedded browser, and they exchange data with the form through the
 * hidden fields ACAD_Txt and ACAD_Cmd and the button ACAD_Btn. Saving pulls the page data back
 * into the XML, re-zips the working folder into yide/projectfile as Base64, and writes the XML.
 * Upload handlers copy a Word or PDF file into the word and pdf subfolders and convert it on a
 * progress dialog, and generation builds documents and the output file from the zip subfolder.
 * When g_nCurrentVersion is zero every step takes the tender path, and any higher value takes the
 * Q&A round path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZBTools.BLL;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Xml;
using XmlTools;
using System.IO;

using System.Security.Cryptography;
using Aspose.Words;

using ZBTools.Model;

namespace ZBTools
{
    /// <summary>
    /// YZF主界面
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class ZBFrm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region 变量
        private bool g_bProject = false;               //是否打开了工程
        private string g_strPrjPath = string.Empty;     //工程文件路径
        /// <summary>
        /// Always derived from g_strPrjPath as the same folder plus the file name without extension
        /// plus "ydtmp~", so C:\p\bid.yezf gives C:\p\bidydtmp~. Open, Save and Save As each
        /// rebuild it whenever the path changes.
        /// </summary>
        private string g_strPrjDir = string.Empty;      //工程工作目录（xxxydtmp~）
        private XmlDocument g_xmlPrj = new XmlDocument(); //工程XML
        private int g_nCurrentVersion = 0;              //答疑轮次，招标为0
        /// <summary>
        /// Root folder that page navigation combines with "\\" plus a page file name. The
        /// constructor decodes the page template into it and copies the templet folder under it.
        /// </summary>
        private string g_strWebRoot = FileBLL.GetZBDstDir(); //解析后页面目录
        /// <summary>
        /// Assembly version string, shown in brackets in every window title the form sets.
        /// </summary>
        private string g_ToolVersion = typeof(ZBFrm).Assembly.GetName().Version.ToString();
        private string g_strErr = string.Empty;
        private string g_FileCreateTime = string.Empty;
        private string g_strZipZB = string.Empty;
        /// <summary>
        /// Reset together with g_strErr, g_FileCreateTime and the other hash string at the start of
        /// each CreateZBFile run, so no value from an earlier output file carries into the next
        /// one.
        /// </summary>
        private string g_strZBFileDigitalSignalHash = string.Empty;
        private string g_strZBSoftVersionHash = string.Empty;
        private string g_strZipZBHash = string.Empty;
        private string g_strMakingPDF = string.Empty;
        private string g_ZBCategory = string.Empty;
        /// <summary>
        /// Read once by WebMain_DocumentCompleted, which clears it and then runs the page's
        /// CheckData script.
        /// </summary>
        private bool g_bValidate = false;               //页面加载后执行验证
        private int g_nNewPrjCount = 0;                 //新建未保存工程计数
        /// <summary>
        /// Shared helper for binding and selecting nodes in the chapter tree, translating page and
        /// template paths by a combination value, and generating the project info XML.
        /// </summary>
        private ZBBLL zbBLL = new ZBBLL();
        private FrmError g_FrmError = new FrmError();
        /// <summary>
        /// Null until the first page load completes and again after a project is closed; while it
        /// is null, SaveHtmlInput does nothing.
        /// </summary>
        private HtmlDocument g_htmlDoc = null;
        /// <summary>
        /// Hidden page field that carries the serialized display-name/value data in both
        /// directions, read by AcadBtn_Click as the command's text argument.
        /// </summary>
        private HtmlElement g_Text_AcadTxt = null;
        /// <summary>
        /// Hidden page field holding the name of the command that AcadBtn_Click passes to
        /// OnNetCommand.
        /// </summary>
        private HtmlElement g_Text_AcadCmd = null;
        private string curName = string.Empty;
        private string curState = string.Empty;
        private System.Drawing.Color disabledNodeColor = System.Drawing.Color.Gray;
        private string g_strViewZBFileDir = string.Empty; //查看的招标/答疑文件解压目录
        #endregion

        /// <summary>
        /// Decodes the page template into g_strWebRoot, then copies the templet folder under it,
        /// because template paths from Xpdf_Trans are relative to that root. It prepares PDF
        /// conversion with that folder, restores the save-remind check box from the app settings,
        /// and starts in the no-project state.
        /// </summary>
        public ZBFrm()
        {
            InitializeComponent();
            // WebBrowser.ObjectForScripting requires a COM-visible object, which is why the class
            // carries ComVisible(true); page script can then reach the form's public members
            // through window.external.
            WebMain.ObjectForScripting = this;
            //解析页面模板
            HtmlEngine.HtmlEngine.Decode(FileBLL.GetZBXmlTemplatePath(), true,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wwwroot", "jl", "zb"), g_strWebRoot);
            //格式文件（jl_zb.xml 中 fileinfo 的 xpdf）相对 Web 根目录
            CommonBLL.CopyFolderTo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templet"), Path.Combine(g_strWebRoot, "templet"));
            YDWord.InitAsposePDFChange(Path.Combine(g_strWebRoot, "templet"));
            bool bRemind = false;
            // TryParse leaves bRemind false when the setting is missing or not a valid boolean, so
            // the remind box starts unchecked.
            bool.TryParse(ConfigAppSettings.GetValue("EnableSaveRemind"), out bRemind);
            chkEnableRemind.EditValue = bRemind;
            // Disables the save, close, check and export items and the timer until a project is
            // opened.
            SetControlState(false);
            this.Text = string.Format("南京工程总承包网上招标文件制作工具[{0}]", g_ToolVersion);
        }

        /// <summary>
        /// 打开工程
        /// </summary>
        /// <param name="strPrjPath"></param>
        private void OnOpenProject(String strPrjPath)
        {
            //1.提示是否保存当前工程
            if (g_bProject)
            {
                // Yes and No both leave the current project and tear down its working folder
                // below; only Cancel, or a cancelled save, keeps it open untouched.
                DialogResult res = MessageBox.Show("是否保存当前工程？", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (DialogResult.No == res)
                {
                    //强制进入打开工程流程
                    SetControlState(false);
                }
                else if (DialogResult.Yes == res)
                {
                    // Saving goes through the same handler as the Save button, so the user also
                    // sees its "saved" message before the open continues. A cancelled save
                    // cancels the open too.
                    bSave_ItemClick(null, null);
                    if (String.IsNullOrEmpty(g_strPrjPath)) return;

                    SetControlState(false);
                }
                else
                {
                    return;
                }

                //移除工程目录，此时目录下的html等为最新程序中的文件（前端修改时要注意）
                RemoveProjectDir();
            }

            //2.打开工程文件
            if (!File.Exists(strPrjPath))
            {
                // By this point any current project has already been torn down and g_bProject is
                // false, so re-entering the open dialog below does not ask to save again.
                MessageBox.Show(this, "工程文件不存在，可能已被移除！\n\n   " + strPrjPath, "工程文件缺失", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //重新选择打开
                bOpen_ItemClick(null, null);
                return;
            }

            //3.解析工程文件
            SetControlState(true);

            g_strPrjPath = strPrjPath;
            // Rebuilt for the new file, so Q&A files (*.yecf) and tender projects (*.yezf) both
            // get a sibling folder ending in "ydtmp~".
            g_strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                    Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");

            g_xmlPrj.Load(g_strPrjPath);
            // Both the template version checked below and the current Q&A round set later are read
            // from the XML that was just loaded.
            VersionHistory versionHistory = new VersionHistory(g_xmlPrj);
            int nTempVer = versionHistory.GetCurrentTempletVersion();
            // Template versions below 2 are refused. The globals are cleared and the controls
            // switched off again, so the form behaves as if no project is open.
            if (nTempVer < 2)
            {
                MessageBox.Show("当前打开的工程文件为已不兼容的旧版文件，请重新选择最新版本工程文件或新建工程文件！", ""
                             , MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetControlState(false);
                g_strPrjPath = "";
                g_strPrjDir = "";
                g_xmlPrj = new XmlDocument();
            }
            else
            {
                //修正ItemName相同而DisplayName不同的命名问题
                FixDisplayNameValue();

                //4.创建工程目录
                CreateProjectDir();

                //4.2解压文档文件到目录中
                UnPackProjectFile();

                // Runs after the unpack and only fills a guid or creation time that is empty, so
                // existing values persist through every save.
                FixGuidAndCreateTime();

                //设置答疑版本
                g_nCurrentVersion = versionHistory.GetCurrentVersion();
                // Comes after g_nCurrentVersion is set, because BindFileTree passes the round to
                // the tree binding.
                AfterLoadProject();
                //默认加载 基本信息
                WebMain.Navigate(g_strWebRoot + "\\基本信息.html");

                //设置项目名称
                ArrayList arrName = new ArrayList();
                ArrayList arrValue = new ArrayList();
                // arrName and arrValue are parallel lists of display names and values, and
                // GetValue looks a value up by its display name. With number "B-01" and name
                // "North road", the caption reads "[B-01]North road".
                SplitSeralValue(SerialValueFromXml(), ref arrName, ref arrValue);
                string strShortName = CommonBLL.GetValue(arrName, arrValue, "标段名称");
                string strNumber = CommonBLL.GetValue(arrName, arrValue, "标段编号");
                barProjectInfo.Caption = string.Format("[{0}]{1}", strNumber, strShortName);

                // A round above zero adds the round number to the title, and round 0, the tender
                // itself, leaves it out.
                if (g_nCurrentVersion > 0)
                    this.Text = string.Format("{0} - 南京工程总承包网上招标文件制作工具[{2}] - 第[{1}]次答疑", g_strPrjPath, g_nCurrentVersion, g_ToolVersion);
                else
                    this.Text = string.Format("{0} - 南京工程总承包网上招标文件制作工具[{1}]", g_strPrjPath, g_ToolVersion);
            }
        }
        /// <summary>
        /// 加载工程后的处理
        /// </summary>
        private void AfterLoadProject()
        {
            //设置ctrl-tab顺序
            InitTab(true);
            BindFileTree();
        }
        /// <summary>
        /// 保存工程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // OnSaveProject returns silently when the user cancels the save dialog for an unsaved
            // project; the path then stays empty and no "saved" message appears.
            OnSaveProject();
            if (String.IsNullOrEmpty(g_strPrjPath)) return;
            MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 文件-保存
        /// </summary>
        private void OnSaveProject()
        {
            // An empty path means a project that has never been saved, so the user must pick a
            // file first; a cancelled dialog returns before anything is written.
            if (String.IsNullOrEmpty(g_strPrjPath))
            {
                //提示保存工程文件
                saveDlg.Title = "保存项目文件";
                saveDlg.Filter = "工程总承包招标项目文件(*.yezf)|*.yezf";

                if (DialogResult.OK != saveDlg.ShowDialog()) return;

                g_strPrjPath = saveDlg.FileName;
                g_strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");

            }

            // The page's current input must reach g_xmlPrj before packing and saving, or edits
            // made on the open page would be lost from the file.
            SaveHtmlInput();
            //打包工程目录
            PackProjectFile();

            //保存XML文件
            g_xmlPrj.Save(g_strPrjPath);
            //修正版本号
            VersionHistory versionHistory = new VersionHistory(g_xmlPrj);
            // The round is re-read from the saved XML and drives both title formats below.
            g_nCurrentVersion = versionHistory.GetCurrentVersion();

            //设置项目名称
            ArrayList arrName = new ArrayList();
            ArrayList arrValue = new ArrayList();
            SplitSeralValue(SerialValueFromXml(), ref arrName, ref arrValue);
            string strShortName = CommonBLL.GetValue(arrName, arrValue, "标段名称");
            string strNumber = CommonBLL.GetValue(arrName, arrValue, "标段编号");

            barProjectInfo.Caption = string.Format("[{0}]{1}", strNumber, strShortName);
            if (g_nCurrentVersion > 0)
                this.Text = string.Format("{0} - 南京工程总承包网上招标文件制作工具[{2}] - 答疑 [{1}]", g_strPrjPath, g_nCurrentVersion, g_ToolVersion);
            else
                this.Text = string.Format("{0} - 南京工程总承包网上招标文件制作工具[{1}]", g_strPrjPath, g_ToolVersion);

            //写入最近处理的项目
            UpdateLastProject();

        }
        /// <summary>
        /// 文件-另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike Save, Save As always asks for a file, even when the project already has a
            // path.
            saveDlg.Title = "另存项目文件";
            saveDlg.Filter = "工程总承包招标项目文件(*.yezf)|*.yezf";

            if (DialogResult.OK != saveDlg.ShowDialog()) return;

            // The old locations are kept because the working folder is copied from the old folder
            // into the new one.
            string strOldPrjPath = g_strPrjPath;
            string strOldPrjDir = g_strPrjDir;

            //保存新的项目文件位置
            g_strPrjPath = saveDlg.FileName;
            g_strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                    Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");

            //保存Html
            SaveHtmlInput();


            //直接复制原有的工程目录到新目录
            try
            {
                // Saving as the same file keeps its folder as it is. Any other folder already at
                // the target is stale and is replaced by a copy of the current one.
                if (0 == string.Compare(g_strPrjDir, strOldPrjDir, true))
                {

                }
                else
                {
                    // Uses the same steps as CreateProjectDir, creating the folder and setting it
                    // hidden, then fills it with a copy of the old folder's contents.
                    if (Directory.Exists(g_strPrjDir)) Directory.Delete(g_strPrjDir, true);
                    Directory.CreateDirectory(g_strPrjDir);
                    File.SetAttributes(g_strPrjDir, FileAttributes.Hidden);

                    CommonBLL.CopyFolderTo(strOldPrjDir, g_strPrjDir);
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            //打包工程目录
            PackProjectFile();

            //保存XML文件
            g_xmlPrj.Save(g_strPrjPath);
            //修正版本号
            VersionHistory versionHistory = new VersionHistory(g_xmlPrj);
            g_nCurrentVersion = versionHistory.GetCurrentVersion();

            if (g_nCurrentVersion > 0)
                this.Text = string.Format("{0} - 南京工程总承包网上招标文件制作工具[{2}] - 答疑 [{1}]", g_strPrjPath, g_nCurrentVersion, g_ToolVersion);
            else
                this.Text = string.Format("{0} - 南京工程总承包网上招标文件制作工具[{1}]", g_strPrjPath, g_ToolVersion);

            //写入最近处理的项目
            UpdateLastProject();

            MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// Scans filetree items that carry an up attribute and returns the filter of the first one
        /// whose pdf attribute ends with strPdf. When no item matches, or the match has no filter,
        /// it falls back to a plain PDF filter.
        /// </summary>
        private String GetUploadFilter(String strPdf)
        {
            String filter = String.Empty;
            XmlNodeList nlItems = g_xmlPrj.SelectNodes("yide/filetree/group/item[@up]");
            foreach (XmlNode nodeItem in nlItems)
            {
                if (XmlHelper.GetAttributeInnerTxt(nodeItem, "pdf").EndsWith(strPdf))
                {
                    filter = XmlHelper.GetAttributeInnerTxt(nodeItem, "filter");
                    break;
                }
            }
            if (String.IsNullOrEmpty(filter))
                filter = "PDF文档|*.pdf";
            return filter;
        }

        /// <summary>
        /// 上传合同文件
        /// </summary>
        /// <param name="strTitle"></param>
        private void OnUpContractFile(String strTitle)
        {
            // Uploads go into the project's working folder, so a project path is needed first.
            if (!CheckProjectBeSaved()) return;

            //选择项目文件
            openDlg.Title = strTitle;
            openDlg.Filter = "WORD格式自拟合同(*.doc;*docx)|*.doc;*.docx";

            if (DialogResult.OK != openDlg.ShowDialog()) return;

            //复制文件
            String strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            // These paths are built again from g_strPrjPath and point at the word and pdf
            // subfolders of the same folder as g_strPrjDir.
            String strWordDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\word");
            String strPdfDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\pdf");
            if (!Directory.Exists(strWordDir))
                Directory.CreateDirectory(strWordDir);
            if (!Directory.Exists(strPdfDir))
                Directory.CreateDirectory(strPdfDir);

            string strDst = Path.Combine(strWordDir, "第四章合同条款及格式自拟.doc");
            string strDstPDF = Path.Combine(strPdfDir, "第四章合同条款及格式自拟.pdf");
            // The previous Word copy and PDF are removed before the new file is copied, so no
            // earlier version of this upload survives beside it.
            if (File.Exists(strDst))
                File.Delete(strDst);
            if (File.Exists(strDstPDF))
                File.Delete(strDstPDF);

            // The file is copied byte for byte under the fixed .doc name even when the user picked
            // a .docx. Aspose.Words detects the format from the content when it loads the file.
            File.WriteAllBytes(strDst, File.ReadAllBytes(openDlg.FileName));

            //执行进度条，复制文件进工程目录中，生成Html，生成PDF
            FrmProgressBar frm = new FrmProgressBar();

            // The conversion is handed to the progress form as a delegate over these locals, and
            // its outcome comes back as the dialog result handled below.
            frm.Progress = delegate
           {
               if (File.Exists(strDst))
               {
                   //PDF文件 对应全路径名
                   String pdfPath = Path.Combine(strPdfDir, "第四章合同条款及格式自拟.pdf");
                   if (File.Exists(pdfPath))
                       File.Delete(pdfPath);
                   // The up attribute of the filetree item naming this PDF; when it is empty, the
                   // delegate returns before the final status message.
                   String strUpPage = XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetree/group/item[@pdf='第四章合同条款及格式自拟.pdf']"),
                                   "up"); //对应上传页面条目
                   bool bSpaceRem = false;
                   // Pages from the HTGKZ-1 marker up to but not including the YBZJZ marker of the
                   // 第四章 group are included; start 12 and end 15 give pages 12, 13 and 14. If the
                   // end is not greater than the start, the list is empty. int.Parse throws on an
                   // empty or non-numeric page attribute, and that exception ends the delegate.
                   int nStart = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第四章']/item[@up='HTGKZ-1']"),
                        "page"));
                   int nEnd = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第四章']/item[@up='YBZJZ']"),
                        "page"));
                   List<int> listInclude = new List<int>();
                   for (int i = nStart; i < nEnd; i++)
                   {
                       listInclude.Add(i);
                   }
                   // No pages are excluded.
                   List<int> listExclude = new List<int>();

                   //更新状态
                   frm.Progress_Status = "正在修改中...word...";

                   //格式转换
                   Document doc = null;

                   doc = new Document(strDst);
                   // The PDF is produced first. The loaded document is then saved back over strDst
                   // in binary Doc format, so an uploaded .docx leaves a real .doc file under the
                   // .doc name.
                   UploadBLL.FromDocToPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                   //自拟文档要处理
                   doc.Save(strDst, Aspose.Words.SaveFormat.Doc);

                   //修改数据源
                   if (String.IsNullOrEmpty(strUpPage)) return;

                   //更新状态
                   frm.Progress_Status = "word更改完毕！";
               }
               else
               {
                   throw new Exception("目标文件不存在！");
               }
           };

            // OK means the conversion finished, Cancel carries the exception text from the
            // progress form, and Abort means the user stopped it. Any other result shows no
            // message.
            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show("添加成功！");
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    break;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    break;
            }

            //更新web
            WebMain.Navigate(WebMain.Url.ToString());
        }

        /// <summary>
        /// 上传合同专用条款文件
        /// </summary>
        /// <param name="strTitle"></param>
        private void OnupContractSpecialItemsFile(String strTitle)
        {
            // Same flow as OnUpContractFile, but for the special-terms document, and it refreshes
            // the current page instead of navigating to it again.
            if (!CheckProjectBeSaved()) return;

            //选择项目文件
            openDlg.Title = strTitle;
            openDlg.Filter = "WORD格式自拟专用条款(*.doc;*docx)|*.doc;*.docx";

            if (DialogResult.OK != openDlg.ShowDialog()) return;

            //复制文件
            String strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            String strWordDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\word");
            String strPdfDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\pdf");
            if (!Directory.Exists(strWordDir))
                Directory.CreateDirectory(strWordDir);
            if (!Directory.Exists(strPdfDir))
                Directory.CreateDirectory(strPdfDir);

            // Fixed target names for the special-terms upload, in the word folder and the pdf
            // folder.
            string strDst = Path.Combine(strWordDir, "第四章合同条款及格式示范文本专用条款.doc");
            string strDstPDF = Path.Combine(strPdfDir, "第四章合同条款及格式示范文本专用条款.pdf");
            if (File.Exists(strDst))
                File.Delete(strDst);
            if (File.Exists(strDstPDF))
                File.Delete(strDstPDF);

            File.WriteAllBytes(strDst, File.ReadAllBytes(openDlg.FileName));

            //执行进度条，复制文件进工程目录中，生成Html，生成PDF
            FrmProgressBar frm = new FrmProgressBar();

            frm.Progress = delegate
           {
               if (File.Exists(strDst))
               {
                   //PDF文件 对应全路径名
                   String pdfPath = Path.Combine(strPdfDir, "第四章合同条款及格式示范文本专用条款.pdf");
                   if (File.Exists(pdfPath))
                       File.Delete(pdfPath);
                   String strUpPage = XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetree/group/item[@pdf='第四章合同条款及格式示范文本专用条款.pdf']"),
                                   "up"); //对应上传页面条目
                   bool bSpaceRem = false;
                   // Uses the same page markers as the contract upload, from HTGKZ-1 up to but not
                   // including YBZJZ in the 第四章 group.
                   int nStart = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第四章']/item[@up='HTGKZ-1']"),
                        "page"));
                   int nEnd = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第四章']/item[@up='YBZJZ']"),
                        "page"));
                   List<int> listInclude = new List<int>();
                   for (int i = nStart; i < nEnd; i++)
                   {
                       listInclude.Add(i);
                   }
                   List<int> listExclude = new List<int>();

                   //更新状态
                   frm.Progress_Status = "正在修改中...word...";

                   //格式转换
                   Document doc = null;

                   doc = new Document(strDst);
                   UploadBLL.FromDocToPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                   //自拟文档要处理
                   doc.Save(strDst, Aspose.Words.SaveFormat.Doc);

                   //修改数据源
                   if (String.IsNullOrEmpty(strUpPage)) return;

                   //更新状态
                   frm.Progress_Status = "word更改完毕！";
               }
               else
               {
                   throw new Exception("目标文件不存在！");
               }
           };

            // The same result mapping as the other uploads.
            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show("添加成功！");
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    break;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    break;
            }

            //更新web
            WebMain.Refresh();
        }

        /// <summary>
        /// 上传发包人提供的补充文件
        /// </summary>
        /// <param name="strTitle"></param>
        private void OnupFBRQTYQFile(String strTitle)
        {
            // Same flow as the other Word uploads, for the employer's other-requirements document
            // in the 第六章 group.
            if (!CheckProjectBeSaved()) return;

            //选择项目文件
            openDlg.Title = strTitle;
            openDlg.Filter = "WORD格式范本(*.doc;*docx)|*.doc;*.docx";

            if (DialogResult.OK != openDlg.ShowDialog()) return;

            //复制文件
            String strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            String strWordDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\word");
            String strPdfDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\pdf");
            if (!Directory.Exists(strWordDir))
                Directory.CreateDirectory(strWordDir);
            if (!Directory.Exists(strPdfDir))
                Directory.CreateDirectory(strPdfDir);

            // Fixed target names for the other-requirements upload.
            string strDst = Path.Combine(strWordDir, "第六章发包人其他要求自拟文档.doc");
            string strDstPDF = Path.Combine(strPdfDir, "第六章发包人其他要求自拟文档.pdf");
            if (File.Exists(strDst))
                File.Delete(strDst);
            if (File.Exists(strDstPDF))
                File.Delete(strDstPDF);

            File.WriteAllBytes(strDst, File.ReadAllBytes(openDlg.FileName));

            //执行进度条，复制文件进工程目录中，生成Html，生成PDF
            FrmProgressBar frm = new FrmProgressBar();

            frm.Progress = delegate
           {
               if (File.Exists(strDst))
               {
                   //PDF文件 对应全路径名
                   String pdfPath = Path.Combine(strPdfDir, "第六章发包人其他要求自拟文档.pdf");
                   if (File.Exists(pdfPath))
                       File.Delete(pdfPath);
                   String strUpPage = XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetree/group/item[@pdf='第六章发包人其他要求自拟文档.pdf']"),
                                   "up"); //对应上传页面条目
                   bool bSpaceRem = false;
                   // Included pages run from the FBRQTYQ marker up to but not including
                   // RFBRQCLQDTJ.
                   int nStart = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第六章']/item[@up='FBRQTYQ']"),
                        "page"));
                   int nEnd = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第六章']/item[@up='RFBRQCLQDTJ']"),
                        "page"));
                   List<int> listInclude = new List<int>();
                   for (int i = nStart; i < nEnd; i++)
                   {
                       listInclude.Add(i);
                   }
                   List<int> listExclude = new List<int>();

                   //更新状态
                   frm.Progress_Status = "正在修改中...word...";

                   //格式转换
                   Document doc = null;

                   doc = new Document(strDst);
                   UploadBLL.FromDocToPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                   //自拟文档要处理
                   doc.Save(strDst, Aspose.Words.SaveFormat.Doc);

                   //修改数据源
                   if (String.IsNullOrEmpty(strUpPage)) return;

                   //更新状态
                   frm.Progress_Status = "word更改完毕！";
               }
               else
               {
                   throw new Exception("目标文件不存在！");
               }
           };

            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show("添加成功！");
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    break;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    break;
            }

            //更新web
            WebMain.Refresh();
        }
        /// <summary>
        /// 上传发包人要求附件清单自拟文档
        /// </summary>
        /// <param name="strTitle"></param>
        private void OnupFBRYQFJQDFile(String strTitle)
        {
            // Same flow as the other Word uploads, for the employer-requirements attachment list
            // in the 第六章 group.
            if (!CheckProjectBeSaved()) return;

            //选择项目文件
            openDlg.Title = strTitle;
            openDlg.Filter = "WORD格式范本(*.doc;*docx)|*.doc;*.docx";

            if (DialogResult.OK != openDlg.ShowDialog()) return;

            //复制文件
            String strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            String strWordDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\word");
            String strPdfDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\pdf");
            if (!Directory.Exists(strWordDir))
                Directory.CreateDirectory(strWordDir);
            if (!Directory.Exists(strPdfDir))
                Directory.CreateDirectory(strPdfDir);

            // Fixed target names for the attachment-list upload.
            string strDst = Path.Combine(strWordDir, "第六章发包人要求附件清单自拟文档.doc");
            string strDstPDF = Path.Combine(strPdfDir, "第六章发包人要求附件清单自拟文档.pdf");
            if (File.Exists(strDst))
                File.Delete(strDst);
            if (File.Exists(strDstPDF))
                File.Delete(strDstPDF);

            File.WriteAllBytes(strDst, File.ReadAllBytes(openDlg.FileName));

            //执行进度条，复制文件进工程目录中，生成Html，生成PDF
            FrmProgressBar frm = new FrmProgressBar();

            frm.Progress = delegate
           {
               if (File.Exists(strDst))
               {
                   //PDF文件 对应全路径名
                   String pdfPath = Path.Combine(strPdfDir, "第六章发包人要求附件清单自拟文档.pdf");
                   if (File.Exists(pdfPath))
                       File.Delete(pdfPath);
                   String strUpPage = XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetree/group/item[@pdf='第六章发包人要求附件清单自拟文档.pdf']"),
                                   "up"); //对应上传页面条目
                   bool bSpaceRem = false;
                   // Included pages run from the FBRYQFJQD marker up to but not including FBRQTYQ,
                   // which is where the other-requirements upload's range starts.
                   int nStart = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第六章']/item[@up='FBRYQFJQD']"),
                        "page"));
                   int nEnd = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第六章']/item[@up='FBRQTYQ']"),
                        "page"));
                   List<int> listInclude = new List<int>();
                   for (int i = nStart; i < nEnd; i++)
                   {
                       listInclude.Add(i);
                   }
                   List<int> listExclude = new List<int>();

                   //更新状态
                   frm.Progress_Status = "正在修改中...word...";

                   //格式转换
                   Document doc = null;

                   doc = new Document(strDst);
                   UploadBLL.FromDocToPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                   //自拟文档要处理
                   doc.Save(strDst, Aspose.Words.SaveFormat.Doc);

                   //修改数据源
                   if (String.IsNullOrEmpty(strUpPage)) return;

                   //更新状态
                   frm.Progress_Status = "word更改完毕！";
               }
               else
               {
                   throw new Exception("目标文件不存在！");
               }
           };

            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show("添加成功！");
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    break;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    break;
            }

            //更新web
            WebMain.Refresh();
        }
        /// <summary>
        /// 上传投标文件自拟文档
        /// </summary>
        /// <param name="strTitle"></param>
        private void OnupFBRTGDCLFile(String strTitle)
        {
            // Unlike the other uploads, this one accepts Word or PDF input and picks the
            // conversion by file extension.
            if (!CheckProjectBeSaved()) return;

            //选择项目文件
            openDlg.Title = strTitle;
            openDlg.Filter = "WORD或PDF格式(*.doc;*docx;*.pdf)|*.doc;*docx;*.pdf";

            if (DialogResult.OK != openDlg.ShowDialog()) return;
            // The chosen file must still exist before any earlier upload is deleted.
            if (!File.Exists(openDlg.FileName)) return;
            //避免替换分两种文件：doc和pdf
            String strDstDoc = Path.Combine(g_strPrjDir, "word\\第七章发包人提供的资料自拟文档.doc");
            String strDstDocPDF = Path.Combine(g_strPrjDir, "word\\第七章发包人提供的资料自拟文档.pdf");
            String strDstPDF = Path.Combine(g_strPrjDir, "pdf\\第七章发包人提供的资料自拟文档.pdf");
            // All three possible earlier results are removed: a .doc in word, a .pdf in word and a
            // .pdf in pdf. Switching between a Word upload and a PDF upload therefore leaves
            // nothing of the other kind behind.
            if (File.Exists(strDstDoc)) File.Delete(strDstDoc);
            if (File.Exists(strDstDocPDF)) File.Delete(strDstDocPDF);
            if (File.Exists(strDstPDF)) File.Delete(strDstPDF);

            String strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            String strWordDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\word");
            String strPdfDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\pdf");
            if (!Directory.Exists(strWordDir))
                Directory.CreateDirectory(strWordDir);
            if (!Directory.Exists(strPdfDir))
                Directory.CreateDirectory(strPdfDir);

            string strDst = Path.Combine(strWordDir, "第七章发包人提供的资料自拟文档.doc");
            // Assigned the same pdf-folder path as before, now built from the rebuilt strPdfDir.
            strDstPDF = Path.Combine(strPdfDir, "第七章发包人提供的资料自拟文档.pdf");


            //增加两种处理方式：复制doc和pdf
            int nFileType = 0;
            //根据文件类型确定word目录中的目标文件
            FileInfo fileInfo = new FileInfo(openDlg.FileName);
            // A .doc or .docx is stored as the .doc target with type 1, and a .pdf is stored in
            // the word folder under the .pdf name with type 0. Any other extension, which the
            // dialog filter normally keeps out, leaves type 0 with the .doc target.
            switch (fileInfo.Extension.ToLower())
            {
                case ".doc":
                case ".docx":
                    nFileType = 1;
                    strDst = Path.Combine(strWordDir, "第七章发包人提供的资料自拟文档.doc");
                    break;
                case ".pdf":
                    nFileType = 0;
                    strDst = Path.Combine(strWordDir, "第七章发包人提供的资料自拟文档.pdf");
                    break;
            }
            // Clears the chosen target and the pdf-folder result again right before the copy.
            if (File.Exists(strDst))
                File.Delete(strDst);
            if (File.Exists(strDstPDF))
                File.Delete(strDstPDF);
            File.WriteAllBytes(strDst, File.ReadAllBytes(openDlg.FileName));

            //执行进度条，复制文件进工程目录中，生成Html，生成PDF
            FrmProgressBar frm = new FrmProgressBar();

            frm.Progress = delegate
           {
               if (File.Exists(strDst))
               {
                   //PDF文件 对应全路径名
                   String pdfPath = Path.Combine(strPdfDir, "第七章发包人提供的资料自拟文档.pdf");
                   if (File.Exists(pdfPath))
                       File.Delete(pdfPath);
                   String strUpPage = XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetree/group/item[@pdf='第七章发包人提供的资料自拟文档.pdf']"),
                                   "up"); //对应上传页面条目
                   bool bSpaceRem = false;
                   // Included pages run from the QTWJJGD marker up to but not including TZADJQD in
                   // the 第七章 group.
                   int nStart = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第七章']/item[@up='QTWJJGD']"),
                        "page"));
                   int nEnd = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第七章']/item[@up='TZADJQD']"),
                        "page"));
                   List<int> listInclude = new List<int>();
                   for (int i = nStart; i < nEnd; i++)
                   {
                       listInclude.Add(i);
                   }
                   List<int> listExclude = new List<int>();

                   //更新状态
                   frm.Progress_Status = "正在修改中...word...";

                   //格式转换,word/doc,pdf 两种处理方法
                   Document doc = null;
                   // For Word input, the PDF is made and the document is rewritten as .doc, as in
                   // the other uploads. For PDF input, the copy in the word folder is loaded and
                   // passed to ToPdfFromPdf, and the document is saved to pdfPath in PDF format,
                   // so the upload stays in word and the result lands in pdf.
                   switch (nFileType)
                   {
                       case 1:
                           doc = new Document(strDst);
                           UploadBLL.FromDocToPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                           //自拟文档要处理
                           doc.Save(strDst, Aspose.Words.SaveFormat.Doc);

                           break;
                       case 0:
                           doc = new Document(strDst);
                           UploadBLL.ToPdfFromPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                           //自拟文档要处理
                           doc.Save(pdfPath, Aspose.Words.SaveFormat.Pdf);
                           break;
                   }

                   //修改数据源
                   if (String.IsNullOrEmpty(strUpPage)) return;

                   //更新状态
                   frm.Progress_Status = "word更改完毕！";
               }
               else
               {
                   throw new Exception("目标文件不存在！");
               }
           };

            // The same result mapping as the other uploads.
            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show("添加成功！");
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    break;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    break;
            }

            //更新web
            WebMain.Refresh();
        }
        /// <summary>
        /// 上传特殊说明或者澄清
        /// </summary>
        /// <param name="strTitle"></param>
        private void OnupZDSSJZCFile(String strTitle)
        {
            // Same flow as the other Word uploads, for the litigation and arbitration form in the
            // 第八章 group.
            if (!CheckProjectBeSaved()) return;

            //选择项目文件
            openDlg.Title = strTitle;
            openDlg.Filter = "WORD格式范本(*.doc;*docx)|*.doc;*.docx";

            if (DialogResult.OK != openDlg.ShowDialog()) return;

            //复制文件
            String strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            String strWordDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\word");
            String strPdfDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\pdf");
            if (!Directory.Exists(strWordDir))
                Directory.CreateDirectory(strWordDir);
            if (!Directory.Exists(strPdfDir))
                Directory.CreateDirectory(strPdfDir);

            // Fixed target names for the litigation and arbitration upload.
            string strDst = Path.Combine(strWordDir, "第八章商务标近年发生的重大诉讼及仲裁情况范本格式.doc");
            string strDstPDF = Path.Combine(strPdfDir, "第八章商务标近年发生的重大诉讼及仲裁情况范本格式.pdf");
            if (File.Exists(strDst))
                File.Delete(strDst);
            if (File.Exists(strDstPDF))
                File.Delete(strDstPDF);

            File.WriteAllBytes(strDst, File.ReadAllBytes(openDlg.FileName));

            //执行进度条，复制文件进工程目录中，生成Html，生成PDF
            FrmProgressBar frm = new FrmProgressBar();

            frm.Progress = delegate
           {
               if (File.Exists(strDst))
               {
                   //PDF文件 对应全路径名
                   String pdfPath = Path.Combine(strPdfDir, "第八章商务标近年发生的重大诉讼及仲裁情况范本格式.pdf");
                   if (File.Exists(pdfPath))
                       File.Delete(pdfPath);
                   String strUpPage = XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetree/group/item[@pdf='第八章商务标近年发生的重大诉讼及仲裁情况范本格式.pdf']"),
                                   "up"); //对应上传页面条目
                   bool bSpaceRem = false;
                   // Included pages run from the SAN-1 marker up to but not including DQTZCN.
                   int nStart = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第八章']/item[@up='SAN-1']"),
                        "page"));
                   int nEnd = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第八章']/item[@up='DQTZCN']"),
                        "page"));
                   List<int> listInclude = new List<int>();
                   for (int i = nStart; i < nEnd; i++)
                   {
                       listInclude.Add(i);
                   }
                   List<int> listExclude = new List<int>();

                   //更新状态
                   frm.Progress_Status = "正在修改中...word...";

                   //格式转换
                   Document doc = null;

                   doc = new Document(strDst);
                   UploadBLL.FromDocToPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                   //自拟文档要处理
                   doc.Save(strDst, Aspose.Words.SaveFormat.Doc);

                   //修改数据源
                   if (String.IsNullOrEmpty(strUpPage)) return;

                   //更新状态
                   frm.Progress_Status = "word更改完毕！";
               }
               else
               {
                   throw new Exception("目标文件不存在！");
               }
           };

            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show("添加成功！");
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    break;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    break;
            }

            //更新web
            WebMain.Refresh();
        }
        /// <summary>
        /// 上传其他承诺或者说明
        /// </summary>
        /// <param name="strTitle"></param>
        private void OnupQTCNFile(String strTitle)
        {
            // Same flow as the other Word uploads, for the other-commitments form in the 第八章
            // group.
            if (!CheckProjectBeSaved()) return;

            //选择项目文件
            openDlg.Title = strTitle;
            openDlg.Filter = "WORD格式范本(*.doc;*docx)|*.doc;*.docx";

            if (DialogResult.OK != openDlg.ShowDialog()) return;

            //复制文件
            String strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            String strWordDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\word");
            String strPdfDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\pdf");
            if (!Directory.Exists(strWordDir))
                Directory.CreateDirectory(strWordDir);
            if (!Directory.Exists(strPdfDir))
                Directory.CreateDirectory(strPdfDir);

            // Fixed target names for the other-commitments upload.
            string strDst = Path.Combine(strWordDir, "第八章商务标其他承诺范本格式.doc");
            string strDstPDF = Path.Combine(strPdfDir, "第八章商务标其他承诺范本格式.pdf");
            if (File.Exists(strDst))
                File.Delete(strDst);
            if (File.Exists(strDstPDF))
                File.Delete(strDstPDF);

            File.WriteAllBytes(strDst, File.ReadAllBytes(openDlg.FileName));

            //执行进度条，复制文件进工程目录中，生成Html，生成PDF
            FrmProgressBar frm = new FrmProgressBar();

            frm.Progress = delegate
           {
               if (File.Exists(strDst))
               {
                   //PDF文件 对应全路径名
                   String pdfPath = Path.Combine(strPdfDir, "第八章商务标其他承诺范本格式.pdf");
                   if (File.Exists(pdfPath))
                       File.Delete(pdfPath);
                   String strUpPage = XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetree/group/item[@pdf='第八章商务标其他承诺范本格式.pdf']"),
                                   "up"); //对应上传页面条目
                   bool bSpaceRem = false;
                   // Included pages run from the QT-1 marker up to but not including DQTZCN, the
                   // same end marker as the litigation upload.
                   int nStart = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第八章']/item[@up='QT-1']"),
                        "page"));
                   int nEnd = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第八章']/item[@up='DQTZCN']"),
                        "page"));
                   List<int> listInclude = new List<int>();
                   for (int i = nStart; i < nEnd; i++)
                   {
                       listInclude.Add(i);
                   }
                   List<int> listExclude = new List<int>();

                   //更新状态
                   frm.Progress_Status = "正在修改中...word...";

                   //格式转换
                   Document doc = null;

                   doc = new Document(strDst);
                   UploadBLL.FromDocToPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                   //自拟文档要处理
                   doc.Save(strDst, Aspose.Words.SaveFormat.Doc);

                   //修改数据源
                   if (String.IsNullOrEmpty(strUpPage)) return;

                   //更新状态
                   frm.Progress_Status = "word更改完毕！";
               }
               else
               {
                   throw new Exception("目标文件不存在！");
               }
           };

            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show("添加成功！");
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    break;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    break;
            }

            //更新web
            WebMain.Refresh();
        }

        /// <summary>
        /// 上传近项目情况
        /// </summary>
        /// <param name="strTitle"></param>
        private void OnupXCJXMQKFile(String strTitle)
        {
            // Same flow as the other Word uploads, for the current and newly taken projects table
            // in the 第八章 group.
            if (!CheckProjectBeSaved()) return;

            //选择项目文件
            openDlg.Title = strTitle;
            openDlg.Filter = "WORD格式范本(*.doc;*docx)|*.doc;*.docx";

            if (DialogResult.OK != openDlg.ShowDialog()) return;

            //复制文件
            String strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            String strWordDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\word");
            String strPdfDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\pdf");
            if (!Directory.Exists(strWordDir))
                Directory.CreateDirectory(strWordDir);
            if (!Directory.Exists(strPdfDir))
                Directory.CreateDirectory(strPdfDir);

            // Fixed target names for the projects-table upload.
            string strDst = Path.Combine(strWordDir, "第八章商务标正在实施和新承接的项目情况表范本格式.doc");
            string strDstPDF = Path.Combine(strPdfDir, "第八章商务标正在实施和新承接的项目情况表范本格式.pdf");
            if (File.Exists(strDst))
                File.Delete(strDst);
            if (File.Exists(strDstPDF))
                File.Delete(strDstPDF);

            File.WriteAllBytes(strDst, File.ReadAllBytes(openDlg.FileName));

            //执行进度条，复制文件进工程目录中，生成Html，生成PDF
            FrmProgressBar frm = new FrmProgressBar();

            frm.Progress = delegate
           {
               if (File.Exists(strDst))
               {
                   //PDF文件 对应全路径名
                   String pdfPath = Path.Combine(strPdfDir, "第八章商务标正在实施和新承接的项目情况表范本格式.pdf");
                   if (File.Exists(pdfPath))
                       File.Delete(pdfPath);
                   String strUpPage = XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetree/group/item[@pdf='第八章商务标正在实施和新承接的项目情况表范本格式.pdf']"),
                                   "up"); //对应上传页面条目
                   bool bSpaceRem = false;
                   // Included pages run from the XMQK-1 marker up to but not including DQTZCN.
                   int nStart = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第八章']/item[@up='XMQK-1']"),
                        "page"));
                   int nEnd = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第八章']/item[@up='DQTZCN']"),
                        "page"));
                   List<int> listInclude = new List<int>();
                   for (int i = nStart; i < nEnd; i++)
                   {
                       listInclude.Add(i);
                   }
                   List<int> listExclude = new List<int>();

                   //更新状态
                   frm.Progress_Status = "正在修改中...word...";

                   //格式转换
                   Document doc = null;

                   doc = new Document(strDst);
                   UploadBLL.FromDocToPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                   //自拟文档要处理
                   doc.Save(strDst, Aspose.Words.SaveFormat.Doc);

                   //修改数据源
                   if (String.IsNullOrEmpty(strUpPage)) return;

                   //更新状态
                   frm.Progress_Status = "word更改完毕！";
               }
               else
               {
                   throw new Exception("目标文件不存在！");
               }
           };

            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show("添加成功！");
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    break;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    break;
            }

            //更新web
            WebMain.Refresh();
        }

        /// <summary>
        /// 上传行贿犯罪告知函格式
        /// </summary>
        /// <param name="strTitle"></param>
        private void OnupXHFZCXGZHFile(String strTitle)
        {
            // Same flow as the other Word uploads, for the bribery-record inquiry notice in the
            // 第八章 group.
            if (!CheckProjectBeSaved()) return;

            //选择项目文件
            openDlg.Title = strTitle;
            openDlg.Filter = "WORD格式范本(*.doc;*docx)|*.doc;*.docx";

            if (DialogResult.OK != openDlg.ShowDialog()) return;

            //复制文件
            String strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            String strWordDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\word");
            String strPdfDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath),
                        Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~\\pdf");
            if (!Directory.Exists(strWordDir))
                Directory.CreateDirectory(strWordDir);
            if (!Directory.Exists(strPdfDir))
                Directory.CreateDirectory(strPdfDir);

            // Fixed target names for the bribery-notice upload.
            string strDst = Path.Combine(strWordDir, "第八章商务标企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式.doc");
            string strDstPDF = Path.Combine(strPdfDir, "第八章商务标企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式.pdf");
            if (File.Exists(strDst))
                File.Delete(strDst);
            if (File.Exists(strDstPDF))
                File.Delete(strDstPDF);

            File.WriteAllBytes(strDst, File.ReadAllBytes(openDlg.FileName));

            //执行进度条，复制文件进工程目录中，生成Html，生成PDF
            FrmProgressBar frm = new FrmProgressBar();

            frm.Progress = delegate
           {
               if (File.Exists(strDst))
               {
                   //PDF文件 对应全路径名
                   String pdfPath = Path.Combine(strPdfDir, "第八章商务标企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式.pdf");
                   if (File.Exists(pdfPath))
                       File.Delete(pdfPath);
                   String strUpPage = XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetree/group/item[@pdf='第八章商务标企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式.pdf']"),
                                   "up"); //对应上传页面条目
                   bool bSpaceRem = false;
                   // Included pages run from the XHFZ-1 marker up to but not including DQTZYJ.
                   int nStart = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第八章']/item[@up='XHFZ-1']"),
                        "page"));
                   int nEnd = int.Parse(XmlHelper.GetAttributeInnerTxt(g_xmlPrj.SelectSingleNode("yide/filetreeTag/group[@pdf='第八章']/item[@up='DQTZYJ']"),
                        "page"));
                   List<int> listInclude = new List<int>();
                   for (int i = nStart; i < nEnd; i++)
                   {
                       listInclude.Add(i);
                   }
                   List<int> listExclude = new List<int>();

                   //更新状态
                   frm.Progress_Status = "正在修改中...word...";

                   //格式转换
                   Document doc = null;

                   doc = new Document(strDst);
                   UploadBLL.FromDocToPdf(doc, pdfPath, bSpaceRem, listInclude, listExclude);

                   //自拟文档要处理
                   doc.Save(strDst, Aspose.Words.SaveFormat.Doc);

                   //修改数据源
                   if (String.IsNullOrEmpty(strUpPage)) return;

                   //更新状态
                   frm.Progress_Status = "word更改完毕！";
               }
               else
               {
                   throw new Exception("目标文件不存在！");
               }
           };

            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show("添加成功！");
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    break;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    break;
            }

            //更新web
            WebMain.Refresh();
        }

        #region 工程状态与工作目录

        /// <summary>
        /// 设置工程打开/关闭时的界面状态
        /// </summary>
        private void SetControlState(bool bProject)
        {
            // g_bProject is the open-project flag that OnOpenProject, CloseCurrentProject and
            // DoSaveRemind check.
            g_bProject = bProject;
            //打开工程时才允许页面导航
            m_Timer.Enabled = bProject;
            // The same seven bar items are switched on or off together with the project state.
            foreach (BarItem item in new BarItem[] { iSave, iSaveAs, iClose, bSave, bSaveAs, bCheckErr, bExportToWord })
                item.Enabled = bProject;
            // Closing empties the chapter tree and the caption; on open, both are filled later by
            // AfterLoadProject and the caption code.
            if (!bProject)
            {
                tvwZBFile.Nodes.Clear();
                barProjectInfo.Caption = string.Empty;
            }
        }

        /// <summary>
        /// 询问是否保存并关闭当前工程，取消时返回 false
        /// </summary>
        private bool CloseCurrentProject()
        {
            // With no project open there is nothing to save or remove.
            if (!g_bProject) return true;
            DialogResult res = MessageBox.Show("是否保存当前工程？", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (DialogResult.Cancel == res) return false;
            if (DialogResult.Yes == res)
            {
                bSave_ItemClick(null, null);
                // A save dialog cancelled on a never-saved project leaves the path empty, and the
                // close is abandoned.
                if (String.IsNullOrEmpty(g_strPrjPath)) return false;
            }
            SetControlState(false);
            // Removed only after the user chose Yes or No; the project file keeps the zipped
            // folder, so the next open rebuilds it.
            RemoveProjectDir();
            return true;
        }

        private void bOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            openDlg.Title = "打开项目文件";
            // Accepts both tender projects (*.yezf) and Q&A projects (*.yecf).
            openDlg.Filter = "工程总承包招标/答疑项目文件(*.yezf,*.yecf)|*.yezf;*.yecf";
            // Cleared so the shared dialog does not offer whatever name it held from an earlier
            // save or upload.
            openDlg.FileName = "";
            if (DialogResult.OK != openDlg.ShowDialog()) return;
            OnOpenProject(openDlg.FileName);
        }

        private void bClosePrj_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CloseCurrentProject()) return;
            // Returns the globals to the same state the constructor starts from.
            g_strPrjPath = string.Empty;
            g_strPrjDir = string.Empty;
            g_xmlPrj = new XmlDocument();
            // The about:blank load still raises DocumentCompleted, which finds no ACAD fields on
            // that page and stops before touching the tree or the XML.
            g_htmlDoc = null;
            WebMain.Navigate("about:blank");
            this.Text = string.Format("南京工程总承包网上招标文件制作工具[{0}]", g_ToolVersion);
        }

        private void bExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closing is skipped when the user cancels, or cancels the save dialog.
            if (!CloseCurrentProject()) return;
            Close();
        }

        /// <summary>
        /// Deletes the working folder recursively when it is set and present. Any exception is
        /// swallowed, so a locked file cannot block a close or an open, and the folder may then
        /// remain.
        /// </summary>
        private void RemoveProjectDir()
        {
            try
            {
                if (!string.IsNullOrEmpty(g_strPrjDir) && Directory.Exists(g_strPrjDir))
                    Directory.Delete(g_strPrjDir, true);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 创建隐藏的工作目录及 word、pdf、zip 子目录
        /// </summary>
        private void CreateProjectDir()
        {
            // CreateDirectory does nothing if the folder exists. SetAttributes replaces all of its
            // attributes with Hidden alone.
            Directory.CreateDirectory(g_strPrjDir);
            File.SetAttributes(g_strPrjDir, FileAttributes.Hidden);
            // The word, pdf and zip subfolders that uploads and document generation write into.
            foreach (string strSub in new string[] { "word", "pdf", "zip" })
                Directory.CreateDirectory(Path.Combine(g_strPrjDir, strSub));
        }

        /// <summary>
        /// 工作目录打包（zip，Base64）保存到工程XML的 yide/projectfile
        /// </summary>
        private void PackProjectFile()
        {
            // A missing folder is created first, so a project that was never unpacked still gets a
            // zip of the empty subfolder layout.
            if (!Directory.Exists(g_strPrjDir)) CreateProjectDir();
            // UTF-8 entry names keep the Chinese file names intact, matching the encoding that
            // UnPackProjectFile reads with.
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(System.Text.Encoding.UTF8))
            using (MemoryStream ms = new MemoryStream())
            {
                // An empty path in the archive puts the folder's contents at the zip root, so
                // extracting into g_strPrjDir restores the same layout.
                zip.AddDirectory(g_strPrjDir, "");
                zip.Save(ms);
                // The whole archive is held in memory and stored as Base64, which is about four
                // thirds of its size; a 3 MB zip becomes about 4 MB of text in the XML.
                GetProjectElement("projectfile").InnerText = Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 工程XML中的打包文件解压到工作目录
        /// </summary>
        private void UnPackProjectFile()
        {
            XmlNode nd = g_xmlPrj.SelectSingleNode("yide/projectfile");
            // A missing or empty projectfile node leaves the working folder as CreateProjectDir
            // made it.
            if (null == nd || string.IsNullOrEmpty(nd.InnerText)) return;
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(nd.InnerText)))
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(ms, new Ionic.Zip.ReadOptions { Encoding = System.Text.Encoding.UTF8 }))
            {
                // Existing files with the same names are overwritten; files that are not in the
                // archive stay.
                zip.ExtractAll(g_strPrjDir, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
            }
        }

        /// <summary>
        /// Returns the named child of yide and creates it when missing. The new element goes under
        /// the document root, which the lookup expects to be yide, so the next call finds it.
        /// </summary>
        private XmlElement GetProjectElement(string strName)
        {
            XmlElement el = (XmlElement)g_xmlPrj.SelectSingleNode("yide/" + strName);
            if (null == el) el = (XmlElement)g_xmlPrj.DocumentElement.AppendChild(g_xmlPrj.CreateElement(strName));
            return el;
        }

        /// <summary>
        /// 工程缺少 GUID 或创建时间时补上（yide/project[@guid][@createtime]）
        /// </summary>
        private void FixGuidAndCreateTime()
        {
            XmlElement el = GetProjectElement("project");
            // A GUID is only generated when the attribute is empty, so a project keeps its
            // identity across every open and save.
            if (string.IsNullOrEmpty(el.GetAttribute("guid"))) el.SetAttribute("guid", Guid.NewGuid().ToString());
            // Local time written with a 24-hour clock, and only set once.
            if (string.IsNullOrEmpty(el.GetAttribute("createtime"))) el.SetAttribute("createtime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 修正ItemName相同而DisplayName不同的命名问题：按模板的字段名改用模板的显示名
        /// </summary>
        private void FixDisplayNameValue()
        {
            // The template is loaded again on every open, so projects follow the display names of
            // the installed template.
            XmlDocument xmlTemplet = new XmlDocument();
            xmlTemplet.Load(FileBLL.GetZBXmlTemplatePath());
            Dictionary<string, string> dicDisplay = new Dictionary<string, string>();
            // When the template lists a field twice, the later display name wins.
            foreach (XmlNode nd in xmlTemplet.SelectNodes("yide/displayfield/item"))
                dicDisplay[XmlHelper.GetAttributeInnerTxt(nd, "field")] = XmlHelper.GetAttributeInnerTxt(nd, "displayname");
            foreach (XmlNode nd in g_xmlPrj.SelectNodes("yide/displayfield/item"))
            {
                string strDisplay;
                // Project fields that are absent from the template keep their display names
                // unchanged.
                if (dicDisplay.TryGetValue(XmlHelper.GetAttributeInnerTxt(nd, "field"), out strDisplay))
                    XmlHelper.SetAttributeInnerTxt(nd, "displayname", strDisplay);
            }
        }

        /// <summary>
        /// 设置ctrl-tab顺序
        /// </summary>
        private void InitTab(bool bProject)
        {
            navBarCtrl_Left.TabIndex = 0;
            tvwZBFile.TabIndex = 1;
            WebMain.TabIndex = 2;
            // The chapter tree is only reachable by Tab while a project is open.
            tvwZBFile.TabStop = bProject;
        }

        /// <summary>
        /// 按当前值绑定章节树
        /// </summary>
        private void BindFileTree()
        {
            ArrayList arrName = new ArrayList();
            ArrayList arrValue = new ArrayList();
            SplitSeralValue(SerialValueFromXml(), ref arrName, ref arrValue);
            // The tree is rebuilt from the current values and round each time, so nodes can change
            // as page input changes.
            zbBLL.BindZBFileTree(tvwZBFile, ref arrName, ref arrValue, g_nCurrentVersion);
        }

        private void DoSaveRemind()
        {
            // Asks only while a project is open; unlike the Save button, this path shows no
            // "saved" message.
            if (!g_bProject) return;
            if (DialogResult.Yes == MessageBox.Show(this, "工程已有一段时间未保存，是否现在保存？", "保存提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                OnSaveProject();
        }

        /// <summary>
        /// 加密锁类型
        /// </summary>
        private int GetKeyType()
        {
            // Returns 0 for every call.
            return 0;
        }

        private string PageUrl_Trans(string strUrl, string strZHZ)
        {
            return zbBLL.PageUrl_Trans(strUrl, strZHZ);
        }

        /// <summary>
        /// 按招标方式及资格审查方式组合值取格式文件（相对路径，用本机的目录分隔符）
        /// </summary>
        private string Xpdf_Trans(string strXpdf)
        {
            ArrayList arrName = new ArrayList();
            ArrayList arrValue = new ArrayList();
            SplitSeralValue(SerialValueFromXml(), ref arrName, ref arrValue);
            // Translates the template path by the combination value, then swaps backslashes for
            // the platform separator; on Windows the path is unchanged.
            return PageUrl_Trans(strXpdf, CommonBLL.GetValue(arrName, arrValue, "招标方式及资格审查方式组合值")).Replace('\\', Path.DirectorySeparatorChar);
        }

        #endregion

        #region 页面数据（显示名\b值，以\f分隔）

        private string SerialValueFromXml()
        {
            return SerialValueFromXml(g_xmlPrj);
        }

        /// <summary>
        /// Serializes each displayfield item as its display name, \b, then its value, and joins the
        /// pairs with \f. Items 标段名称=A and 标段编号=1 give "标段名称\bA\f标段编号\b1", and no items give an
        /// empty string.
        /// </summary>
        private string SerialValueFromXml(XmlDocument xmlPrj)
        {
            List<string> listPair = new List<string>();
            foreach (XmlNode nd in xmlPrj.SelectNodes("yide/displayfield/item"))
                listPair.Add(XmlHelper.GetAttributeInnerTxt(nd, "displayname") + "\b" + XmlHelper.GetAttributeInnerTxt(nd, "value"));
            return string.Join("\f", listPair.ToArray());
        }

        private void SplitSeralValue(string strSerial, ref ArrayList arrName, ref ArrayList arrValue)
        {
            // An empty string leaves the lists untouched. Lists are appended to, never cleared, so
            // callers pass new ones.
            if (string.IsNullOrEmpty(strSerial)) return;
            foreach (string strPair in strSerial.Split('\f'))
            {
                // Splits only at the first \b, so a value may itself contain \b. A pair with no \b
                // gets an empty value.
                string[] nv = strPair.Split(new char[] { '\b' }, 2);
                arrName.Add(nv[0]);
                arrValue.Add(nv.Length > 1 ? nv[1] : string.Empty);
            }
        }

        private void SerialValueToXml(string strSerial)
        {
            ArrayList arrName = new ArrayList();
            ArrayList arrValue = new ArrayList();
            SplitSeralValue(strSerial, ref arrName, ref arrValue);
            foreach (XmlNode nd in g_xmlPrj.SelectNodes("yide/displayfield/item"))
            {
                // IndexOf takes the first matching display name, so when a name appears twice in
                // the input the first value wins. XML items whose display name is absent keep
                // their current value.
                int nIdx = arrName.IndexOf(XmlHelper.GetAttributeInnerTxt(nd, "displayname"));
                if (nIdx >= 0) XmlHelper.SetAttributeInnerTxt(nd, "value", arrValue[nIdx].ToString());
            }
        }

        /// <summary>
        /// 当前页面的输入保存到工程XML
        /// </summary>
        private void SaveHtmlInput()
        {
            // Nothing is read before any page has loaded.
            if (null == g_htmlDoc) return;
            try
            {
                // The page's SerialData script returns the same name/value format; a null or empty
                // result leaves the XML unchanged.
                object objSerial = g_htmlDoc.InvokeScript("SerialData");
                if (null == objSerial || string.IsNullOrEmpty(objSerial.ToString())) return;
                SerialValueToXml(objSerial.ToString());
            }
            catch (Exception) { }
        }

        #endregion

        #region 页面与程序的交互

        private void WebMain_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs after every page load and re-caches the document and its hidden fields.
            g_htmlDoc = WebMain.Document;
            g_Text_AcadTxt = g_htmlDoc.GetElementById("ACAD_Txt");
            g_Text_AcadCmd = g_htmlDoc.GetElementById("ACAD_Cmd");
            HtmlElement btnAcad = g_htmlDoc.GetElementById("ACAD_Btn");
            // Pages without ACAD_Txt or ACAD_Btn stop here, before any data is pushed or the tree
            // is touched. ACAD_Cmd is not checked and is only read when the button is clicked.
            if (null == g_Text_AcadTxt || null == btnAcad) return;
            // Each load yields new element objects, so the handler is attached to the new button
            // every time.
            btnAcad.Click += new HtmlElementEventHandler(AcadBtn_Click);

            // The values must be in ACAD_Txt before InitData runs, because the page script reads
            // them from there.
            g_Text_AcadTxt.SetAttribute("value", SerialValueFromXml());
            g_htmlDoc.InvokeScript("InitData");
            //章节树按已保存的输入重绑，再选中本页
            BindFileTree();
            // Selects the tree node matching the page just loaded.
            zbBLL.SetSelectNode(tvwZBFile, WebMain.Url.ToString());

            // The file name comparison ignores case, so Error.html also triggers InitErrorHtml.
            if (0 == string.Compare(Path.GetFileName(WebMain.Url.LocalPath), "error.html", true))
                InitErrorHtml();
            //由错误列表转来的页面，执行页面自身的验证
            if (g_bValidate)
            {
                // Cleared before CheckData runs, so the validation happens on this one load only.
                g_bValidate = false;
                g_htmlDoc.InvokeScript("CheckData");
            }
        }

        private void AcadBtn_Click(object sender, HtmlElementEventArgs e)
        {
            // Command and text are read at click time, after the page script has filled both
            // fields.
            OnNetCommand(g_Text_AcadCmd.GetAttribute("value"), g_Text_AcadTxt.GetAttribute("value"));
        }

        /// <summary>
        /// 页面命令（ACAD_Cmd / ACAD_Txt）
        /// </summary>
        private void OnNetCommand(string strCmd, string strTxt)
        {
            // Unknown command names are ignored.
            switch (strCmd)
            {
                case "OnNavigate":
                    // The current page's input is saved before leaving it. strTxt is a page file
                    // name relative to g_strWebRoot.
                    SaveHtmlInput();
                    WebMain.Navigate(g_strWebRoot + "\\" + strTxt);
                    break;
                // The page-info, document and output-file commands take no text argument.
                case "OnGetZBBaseInfo": OnGetZBBaseInfo(); break;
                case "MakeZBDoc": MakeZBDoc(); break;
                case "MakeZBFile": MakeZBFile(); break;
                //上传：命令为处理函数名，文字为对话框标题
                case "OnUpContractFile": OnUpContractFile(strTxt); break;
                // Each upload command passes strTxt as the title of its file dialog.
                case "OnupContractSpecialItemsFile": OnupContractSpecialItemsFile(strTxt); break;
                case "OnupFBRQTYQFile": OnupFBRQTYQFile(strTxt); break;
                case "OnupFBRYQFJQDFile": OnupFBRYQFJQDFile(strTxt); break;
                case "OnupFBRTGDCLFile": OnupFBRTGDCLFile(strTxt); break;
                case "OnupZDSSJZCFile": OnupZDSSJZCFile(strTxt); break;
                case "OnupQTCNFile": OnupQTCNFile(strTxt); break;
                case "OnupXCJXMQKFile": OnupXCJXMQKFile(strTxt); break;
                case "OnupXHFZCXGZHFile": OnupXHFZCXGZHFile(strTxt); break;
            }
        }

        #endregion

        #region 生成招标文件

        /// <summary>
        /// 生成招标/答疑文件的 Word 文档及其 PDF（工作目录 zip\）
        /// </summary>
        private void MakeZBDoc()
        {
            // Latest page input is saved first, so the document reflects it.
            SaveHtmlInput();
            ArrayList arrName = new ArrayList();
            ArrayList arrValue = new ArrayList();
            SplitSeralValue(SerialValueFromXml(), ref arrName, ref arrValue);

            //文字部分的格式文件：jl_zb.xml fileinfo 的 xpdf，按组合值取
            string strTextTemplet = Path.Combine(g_strWebRoot, Xpdf_Trans(XmlHelper.GetAttributeInnerTxt(
                g_xmlPrj.SelectSingleNode("yide/fileinfo/item[@pdf='zip\\招标文件文字部分.pdf']"), "xpdf")));
            // The bond authorization and Q&A description templates are looked up in the same
            // folder as the text template.
            string strTempletDir = Path.GetDirectoryName(strTextTemplet);
            string strWordDir = Path.Combine(g_strPrjDir, "word");
            string strZipDir = Path.Combine(g_strPrjDir, "zip");
            Directory.CreateDirectory(strWordDir);
            Directory.CreateDirectory(strZipDir);
            string strDoc = Path.Combine(strWordDir, "招标文件文字部分.doc");

            // Round 0 builds the tender document, and any later round builds the Q&A document from
            // the differences against the previous project.
            if (0 == g_nCurrentVersion)
            {
                YDWord.GetZBDocFile(g_strPrjDir, strTextTemplet, strDoc, ref arrName, ref arrValue);
                // A failed conversion returns without a message and without the success box.
                if (!PDFHelper.MSWord2PDF(strDoc, Path.Combine(strZipDir, "招标文件文字部分.pdf"))) return;
                // The bond authorization is only produced when the value is exactly "1".
                if (0 == CommonBLL.GetValue(arrName, arrValue, "投标保证金是否委托代收代退").CompareTo("1"))
                {
                    string strBZJ = YDWord.GetBZJFile(Path.Combine(strTempletDir, "保证金委托书.doc"), Path.Combine(strWordDir, "保证金委托书.doc"), arrName, arrValue);
                    if (!PDFHelper.MSWord2PDF(strBZJ, Path.Combine(strZipDir, "保证金委托书.pdf"))) return;
                }
            }
            else
            {
                ArrayList arrDYName = new ArrayList();
                ArrayList arrDYOldValue = new ArrayList();
                ArrayList arrDYNewValue = new ArrayList();
                ArrayList arrDocumentName = new ArrayList();
                ArrayList arrParaName = new ArrayList();
                // Fills parallel lists of changed display names, old values, new values, document
                // names and paragraph names for the Q&A documents.
                ComparePreProject(ref arrDYName, ref arrDYOldValue, ref arrDYNewValue, ref arrDocumentName, ref arrParaName);
                YDWord.GetDYDocFile(g_strPrjDir, strTextTemplet, strDoc, ref arrName, ref arrValue,
                    ref arrDYName, ref arrDYOldValue, ref arrDYNewValue, ref arrDocumentName);
                if (!PDFHelper.MSWord2PDF(strDoc, Path.Combine(strZipDir, "招标文件文字部分.pdf"))) return;
                string strDYSM = YDWord.GetDYDescriptionFile(Path.Combine(strTempletDir, "答疑说明文件.doc"), Path.Combine(strWordDir, "答疑说明文件.doc"),
                    ref arrDYName, ref arrDYOldValue, ref arrDYNewValue, ref arrDocumentName, ref arrParaName, Path.Combine(strWordDir, "答疑说明文件自拟内容部分.doc"));
                // An empty path from the description step stops generation before converting it.
                if (string.IsNullOrEmpty(strDYSM)) return;
                if (!PDFHelper.MSWord2PDF(strDYSM, Path.Combine(strZipDir, "答疑说明文件.pdf"))) return;
            }
            MessageBox.Show(this, "招标文件生成成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloads the page so it reflects the newly generated files.
            WebMain.Refresh();
        }

        /// <summary>
        /// 生成加密锁签名的招标文件（.ZZF）或答疑文件（.ZCF）
        /// </summary>
        private void MakeZBFile()
        {
            if (!CheckProjectBeSaved()) return;
            // Q&A rounds produce .ZCF and the tender produces .ZZF.
            string strExt = g_nCurrentVersion > 0 ? "ZCF" : "ZZF";
            saveDlg.Title = "保存招标/答疑文件";
            saveDlg.Filter = string.Format("工程总承包招标/答疑文件(*.{0})|*.{0}", strExt);
            // The default name follows the project file, so bid.yezf proposes bid.ZZF in round 0.
            saveDlg.FileName = Path.GetFileNameWithoutExtension(g_strPrjPath) + "." + strExt;
            if (DialogResult.OK != saveDlg.ShowDialog()) return;

            // An empty string means success, and any other text is shown as the error.
            string strErr = CreateZBFile(saveDlg.FileName);
            if (!string.IsNullOrEmpty(strErr))
                MessageBox.Show(this, strErr, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(this, "招标/答疑文件已生成：\n" + saveDlg.FileName, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 打包 zip\ 为 body.zip，按 templet\zbfile.xml 填写签名与摘要，附加 XiangMuInfo 后保存；返回错误信息
        /// </summary>
        private string CreateZBFile(string strZBFilePath)
        {
            // Latest page input is saved so the values written into the file are current.
            SaveHtmlInput();
            string strZipDir = Path.Combine(g_strPrjDir, "zip");
            Directory.CreateDirectory(strZipDir);
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(System.Text.Encoding.UTF8))
            {
                // body.zip is written to the working-folder root, outside zip, so it is not packed
                // into itself. PackProjectFile will include it in the project's embedded archive.
                zip.AddDirectory(strZipDir, "");
                zip.Save(Path.Combine(g_strPrjDir, "body.zip"));
            }

            ArrayList arrName = new ArrayList();
            ArrayList arrValue = new ArrayList();
            SplitSeralValue(SerialValueFromXml(), ref arrName, ref arrValue);
            XmlDocument xmlZB = new XmlDocument();
            // A fresh copy of the template is loaded on each run.
            xmlZB.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templet", "zbfile.xml"));
            g_strErr = string.Empty;
            g_FileCreateTime = string.Empty;
            g_strZBFileDigitalSignalHash = string.Empty;
            g_strZBSoftVersionHash = string.Empty;
            g_strZipZBHash = string.Empty;
            // A non-empty result stops here, before anything is written to the output path.
            string strErr = SetZbValue(xmlZB.DocumentElement, ref arrName, ref arrValue, 1);
            if (!string.IsNullOrEmpty(strErr)) return strErr;

            //答疑类型由改动项所在的页面决定，招标为 0
            int nDYType = 0;
            // For a Q&A round, the changed fields are mapped to their pages and the set of pages
            // decides the type; the tender keeps 0.
            if (g_nCurrentVersion > 0)
            {
                ArrayList arrDYName = new ArrayList();
                ArrayList arrOld = new ArrayList();
                ArrayList arrNew = new ArrayList();
                ArrayList arrDocumentName = new ArrayList();
                ArrayList arrParaName = new ArrayList();
                ComparePreProject(ref arrDYName, ref arrOld, ref arrNew, ref arrDocumentName, ref arrParaName);
                ArrayList arrPageName = new ArrayList();
                // One page name is added per changed display name, in the same order.
                foreach (string strDspName in arrDYName) arrPageName.Add(GetContainPageName(strDspName));
                nDYType = GetDYTypeByArrPageName(arrPageName);
            }
            // Receives the value list, working folder, type, zip folder and the window handle as a
            // 64-bit number.
            XmlDocument xmlInfo = zbBLL.generateZBXML(ref arrName, ref arrValue, g_strPrjDir, nDYType, strZipDir, this.Handle.ToInt64());
            // ImportNode is needed because the node belongs to another XmlDocument, and appending
            // it directly would throw.
            xmlZB.DocumentElement.AppendChild(xmlZB.ImportNode(xmlInfo.DocumentElement, true));
            xmlZB.Save(strZBFilePath);
            return string.Empty;
        }

        #endregion
    }
}
