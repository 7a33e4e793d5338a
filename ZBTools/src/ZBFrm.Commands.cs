/*
 * Fills a project XML template with values gathered from the pages and from the USB key, validates
 * the tender pages, and handles several ribbon and page commands. SetZbValue walks the template
 * tree children-first and writes each node's text or attributes from parallel name/value lists, or
 * from an "action" attribute. The action branches share class fields: zipzb stores the archive
 * text, zipds signs it and stores the creation time and three hashes, and later nodes read those
 * fields. So the nodes must appear in the template in that order. ValidateAllPage collects page
 * errors into five parallel lists; the remaining handlers create projects, delete self-written
 * documents and export the Word file through Aspose.Words inside a progress dialog.
 */
using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using ZBTools.BLL;
using Aspose.Words;
using HtmlEngine;
using XmlTools;
using DevExpress.XtraBars.Ribbon;

namespace ZBTools
{
    public partial class ZBFrm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Recursive and children-first: each child is filled before its parent, and nXh is the
        /// child's 1-based position in its parent's ChildNodes, which counts every node, text nodes
        /// included. The result is g_strErr as it stands when the node is done, so a non-empty
        /// string reports the first failure.
        /// </summary>
        private string SetZbValue(XmlNode nd, ref ArrayList ArrName, ref ArrayList ArrValue, int nXh)
        {
            // The form's window handle, passed to the UsbKeyBLL calls that take one.
            long hWnd = this.Handle.ToInt64();
            if (nd.HasChildNodes)
            {
                int nSubXh = 1;
                foreach (XmlNode sonNd in nd.ChildNodes)
                {
                    // Children are numbered in document order, so with three children the third
                    // gets nXh 3; its Xh is set to "3" only if that attribute reads "auto".
                    g_strErr = SetZbValue(sonNd, ref ArrName, ref ArrValue, nSubXh++);
                    // Stops at the first child that leaves g_strErr non-empty, so later siblings
                    // and this node itself are left unfilled.
                    if (!string.IsNullOrEmpty(g_strErr)) return g_strErr;
                }
            }

            // A "displayname" attribute takes precedence: a node that has one never runs its
            // action branch.
            string strDspName = GetNodeDisplayName(nd);
            if (strDspName.Length > 0)
            {
                // Setting InnerText replaces any children that were just filled. A name missing
                // from ArrName yields an empty string, not an error.
                nd.InnerText = GetDispValue(ref ArrName, ref ArrValue, strDspName);
                if (0 == string.Compare("auto", XmlHelper.GetAttributeInnerTxt(nd, "Xh")))
                {
                    XmlHelper.SetAttributeInnerTxt(nd, "Xh", nXh.ToString());
                }
                // Removed so the marker attribute does not remain in the filled document.
                RemoveNodeDisplayName(nd);
            }
            else
            {
                // Text and other attribute-less nodes get an empty action, match no branch below
                // and pass through unchanged.
                string strAction = GetNodeAction(nd);

                if (0 == strAction.CompareTo("prjguid"))
                {
                    // A fresh GUID is made on every pass, so filling the same template twice gives
                    // different values.
                    nd.InnerText = Guid.NewGuid().ToString(); ;
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("usbcertsn"))
                {
                    nd.InnerText = UsbKeyBLL.GetSelCertOperNo(GetKeyType());
                    // Setting g_strErr does not stop this node: the action attribute is still
                    // removed and the attribute pass still runs, and the parent loop stops after
                    // the return.
                    if (string.IsNullOrEmpty(nd.InnerText)) g_strErr = "获取加密锁号失败，请检查加密锁！";
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("usbcertsign"))
                {
                    try
                    {
                        // Any exception is caught and its message is kept in front of the fixed
                        // text.
                        CryptoKitLib.CryptoAgent SignSC = UsbKeyBLL.GetSignSC(hWnd);
                        nd.InnerText = UsbKeyBLL.GetSignCertContent(SignSC);
                    }
                    catch (Exception exSignCert)
                    {
                        g_strErr = exSignCert.Message + "获取加密锁签名证书公钥失败，请检查加密锁！";
                    }
                    // If the exception left InnerText empty, this line overwrites the combined
                    // message with only the fixed text.
                    if (string.IsNullOrEmpty(nd.InnerText)) g_strErr = "获取加密锁签名证书公钥失败，请检查加密锁！";
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("usbcertencrypt"))
                {
                    // This branch has no try block, so an exception from the key calls leaves this
                    // method.
                    CryptoKitLib.CryptoAgent EnCryptSC = UsbKeyBLL.GetEnCryptSC(hWnd);
                    nd.InnerText = UsbKeyBLL.GetEnCryptCertContent(EnCryptSC);
                    if (string.IsNullOrEmpty(nd.InnerText)) g_strErr = "获取加密锁加密证书公钥失败，请检查加密锁！";
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("usbcertunitname"))
                {
                    nd.InnerText = UsbKeyBLL.GetCertUnitName(GetKeyType(), hWnd);
                    if (string.IsNullOrEmpty(nd.InnerText)) g_strErr = "获取加密锁单位名称失败，请检查加密锁！";
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("datetimenow"))
                {
                    // g_FileCreateTime is only set by the zipds branch, so a "datetimenow" node
                    // must come after the "zipds" node in document order.
                    if (string.IsNullOrEmpty(g_FileCreateTime)) g_strErr = "获取招标文件生成时间失败！";
                    nd.InnerText = g_FileCreateTime;
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("zipzb"))
                {
                    // The work folder sits next to the project file and is named after it with
                    // "ydtmp~" appended and no dot: D:\p\a.yezf gives D:\p\aydtmp~\body.zip.
                    string newPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(g_strPrjPath), System.IO.Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
                    string zipFile = System.IO.Path.Combine(newPath, "body.zip");

                    // File.ReadAllBytes throws if body.zip is missing; only an empty file reaches
                    // the empty-text check below.
                    byte[] bytesIn = File.ReadAllBytes(zipFile);
                    // The Base64 text is also kept in g_strZipZB, which the zipds branch hashes,
                    // so "zipzb" has to run before "zipds".
                    g_strZipZB = System.Convert.ToBase64String(bytesIn);

                    nd.InnerText = g_strZipZB;
                    if (string.IsNullOrEmpty(nd.InnerText)) g_strErr = "加密招标文件失败，请检查加密锁及确认密码输入正确后重试！";
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("zipds"))
                {
                    string newPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(g_strPrjPath), System.IO.Path.GetFileNameWithoutExtension(g_strPrjPath) + "ydtmp~");
                    string zipFile = System.IO.Path.Combine(newPath, "body.zip");

                    try
                    {
                        CryptoKitLib.CryptoAgent SignSC = UsbKeyBLL.GetSignSC(hWnd);
                        string SignCert = UsbKeyBLL.GetSignCertContent(SignSC);
                        // The signature covers the archive file read from the same work folder as
                        // zipzb.
                        string ds = UsbKeyBLL.GetFileSignature(zipFile, SignSC, SignCert);
                        nd.InnerText = ds;

                        // The creation time is fixed here, at signing, and later "datetimenow"
                        // nodes copy this value.
                        g_FileCreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        g_strZBFileDigitalSignalHash = SignSC.CalculateDataHash(ds);
                        // The version hash covers the time and version joined with no separator,
                        // for example "2020-01-01 08:00:00" followed by the version string.
                        g_strZBSoftVersionHash = SignSC.CalculateDataHash(g_FileCreateTime + g_ToolVersion);
                        // Uses g_strZipZB; if no zipzb node ran earlier, this hashes whatever the
                        // field held before.
                        g_strZipZBHash = SignSC.CalculateDataHash(g_strZipZB);
                    }
                    catch (Exception exDS)
                    {
                        // Returns at once, so on failure the action attribute stays on the node
                        // and the attribute pass below is skipped.
                        g_strErr = exDS.Message + "招标文件数字签名验证失败！";
                        return g_strErr;
                    }
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("zbfilehash"))
                {
                    // Filled by the zipds branch; an earlier "zbfilehash" node sees an empty or
                    // leftover value.
                    if (string.IsNullOrEmpty(g_strZBFileDigitalSignalHash)) g_strErr = "获取招标文件的数字签名Hash值失败！";
                    nd.InnerText = g_strZBFileDigitalSignalHash;
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("machinekey"))
                {
                    nd.InnerText = ZBTools.BLL.CommonBLL.getMachineKey();
                    if (string.IsNullOrEmpty(nd.InnerText)) g_strErr = "获取机器码失败！";
                    RemoveNodeAction(nd);

                }
                else if (0 == strAction.CompareTo("checkno"))
                {
                    // Cleared to an empty string and left for later processing.
                    nd.InnerText = "";
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("ehash"))
                {
                    // Same ordering rule as zbfilehash: the value exists only after zipds has run.
                    if (string.IsNullOrEmpty(g_strZipZBHash)) g_strErr = "获取招标文件的Hash值失败！";
                    nd.InnerText = g_strZipZBHash;
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("softversion"))
                {
                    if (string.IsNullOrEmpty(g_ToolVersion)) g_strErr = "获取招标工具版本号失败！";
                    nd.InnerText = g_ToolVersion;
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("softversionhash"))
                {
                    if (string.IsNullOrEmpty(g_strZBSoftVersionHash)) g_strErr = "获取招标工具版本号的Hash值失败！";
                    nd.InnerText = g_strZBSoftVersionHash;
                    RemoveNodeAction(nd);
                }
                else if (0 == strAction.CompareTo("book"))
                {
                    // Same auto-numbering rule as the displayname branch.
                    if (0 == string.Compare("auto", XmlHelper.GetAttributeInnerTxt(nd, "Xh")))
                    {
                        XmlHelper.SetAttributeInnerTxt(nd, "Xh", nXh.ToString());
                    }
                    string strBookMarkName = XmlHelper.GetAttributeInnerTxt(nd, "BookMarkName");
                    // The node keeps its text; the looked-up value goes into a MarkValue
                    // attribute, keyed by the BookMarkName attribute.
                    string strMarkInnerValue = GetDispValue(ref ArrName, ref ArrValue, strBookMarkName);
                    XmlHelper.SetAttributeInnerTxt(nd, "MarkValue", strMarkInnerValue);
                    RemoveNodeAction(nd);
                }
            }

