/*
 * Builds two things from one flat list of tender settings held as parallel key and value lists: a
 * Windows Forms navigation tree of tender-document pages, and an XML export of the tender. Both
 * public entry points first copy the caller's lists into the shared fields, and every later lookup
 * goes through GetBiaoShuValue. BindZBFileTree picks a group set from an XML template based on the
 * category and decision mode, and BindNodeFromXML then recurses into each group, rerouting
 * contract chapters by price form. SetSelectNode later finds a node in that tree by page file
 * name. generateZBXML assembles the export in a fixed order, calling one builder per section, and
 * getZBInfoElement numbers its items as it goes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Xml;


namespace ZBTools.BLL
{
    internal partial class ZBBLL
    {
        #region 变量
        private bool g_IsZHPG; //是不是综合评估法
        /// <summary>
        /// Set by generateZBXML from the 招标类别 value: the parsed integer, or -1 when that key is
        /// missing or empty.
        /// </summary>
        private int g_nZBCategory; //招标种类
        /// <summary>
        /// Keys of the tender settings, kept parallel to g_ArrValue so the key at index i belongs
        /// to the value at index i. Both public entry points clear and refill the pair from the
        /// caller's lists, so the contents reflect the most recent call.
        /// </summary>
        private ArrayList g_ArrName = new ArrayList(); //标书键名称
        private ArrayList g_ArrValue = new ArrayList(); //标书键值
        /// <summary>
        /// Assigned only by generateZBXML; BindZBFileTree uses its own nDYType argument and leaves
        /// this field unchanged.
        /// </summary>
        private int g_nDYType; //答疑类型
        #endregion;

        /// <summary>
        /// 得到标书信息的值
        /// </summary>
        /// <param name="strItemName">标书键名称</param>
        /// <returns></returns>
        private string GetBiaoShuValue(string strItemName)
        {
            // A key that is not in the list yields an empty string, so a caller's comparison
            // against "0" or "1" fails for a missing setting instead of throwing.
            string strRet = string.Empty;
            // Linear scan; with duplicate keys the first occurrence wins because of the break.
            // string.Compare here is case-sensitive and culture-aware.
            for (int i = 0; i < g_ArrName.Count; i++)
            {
                if (0 == string.Compare(strItemName, g_ArrName[i].ToString()))
                {
                    strRet = g_ArrValue[i].ToString();
                    break;
                }
            }
            return strRet;
        }

        public void BindZBFileTree(TreeView zbTree, ref ArrayList ArrName, ref ArrayList ArrValue, int nDYType)
        {
            // Replaces rather than merges: settings from an earlier call are dropped before the
            // caller's lists are added, and the ref parameters are only read.
            g_ArrName.Clear();
            g_ArrValue.Clear();

            g_ArrName.AddRange(ArrName);
            g_ArrValue.AddRange(ArrValue);

            // The template path comes from FileBLL; doc.Load throws if the file cannot be read or
            // parsed, before the tree has been touched.
            string strXmlPath = FileBLL.GetZBXmlTemplatePath();
            XmlDataDocument doc = new XmlDataDocument();
            doc.Load(strXmlPath);
            string strCataName = "";
            // Read once and passed to every PageUrl_Trans call, including the recursive ones, so
            // the whole tree is translated against the same combination value.
            string strZHFStr = GetBiaoShuValue("招标方式及资格审查方式组合值");
            // Maps the category code to the catagory attribute of the template groups: "0" kc, "1"
            // sj, "2" sj2, "3" jc. Any other value, including a missing key, leaves the name
            // empty, so the query matches only groups whose catagory attribute is empty.
            switch (GetBiaoShuValue("招标类别"))
            {
                case "0":
                    strCataName = "kc";
                    break;
                case "1":
                    strCataName = "sj";
                    break;
                case "2":
                    strCataName = "sj2";
                    break;
                case "3":
                    strCataName = "jc";
                    break;
                default:
                    break;
            }
            // A 定标方式 of "1" overrides the category choice entirely, so the pdfl groups are used
            // whatever the 招标类别 is. getZBInfoElement makes the same test for its 是否评定分离 item.
            if (0 == GetBiaoShuValue("定标方式").CompareTo("1"))
            {
                strCataName = "pdfl";
            }

            // The attribute is spelled catagory to match the template; changing the spelling here
            // alone would make the query match nothing.
            string xpath = string.Format("yide/filetree/group[@catagory='{0}']", strCataName);//组合项xpath语句  
            XmlNodeList lst = doc.SelectNodes(xpath);
            // With no matching group the method returns before Nodes.Clear, so the tree shown
            // earlier stays in place.
            if (null == lst || lst.Count == 0)
                return;
            zbTree.Nodes.Clear();
            // Remembers the last group node built, whether or not it was added to the tree.
            TreeNode parentNode = null;
            foreach (XmlNode xn in lst)
            {
                bool bAddNode = true;
                if (xn.Attributes["name"] == null)
                {
                    continue;
                }
                string strGroupName = xn.Attributes["name"].Value;
                if (string.IsNullOrEmpty(strGroupName))
                {
                    continue;
                }

                // A group creates a node only when its name differs from the group just before it.
                // A run of consecutive groups with the same name yields one node, built from the
                // first group of the run, and the later groups' attributes and children are not
                // read. Same-named groups that are not adjacent each get their own node.
                if (null == parentNode || parentNode.Text != strGroupName)
                {
                    // Image indexes 2 and 3 are fixed for every group node, while child nodes take
                    // theirs from the template.
                    parentNode = new TreeNode(strGroupName, 2, 3);
                    // Name holds the translated page address, which SetSelectNode later matches by
                    // file name; Tag holds the bookmark.
                    if (xn.Attributes["url"] != null)
                        parentNode.Name = PageUrl_Trans(xn.Attributes["url"].Value, strZHFStr);
                    if (xn.Attributes["bookmark"] != null)
                        parentNode.Tag = xn.Attributes["bookmark"].Value;
                    // Group nodes open expanded, whereas BindNodeFromXML collapses each child node
                    // it creates.
                    parentNode.Expand();
                    if ("保证金委托书" == parentNode.Text)
                    {
                        // The deposit-delegation group is dropped only when the flag is exactly
                        // "0"; a missing flag keeps it.
                        if ("0" == GetBiaoShuValue("投标保证金是否委托代收代退"))
                        {
                            bAddNode = false;
                        }
                    }
                    //为答疑文件
                    if ("答疑说明文件" == parentNode.Text)  //踢出没有答疑文件的情况
                    {
                        // Zero or any negative nDYType hides this group.
                        if (nDYType < 1)//在没选择的情况下也不会显示出来
                            bAddNode = false;
                    }
                    // Children are bound even for a node that bAddNode will exclude. This keeps the
                    // build the same for every node, and an excluded node is simply never added.
                    BindNodeFromXML(parentNode, xn.ChildNodes, strZHFStr);
                    if (bAddNode)
                        zbTree.Nodes.Add(parentNode);
                }
            }

            // Set only after a successful build; when the early return above is taken, this
            // property is left unchanged.
            zbTree.TabStop = false;
        }

        /// <summary>
        /// Recursively turns the template elements in xnlst into child nodes of tn, passing the
        /// same combination value strZHZ down every level.
        /// </summary>
        private void BindNodeFromXML(TreeNode tn, XmlNodeList xnlst, string strZHZ)
        {
            foreach (XmlNode xn in xnlst)
            {
                bool bAddNode = true;
                bool bAddChild = true;
                // An element becomes a node only if it has a name attribute, a non-empty name, a
                // type attribute, and a type of exactly "tree". An element that fails any of these
                // is skipped together with all of its descendants.
                if (xn.Attributes["name"] == null)
                {
                    continue;
                }
                string strNodeName = xn.Attributes["name"].Value;
                if (string.IsNullOrEmpty(strNodeName))
                {
                    continue;
                }

                if (xn.Attributes["type"] == null)
                {
                    continue;
                }
                if (xn.Attributes["type"].Value != "tree")
                {
                    continue;
                }
                TreeNode tnNew = new TreeNode();
                tnNew.Text = strNodeName;
                if (xn.Attributes["bookmark"] != null)
                    tnNew.Tag = xn.Attributes["bookmark"].Value;
                // Image indexes are applied only when present and non-empty; a value that is not
                // an integer makes Convert.ToInt32 throw FormatException and aborts the whole
                // binding.
                if (xn.Attributes["imageindex"] != null && !string.IsNullOrEmpty(xn.Attributes["imageindex"].Value))
                   tnNew.ImageIndex = Convert.ToInt32(xn.Attributes["imageindex"].Value);
                if (xn.Attributes["selectedimageindex"] != null && !string.IsNullOrEmpty(xn.Attributes["selectedimageindex"].Value))
                    tnNew.SelectedImageIndex = Convert.ToInt32(xn.Attributes["selectedimageindex"].Value);
                // The contract routing below runs after this assignment, so for contract chapters
                // it can replace what PageUrl_Trans produced.
                if (xn.Attributes["url"] != null)
                    tnNew.Name = PageUrl_Trans(xn.Attributes["url"].Value, strZHZ);
                if (xn.Attributes["name"].Value.Contains("第一章"))
                {
                    // The chapter-one caption comes from the settings; a missing 第一章标题描述 key
                    // leaves the node with an empty caption.
                    tnNew.Text = GetBiaoShuValue("第一章标题描述");
                }
                //增加合同条件的路由
                if (xn.Attributes["name"].Value.Contains("第四章") || xn.Attributes["name"].Value.Contains("合同协议书") || xn.Attributes["name"].Value.Contains("合同条件"))
                {
                    // Price form "0" always routes to ZBWJ4.html, even when the template address
                    // points elsewhere. Forms "1" and "2" rename only nodes whose address already
                    // contains zbwj4 in any letter case, so other contract pages keep their
                    // translated address.
                    if (0 == GetBiaoShuValue("合同价格形式").CompareTo("0"))   //固定价
                    {
                        tnNew.Name = "ZBWJ4.html";
                    }
                    else if (0 == GetBiaoShuValue("合同价格形式").CompareTo("1"))   //单价
                    {
                        if (tnNew.Name.ToLower().Contains("zbwj4"))
                        {
                            tnNew.Name = "ZBWJ4_DJ.html";
                        }
                    }
                    else if (0 == GetBiaoShuValue("合同价格形式").CompareTo("2"))  //其他
                    {
                        if (tnNew.Name.ToLower().Contains("zbwj4"))
                        {
                            tnNew.Name = "ZBWJ4_QT.html";
                        }
                    }
                    else
                    {
                        // Any other price form, including a missing one, turns the node into a
                        // highlighted link to upcontract.html with an empty bookmark Tag. Its
                        // children are not bound, so the template's sub-items for that chapter are
                        // not shown.
                        tnNew.Name = "upcontract.html";
                        tnNew.ForeColor = System.Drawing.Color.Blue;
                        tnNew.BackColor = System.Drawing.Color.LemonChiffon;
                        tnNew.Tag = "";
                        bAddChild = false;
                    }
                }
                 
                // Recursion stops at leaf elements and at the highlighted contract node above, so
                // the tree depth follows the template's nesting.
                if (xn.HasChildNodes && bAddChild)
                    BindNodeFromXML(tnNew, xn.ChildNodes, strZHZ);

                tnNew.Collapse();
                // bAddNode is never cleared in this method, so every node that passes the filters
                // is added.
                if (bAddNode)
                tn.Nodes.Add(tnNew);
            }
        }

        public void SetSelectNode(TreeView zbTree, string url)
        {
            // Selects the node whose page address matches url, comparing file names without
            // directory or extension.
            url = Path.GetFileNameWithoutExtension(url);

            // Only two levels are searched. A top-level node with children is not compared itself,
            // only its direct children are, and deeper nodes are never reached.
            foreach (TreeNode tn in zbTree.Nodes)
            {
                if (tn.Nodes.Count > 0)
                {
                    foreach (TreeNode child in tn.Nodes)
                    {
                        string nodename = Path.GetFileNameWithoutExtension(child.Name);
                        // Matches when either name contains the other, and the first match in tree
                        // order wins. For example, url "pages/ZBWJ4_DJ.html" becomes "ZBWJ4_DJ". A
                        // node named "ZBWJ4.html" becomes "ZBWJ4", which the url contains, so that
                        // node is selected if it comes before an exact match. An empty url matches
                        // the first node with a non-empty name, because IndexOf of an empty string
                        // returns 0.
                        if (!string.IsNullOrEmpty(nodename) && (nodename.IndexOf(url) >= 0 || url.IndexOf(nodename) >= 0))
                        {
                            zbTree.SelectedNode = child;
                            return;
                        }
                    }
                }
                else
                {
                    string nodename = Path.GetFileNameWithoutExtension(tn.Name);
                    // Same containment rule as for children, applied to a top-level node that has
                    // no children.
                    if (!string.IsNullOrEmpty(nodename) && (nodename.IndexOf(url) >= 0 || url.IndexOf(nodename) >= 0))
                    {
                        zbTree.SelectedNode = tn;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 生成招标文件
        /// </summary>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        /// <param name="strPrjDir"></param>
        /// <param name="nDYType"></param>
        /// <param name="strProjectZipDir"></param>
        /// <param name="handle">句柄</param>
        /// <returns></returns>
        public XmlDocument generateZBXML(ref ArrayList ArrName, ref ArrayList ArrValue, string strPrjDir, int nDYType, string strProjectZipDir,Int64 handle)
        {
            // Refills the shared settings the same way BindZBFileTree does and stores the category
            // and answer type before any element is built, so each section builder called below
            // sees this call's settings.
            g_ArrName.Clear();
            g_ArrValue.Clear();
            g_ArrName.AddRange(ArrName);
            g_ArrValue.AddRange(ArrValue);
            g_nDYType = nDYType;
            // An empty or missing category gives -1; a non-numeric one makes int.Parse throw
            // FormatException before the document is started.
            g_nZBCategory = string.IsNullOrEmpty(GetBiaoShuValue("招标类别")) ? -1 : int.Parse(GetBiaoShuValue("招标类别"));
            //创建xml文档
            XmlDocument pDoc = new XmlDocument();
            //创建文档声明
            XmlDeclaration pXmlDeclaration = pDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            // Appended first so the declaration comes before the root element in the output.
            pDoc.AppendChild(pXmlDeclaration);
            //创建根节点
            XmlElement pRootNode = pDoc.CreateElement("", "XiangMuInfo", "");
            // Only the first five attributes come from the settings, and a missing key writes an
            // empty attribute. The rest are fixed text, written the same on every export.
            pRootNode.SetAttribute("XiangMuMC", GetBiaoShuValue("项目名称"));
            pRootNode.SetAttribute("BiaoDuanBM", GetBiaoShuValue("标段编号"));
            pRootNode.SetAttribute("BiaoDuanMC", GetBiaoShuValue("标段名称"));
            pRootNode.SetAttribute("ZhaoBiaoDL", GetBiaoShuValue("招标代理机构名称"));
            pRootNode.SetAttribute("JianSheDW", GetBiaoShuValue("招标人名称"));
            pRootNode.SetAttribute("AreaName", "南京工程总承包");
            pRootNode.SetAttribute("UseZBTempCode", "NJGCZCBFB");
            pRootNode.SetAttribute("UseZBTempName", "南京工程总承包范本");
            pRootNode.SetAttribute("ProjectType", "1");
            pRootNode.SetAttribute("BiaoDuanType", "1");
            pRootNode.SetAttribute("Version", "6.0");
            pRootNode.SetAttribute("SoftName", "示例软件");
            pRootNode.SetAttribute("CheckNo", "");
            pDoc.AppendChild(pRootNode);
            #region 生成KBInfo信息
            XmlElement pKbInfoElement = pDoc.CreateElement("", "JingJiBiao", "");
            // JingJiBiao holds the single KBInfo block.
            pRootNode.AppendChild(pKbInfoElement);
            pKbInfoElement.AppendChild(getKBInfoElement(pDoc));
            #endregion
            //生成标书的XML内容
            XmlElement pZbInfoElement = pDoc.CreateElement("", "BiaoShu", "");
            // The children of BiaoShu are appended in a fixed sequence: ZBInfo, TBFileTender,
            // PFMethod, CAD drawings, website files, and finally the tender file. The output keeps
            // that order.
            pRootNode.AppendChild(pZbInfoElement);
            //生成ZBInfo信息
            pZbInfoElement.AppendChild(getZBInfoElement(pDoc));
            //生成TBFileTender信息
            pZbInfoElement.AppendChild(getTBFileTenderElement(pDoc));
            //生成评审方法设置相关内容
            XmlElement pPFMethodElement = pDoc.CreateElement("", "PFMethod", "");
            pZbInfoElement.AppendChild(pPFMethodElement);
            pPFMethodElement.AppendChild(getPBBFSetElement(pDoc));

            // A 资格审查方式 of "0" adds two checks under PFMethod. Any other value, including a missing
            // key, adds three, with GetHSZiGeCheckElement between the formal and responsiveness
            // checks.
            if (0 == GetBiaoShuValue("资格审查方式").CompareTo("0"))
            {
                pPFMethodElement.AppendChild(GetYSXingShiCheckElement(pDoc));
                pPFMethodElement.AppendChild(getYSXiangYingXingCheckElement(pDoc));
            }
            else
            {
                pPFMethodElement.AppendChild(GetHSXingShiCheckElement(pDoc));
                pPFMethodElement.AppendChild(GetHSZiGeCheckElement(pDoc));
                pPFMethodElement.AppendChild(getHSXiangYingXingCheckElement(pDoc));
            }
            // Appended after either branch, so these two elements always close PFMethod.
            pPFMethodElement.AppendChild(getXXPSElement(pDoc));
            pPFMethodElement.AppendChild(getFBTKElement(pDoc));
            //生成招标文件CAD图纸下载信息
            pZbInfoElement.AppendChild(getZBFileCADElement(pDoc));
            //生成网站文件上传信息
            pZbInfoElement.AppendChild(getNetFileElement(pDoc));
            //生成招标文件
            pZbInfoElement.AppendChild(getZBFileTender(pDoc, strPrjDir, strProjectZipDir, handle));
            // The document is returned without being saved; writing it out is left to the caller.
            return pDoc;
        }

        /// <summary>
        /// Builds a KBInfo element with three fixed KBInfoMx rows, IDs 1 to 3, none of which
        /// depends on a setting.
        /// </summary>
        private XmlElement getKBInfoElement(XmlDocument pDoc)
        {
            XmlElement pkbInfoElement = pDoc.CreateElement("", "KBInfo", "");

            XmlElement pkbInfoMxElement = pDoc.CreateElement("", "KBInfoMx", "");
            pkbInfoMxElement.SetAttribute("ID", "1");
            pkbInfoMxElement.SetAttribute("MC", "投标总价");
            // The two amount rows use Type 0 with a unit (元, 天); the third row uses Type 1 with an
            // empty unit.
            pkbInfoMxElement.SetAttribute("Type", "0");
            pkbInfoMxElement.SetAttribute("DW", "元");
            pkbInfoMxElement.SetAttribute("AttributeBeizhu", "Tbzj");
            pkbInfoElement.AppendChild(pkbInfoMxElement);

            // The variable is reused, but each CreateElement makes a new element, so rows already
            // appended are not changed.
            pkbInfoMxElement = pDoc.CreateElement("", "KBInfoMx", "");
            pkbInfoMxElement.SetAttribute("ID", "2");
            pkbInfoMxElement.SetAttribute("MC", "工期");
            pkbInfoMxElement.SetAttribute("Type", "0");
            pkbInfoMxElement.SetAttribute("DW", "天");
            pkbInfoMxElement.SetAttribute("AttributeBeizhu", "Gq");
            pkbInfoElement.AppendChild(pkbInfoMxElement);

            pkbInfoMxElement = pDoc.CreateElement("", "KBInfoMx", "");
            pkbInfoMxElement.SetAttribute("ID", "3");
            pkbInfoMxElement.SetAttribute("MC", "负责人");
            pkbInfoMxElement.SetAttribute("Type", "1");
            pkbInfoMxElement.SetAttribute("DW", "");
            pkbInfoMxElement.SetAttribute("AttributeBeizhu", "Xmjl");
            pkbInfoElement.AppendChild(pkbInfoMxElement);


            return pkbInfoElement;
        }

        /// <summary>
        /// Writes the ZBInfo items. Xh runs from 1 to 26 in a fixed order. From 27 on, nXh
        /// numbers each added item in turn, so the numbers shift with the options. For example,
        /// with method two and a combination other than 6 or 12, the discount range takes 27 and
        /// design quality takes 28. With combination 6 or 12, design quality takes 27.
        /// </summary>
        private XmlElement getZBInfoElement(XmlDocument pDoc)
        {
            XmlElement pZBInfoElement = pDoc.CreateElement("", "ZBInfo", "");
            // This combination value chooses between the two layouts below: "6" or "12" versus
            // every other value.
            string strZHZStr = GetBiaoShuValue("招标方式及资格审查方式组合值");
            int nXh = 0;
            //是否专业工程总承包
            XmlElement pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "1");
            pZBInfoMxElement.SetAttribute("BookMarkName", "是否专业工程总承包");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("是否专业工程总承包"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //工程类型
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "2");
            pZBInfoMxElement.SetAttribute("BookMarkName", "工程类型");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("工程类别描述"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //工程总承包招标节点
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "3");
            pZBInfoMxElement.SetAttribute("BookMarkName", "工程总承包招标节点");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("工程总承包招标节点描述"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //工程总承包范围
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "4");
            pZBInfoMxElement.SetAttribute("BookMarkName", "工程总承包范围");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("工程总承包范围描述"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //资格审查必要条件
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "5");
            pZBInfoMxElement.SetAttribute("BookMarkName", "资格审查必要条件");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("资格审查必要条件描述"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //资格审查可选条件
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "6");
            pZBInfoMxElement.SetAttribute("BookMarkName", "资格审查可选条件");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("资格审查可选条件描述"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //是否接受联合体投标
            string strLHTtb = "";
            // Only "1" gives 是; "0", a missing key and any other value all give 否.
            switch (GetBiaoShuValue("是否接受联合体投标"))
            {
                case "0":
                    strLHTtb = "否";
                    break;
                case "1":
                    strLHTtb = "是";
                    break;
                default:
                    strLHTtb = "否";
                    break;
            }
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "7");
            pZBInfoMxElement.SetAttribute("BookMarkName", "是否接受联合体投标");
            pZBInfoMxElement.SetAttribute("MarkValue", strLHTtb);
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //开标时间
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "8");
            pZBInfoMxElement.SetAttribute("BookMarkName", "开标时间");
            // The 开标时间 item takes its value from the 投标截止时间 setting, passed through
            // FormatTimeString.
            pZBInfoMxElement.SetAttribute("MarkValue", FormatTimeString(GetBiaoShuValue("投标截止时间")));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //招标文件发售时间
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "9");
            pZBInfoMxElement.SetAttribute("BookMarkName", "招标文件发售时间");
            pZBInfoMxElement.SetAttribute("MarkValue", FormatTimeString(GetBiaoShuValue("招标文件发售时间")));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //编制人姓名
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "10");
            pZBInfoMxElement.SetAttribute("BookMarkName", "招标文件的编制人姓名");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("招标文件编制人姓名"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //编制人职称
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "11");
            pZBInfoMxElement.SetAttribute("BookMarkName", "招标文件的编制人职称");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("招标文件编制人职称ID"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //编制人的上岗证号
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "12");
            pZBInfoMxElement.SetAttribute("BookMarkName", "招标文件的编制人的上岗证号");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("招标文件编制人上岗证书"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //编制人注册资格
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "13");
            pZBInfoMxElement.SetAttribute("BookMarkName", "招标文件的编制人注册资格");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("招标文件编制人注册资格ID"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //最高投标限价
            string strMaxZJ = GetBiaoShuValue("投标报价最高限价");
            // A missing or empty ceiling is written as "0" rather than left blank.
            if (string.IsNullOrEmpty(strMaxZJ))
                strMaxZJ = "0";
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "14");
            pZBInfoMxElement.SetAttribute("BookMarkName", "最高投标限价");
            pZBInfoMxElement.SetAttribute("MarkValue", strMaxZJ);
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //保证金是否委托
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "15");
            pZBInfoMxElement.SetAttribute("BookMarkName", "保证金是否委托中心收取");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("投标保证金是否委托代收代退"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //保证金的费用
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "16");
            pZBInfoMxElement.SetAttribute("BookMarkName", "需要缴纳的保证金");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("投标保证金的金额"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //保证金允许的缴费方式
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "17");
            pZBInfoMxElement.SetAttribute("BookMarkName", "保证金允许缴纳的方式");
            // Starts at 905 and is raised by 1024 to 1929 when the credit-promise flag is exactly
            // "1"; any other flag value keeps 905.
            int nPayWays = 905;
            if (GetBiaoShuValue("投标保证金委托代收代退形式信用承诺") == "1")
                nPayWays += 1024;
            pZBInfoMxElement.SetAttribute("MarkValue", nPayWays.ToString());
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //招标文件费用
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "18");
            pZBInfoMxElement.SetAttribute("BookMarkName", "招标文件费用");
            // Written as a constant "0" and not read from the settings.
            pZBInfoMxElement.SetAttribute("MarkValue", "0");
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //是否本市各级政府投资工程建设项目
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "19");
            pZBInfoMxElement.SetAttribute("BookMarkName", "是否本市各级政府投资工程建设项目");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("是否本市各级政府投资工程建设项目"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //是否市和区县财政全额投资项目
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "20");
            pZBInfoMxElement.SetAttribute("BookMarkName", "是否市和区（县）财政全额投资项目");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("是否市和区县财政全额投资项目"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //总工期
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "21");
            pZBInfoMxElement.SetAttribute("BookMarkName", "总工期");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("总工期"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //设计开工日期
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "22");
            pZBInfoMxElement.SetAttribute("BookMarkName", "设计开工日期");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("设计开工日期"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //施工开工日期
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "23");
            pZBInfoMxElement.SetAttribute("BookMarkName", "施工开工日期");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("施工开工日期"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //工程竣工日期
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "24");
            pZBInfoMxElement.SetAttribute("BookMarkName", "工程竣工日期");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("工程竣工日期"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //投标不存在情形的描述
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "25");
            pZBInfoMxElement.SetAttribute("BookMarkName", "投标不存在情形");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("投标中不存在情形描述"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            //其他承诺内容 为空
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", "26");
            pZBInfoMxElement.SetAttribute("BookMarkName", "其他承诺内容");
            // Written with an empty value.
            pZBInfoMxElement.SetAttribute("MarkValue", "");
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh = 27;



            //增加方法二抽签的内容  计分子项序号为27
            if (strZHZStr.CompareTo("6") == 0 || 0 == strZHZStr.CompareTo("12"))
            {
                //无方法二
            }
            else
            {
                // Method two must be set to exactly "1" for the discount range to be written. For
                // combination 6 or 12 this block is skipped and nXh stays at 27.
                if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二").CompareTo("1"))
                {
                    string strXFL = string.Empty;
                    ArrayList arrTemp = new ArrayList();
                    // Each selected rate is collected in ascending order from 3% to 7% in
                    // half-point steps; a flag other than "1" leaves its rate out.
                    if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数3%").CompareTo("1"))
                    {
                        arrTemp.Add("3%");
                    }
                    if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数3.5%").CompareTo("1"))
                    {
                        arrTemp.Add("3.5%");
                    }
                    if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数4%").CompareTo("1"))
                    {
                        arrTemp.Add("4%");
                    }
                    if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数4.5%").CompareTo("1"))
                    {
                        arrTemp.Add("4.5%");
                    }
                    if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数5%").CompareTo("1"))
                    {
                        arrTemp.Add("5%");
                    }
                    if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数5.5%").CompareTo("1"))
                    {
                        arrTemp.Add("5.5%");
                    }
                    if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数6%").CompareTo("1"))
                    {
                        arrTemp.Add("6%");
                    }
                    if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数6.5%").CompareTo("1"))
                    {
                        arrTemp.Add("6.5%");
                    }
                    if (0 == GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数7%").CompareTo("1"))
                    {
                        arrTemp.Add("7%");
                    }

                    // Joins the selected rates with semicolons, so 3%, 4.5% and 6% give
                    // "3%;4.5%;6%". With no rate selected, the item is still written with an empty
                    // value.
                    for (int i = 0; i < arrTemp.Count; i++)
                    {
                        if (i == 0)
                        {
                            strXFL = arrTemp[i].ToString();
                        }
                        else
                        {
                            strXFL = string.Format("{0};{1}", strXFL, arrTemp[i].ToString());
                        }
                    }
                    //添加方法二的下浮率抽取范围
                    pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
                    pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
                    pZBInfoMxElement.SetAttribute("BookMarkName", "下浮率抽取范围");
                    pZBInfoMxElement.SetAttribute("MarkValue", strXFL);
                    pZBInfoElement.AppendChild(pZBInfoMxElement);
                    nXh++;
                }
            }

            //设计的质量标准"
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            // Design and construction quality are written in every case, right after the optional
            // discount range.
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            pZBInfoMxElement.SetAttribute("BookMarkName", "设计质量要求");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("设计要求的质量标准"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;

            //施工的质量标准
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            pZBInfoMxElement.SetAttribute("BookMarkName", "施工质量要求");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("施工要求的质量标准"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;

            //配置设计合格分数 方法2 设计要求的质量标准
            if (strZHZStr == "6" || strZHZStr == "12")
            {
                pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
                pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
                pZBInfoMxElement.SetAttribute("BookMarkName", "设计文件合格分");
                pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("项目管理组织方案评审合格分"));
                pZBInfoElement.AppendChild(pZBInfoMxElement);
                nXh++;
                //择优进入第二阶段评审的投标人数量
                pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
                pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
                pZBInfoMxElement.SetAttribute("BookMarkName", "择优进入第二阶段评审的投标人数量");
                pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("允许进入第二阶段的项目管理组织方案得分汇总名次"));
                pZBInfoElement.AppendChild(pZBInfoMxElement);
                nXh++;
            }
            else
            { //方法1
                pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
                pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
                pZBInfoMxElement.SetAttribute("BookMarkName", "设计文件合格分");
                pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("设计文件评审合格分"));
                pZBInfoElement.AppendChild(pZBInfoMxElement);
                nXh++;
                //择优进入第二阶段评审的投标人数量
                pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
                pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
                pZBInfoMxElement.SetAttribute("BookMarkName", "择优进入第二阶段评审的投标人数量");
                pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("允许进入第二阶段的设计文件得分汇总名次"));
                pZBInfoElement.AppendChild(pZBInfoMxElement);
                nXh++;
            }
            //招标范围内容
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            pZBInfoMxElement.SetAttribute("BookMarkName", "招标范围内容");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("招标范围"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;

            //项目管理组织方案篇幅基准
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            pZBInfoMxElement.SetAttribute("BookMarkName", "项目管理组织方案篇幅基准");
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("项目管理组织方案总篇幅基准页数"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;
            //设计文件篇幅基准---下限分：min
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            pZBInfoMxElement.SetAttribute("BookMarkName", "篇幅下限分min");
            // The lower and upper limit scores are fixed at -2 and 0 rather than read from the
            // settings.
            pZBInfoMxElement.SetAttribute("MarkValue", "-2");
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;

            //设计文件篇幅基准---上限分：max
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            pZBInfoMxElement.SetAttribute("BookMarkName", "篇幅上限分max");
            pZBInfoMxElement.SetAttribute("MarkValue", "0");
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;

            //设计文件篇幅基准---高偏差：H
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            pZBInfoMxElement.SetAttribute("BookMarkName", "高偏差每页扣分");
            // The per-page deduction comes from the project management plan page setting.
            pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("项目管理组织方案总篇幅超出每页扣分值"));
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;
            //增加解密时长节点
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            pZBInfoMxElement.SetAttribute("BookMarkName", "解密时长");
            // Decryption time is written as a fixed 30.
            pZBInfoMxElement.SetAttribute("MarkValue", "30");
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;

            //是否评定分离
            string strIfFP = "";
            // This is the same 定标方式 test that switches BindZBFileTree to the pdfl groups: "1"
            // gives 是, and anything else gives 否.
            if (0 == GetBiaoShuValue("定标方式").CompareTo("1"))
            {
                strIfFP = "是";
            }
            else
            {
                strIfFP = "否";
            }
            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            pZBInfoMxElement.SetAttribute("BookMarkName", "是否评定分离");
            pZBInfoMxElement.SetAttribute("MarkValue", strIfFP);
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;

            // For combination 6 or 12, the tail holds the formula range, an optional k2 and 设计带入.
            // With method two chosen, the numbering runs: quality 27 and 28, pass score 29,
            // ranking 30, scope 31, page base 32, min 33, max 34, deduction 35, decryption 36,
            // separation 37, formula range 38, k2 39, 设计带入 40 and 是否零提供 41.
            if (strZHZStr == "6" || strZHZStr == "12")
            {
                //增加方法二再算分方式
                //项目管理组织方案得分是否带入第二阶段评审
                string strSFA = "";
                // Each chosen method adds its name followed by a semicolon; methods one and three,
                // for example, build "方法一;方法三;".
                if ((GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法一").CompareTo("1") == 0))
                {
                    strSFA += "方法一;";
                }

                if (GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法二").CompareTo("1") == 0)
                {
                    strSFA += "方法二;";
                }


                if (GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法三").CompareTo("1") == 0)
                {
                    strSFA += "方法三;";
                }

                // Drops the trailing semicolon, so that example becomes "方法一;方法三". With no method
                // chosen, the string stays empty and the item is still written.
                if (strSFA.Length > 0)
                {
                    strSFA = strSFA.Substring(0, strSFA.Length - 1);
                }

                pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
                pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
                pZBInfoMxElement.SetAttribute("BookMarkName", "算分公式范围");
                pZBInfoMxElement.SetAttribute("MarkValue", strSFA);
                pZBInfoElement.AppendChild(pZBInfoMxElement);
                nXh++;

                // The k2 item exists only when method two is chosen, so 设计带入 and every later Xh
                // move up by one when it is.
                if (GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法二").CompareTo("1") == 0)
                {
                    pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
                    pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
                    pZBInfoMxElement.SetAttribute("BookMarkName", "方法二k2");
                    pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法二K2值"));
                    pZBInfoElement.AppendChild(pZBInfoMxElement);
                    nXh++;
                }

                pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
                pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
                pZBInfoMxElement.SetAttribute("BookMarkName", "设计带入");
                pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("项目管理组织方案得分是否带入第二阶段"));
                pZBInfoElement.AppendChild(pZBInfoMxElement);
                nXh++;
            }
            else //方法1
            {
                //设计文件得分是否带入第二阶段评审
                pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
                // Outside combination 6 or 12, 设计带入 reads the design file setting. It lands on 39,
                // with 是否零提供 on 40, when the discount range was written, and on 38 and 39 when it
                // was not.
                pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
                pZBInfoMxElement.SetAttribute("BookMarkName", "设计带入");
                pZBInfoMxElement.SetAttribute("MarkValue", GetBiaoShuValue("设计文件得分是否带入第二阶段"));
                pZBInfoElement.AppendChild(pZBInfoMxElement);
                nXh++;
            }

            pZBInfoMxElement = pDoc.CreateElement("", "ZBInfoMx", "");
            pZBInfoMxElement.SetAttribute("Xh", nXh.ToString());
            // Written last, always with the fixed value "1".
            pZBInfoMxElement.SetAttribute("BookMarkName", "是否零提供");
            pZBInfoMxElement.SetAttribute("MarkValue", "1");
            pZBInfoElement.AppendChild(pZBInfoMxElement);
            nXh++;

            // The counter nXh is local and not returned, so the caller receives only the element.
            return pZBInfoElement;
        }
    }
}
