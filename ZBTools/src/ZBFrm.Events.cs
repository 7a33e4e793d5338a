/*
 * Handles the main form's ribbon, tree, navigation-bar, browser and timer events, and builds two
 * data sets for the embedded HTML pages: a list of fields changed since the last saved history,
 * and a JSON table of validation errors. ComparePreProject compares the last history snapshot with
 * the live g_xmlPrj field by field and formats both sides as HTML. The new-answer flow asks
 * whether to keep the open project, loads and checks the chosen file, unpacks it, records history
 * and opens the first page. Most navigation handlers first pull the page's serialized data back
 * into the project XML. GetErrorJson merges page validation results with PDF signature checks. The
 * handlers share form state: g_xmlPrj, g_strPrjPath, g_strPrjDir, g_nCurrentVersion, m_Timer and
 * the curName/curState pair used by the navigation-bar handlers.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Collections;
using System.Drawing;
using System.Xml;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using DevExpress.XtraBars.Ribbon;
using AxiWebPDF;

namespace ZBTools
{
    /// <summary>
    /// 主窗口类
    /// </summary>
    public partial class ZBFrm : RibbonForm
    {
        /// <summary>
        /// Appends one entry per changed field to each of the five caller-owned lists, in lockstep,
        /// so index i of every list describes the same field. The lists are never cleared here.
        /// When there is no history, or the last history string is empty, the method returns
        /// without adding anything.
        /// </summary>
        private void ComparePreProject(ref ArrayList ArrName, ref ArrayList ArrOldValue, ref ArrayList ArrNewValue, ref ArrayList ArrDocumentName, ref ArrayList ArrParaName)
        {
            // Runs before the current values are read from g_xmlPrj, so whatever it writes is part
            // of the current side of the comparison.
            SaveHtmlInput();

            VersionHistory vh = new VersionHistory(g_xmlPrj);
            if (!vh.HasHistory()) return;

            string strHistory = vh.GetLastHistory();
            if (string.IsNullOrEmpty(strHistory)) return;
            XmlDocument preDoc = new XmlDocument();
            // LoadXml throws XmlException if the stored snapshot is not well-formed XML; nothing
            // here catches it, so the exception reaches the caller.
            preDoc.LoadXml(strHistory);

            ArrayList preNames = new ArrayList();
            ArrayList preValues = new ArrayList();

            ArrayList curNames = new ArrayList();
            ArrayList curValues = new ArrayList();

            // Both sides go through the same serialize-then-split pipeline: the snapshot document
            // on one side, and the no-argument overload for the live project on the other.
            SplitSeralValue(SerialValueFromXml(preDoc), ref preNames, ref preValues);
            SplitSeralValue(SerialValueFromXml(), ref curNames, ref curValues);

            // Side effect: the category field is refreshed from the current values every time a
            // comparison runs.
            g_ZBCategory = ZBTools.BLL.CommonBLL.GetValue(curNames, curValues, "招标类别");

            // Only display fields whose compare attribute is exactly '1' take part. Each of them
            // must carry displayname, documentname, paraname and comtype, because a missing
            // attribute makes the indexer return null and .Value throw.
            XmlNodeList xnl = g_xmlPrj.SelectNodes("yide/displayfield/item[@compare='1']");
            foreach (XmlNode xn in xnl)
            {
                string strDisplayName = xn.Attributes["displayname"].Value;
                string strDocumentName = xn.Attributes["documentname"].Value;
                string strParaName = xn.Attributes["paraname"].Value;
                if (string.IsNullOrEmpty(strDisplayName)) continue;

                string strPreValue = ZBTools.BLL.CommonBLL.GetValue(preNames, preValues, strDisplayName);
                string strCurValue = ZBTools.BLL.CommonBLL.GetValue(curNames, curValues, strDisplayName);

                string oldValue = ""; string newValue = "";
                // Line breaks are removed only for the equality test, so "a\r\nb" and "ab" count
                // as unchanged. The display strings use the raw values.
                oldValue = strPreValue.Replace("\r", "").Replace("\n", "");
                newValue = strCurValue.Replace("\r", "").Replace("\n", "");

                // CompareTo returning 0 means the texts are equal, so the field is skipped and
                // nothing is recorded for it.
                if (0 == oldValue.CompareTo(newValue)) continue;

                string strDspOldValue = string.Empty;
                string strDspNewValue = string.Empty;
                // comtype selects the display formatting. An unknown comtype leaves both display
                // strings empty, but the field is still recorded, because its raw values differ.
                switch (xn.Attributes["comtype"].Value)
                {
                    case "text":
                        strDspOldValue = strPreValue;
                        strDspNewValue = strCurValue;
                        break;
                    case "radio":
                        // Both sides are translated through the same comdic dictionary, so a
                        // stored code is shown as its label.
                        strDspOldValue = GetRadioValueFromDic(strPreValue, xn.Attributes["comdic"].Value);
                        strDspNewValue = GetRadioValueFromDic(strCurValue, xn.Attributes["comdic"].Value);
                        break;
                    case "json":
                        // Only the display names listed below get formatted output. Any other json
                        // field is recorded with empty old and new display strings.
                        switch (strDisplayName)
                        {
                            #region
                            case "评分标准房屋建筑工程方案设计文件评分标准":
                            case "评分标准园林景观等市政工程方案设计文件评分标准":
                            case "评分标准房屋建筑工程初步设计文件评分标准":
                            case "评分标准园林景观等市政工程工程初步设计文件评分标准":
                            case "评分标准专业工程设计文件评分标准":
                            case "评分标准可行性研究完成阶段项目管理组织方案评分标准":
                            case "评分标准方案设计完成阶段项目管理组织方案评分标准":
                            case "评分标准初步设计完成阶段项目管理组织方案评分标准":
                            case "评分标准专业工程总承包项目管理组织方案评分标准":
                                {
                                    // The empty tables created here are replaced by the parser's
                                    // return values. Each row becomes one HTML block. For example,
                                    // Xh=1, Psys=A, Psbz=B and PingFenDescription=C give
                                    // "1.评审因素：A<br />评审标准：BC<br />".
                                    DataTable dtOld = new DataTable("old"); DataTable dtNew = new DataTable("new");
                                    ZBTools.BLL.ZBBLL zb = new ZBTools.BLL.ZBBLL();
                                    // The parsed table must contain the columns Xh, Psys, Psbz and
                                    // PingFenDescription; otherwise the row indexer throws
                                    // ArgumentException.
                                    dtOld = zb.GetJLFASelectDataTableFromJson(strPreValue);
                                    for (int i = 0; i < dtOld.Rows.Count; i++)
                                    {
                                        strDspOldValue += string.Format("{0}.评审因素：{1}<br />评审标准：{2}{3}<br />",
                                            dtOld.Rows[i]["Xh"].ToString(), 
                                            dtOld.Rows[i]["Psys"].ToString(), 
                                            dtOld.Rows[i]["Psbz"].ToString(),
                                            dtOld.Rows[i]["PingFenDescription"].ToString()
                                            );
                                    }
                                    dtNew = zb.GetJLFASelectDataTableFromJson(strCurValue);
                                    for (int i = 0; i < dtNew.Rows.Count; i++)
                                    {
                                        strDspNewValue += string.Format("{0}.评审因素：{1}<br />评审标准：{2}{3}<br />", 
                                            dtNew.Rows[i]["Xh"].ToString(), 
                                            dtNew.Rows[i]["Psys"].ToString(), 
                                            dtNew.Rows[i]["Psbz"].ToString(),
                                            dtNew.Rows[i]["PingFenDescription"].ToString()
                                            );
                                    }
                                    break;
                                }
                            case "评分标准项目管理机构评分标准":
                            case "评分标准工程业绩评分标准":
                                {
                                    DataTable dtOld = new DataTable("old"); DataTable dtNew = new DataTable("new");
                                    ZBTools.BLL.ZBBLL zb = new ZBTools.BLL.ZBBLL();
                                    // Uses the same output format as the case above, but the JSON
                                    // is parsed with GetDataTableFromJson instead of the selection
                                    // parser.
                                    dtOld = zb.GetDataTableFromJson(strPreValue);
                                    for (int i = 0; i < dtOld.Rows.Count; i++)
                                    {
                                        strDspOldValue += string.Format("{0}.评审因素：{1}<br />评审标准：{2}{3}<br />", 
                                            dtOld.Rows[i]["Xh"].ToString(), 
                                            dtOld.Rows[i]["Psys"].ToString(), 
                                            dtOld.Rows[i]["Psbz"].ToString(),
                                            dtOld.Rows[i]["PingFenDescription"].ToString()
                                            );
                                        }
                                    dtNew = zb.GetDataTableFromJson(strCurValue);
                                    for (int i = 0; i < dtNew.Rows.Count; i++)
                                    {
                                        strDspNewValue += string.Format("{0}.评审因素：{1}<br />评审标准：{2}{3}<br />", 
                                            dtNew.Rows[i]["Xh"].ToString(), 
                                            dtNew.Rows[i]["Psys"].ToString(), 
                                            dtNew.Rows[i]["Psbz"].ToString(),
                                            dtNew.Rows[i]["PingFenDescription"].ToString()
                                            );
                                    }
                                    break;
                                }
                            #endregion
                            case "第二章需要补充的其他内容":
                                {
                                    DataTable dtOld = new DataTable("old"); DataTable dtNew = new DataTable("new");
                                    ZBTools.BLL.ZBBLL zb = new ZBTools.BLL.ZBBLL();
                                    // This field holds multi-row clause data with the columns Xh,
                                    // TKName and TKContent, which is rendered as name and content
                                    // pairs.
                                    dtOld = zb.GetMultiRowDataTableFromJson(strPreValue);
                                    for (int i = 0; i < dtOld.Rows.Count; i++)
                                    {
                                        strDspOldValue += string.Format("{0}.条款名称：{1}<br />编列内容：{2}<br />", dtOld.Rows[i]["Xh"].ToString(), dtOld.Rows[i]["TKName"].ToString(), dtOld.Rows[i]["TKContent"].ToString());
                                    }
                                    dtNew = zb.GetMultiRowDataTableFromJson(strCurValue);
                                    for (int i = 0; i < dtNew.Rows.Count; i++)
                                    {
                                        strDspNewValue += string.Format("{0}.条款名称：{1}<br />编列内容：{2}<br />", dtNew.Rows[i]["Xh"].ToString(), dtNew.Rows[i]["TKName"].ToString(), dtNew.Rows[i]["TKContent"].ToString());
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }

                // All five lists are appended together, so they stay index-aligned for whoever
                // reads them.
                ArrName.Add(strDisplayName);
                ArrOldValue.Add(strDspOldValue);
                ArrNewValue.Add(strDspNewValue);
                ArrDocumentName.Add(strDocumentName);
                ArrParaName.Add(strParaName);
            }//foreach

        }//ComparePreProject

        /// <summary>
        /// Maps a stored code to its label using a dictionary string of the form
        /// "code:label|code:label". For example, value "2" with "1:Yes|2:No" returns "No". Items
        /// are checked in order and the first match wins. An item without ':' stops the scan and
        /// returns the raw value, even if a later item would match. An empty value or an empty
        /// dictionary returns the value unchanged, including null.
        /// </summary>
        private string GetRadioValueFromDic(string strValue, string strDic)
        {
            if (string.IsNullOrEmpty(strValue)) return strValue;
            if (string.IsNullOrEmpty(strDic)) return strValue;

            string[] items = strDic.Split(new char[] { '|' });
            foreach (string item in items)
            {
                string[] detail = item.Split(new char[] { ':' });
                // Reaching an item that has no ':' ends the lookup right away; later items are
                // never examined.
                if (detail.Length < 2) return strValue;
                if (0 == strValue.CompareTo(detail[0])) return detail[1];
            }
            
            return strValue;
        }

        /// <summary>
        /// Walks the filetree items in order. For each page it parses the HTML file under
        /// wwwroot\jl\zb in the executable's folder and returns the url of the first page whose
        /// display names include strDspName. It returns an empty string when no page matches. Every
        /// item parses a file, so the cost grows with the number of pages.
        /// </summary>
        private string GetContainPageName(string strDspName)
        {
            string strAppPath = Path.GetDirectoryName(Application.ExecutablePath);
            string strPathHtml = Path.Combine(strAppPath, "wwwroot\\jl\\zb");

            XmlNodeList xnl = g_xmlPrj.SelectNodes("yide/filetree/item");
            foreach (XmlNode xn in xnl)
            {
                // Items lacking a name or url attribute are skipped before .InnerText is touched,
                // so such items cannot cause a null dereference.
                if (xn.Attributes["name"] == null || null == xn.Attributes["url"])
                    continue;
                string strName = xn.Attributes["name"].InnerText;
                string strPage = xn.Attributes["url"].InnerText;
                if (string.IsNullOrEmpty(strName) || string.IsNullOrEmpty(strPage))
                {
                    continue;
                }

                ArrayList arrDspName = HtmlEngine.HtmlErrorCheck.GetHtmlDisplayName(strPathHtml + "\\" + strPage);
                if (arrDspName.Contains(strDspName)) return strPage;
            }
            return string.Empty;
        }

        #region 事件
        /// <summary>
        /// When a project is already open, the user is asked whether to save it. No drops it. Yes
        /// saves it, and aborts if saving left no path (for example, the save was cancelled).
        /// Cancel aborts. In the No and Yes cases the old working directory is removed before a new
        /// file is chosen.
        /// </summary>
        private void bNewDY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (g_bProject)
            {
                DialogResult dlgRes = MessageBox.Show("是否保存当前工程？", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (DialogResult.No == dlgRes)
                {
                    SetControlState(false);
                }
                else if (DialogResult.Yes == dlgRes)
                {
                    bSave_ItemClick(null, null);
                    if (String.IsNullOrEmpty(g_strPrjPath)) return;
                    SetControlState(false);
                }
                else { return; }
                RemoveProjectDir();
            }
            openDlg.Title = "新建答疑，第一步，请打开工程总承包招标/答疑项目文件";
            openDlg.Filter = "工程总承包招标/答疑项目文件(*.yezf,*.yecf)|*.yezf;*.yecf";
            openDlg.FileName = "";
            if (DialogResult.OK != openDlg.ShowDialog()) return;
            bool bValidExt = false;
            g_strPrjPath = openDlg.FileName;
            // The working directory is a sibling folder named after the file plus "ydtmp~". For
            // example, D:\a\x.yezf gives D:\a\xydtmp~.
            g_strPrjDir = Path.Combine(Path.GetDirectoryName(g_strPrjPath), Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
            // The extension is lower-cased before comparison, so .YEZF and .yecf in any case are
            // both accepted.
            if (0 == Path.GetExtension(g_strPrjPath).ToLower().CompareTo(".yezf")) bValidExt = true;
            if (0 == Path.GetExtension(g_strPrjPath).ToLower().CompareTo(".yecf")) bValidExt = true;

            if (!bValidExt)
            {
                MessageBox.Show(this, "所选文件不符合招标/答疑文件的文件格式！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing both paths leaves the form with no project selected.
                g_strPrjPath = "";
                g_strPrjDir = "";
            }
            else
            {
                // Controls are enabled before loading. The version check below disables them again
                // if it rejects the file.
                SetControlState(true);

                // Load throws if the file is not valid XML; nothing here catches it.
                g_xmlPrj.Load(g_strPrjPath);
                //兼容性判断
                VersionHistory vh = new VersionHistory(g_xmlPrj);
                int nTemplateVersion = vh.GetCurrentTempletVersion();
                // Templates older than version 2 are rejected. Paths are cleared and g_xmlPrj is
                // replaced by an empty document, so no data from the rejected file remains.
                if (nTemplateVersion < 2)
                {
                    MessageBox.Show("当前打开的工程文件为已不兼容的旧版文件，请重新选择最新版本工程文件或新建工程文件！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SetControlState(false);
                    g_strPrjPath = "";
                    g_strPrjDir = "";
                    g_xmlPrj = new XmlDocument();
                    return;
                }

                // The loaded XML is adjusted before the working directory is created and unpacked.
                // Identifiers and creation time are fixed next, and only then is a history entry
                // created.
                FixDisplayNameValue();

                CreateProjectDir();
                UnPackProjectFile();
                FixGuidAndCreateTime();
                vh.CreateHistory();

                // Read after CreateHistory on the same VersionHistory object, so the title and
                // later checks see the version that exists after the new history entry.
                g_nCurrentVersion = vh.GetCurrentVersion();

                AfterLoadProject();

                WebMain.Navigate(g_strWebRoot + "\\基本信息.html");

                // The placeholders are out of order: {0} is the project path, {2} the tool version
                // and {1} the current version.
                this.Text = string.Format("{0} - 南京工程总承包网上招标文件制作工具[{2}] - 答疑 [{1}]", g_strPrjPath, g_nCurrentVersion, g_ToolVersion);
            }
        }

        /// <summary>
        /// Returns 1 as soon as any page name equals one of five fixed page names, and 2 otherwise,
        /// including for an empty list. For example, ["5.html","2.html"] gives 1 and ["5.html"]
        /// gives 2.
        /// </summary>
        private int GetDYTypeByArrPageName(ArrayList listPageName)
        {
            for (int i = 0; i < listPageName.Count; i++)
            {
                if (0 == listPageName[i].ToString().CompareTo("基本信息.html"))
                    return 1;
                if (0 == listPageName[i].ToString().CompareTo("1.html"))
                    return 1;
                if (0 == listPageName[i].ToString().CompareTo("2.html"))
                    return 1;
                if (0 == listPageName[i].ToString().CompareTo("3.html"))
                    return 1;
                if (0 == listPageName[i].ToString().CompareTo("4.html"))
                    return 1;
            }
            return 2;
        }

        private void ribbonControl1_MouseHover(object sender, EventArgs e)
        {

        }

        private void ribbonControl1_MouseLeave(object sender, EventArgs e)
        {

        }

        private void ribbonControl1_ApplicationButtonClick(object sender, EventArgs e)
        {

        }
        #endregion
        #region 修改密码

        /// <summary>
        /// Before the certificate form is shown, the selected certificate must yield a non-empty
        /// operator number for the configured key type. The form is opened modeless, with true
        /// passed to its constructor.
        /// </summary>
        private void bUpdateLock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (string.IsNullOrEmpty(ZBTools.BLL.UsbKeyBLL.GetSelCertOperNo(GetKeyType())))
            {
                MessageBox.Show("系统没有检测到加密锁，请检查加密锁是否正确连接，加密锁驱动是否正常安装！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FrmCA f = new FrmCA(true);
            f.Show();
        }

        #endregion

        private void bUserPlat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// These menu items forward to the matching ribbon-button handlers with the same sender and
        /// arguments, so both entry points behave identically.
        /// </summary>
        private void iNewDY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bNewDY_ItemClick(sender, e);
        }

        private void iOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bOpen_ItemClick(sender, e);
        }

        private void iSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bSave_ItemClick(sender, e);
        }

        private void iSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bSaveAs_ItemClick(sender, e);
        }

        private void iClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bClosePrj_ItemClick(sender, e);
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bExit_ItemClick(sender, e);
        }

        private void ribbonControl1_SelectedPageChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Launches DWG2PDF.exe from the application's startup folder if the file exists.
        /// Process.Start does not wait for it to finish.
        /// </summary>
        private void btnDWG2PDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string strPath = System.IO.Path.Combine(Application.StartupPath, "DWG2PDF.exe");
            if (File.Exists(strPath))
                System.Diagnostics.Process.Start(strPath);
            else
            {
                MessageBox.Show(this, "DWG2PDF 工具未加载，请检查安装目录", "工具未加载", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void bFileAttach_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openDlg.Title = "打开需要上传的文件";
            openDlg.Filter = "文件格式(*.dwg,*.pdf)|*.dwg;*.pdf";
            if (DialogResult.OK != openDlg.ShowDialog()) return;
        }

        /// <summary>
        /// Multiselect is set to false on the shared openDlg and stays that way for later uses of
        /// the dialog. The filter lists the extensions in upper case, but ViewJNZF compares them
        /// lower-cased, so either case is handled.
        /// </summary>
        private void btnViewNZFZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string strPath = string.Empty;
            string strExt = string.Empty;
            openDlg.Title = "请选择工程总承包招标/答疑文件";
            openDlg.Filter = "工程总承包招标/答疑文件(*.ZZF,*.ZCF)|*.ZZF;*.ZCF";
            openDlg.Multiselect = false;
            if (DialogResult.OK != openDlg.ShowDialog()) return;
            strPath = openDlg.FileName;
            ViewJNZF(strPath);
        }

        /// <summary>
        /// Each call first deletes the whole tmpZBFile folder. Any failure, such as a file still in
        /// use, is ignored. The file is then unpacked into a new timestamped subfolder and shown in
        /// a detail form.
        /// </summary>
        private void ViewJNZF(string strJnzfPath)
        {
            string strTmpRootPath = g_strWebRoot + "\\tmpZBFile";
            try
            {
                //先清除所有临时文件
                if (Directory.Exists(strTmpRootPath))
                    Directory.Delete(strTmpRootPath, true);
            }
            catch (Exception)
            { }
            Directory.CreateDirectory(strTmpRootPath);

            // The folder name is "ZBFile" followed by year, month, day, hour, minute and second,
            // joined without separators and without zero padding.
            string strDirDate = string.Format(@"\ZBFile{0}{1}{2}{3}{4}{5}", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), DateTime.Now.Day.ToString(), DateTime.Now.Hour.ToString(), DateTime.Now.Minute.ToString(), DateTime.Now.Second.ToString());
            if (!Directory.Exists(strTmpRootPath + strDirDate))
                Directory.CreateDirectory(strTmpRootPath + strDirDate);

            ArrayList arrPageName = new ArrayList();
            ArrayList arrFileName = new ArrayList();
            ArrayList arrTreeValue = new ArrayList();
            ZBTools.BLL.TBBLL tb = new ZBTools.BLL.TBBLL();

            bool bRet = false;
            string strZipPath = string.Empty;

            // The loader is chosen by the lower-cased extension: .zzf uses loadZBZBFile and .zcf
            // uses loadZBDYFile. Any other extension leaves bRet false, which leads to the error
            // message.
            if (0 == Path.GetExtension(strJnzfPath).ToLower().CompareTo(".zzf"))
                bRet = tb.loadZBZBFile(strTmpRootPath + strDirDate, strJnzfPath, ref arrPageName, ref arrFileName);

            if (0 == Path.GetExtension(strJnzfPath).ToLower().CompareTo(".zcf"))
                bRet = tb.loadZBDYFile(strTmpRootPath + strDirDate, strJnzfPath, ref arrPageName, ref arrFileName);

            if (!bRet)
            {
                MessageBox.Show(this, "打开文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The unpack folder is recorded on the form before the detail form opens, so other
            // code can find the files being viewed.
            g_strViewZBFileDir = strTmpRootPath + strDirDate;
            FrmZBDetail f = new FrmZBDetail(strTmpRootPath + strDirDate, true);
            f.Show();


        }

        private void btnHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The help page lives in the directory returned by FileBLL.GetZBDstDir, not under
            // g_strWebRoot.
            string strFile = ZBTools.BLL.FileBLL.GetZBDstDir() + "\\帮助.html";
            WebMain.Navigate(strFile);
        }

        /// <summary>
        /// Nodes painted with disabledNodeColor ignore clicks, and so do all nodes while m_Timer is
        /// disabled. If the target page has the same base name as the current URL, the page is not
        /// reloaded. Instead the node's Tag, when non-empty, is passed to the page's testAlert
        /// script. Otherwise input is saved and the browser navigates.
        /// </summary>
        private void tvwZBFile_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                if (e.Node.ForeColor == disabledNodeColor)
                {
                    return;
                }
            }
            if (!m_Timer.Enabled) return;
            if (!string.IsNullOrEmpty(e.Node.Name))
            {
                string strFileName = ZBTools.BLL.FileBLL.GetZBDstUrlPath(e.Node.Name);
                string strNowPage = string.Empty;
                string strDstPage = string.Empty;
                if (!string.IsNullOrEmpty(WebMain.Url.ToString()))
                    strNowPage = Path.GetFileNameWithoutExtension(WebMain.Url.ToString());
                // Only file names without extension are compared, so pages in different folders
                // with the same name count as the same page.
                strDstPage = Path.GetFileNameWithoutExtension(strFileName);
                string strValue = string.Empty;
                // The node's Tag must be set, because ToString is called on it unconditionally.
                strValue = e.Node.Tag.ToString();
                if (strDstPage.Equals(strNowPage))
                {
                    if (!string.IsNullOrEmpty(strValue))//目标页面不是空时调用js方法，
                        WebMain.Document.InvokeScript("testAlert", new string[] { strValue });
                }
                else
                {
                    SaveHtmlInput();
                    WebMain.Navigate(strFileName);
                }
            }
        }

        /// <summary>
        /// Selecting a node that has children expands it.
        /// </summary>
        private void tvwZBFile_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                e.Node.Expand();
            }
        }

        /// <summary>
        /// Gives the navigation bar accordion behaviour. Clicking a group caption, but not its
        /// expand button, toggles that group and records its name and intended state in
        /// curName/curState. Every other group is then collapsed. The GroupCollapsed and
        /// GroupExpanded handlers read the same pair to undo any opposite change to the clicked
        /// group.
        /// </summary>
        private void navBarCtrl_Left_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DevExpress.XtraNavBar.NavBarControl nav = sender as DevExpress.XtraNavBar.NavBarControl;
                DevExpress.XtraNavBar.NavBarHitInfo hit = nav.CalcHitInfo(new Point(e.X, e.Y));
                if (hit.InGroupCaption && !hit.InExpandButton)
                {
                    foreach (DevExpress.XtraNavBar.NavBarGroup navBarGroup in navBarCtrl_Left.Groups)
                    {
                        if (hit.Group.Name == navBarGroup.Name)
                        {
                            // curState records the state the user asked for. For example, clicking
                            // an expanded group stores "collapse" before the group is toggled
                            // shut.
                            curName = navBarGroup.Name;
                            if (navBarGroup.Expanded)
                            {
                                curState = "collapse";
                            }
                            else
                            {
                                curState = "expand";
                            }
                            navBarGroup.Expanded = !navBarGroup.Expanded;
                        }
                    }
                    foreach (DevExpress.XtraNavBar.NavBarGroup navBarGroup in navBarCtrl_Left.Groups)
                    {
                        if (curName != navBarGroup.Name)
                        {
                            navBarGroup.Expanded = false;
                        }
                    }
                }
            }
        }

        private void navBarCtrl_Left_MouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraNavBar.NavBarControl nav = sender as DevExpress.XtraNavBar.NavBarControl;
            DevExpress.XtraNavBar.NavBarHitInfo hit = nav.CalcHitInfo(new Point(e.X, e.Y));
            // The hand cursor is set on the form itself whenever the mouse is over a group caption
            // but not over its button.
            if (hit.InGroupCaption && !hit.InGroupButton) this.Cursor = Cursors.Hand; else this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// If the clicked group gets collapsed while the recorded intent is "expand", it is
        /// expanded again, so the user's click wins over any collapse made by the control.
        /// </summary>
        private void navBarCtrl_Left_GroupCollapsed(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            if (curName == e.Group.Name && curState == "expand")
            {
                e.Group.Expanded = true;
            }
        }

        /// <summary>
        /// The mirror of the collapse handler: a group the user chose to collapse is forced shut
        /// again if it gets expanded.
        /// </summary>
        private void navBarCtrl_Left_GroupExpanded(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            if (curName == e.Group.Name && curState == "collapse")
            {
                e.Group.Expanded = false;
            }
        }

        private void navBarItemBaseInfo_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Pulls the serialized form data from the page's SerialData script and stores it. Any
            // script or conversion error is swallowed, so the navigation below still runs.
            if (null != g_htmlDoc)
            {
                try
                {
                    string strSerial = g_htmlDoc.InvokeScript("SerialData").ToString();
                    SerialValueToXml(strSerial);
                }
                catch (Exception) { }
            }
            // Data is saved even when m_Timer is disabled; only the navigation is skipped in that
            // case.
            if (!m_Timer.Enabled) return;
            WebMain.Navigate(g_strWebRoot + "\\基本信息.html");
        }

        private void navBarItemSign_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The signing page requires a saved project. Refusing or cancelling the save keeps the
            // current page.
            if (!CheckProjectBeSaved()) return;
            if (null != g_htmlDoc)
            {
                try
                {
                    string strSerial = g_htmlDoc.InvokeScript("SerialData").ToString();
                    SerialValueToXml(strSerial);
                }
                catch (Exception) { }
            }
            if (!m_Timer.Enabled) return;
            WebMain.Navigate(g_strWebRoot + "\\pdf.html");
        }

        private void navbarItemCheck_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Same sequence as the signing link: require a saved project, pull the page data, then
            // open the error page.
            if (!CheckProjectBeSaved()) return;
            if (null != g_htmlDoc)
            {
                try
                {
                    string strSerial = g_htmlDoc.InvokeScript("SerialData").ToString();
                    SerialValueToXml(strSerial);
                }
                catch (Exception) { }
            }
            if (!m_Timer.Enabled) return;
            WebMain.Navigate(g_strWebRoot + "\\error.html");
        }

        /// <summary>
        /// The error JSON and the command name are written into the page's hidden elements before
        /// the InitError script runs, so the script can read them.
        /// </summary>
        private void InitErrorHtml()
        {
            g_Text_AcadTxt.SetAttribute("value", GetErrorJson());
            g_Text_AcadCmd.SetAttribute("value", "InitError");
            g_htmlDoc.InvokeScript("InitError");
        }

        /// <summary>
        /// Collects validation results into five parallel lists. Page validation runs first, then
        /// the PDF signature checks, then the deposit and key checks, then the answer-explanation
        /// check. The rows are returned as JSON.
        /// </summary>
        private string GetErrorJson()
        {
            DataTable dtJson = new DataTable("json");
            dtJson.Columns.Add("strUrl", typeof(string));
            dtJson.Columns.Add("strName", typeof(string));
            dtJson.Columns.Add("strError", typeof(string));
            dtJson.Columns.Add("strType", typeof(string));
            dtJson.Columns.Add("strContent", typeof(string));

            ArrayList arrErrorName = new ArrayList();
            ArrayList arrErrorPage = new ArrayList();
            ArrayList arrErrorTotal = new ArrayList();

            ArrayList arrErrorType = new ArrayList();
            ArrayList arrErrorContent = new ArrayList();

            ValidateAllPage(ref arrErrorName, ref arrErrorPage, ref arrErrorTotal, ref arrErrorType, ref arrErrorContent);

            string strPrjPathAll = Path.Combine(g_strPrjDir, "zip\\招标文件文字部分.pdf");
            string strPrjPathWTS = Path.Combine(g_strPrjDir, "zip\\保证金委托书.pdf");
            bool bSigned = false;

            // A PDF counts as signed when the PDF control reports at least one signature. The file
            // is closed again right after the count.
            if (!File.Exists(strPrjPathAll))
            {
                arrErrorName.Add("招标文件");
                arrErrorPage.Add("pdf.html");
                arrErrorTotal.Add("1");
                arrErrorType.Add("错误");
                arrErrorContent.Add("招标文件尚未生成电子签章PDF文件");
            }
            else
            {
                axPDF.WebOpenLocalFile(strPrjPathAll);
                bSigned = axPDF.SignatureCount() > 0;
                axPDF.WebClose();
                if (!bSigned)
                {
                    arrErrorName.Add("招标文件");
                    arrErrorPage.Add("pdf.html");
                    arrErrorTotal.Add("1");
                    arrErrorType.Add("错误");
                    arrErrorContent.Add("招标文件尚未进行有效的电子签章");
                }
            }


            ArrayList names = new ArrayList();
            ArrayList values = new ArrayList();
            SplitSeralValue(SerialValueFromXml(), ref names, ref values);

            // Deposit letter checks run only when that field's value is exactly "1".
            if (0 == ZBTools.BLL.CommonBLL.GetValue(names, values, "投标保证金是否委托代收代退").CompareTo("1"))
            {
                if (!File.Exists(strPrjPathWTS))
                {
                    arrErrorName.Add("保证金委托书");
                    arrErrorPage.Add("pdf.html");
                    arrErrorTotal.Add("1");
                    arrErrorType.Add("错误");
                    arrErrorContent.Add("保证金委托书尚未生成电子签章PDF文件");
                }
                else
                {
                    axPDF.WebOpenLocalFile(strPrjPathWTS);
                    bSigned = axPDF.SignatureCount() > 0;
                    axPDF.WebClose();
                    if (!bSigned)
                    {
                        arrErrorName.Add("保证金委托书");
                        arrErrorPage.Add("pdf.html");
                        arrErrorTotal.Add("1");
                        arrErrorType.Add("错误");
                        arrErrorContent.Add("保证金委托书尚未进行有效的电子签章");
                    }
                }

                // The window handle is passed as the owner for the key check. If the check
                // succeeds, the current date decides the row: up to the cutoff in the code it adds
                // a warning, and after it an error.
                long ownerHandle = this.Handle.ToInt64();
                if (ZBTools.BLL.UsbKeyBLL.ValidJscaUsbKey(ownerHandle) )
                {
                    if (DateTime.Now <= new DateTime(2020, 12, 31))
                    {
                        arrErrorName.Add("加密锁");
                        arrErrorPage.Add("基本信息.html");
                        arrErrorTotal.Add("1");
                        arrErrorType.Add("警告");
                        arrErrorContent.Add("当前加密锁为【江苏CA锁】，将在2020年12月31日停止使用，无法制作招标、投标文件。请还未办理国信CA新锁（银色外壳）的用户尽快办理！");
                    }
                    else
                    {
                        arrErrorName.Add("加密锁");
                        arrErrorPage.Add("基本信息.html");
                        arrErrorTotal.Add("1");
                        arrErrorType.Add("错误");
                        arrErrorContent.Add("原【江苏CA锁】和【国信CA老锁（蓝色外壳）】已于2020年12月31日停止使用，请使用【国信CA新锁（银色外壳）！】");
                    }
                }
            }

            string strPrjPathDYSM = Path.Combine(g_strPrjDir, "zip\\答疑说明文件.pdf");
            // The answer-explanation PDF is required only when g_nCurrentVersion is above 0.
            if (g_nCurrentVersion > 0)
            {
                if (!File.Exists(strPrjPathDYSM))
                {
                    arrErrorName.Add("答疑说明文件");
                    arrErrorPage.Add("dysm.html");
                    arrErrorTotal.Add("1");
                    arrErrorType.Add("错误");
                    arrErrorContent.Add("尚未生成答疑说明PDF文件");
                }
            }

            // Rows whose total is not above zero are dropped. Convert.ToInt32 throws
            // FormatException for a non-numeric total. Type and content are optional: if those
            // lists are shorter, the cells stay DBNull.
            for (int i = 0; i < arrErrorName.Count; i++)
            {
                if (!(Convert.ToInt32(arrErrorTotal[i]) > 0)) continue;
                DataRow dr = dtJson.NewRow();
                dr["strUrl"] = arrErrorPage[i].ToString();
                dr["strName"] = arrErrorName[i].ToString();
                dr["strError"] = arrErrorTotal[i].ToString();
                if (arrErrorType.Count > i)
                    dr["strType"] = arrErrorType[i].ToString();
                if (arrErrorContent.Count > i)
                    dr["strContent"] = arrErrorContent[i].ToString();
                dtJson.Rows.Add(dr);
            }

            // Newtonsoft serializes the DataTable as a JSON array of objects keyed by column name,
            // for example [{"strUrl":"pdf.html","strName":"招标文件",...}].
            return Newtonsoft.Json.JsonConvert.SerializeObject(dtJson);
        }

        /// <summary>
        /// Unlike the other navigation links, this one is not gated on m_Timer. The page input is
        /// saved before the build page opens.
        /// </summary>
        private void navbarItemGenerate_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (!CheckProjectBeSaved()) return;

            SaveHtmlInput();
            
            WebMain.Navigate(g_strWebRoot + "\\buildfile.html");
        }

        private void WebMain_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            
        }

        /// <summary>
        /// Returns true when a project directory exists. Otherwise it asks the user and saves,
        /// and returns whether the project was saved.
        /// </summary>
        private bool CheckProjectBeSaved()
        {
            // Checks only that g_strPrjDir is non-empty, not that the folder exists on disk. After
            // Yes, success is judged by whether saving set g_strPrjPath.
            if (string.IsNullOrEmpty(g_strPrjDir))
            {
                DialogResult dlr = MessageBox.Show("需要先保存项目，现在保存并继续吗？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlr == DialogResult.Yes)
                {
                    bSave_ItemClick(null, null);
                    return !string.IsNullOrEmpty(g_strPrjPath);
                }
                else 
                {
                    return false;
                }
                
            }
            else
            {
                return true;
            }
        }

        private void navBarItemUserPlat_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Opens the member login page inside the embedded browser rather than in an external
            // one.
            WebMain.Navigate("http://njggzy.nanjing.gov.cn/njhy/HuiYuanHomeIn/login_07.aspx");
        }

        private void splitContainerControl1_SizeChanged(object sender, EventArgs e)
        {

        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {


        }

        private void ZBFrm_Shown(object sender, EventArgs e)
        {
            // Setting TopMost on and then off brings the window to the front without leaving it
            // permanently on top.
            TopMost = true;
            TopMost = false;
        }

        private void m_Timer_Remind_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while DoSaveRemind runs so that further ticks cannot re-enter
            // it, for example while a dialog is open. If DoSaveRemind throws, the timer stays
            // disabled.
            m_Timer_Remind.Enabled = false;
            DoSaveRemind();
            m_Timer_Remind.Enabled = true;
        }

        private void chkEnableRemind_EditValueChanged(object sender, EventArgs e)
        {
            // The setting is stored as the checkbox value's string. bool.Parse then throws
            // FormatException unless that string is "True" or "False", in any case.
            ZBTools.BLL.ConfigAppSettings.SetValue("EnableSaveRemind", chkEnableRemind.EditValue.ToString());
            if (bool.Parse(chkEnableRemind.EditValue.ToString()))
            {
                m_Timer_Remind.Enabled = true;
            }
            else
            {
                m_Timer_Remind.Enabled = false;
            }
        }
    }
}