            // The attributes are copied into lists first, so writing to nd.Attributes in the loop
            // below does not change the collection being iterated.
            ArrayList arrAttName = new ArrayList();
            ArrayList arrAttValue = new ArrayList();
            GetAttributes(nd, ref arrAttName, ref arrAttValue);

            for (int nIdx = 0; nIdx < arrAttName.Count; nIdx++)
            {
                if (arrAttValue[nIdx].ToString().StartsWith("displayname_"))
                {
                    // Substring(12) strips the 12-character prefix "displayname_": an attribute
                    // value "displayname_X" becomes the value stored under "X", or an empty string
                    // if X is absent.
                    nd.Attributes[arrAttName[nIdx].ToString()].InnerText = GetDispValue(ref ArrName, ref ArrValue, arrAttValue[nIdx].ToString().Substring(12));
                }
            }
            return g_strErr;
        }

        /// <summary>
        /// Returns the text of the attribute named exactly "action" (case-sensitive), or an empty
        /// string when the node has no attributes or no such attribute.
        /// </summary>
        private string GetNodeAction(XmlNode nd)
        {
            string strVal = string.Empty;
            if (null == nd.Attributes) return strVal;

            foreach (XmlAttribute att in nd.Attributes)
            {
                if (0 != string.Compare("action", att.Name)) continue;
                strVal = att.InnerText;
                break;
            }
            return strVal;
        }

        private void RemoveNodeAction(XmlNode nd)
        {
            if (null == nd.Attributes) return;

            foreach (XmlAttribute att in nd.Attributes)
            {
                if (0 != string.Compare("action", att.Name)) continue;
                // The break is required because the collection was just changed, and continuing
                // the foreach would enumerate a modified collection.
                nd.Attributes.Remove(att);
                break;
            }
        }

        /// <summary>
        /// Same lookup as GetNodeAction, for the "displayname" attribute.
        /// </summary>
        private string GetNodeDisplayName(XmlNode nd)
        {
            string strVal = string.Empty;
            if (null == nd.Attributes) return strVal;

            foreach (XmlAttribute att in nd.Attributes)
            {
                if (0 != string.Compare("displayname", att.Name)) continue;
                strVal = att.InnerText;
                break;
            }
            return strVal;
        }

        private void RemoveNodeDisplayName(XmlNode nd)
        {
            if (null == nd.Attributes) return;

            foreach (XmlAttribute att in nd.Attributes)
            {
                if (0 != string.Compare("displayname", att.Name)) continue;
                nd.Attributes.Remove(att);
                break;
            }
        }

        /// <summary>
        /// Appends to the caller's lists without clearing them; names and values stay
        /// index-aligned.
        /// </summary>
        private void GetAttributes(XmlNode nd, ref ArrayList ArrAttName, ref ArrayList ArrAttValue)
        {
            if (null == nd.Attributes) return;

            foreach (XmlAttribute att in nd.Attributes)
            {
                ArrAttName.Add(att.Name);
                ArrAttValue.Add(att.InnerText);
            }
        }

        /// <summary>
        /// Linear search over the parallel lists. The first equal name wins, and a missing name
        /// gives an empty string.
        /// </summary>
        private string GetDispValue(ref ArrayList ArrName, ref ArrayList ArrValue, string strDspName)
        {
            string sDispValue = string.Empty;
            for (int nIdx = 0; nIdx < ArrName.Count; nIdx++)
            {
                if (0 != strDspName.CompareTo(ArrName[nIdx].ToString())) continue;
                sDispValue = ArrValue[nIdx].ToString();
                break;
            }

            return sDispValue;
        }

        private void UpdateLastProject()
        {
            // Runs only when the project path points to an existing file, so an unsaved new
            // project is never recorded.
            if (!System.IO.File.Exists(g_strPrjPath)) return;
            zbBLL.UpdateLastProject(g_strPrjPath);
        }

        public void bCheckErr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The error window gets a reference back to this form before it is shown.
            g_FrmError.g_FrmZB = this;
            // Hidden first, so Show(this) always starts from a hidden window owned by this form.
            if (g_FrmError.Visible) g_FrmError.Hide();
            g_FrmError.Show(this);
        }

        public void SetTopMost(bool bTop)
        {
            this.TopMost = bTop;
        }

        /// <summary>
        /// Appends to five caller lists in lockstep, one entry per problem: page name, page url,
        /// count as text, type, and message. Built-in pages are checked first, then the custom
        /// pages through zbBLL.
        /// </summary>
        public void ValidateAllPage(ref ArrayList ArrName, ref ArrayList ArrUrl, ref ArrayList ArrError, ref ArrayList ArrType, ref ArrayList ArrContent)
        {
            // Runs before SerialValueFromXml, so the values split below are read after the current
            // page input is saved.
            SaveHtmlInput();

            ArrayList HtmlArrName = new ArrayList();
            ArrayList HtmlArrValue = new ArrayList();
            SplitSeralValue(SerialValueFromXml(), ref HtmlArrName, ref HtmlArrValue);

            // Names collected from matching skipvalidate rules are passed to both checks, which
            // receive them with the page.
            ArrayList arrSkipValidate = GetSkipValidate(ref HtmlArrName, ref HtmlArrValue);

            string sApplicationDir = Path.GetDirectoryName(Application.ExecutablePath);
            string sStoreDir = Path.Combine(sApplicationDir, @"wwwroot\jl\zb");
            string sCatagory = string.Empty;

            String sZBCategory = ZBTools.BLL.CommonBLL.GetValue(HtmlArrName, HtmlArrValue, "招标类别");
            // The category value picks the filetree group: "0" kc, "1" sj, "2" sj2, "3" jc. Any
            // other value leaves it empty, and then only groups whose catagory attribute is empty
            // match.
            switch (sZBCategory)
            {
                case "0":
                    sCatagory = "kc";
                    break;
                case "1":
                    sCatagory = "sj";
                    break;
                case "2":
                    sCatagory = "sj2";
                    break;
                case "3":
                    sCatagory = "jc";
                    break;
                default:
                    break;
            }

            String sZHZ = ZBTools.BLL.CommonBLL.GetValue(HtmlArrName, HtmlArrValue, "招标方式及资格审查方式组合值");
            XmlNodeList itemList = g_xmlPrj.SelectNodes(string.Format("yide/filetree/group[@catagory='{0}']/item", sCatagory));
            foreach (XmlNode fileNode in itemList)
            {
                // Items without both a name and a url attribute are skipped, as are items whose
                // name or translated url is empty.
                if (null == fileNode.Attributes["name"] || null == fileNode.Attributes["url"])
                {
                    continue;
                }
                string sDocName = fileNode.Attributes["name"].InnerText;

                // PageUrl_Trans receives the combination value, so the page checked can depend on
                // the tendering and qualification settings.
                string sUrl = PageUrl_Trans(fileNode.Attributes["url"].InnerText, sZHZ);
                if (string.IsNullOrEmpty(sDocName) || string.IsNullOrEmpty(sUrl))
                {
                    continue;
                }
                // For any url containing "zbwj4" (any case), the contract price form value "1"
                // selects ZBWJ4_DJ.html, "2" selects ZBWJ4_QT.html, and other values keep the
                // translated url.
                if (sUrl.ToLower().Contains("zbwj4") )
                {
                    if (0 == ZBTools.BLL.CommonBLL.GetValue(HtmlArrName, HtmlArrValue, "合同价格形式").CompareTo("1"))
                    {
                        sUrl = "ZBWJ4_DJ.html";
                    }
                    if (0 == ZBTools.BLL.CommonBLL.GetValue(HtmlArrName, HtmlArrValue, "合同价格形式").CompareTo("2"))
                    {
                        sUrl = "ZBWJ4_QT.html";
                    }
                }

                string [] sError = HtmlErrorCheck.GetHtmlError(sStoreDir + "\\" + sUrl, HtmlArrName, HtmlArrValue, arrSkipValidate);

                // A page can add two rows, one for missing required fields ("错误") and one for
                // missing optional fields ("警告"), each counting the names returned.
                if (sError.Length > 0)
                {
                    ArrName.Add(sDocName);
                    ArrUrl.Add(sUrl);
                    ArrError.Add(sError.Length.ToString());
                    ArrType.Add("错误");
                    ArrContent.Add("【必填项】未填写！");
                }

                string[] sWeakError = HtmlErrorCheck.GetHtmlWeakError(sStoreDir + "\\" + sUrl, HtmlArrName, HtmlArrValue, arrSkipValidate);

                if (sWeakError.Length > 0)
                {
                    ArrName.Add(sDocName);
                    ArrUrl.Add(sUrl);
                    ArrError.Add(sWeakError.Length.ToString());
                    ArrType.Add("警告");
                    ArrContent.Add("【非必填项】未填写！");
                }
            }

            ArrayList arrXmlName = new ArrayList();
            ArrayList arrXmlValue = new ArrayList();
            // A second, separate read of the serial values is handed to zbBLL for the custom
            // pages.
            SplitSeralValue(SerialValueFromXml(), ref arrXmlName, ref arrXmlValue);

            ArrayList arrErrorName = new ArrayList();
            ArrayList arrErrorUrl = new ArrayList();
            ArrayList arrErrorError = new ArrayList();
            ArrayList arrErrorType = new ArrayList();
            ArrayList arrErrorContent = new ArrayList();
            zbBLL.ValidateCustomPage(g_strPrjDir, arrXmlName, arrXmlValue, ref arrErrorName, ref arrErrorUrl, ref arrErrorError, ref arrErrorType, ref arrErrorContent);

            // The custom-page results are appended after the built-in ones, keeping the five lists
            // aligned.
            if( arrErrorName.Count > 0)
            {
                ArrName.AddRange(arrErrorName);
                ArrUrl.AddRange(arrErrorUrl);
                ArrError.AddRange(arrErrorError);
                ArrType.AddRange(arrErrorType);
                ArrContent.AddRange(arrErrorContent);
            }
        }

        /// <summary>
        /// For each skipvalidate item whose "value" equals the current value of the field in its
        /// "name", all of its child items' names are added. For example, a rule name="X" value="1"
        /// adds its children only while X is "1". It returns an empty list when no rules exist.
        /// </summary>
        private ArrayList GetSkipValidate(ref ArrayList arrXmlName, ref ArrayList arrXmlValue)
        {
            ArrayList arrSkipValidate = new ArrayList();
            XmlNodeList itemSkipValidate = g_xmlPrj.SelectNodes("yide/skipvalidate/item");
            if (!(itemSkipValidate.Count > 0)) return arrSkipValidate;

            foreach (XmlNode skipNode in itemSkipValidate)
            {
                string sDisplayName = XmlHelper.GetAttributeInnerTxt(skipNode, "name");
                string sValue = XmlHelper.GetAttributeInnerTxt(skipNode, "value");
                string sValueNow = GetValueByDisplayName(sDisplayName, ref arrXmlName, ref arrXmlValue);
                if (0 != sValue.CompareTo(sValueNow)) continue;

                XmlNodeList skipPageItem = skipNode.SelectNodes("item");
                foreach (XmlNode pageNode in skipPageItem)
                {
                    arrSkipValidate.Add(XmlHelper.GetAttributeInnerTxt(pageNode, "name"));
                }
            }
            return arrSkipValidate;
        }

        /// <summary>
        /// Returns the first value whose name matches exactly, or an empty string when the name is
        /// absent.
        /// </summary>
        private string GetValueByDisplayName(string strDisplayName, ref ArrayList arrXmlName, ref ArrayList arrXmlValue)
        {
            for (int nIdx = 0; nIdx < arrXmlName.Count; nIdx++)
            {
                if (0 == strDisplayName.CompareTo(arrXmlName[nIdx].ToString())) return arrXmlValue[nIdx].ToString();
            }
            return string.Empty;
        }

        private void AjaxUpdatePage()
        {
        }

        public void OnValidatePage(string strUrl)
        {
            // The flag is set before Navigate is called, and the page path is taken relative to
            // g_strWebRoot.
            g_bValidate = true;
            string strValidateUrl = g_strWebRoot + "\\" + strUrl;
            WebMain.Navigate(strValidateUrl);
        }

        /// <summary>
        /// Deletes the .doc under the project's word folder and the .pdf under its pdf folder when
        /// present, then refreshes the browser. Each OnDelete method below follows this pattern for
        /// its own document name.
        /// </summary>
        public void OnDeleteContract( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第四章合同条款及格式自拟.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第四章合同条款及格式自拟.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }
        public void OnDeleteContractSpecialItemsFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第四章合同条款及格式示范文本专用条款.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第四章合同条款及格式示范文本专用条款.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }
        public void OnDeleteFBRQTYQFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第六章发包人其他要求自拟文档.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第六章发包人其他要求自拟文档.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }

        public void OnDeleteFBRYQFJQDFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第六章发包人要求附件清单自拟文档.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第六章发包人要求附件清单自拟文档.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }

        public void OnDeleteFBRTGDCLFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第七章发包人提供的资料自拟文档.doc");
            // This document also has a PDF copy inside the word folder, so three files are
            // removed.
            string strContractWordPdf = System.IO.Path.Combine(g_strPrjDir, "word\\第七章发包人提供的资料自拟文档.pdf");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第七章发包人提供的资料自拟文档.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractWordPdf)) System.IO.File.Delete(strContractWordPdf);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }
        
        public void OnDeleteZDSSJZCFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第八章商务标近年发生的重大诉讼及仲裁情况范本格式.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第八章商务标近年发生的重大诉讼及仲裁情况范本格式.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }

        public void OnDeleteQTCNFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第八章商务标其他承诺范本格式.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第八章商务标其他承诺范本格式.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }

        public void OnDeleteXCJXMQKFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第八章商务标正在实施和新承接的项目情况表范本格式.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第八章商务标正在实施和新承接的项目情况表范本格式.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }

        public void OnDeleteXHFZCXGZHFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第八章商务标企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第八章商务标企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }

        public void OnDeleteOtherEconmicFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\第八章商务标其他资料范本格式.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\第八章商务标其他资料范本格式.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }

        public void OnDeleteDYFile( string strName )
        {
            string strContractDoc = System.IO.Path.Combine(g_strPrjDir, "word\\答疑说明文件自拟内容部分.doc");
            string strContractPdf = System.IO.Path.Combine(g_strPrjDir, "pdf\\答疑说明文件自拟内容部分.pdf");
            if (System.IO.File.Exists(strContractDoc)) System.IO.File.Delete(strContractDoc);
            if (System.IO.File.Exists(strContractPdf)) System.IO.File.Delete(strContractPdf);
            WebMain.Refresh();
        }

        private void OnGetZBBaseInfo()
        {
            ArrayList arrName = new ArrayList();
            ArrayList arrValue = new ArrayList();

            TBBLL tbBLL = new TBBLL();
            // Reads the base info of the tender file from the folder that ViewJNZF unpacked it
            // into, under the web root.
            string sReturnValue = tbBLL.GetZBBaseInfoJson(g_strViewZBFileDir);

            // The JSON and a command name are passed through hidden page inputs. The page script
            // OnNetDialog reads the command and hands the text to InitData.
            g_Text_AcadTxt.SetAttribute("value", sReturnValue);
            g_Text_AcadCmd.SetAttribute("value", "initdata");
            g_htmlDoc.InvokeScript("OnNetDialog");
        }

        private void iNewYZF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnCreateNewYZF();
        }

        private void iNewYCF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnCreateNewYCF();
        }

        /// <summary>
        /// 新建招标项目：由 jl_zb.xml 开始一个未保存的工程
        /// </summary>
        private void OnCreateNewYZF()
        {
            // A false result from CloseCurrentProject leaves the current project untouched.
            if (!CloseCurrentProject()) return;

            // Path and folder are cleared, so the new project counts as unsaved until it is saved
            // somewhere.
            g_strPrjPath = string.Empty;
            g_strPrjDir = string.Empty;
            g_xmlPrj = new XmlDocument();
            SetControlState(true);
            g_xmlPrj.Load(FileBLL.GetZBXmlTemplatePath());
            FixGuidAndCreateTime();
            // The version counter restarts at zero for the template-based project.
            g_nCurrentVersion = 0;
            AfterLoadProject();
            WebMain.Navigate(g_strWebRoot + "\\基本信息.html");

            // The first new project gets no number, then numbers follow: count 0 gives "新建招标项目 -
            // …", count 1 gives "新建招标项目 1 - …".
            this.Text = string.Format("新建招标项目 {0}- 南京工程总承包网上招标文件制作工具[{1}]", g_nNewPrjCount <= 0 ? "" : string.Format("{0} ", g_nNewPrjCount), g_ToolVersion);
            g_nNewPrjCount++;
        }

        private void OnCreateNewYCF()
        {
            DialogResult result;

            if (g_bProject)
            {
                // Yes saves first, No continues without saving, and Cancel stops here.
                result = MessageBox.Show("是否保存当前工程？", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (DialogResult.No == result)
                {
                }
                else if (DialogResult.Yes == result)
                {
                    bSave_ItemClick(null, null);
                    // An empty path after saving means the save was not completed, so the command
                    // stops.
                    if (String.IsNullOrEmpty(g_strPrjPath)) return;
                }
                else
                {
                    return;
                }
                // Runs after both Yes and No, once the user has chosen to leave the current
                // project.
                RemoveProjectDir();
            }

            openDlg.Title = "打开工程总承包招标/答疑项目文件";
            openDlg.Filter = "工程总承包招标/答疑项目文件(*.yezf,*.yecf)|*.yezf;*.yecf";
            // Cancelling the dialog or choosing a file that no longer exists stops the command
            // before any state is reset.
            if (DialogResult.OK != openDlg.ShowDialog()) return;
            if (!System.IO.File.Exists(openDlg.FileName)) return;

            this.Text = string.Format("南京工程总承包网上招标文件制作工具[{0}]", g_ToolVersion);
            g_strPrjPath = string.Empty;
            g_xmlPrj = new XmlDocument();

            SetControlState(true);

            string sAppPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            string zbXmlPath = System.IO.Path.Combine(sAppPath, "jl_zb.xml");
            // The document is loaded from jl_zb.xml beside the executable.
            g_xmlPrj.Load(zbXmlPath);
            g_strPrjDir = string.Empty;

            FixGuidAndCreateTime();

            // Uses the same counter as OnCreateNewYZF, so numbering is shared across both kinds of
            // new project.
            this.Text = string.Format("新建答疑项目 {0}- 南京工程总承包网上招标文件制作工具[{1}]", g_nNewPrjCount <= 0 ? "" : string.Format("{0} ", g_nNewPrjCount), g_ToolVersion);
            g_nNewPrjCount++;
        }

        private void bExportToWord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Requires a saved project, since the output is written under g_strPrjDir.
            if (!CheckProjectBeSaved()) return;

            string sXPdfName = "招标文件文字部分.pdf";

            string strBDName = string.Empty;
            string strBDNo = string.Empty;
            string strFileType = "招标文件";

            string XPdf = string.Empty;
            string Pdf = string.Empty;
            string sSignPdf = string.Empty;

            XmlNodeList nodes = g_xmlPrj.SelectNodes("yide/fileinfo/item[@pdf]");

            XmlNode nd = null;
            // Picks the first fileinfo item whose pdf attribute ends with "招标文件文字部分.pdf"; with
            // none, the command quietly does nothing.
            foreach (XmlNode node in nodes)
            {
                string sPdf = XmlHelper.GetAttributeInnerTxt(node, "pdf");
                if (!sPdf.EndsWith(sXPdfName)) continue;

                nd = node;
                break;
            }

            if (null == nd) return;

            XPdf = XmlHelper.GetAttributeInnerTxt(nd, "xpdf");
            Pdf = XmlHelper.GetAttributeInnerTxt(nd, "pdf");
            sSignPdf = XmlHelper.GetAttributeInnerTxt(nd, "signpdf");

            XPdf = Xpdf_Trans(XPdf);

            // The source document is read from the web root and the result is written to the same
            // relative path under the project folder.
            string strWebPath = System.IO.Path.Combine(g_strWebRoot, XPdf);
            string strDocPath = System.IO.Path.Combine(g_strPrjDir, XPdf);

            // The old output is deleted first, so a failed export cannot leave an earlier file to
            // be copied later.
            if (System.IO.File.Exists(strDocPath)) System.IO.File.Delete(strDocPath);
            g_strMakingPDF = Pdf;

            if( !Directory.Exists( Path.GetDirectoryName(strDocPath) ) )
                Directory.CreateDirectory(Path.GetDirectoryName(strDocPath));

            FrmProgressBar frm = new FrmProgressBar();
            // Runs inside FrmProgressBar, and the callback reports failure by putting a message in
            // ht["Exception"]. Setting it to null at the end marks success.
            frm.Progress = (ht) =>
            {
                Document doc = null;
                if (!File.Exists(strWebPath))
                {
                    ht["Exception"] = strDocPath + " 导出word文件失败[格式文件不存在]！";
                    return;
                }

                try
                {
                    doc = new Document(strWebPath);
                    for (int ix = 0; ix < doc.Range.Fields.Count; ix++)
                    {
                        Field field = doc.Range.Fields[ix];

                        // For symbol fields whose code contains "wingdings", every run in the
                        // field's paragraph is switched to Wingdings.
                        if (field.Type == FieldType.FieldSymbol && field.GetFieldCode().Contains("wingdings"))
                        {
                            RunCollection runs = field.Start.ParentParagraph.Runs;

                            foreach (Run rn in runs)
                            {
                                rn.Font.Name = "Wingdings";
                            }
                            continue;
                        }

                        // For a field whose result contains three non-breaking spaces in a row,
                        // each later Run sibling of the field start that is not in Wingdings gets
                        // SpacingOffset 30. Non-run siblings are stepped over until the last
                        // sibling.
                        if (field.Result.Value != null && field.Result.Value.Contains("\x00A0\x00A0\x00A0"))
                        {
                            RunCollection runs = field.Start.ParentParagraph.Runs;

                            Node nextNode = field.Start;
                            while (true)
                            {
                                if (nextNode.NextSibling == null)
                                {
                                    break;
                                }

                                nextNode = nextNode.NextSibling;
                                if (nextNode.NodeType != NodeType.Run)
                                {
                                    continue;
                                }

                                Run run = (Run)nextNode;
                                if (run.Font.Name != "Wingdings")
                                {
                                    run.Font.SpacingOffset = 30;
                                }
                            }
                        }
                    }
                    // Saved in the older .doc format to the project path prepared above.
                    doc.Save(strDocPath, SaveFormat.Doc);
                }
                catch (Exception ex)
                {
                    ht["Exception"] = strDocPath + " 导出word文件失败[" + ex.Message + "]！";
                    return;
                }
                ht["Exception"] = null;
            };

            DialogResult result = frm.ShowDialog();
            // OK continues to the save dialog; Cancel shows the message from the callback; Abort
            // means the user stopped the export.
            switch (result)
            {
                case DialogResult.OK:
                    break;
                case DialogResult.Cancel:
                    MessageBox.Show("处理异常，因为:\n\n" + frm.Exception);
                    return;
                case DialogResult.Abort:
                    MessageBox.Show("用户终止");
                    return;
            }

            saveDlg.Title = "导出招标/答疑文件";
            saveDlg.Filter = "导出招标/答疑文件(*.doc)|*.doc";
            // strBDName and strBDNo are still empty here, so the suggested name is just "招标文件".
            saveDlg.FileName = string.Format("{0}{1}{2}", strBDName, strBDNo, strFileType);
            if (DialogResult.OK != saveDlg.ShowDialog()) return;
            // Copies with overwrite enabled, so an existing file of the chosen name is replaced.
            System.IO.File.Copy(strDocPath, saveDlg.FileName, true);
            MessageBox.Show(this, string.Format("招标/答疑文件：\n {0}\n已成功导出！", saveDlg.FileName), "导出", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void navBarCtrl_Left_Click(object sender, EventArgs e)
        {
        }
    }
}
