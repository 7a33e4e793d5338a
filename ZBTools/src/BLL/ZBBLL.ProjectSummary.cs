/*
 * Gathers XML and table-building helpers for the ZBBLL class of a tender-document tool. One method
 * builds a ZBFileTender element listing project PDFs with hashes. A group of methods keeps a
 * summary XML file of recent projects: each call loads it from FileBLL's path, edits one ITEM and
 * saves it again, with no cached copy. Other methods turn scoring-rule JSON, read through
 * GetBiaoShuValue or passed in, into string DataTables. A query-string parser with UTF-8 or gb2312
 * detection completes the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using System.Data;
using XmlTools;
using Newtonsoft.Json;
using System.Collections.Specialized;

using System.Management;
using System.Windows.Forms;
using System.Collections;

using iTextSharp.text;
using iTextSharp.text.pdf;
using Ionic.Zip;

using System.Web;

namespace ZBTools.BLL
{
    partial class ZBBLL
    {
        #region ZBFileTender.xml文件生成方法
        /// <summary>
        /// Builds a ZBFileTender element with up to three ZBFile children for PDFs in strPrjZipDir,
        /// each with a running Xh, fixed name and type attributes, and an Ehash. The first entry is
        /// always added, the second only when GetBiaoShuValue returns "1" for its key, and the
        /// third only when g_nDYType is above zero. The element is created in pDoc but not
        /// attached, so the caller must append it.
        /// </summary>
        private XmlElement getZBFileTender(XmlDocument pDoc, string strPrjDir, string strPrjZipDir, long handle)
        {
            // Xh advances only when an entry is added, so numbers have no gaps: with the deposit
            // flag off and g_nDYType at 1, the third block's file gets Xh 2; with both on it gets
            // 3.
            int iXh = 1;
            string strFilePath = "";
            string strHash = "";

            // The agent comes from UsbKeyBLL for this handle and computes every Ehash below.
            CryptoKitLib.CryptoAgent cryptoAgent = UsbKeyBLL.GetSignSC(handle);

            XmlElement nodeZBFileTender = pDoc.CreateElement("", "ZBFileTender", "");

            XmlElement nodeZbFile = pDoc.CreateElement("", "ZBFile", "");
            nodeZbFile.SetAttribute("Xh", iXh.ToString());
            nodeZbFile.SetAttribute("FileName", "招标文件全文");
            nodeZbFile.SetAttribute("FileLx", "1");
            nodeZbFile.SetAttribute("TenderLx", "1");
            nodeZbFile.SetAttribute("TenderName", "招标文件文字部分.pdf");
            strFilePath = Path.Combine(strPrjZipDir, "招标文件文字部分.pdf");
            // A missing file leaves Ehash as an empty string instead of failing; the entry is
            // still written.
            if (File.Exists(strFilePath)) strHash = cryptoAgent.CalculateFileHash(strFilePath);
            nodeZbFile.SetAttribute("Ehash", strHash);
            nodeZBFileTender.AppendChild(nodeZbFile);
            iXh++;
            // Clearing these keeps a later entry whose file is absent from inheriting this file's
            // hash.
            strFilePath = ""; strHash = "";
            // CompareTo returning 0 means the stored value equals "1"; any other value, empty
            // included, skips this entry.
            if (0 == GetBiaoShuValue("投标保证金是否委托代收代退").CompareTo("1"))
            {
                nodeZbFile = pDoc.CreateElement("", "ZBFile", "");
                nodeZbFile.SetAttribute("Xh", iXh.ToString());
                nodeZbFile.SetAttribute("FileName", "投标保证金委托书");
                nodeZbFile.SetAttribute("FileLx", "1");
                nodeZbFile.SetAttribute("TenderLx", "7");
                nodeZbFile.SetAttribute("TenderName", "保证金委托书.pdf");
                strFilePath = Path.Combine(strPrjZipDir, "保证金委托书.pdf");
                if (File.Exists(strFilePath)) strHash = cryptoAgent.CalculateFileHash(strFilePath);
                nodeZbFile.SetAttribute("Ehash", strHash);
                nodeZBFileTender.AppendChild(nodeZbFile);
                iXh++;
            }
            // Needed when the block above ran, since it may have left its hash in strHash.
            strFilePath = ""; strHash = "";
            if (g_nDYType > 0)
            {
                nodeZbFile = pDoc.CreateElement("", "ZBFile", "");
                nodeZbFile.SetAttribute("Xh", iXh.ToString());
                nodeZbFile.SetAttribute("FileName", "答疑澄清文件");
                nodeZbFile.SetAttribute("FileLx", "1");
                nodeZbFile.SetAttribute("TenderLx", "8");
                nodeZbFile.SetAttribute("TenderName", "答疑说明文件.pdf");
                strFilePath = Path.Combine(strPrjZipDir, "答疑说明文件.pdf");
                if (File.Exists(strFilePath)) strHash = cryptoAgent.CalculateFileHash(strFilePath);
                nodeZbFile.SetAttribute("Ehash", strHash);
                nodeZBFileTender.AppendChild(nodeZbFile);
                iXh++;
            }

            return nodeZBFileTender;
        }
        #endregion

        #region 主界面左侧导航相关方法
        public string SetNavNodeSelect(NavBarControl xnb, string strUrl)
        {
            return "";
        }     
        #endregion

         /// <summary>
         /// Parses strTime with Convert.ToDateTime under the current culture, so accepted input
         /// follows the machine's date settings, and unparseable text throws FormatException. The T
         /// in the pattern is not a format specifier and is copied literally, giving local time
         /// with no offset or fractions.
         /// </summary>
         public string FormatTimeString(string strTime)
        {
            DateTime zbTime = Convert.ToDateTime(strTime);
            return zbTime.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        #region 创建项目的相关操作有关的方法

        /// <summary>
        /// Quotes value as an XPath 1.0 string literal. XPath has no escape for a quote inside a
        /// literal, so a value with single quotes is split at each one and rejoined with concat:
        /// it's becomes concat('it', "'", 's'). Null yields '', which matches only an empty
        /// attribute.
        /// </summary>
        private static string XPathLiteral(string value)
        {
            if (value == null) return "''";
            if (value.IndexOf('\'') < 0) return "'" + value + "'";
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        //获取中标项目信息
        public string GetZBProjectSummaryJson()
        {
            // Returns the summary as a JSON array of flat objects, one per ITEM child of the root,
            // in document order, which puts prepended entries first. With no ITEM children the
            // result is an empty string, not [].
            string strJson = "";
            string strPath = FileBLL.GetZBProjectSummaryXmlPath();
            XmlDataDocument xmldoc = new XmlDataDocument();
            //加载
            xmldoc.Load(strPath);
            XmlNode xmlNodeRoot = xmldoc.DocumentElement;

            // A relative ITEM path only sees direct children of the root element.
            XmlNodeList xnl = xmlNodeRoot.SelectNodes("ITEM");
            if (xnl != null && xnl.Count > 0)
            {
                List<string> list = new List<string>();
                string json;
                foreach (XmlNode node in xnl)
                {
                    // An element like <ITEM ProjectName="a" LastTime="t"/> serializes as
                    // {"ITEM":{"@ProjectName":"a","@LastTime":"t"}}; the three steps below drop
                    // the wrapper key, the final brace and the @ attribute prefixes, leaving
                    // {"ProjectName":"a","LastTime":"t"}. Results of 10 characters or fewer are
                    // added unchanged.
                    json = JsonConvert.SerializeXmlNode(node);
                    if (json.Length > 10)
                    {
                        json = json.Replace("{\"ITEM\":", "");
                        json = json.Substring(0, json.Length - 1);
                        json = json.Replace("\"@", "\"");
                    }

                    list.Add(json);
                }
                strJson = "[" + string.Join(",", list.ToArray()) + "]";
            }
            return strJson;
        }

        //删除投标项目
        public bool DeleteZBProjectSummary(string path)
        {
            // Removes the first ITEM whose ProjectPath matches path and saves the file, returning
            // true only then. A missing file, bad XML or a failed save is caught and reported as
            // false.
            bool bRet = false;
            try
            {
                string strPath = FileBLL.GetZBProjectSummaryXmlPath();
                XmlDataDocument xmldoc = new XmlDataDocument();
                //加载
                xmldoc.Load(strPath);
                XmlNode xmlNodeRoot = xmldoc.DocumentElement;
                // The lookup tries path as given, then with every backslash doubled, because
                // AddZBProjectSummary stores paths doubled while UpdateLastProject stores them as
                // given; C:\p\a.xml is therefore also sought as C:\\p\\a.xml.
                XmlNode oldNode = xmlNodeRoot.SelectSingleNode("ITEM[@ProjectPath=" + XPathLiteral(path) + "]");
                if (oldNode == null)
                {
                    oldNode = xmlNodeRoot.SelectSingleNode("ITEM[@ProjectPath=" + XPathLiteral(path.Replace("\\", "\\\\")) + "]");
                }
                if (oldNode != null)
                {
                    xmlNodeRoot.RemoveChild(oldNode);
                    xmldoc.Save(strPath);
                    return true;
                }

            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        //添加投标项目所处项目节点下
        public bool AddZBProjectSummary(Model.ProjectModel model)
        {
            // Prepends a new ITEM so the newest project comes first in GetZBProjectSummaryJson. No
            // existing entry is checked, so adding the same path twice leaves two entries. Any
            // failure returns false.
            bool bRet = false;
            try
            {
                string strPath = FileBLL.GetZBProjectSummaryXmlPath();
                XmlDataDocument xmldoc = new XmlDataDocument();
                //加载
                xmldoc.Load(strPath);
                XmlNode xmlNodeRoot = xmldoc.DocumentElement;
                XmlElement xmlNodeItem = xmldoc.CreateElement("ITEM");
                xmlNodeItem.SetAttribute("ProjectName", model.ProjectName);
                // Stored with backslashes doubled; the readers in this file try this form as their
                // second lookup.
                xmlNodeItem.SetAttribute("ProjectPath", model.ProjectPath.Replace("\\", "\\\\"));
                // LastTime is local time in a fixed pattern of year 年, month 月, day 日 and then
                // HH:mm:ss; every writer in this file uses the same pattern.
                xmlNodeItem.SetAttribute("LastTime", System.DateTime.Now.ToString("yyyy年MM月dd日HH:mm:ss"));
                xmldoc.DocumentElement.PrependChild(xmlNodeItem);
                xmldoc.Save(strPath);
                bRet = true;
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        //修改投标项目属性
        public bool UpdateZBProjectSummary(Model.ProjectModel model)
        {
            // Refreshes only LastTime on the entry for model.ProjectPath; ProjectName and the
            // entry's position stay unchanged. Returns false when nothing matches or any step
            // throws.
            bool bRet = false;
            try
            {
                string strPath = FileBLL.GetZBProjectSummaryXmlPath();
                XmlDataDocument xmldoc = new XmlDataDocument();
                //加载
                xmldoc.Load(strPath);
                XmlNode xmlNodeRoot = xmldoc.DocumentElement;
                string strOldPath = model.ProjectPath;
                XmlNode xmlNodeItem = xmlNodeRoot.SelectSingleNode("ITEM[@ProjectPath=" + XPathLiteral(strOldPath) + "]");
                if (xmlNodeItem == null)
                {
                    xmlNodeItem = xmlNodeRoot.SelectSingleNode("ITEM[@ProjectPath=" + XPathLiteral(strOldPath.Replace("\\", "\\\\")) + "]");
                }
                if (xmlNodeItem != null)
                {
                    // The cast holds because the ITEM step selects elements only.
                    XmlElement xe = (XmlElement)xmlNodeItem;//转成XmlElement
                    xe.SetAttribute("LastTime", System.DateTime.Now.ToString("yyyy年MM月dd日HH:mm:ss"));
                    xmldoc.Save(strPath);
                    bRet = true;
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Inserts or updates the entry for strPrjPath. An existing ITEM keeps its position and
        /// gets a ProjectName read again from the project file through GetXMMC, plus a new
        /// LastTime; otherwise a new ITEM goes to the front. Every error is swallowed, so the
        /// caller gets no signal of failure.
        /// </summary>
        public void UpdateLastProject(string strPrjPath)
        {
            try
            {
                string strPath = FileBLL.GetZBProjectSummaryXmlPath();
                XmlDataDocument xmldoc = new XmlDataDocument();
                //加载
                xmldoc.Load(strPath);
                XmlNode xmlNodeRoot = xmldoc.DocumentElement;

                XmlNode oldNode = xmlNodeRoot.SelectSingleNode("ITEM[@ProjectPath=" + XPathLiteral(strPrjPath) + "]");
                if (oldNode == null)
                {
                    oldNode = xmlNodeRoot.SelectSingleNode("ITEM[@ProjectPath=" + XPathLiteral(strPrjPath.Replace("\\", "\\\\")) + "]");
                }
                if (oldNode != null)
                {
                    XmlHelper.SetAttributeInnerTxt(oldNode, "ProjectName", GetXMMC(strPrjPath));
                    XmlHelper.SetAttributeInnerTxt(oldNode, "LastTime", System.DateTime.Now.ToString("yyyy年MM月dd日HH:mm:ss"));
                    xmldoc.Save(strPath);
                }
                else
                {
                    XmlElement xmlNodeItem = xmldoc.CreateElement("ITEM");
                    xmlNodeItem.SetAttribute("ProjectName", GetXMMC(strPrjPath));
                    // Unlike AddZBProjectSummary, the path is stored as given, which the first,
                    // literal lookup form matches.
                    xmlNodeItem.SetAttribute("ProjectPath", strPrjPath);
                    xmlNodeItem.SetAttribute("LastTime", System.DateTime.Now.ToString("yyyy年MM月dd日HH:mm:ss"));
                    xmldoc.DocumentElement.PrependChild(xmlNodeItem);
                    xmldoc.Save(strPath);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Loads the project file at strPrjPath as XML and returns the value attribute of the item
        /// under yide/displayfield whose field attribute is XMMC. The path starts at the document,
        /// so the root element must be yide. A load or parse failure, or no such node, yields an
        /// empty string.
        /// </summary>
        public string GetXMMC(string strPrjPath)
        {
            string strRtn = string.Empty;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strPrjPath);
                XmlNode xmlNodeParam = xmldoc.SelectSingleNode("yide/displayfield/item[@field='XMMC']");
                if (null != xmlNodeParam)
                {
                    strRtn = XmlHelper.GetAttributeInnerTxt(xmlNodeParam, "value");
                }
            }
            catch (Exception)
            {
            }
            return strRtn;
        }

        //投标项目model
        public Model.ProjectModel InitProjectModel()
        {
            // A new model gets a fresh GUID string and the local creation time; its path fields
            // stay unset until UpdateProjectModel.
            Model.ProjectModel projectModel = new Model.ProjectModel();
            projectModel.strGuid = System.Guid.NewGuid().ToString();
            projectModel.CreateTime = DateTime.Now;
            return projectModel;
        }
        //更新Model
        public void UpdateProjectModel(Model.ProjectModel model, string projectPath)
        {
            // Derives all path fields from projectPath: D:\work\bid.xml gives ProjectName bid,
            // ProjectDir D:\work and TempDir D:\work\bidydtbtmp~, a sibling directory named after
            // the file, which CreateZBtempDir creates.
            model.ProjectPath = projectPath;
            model.ProjectName = Path.GetFileNameWithoutExtension(projectPath);
            model.ProjectDir = Path.GetDirectoryName(projectPath);

            model.TempDir = Path.Combine(model.ProjectDir, model.ProjectName + "ydtbtmp~");
        }
        #endregion

        /// <summary>
        /// Appends two fixed entries to each of four parallel lists, keeping them aligned so that
        /// index k in ArrName pairs with index k in the others. Old and new values are empty
        /// strings, and page names are 2.html and 5.html. Existing contents are kept, so two calls
        /// leave four entries in each list.
        /// </summary>
        public void ComparePreProject(ref ArrayList ArrName, ref ArrayList ArrOldValue, ref ArrayList ArrNewValue, ref ArrayList ArrPageName)
        {
            ArrName.Add("招标内容");
            ArrOldValue.Add("");
            ArrNewValue.Add("");
            ArrPageName.Add("2.html");
            ArrName.Add("付款条件");
            ArrOldValue.Add("");
            ArrNewValue.Add("");
            ArrPageName.Add("5.html");
        }

        /// <summary>
        /// 创建详细评审加分数据集
        /// </summary>
        /// <param name="ArrName"></param>
        /// <param name="ArrNewValue"></param>
        /// <returns></returns>
        public DataTable GetXXPSDetail(ref ArrayList ArrName, ref ArrayList ArrNewValue)
        {
            // The class fields are refilled with the element references of the passed lists, so
            // later Add or Remove calls on those lists do not reach the fields.
            g_ArrName.Clear();
            g_ArrValue.Clear();
            g_ArrName.AddRange(ArrName);
            g_ArrValue.AddRange(ArrNewValue);

            // Columns added by name alone are string-typed, so ID holds the row number as text.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("TYPE");
            dt.Columns.Add("PSYS");
            dt.Columns.Add("PSBZ");

            string strJson = string.Empty;

            // Each of the four blocks reads a method ID and a JSON string for one criterion. IDs
            // 2, 3 and 4 choose GetZJPFMS, GetDJPFMS and GetDJZJPFMS; any other ID, empty
            // included, adds no rows. Rows append in the fixed block order, and IDs run on across
            // blocks: three rows and then two give IDs 1 to 3, then 4 and 5.
            string strPingFenMethod = GetBiaoShuValue("详细评审业绩评分方法ID");
            strJson = GetBiaoShuValue("详细评审业绩评分");
            switch (strPingFenMethod)
            {
                case "2":
                    GetZJPFMS(ref dt, "业绩评分", strJson);
                    break;
                case "3":
                    GetDJPFMS(ref dt, "业绩评分", strJson);
                    break;
                case "4":
                    GetDJZJPFMS(ref dt, "业绩评分", strJson);
                    break;
            }
            
            strPingFenMethod = GetBiaoShuValue("详细评审财务状况评分方法ID");
            strJson = GetBiaoShuValue("详细评审财务状况评分");
            switch (strPingFenMethod)
            {
                case "2":
                    GetZJPFMS(ref dt, "财务状况评分", strJson);
                    break;
                case "3":
                    GetDJPFMS(ref dt, "财务状况评分", strJson);
                    break;
                case "4":
                    GetDJZJPFMS(ref dt, "财务状况评分", strJson);
                    break;
            }
            
            strPingFenMethod = GetBiaoShuValue("详细评审信誉评分方法ID");
            strJson = GetBiaoShuValue("详细评审信誉评分");
            switch (strPingFenMethod)
            {
                case "2":
                    GetZJPFMS(ref dt, "信誉评分", strJson);
                    break;
                case "3":
                    GetDJPFMS(ref dt, "信誉评分", strJson);
                    break;
                case "4":
                    GetDJZJPFMS(ref dt, "信誉评分", strJson);
                    break;
            }
          
            strPingFenMethod = GetBiaoShuValue("详细评审服务评分方法ID");
            strJson = GetBiaoShuValue("详细评审服务评分");
            switch (strPingFenMethod)
            {
                case "2":
                    GetZJPFMS(ref dt, "服务评分", strJson);
                    break;
                case "3":
                    GetDJPFMS(ref dt, "服务评分", strJson);
                    break;
                case "4":
                    GetDJZJPFMS(ref dt, "服务评分", strJson);
                    break;
            }
            return dt;
        }
        //直接评分办法
        private void GetZJPFMS(ref DataTable dt, string strType, string strJson)
        {
            // Expects strJson to be an object with a rows array; DeserializeXmlNode wraps it in a
            // root element and each array entry becomes a rows child. Each entry must hold
            // PingFenYinSu, PingFenBiaoZhun, ZuiGaoFen and ZuiDiFen, since a missing one makes
            // InnerText throw NullReferenceException, which passes out of GetXXPSDetail. Null or
            // empty JSON adds nothing.
            if (string.IsNullOrEmpty(strJson)) return;
            XmlDocument xmldoc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(strJson, "root");
            XmlNode root = xmldoc.SelectSingleNode("root");
            XmlNodeList nodelist = root.SelectNodes("rows");
            foreach (XmlNode node in nodelist)
            {
                XmlNode psys = node.SelectSingleNode("PingFenYinSu");
                string strPsys = psys.InnerText;

                XmlNode psbz = node.SelectSingleNode("PingFenBiaoZhun");
                string strPsbz = psbz.InnerText;
                XmlNode zgf = node.SelectSingleNode("ZuiGaoFen");//最高分
                string strzgf = zgf.InnerText;
                XmlNode zdf = node.SelectSingleNode("ZuiDiFen");//最低分
                string strzdf = zdf.InnerText;

                // The maximum score follows the standard text on a new line: standard Std with
                // ZuiGaoFen 10 gives Std\n（满分10分）.
                strPsbz = string.Format("{0}\n（满分{1}分）", strPsbz, strzgf);
                DataRow dr = dt.NewRow();
                // The row count before the add, plus one, continues the numbering from rows that
                // earlier criteria already added.
                dr["ID"] = dt.Rows.Count + 1;
                dr["TYPE"] = strType;
                dr["PSYS"] = strPsys;
                dr["PSBZ"] = strPsbz;
                dt.Rows.Add(dr);
            }
        }
        //等级评分办法
        private void GetDJPFMS(ref DataTable dt, string strType, string strJson)
        {
            // Same input shape, null handling and row layout as GetZJPFMS, but each entry must
            // also hold YouFen, LiangFen, ZhongFen and ChaFen, or InnerText throws.
            if (string.IsNullOrEmpty(strJson)) return;
            XmlDocument xmldoc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(strJson, "root");
            XmlNode root = xmldoc.SelectSingleNode("root");
            XmlNodeList nodelist = root.SelectNodes("rows");
            foreach (XmlNode node in nodelist)
            {
                XmlNode psys = node.SelectSingleNode("PingFenYinSu");
                string strPsys = psys.InnerText;

                XmlNode psbz = node.SelectSingleNode("PingFenBiaoZhun");
                string strPsbz = psbz.InnerText;
                XmlNode you = node.SelectSingleNode("YouFen");//优
                string strYou = you.InnerText;
                XmlNode liang = node.SelectSingleNode("LiangFen");//良
                string strLiang = liang.InnerText;
                XmlNode zhong = node.SelectSingleNode("ZhongFen");//中
                string strZhong = zhong.InnerText;
                XmlNode cha = node.SelectSingleNode("ChaFen");//差
                string strCha = cha.InnerText;
                // With grades 10, 8, 5 and 2 this yields 优(10);良(8);中(5);差(2);无(0); the last grade
                // is always the literal 0.
                string strDJFen = string.Format("优({0});良({1});中({2});差({3});无(0)", strYou, strLiang, strZhong, strCha);
                strPsbz = string.Format("{0}\n（等级分：{1}）", strPsbz, strDJFen);
                DataRow dr = dt.NewRow();
                dr["ID"] = dt.Rows.Count + 1;
                dr["TYPE"] = strType;
                dr["PSYS"] = strPsys;
                dr["PSBZ"] = strPsbz;
                dt.Rows.Add(dr);
            }
        }
        //等级+直接评分办法
        private void GetDJZJPFMS(ref DataTable dt, string strType, string strJson)
        {
            // Same input shape and row layout as GetZJPFMS; each entry must hold a Min and a Max
            // value for each of the four grades, or InnerText throws.
            if (string.IsNullOrEmpty(strJson)) return;
            XmlDocument xmldoc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(strJson, "root");
            XmlNode root = xmldoc.SelectSingleNode("root");
            XmlNodeList nodelist = root.SelectNodes("rows");
            foreach (XmlNode node in nodelist)
            {
                XmlNode psys = node.SelectSingleNode("PingFenYinSu");
                string strPsys = psys.InnerText;

                XmlNode psbz = node.SelectSingleNode("PingFenBiaoZhun");
                string strPsbz = psbz.InnerText;

                XmlNode youMax = node.SelectSingleNode("YouMaxFen");//优 区间 大值
                string stryouMax = youMax.InnerText;
                XmlNode youMin = node.SelectSingleNode("YouMinFen");//优 区间 小值
                string stryouMin = youMin.InnerText;

                XmlNode liangMax = node.SelectSingleNode("LiangMaxFen");//良 区间 大值
                string strliangMax = liangMax.InnerText;
                XmlNode liangMin = node.SelectSingleNode("LiangMinFen");//良 区间 小值
                string strliangMin = liangMin.InnerText;

                XmlNode zhongMax = node.SelectSingleNode("ZhongMaxFen");//中 区间 大值
                string strzhongMax = zhongMax.InnerText;
                XmlNode zhongMin = node.SelectSingleNode("ZhongMinFen");//中 区间 小值
                string strzhongMin = zhongMin.InnerText;

                XmlNode chaMax = node.SelectSingleNode("ChaMaxFen");//差 区间 大值
                string strchaMax = chaMax.InnerText;
                XmlNode chaMin = node.SelectSingleNode("ChaMinFen");//差 区间 小值
                string strchaMin = chaMin.InnerText;

                // Each grade shows Min~Max: YouMinFen 8 and YouMaxFen 10 give 优(8~10); the last
                // grade is always 无(0~0).
                string strDJFen = string.Format("优({0}~{1});良({2}~{3});中({4}~{5});差({6}~{7});无(0~0)", stryouMin, stryouMax, strliangMin, strliangMax, strzhongMin, strzhongMax, strchaMin, strchaMax);
                strPsbz = string.Format("{0}\n（等级区间分：{1}）", strPsbz, strDJFen);

                DataRow dr = dt.NewRow();
                dr["ID"] = dt.Rows.Count + 1;
                dr["TYPE"] = strType;
                dr["PSYS"] = strPsys;
                dr["PSBZ"] = strPsbz;
                dt.Rows.Add(dr);
            }

        }

        /// <summary>
        /// Creates model.TempDir unless it is null or empty, a file already has that path, or the
        /// directory already exists. Directory.CreateDirectory also creates any missing parent
        /// directories; errors from it, such as denied access, reach the caller.
        /// </summary>
        private void CreateZBtempDir(Model.ProjectModel model)
        {
            if (string.IsNullOrEmpty(model.TempDir)) return;
            if (File.Exists(model.TempDir)) return;
            string dirPath = model.TempDir;

            if (Directory.Exists(dirPath)) return;
            Directory.CreateDirectory(dirPath);
        }

        public NameValueCollection GetQueryString(string queryString)
        {
            // Decoding is on and no encoding is given, so MyUrlDeCode picks UTF-8 or gb2312
            // separately for each key and value.
            return GetQueryString(queryString, null, true);
        }

        /// <summary>
        /// Splits queryString into key/value pairs at &amp; and =. With isEncoded false, keys and
        /// values are stored without decoding; otherwise each is decoded through MyUrlDeCode with
        /// encoding.
        /// </summary>
        public NameValueCollection GetQueryString(string queryString, Encoding encoding, bool isEncoded)
        {
            // Every ? is removed, not only a leading one, so ?a=1 and a=1 parse alike and a ?
            // inside a value is lost too. A null queryString throws here.
            queryString = queryString.Replace("?", "");
            // Keys compare without regard to case, and assigning an existing key replaces its
            // value, so A=1&a=2 leaves one key with value 2.
            NameValueCollection result = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            if (!String.IsNullOrEmpty(queryString))
            {
                int count = queryString.Length;
                // The for and while loops share i: the inner loop scans one pair up to the next &
                // or the end, and the for loop's i++ steps past that & to the next pair.
                for (int i = 0; i < count; i++)
                {
                    int startIndex = i;
                    int index = -1;
                    while (i < count)
                    {
                        char item = queryString[i];
                        if (item == '=')
                        {
                            // Only the first = splits a pair; later ones stay in the value, so
                            // k=a=b gives key k and value a=b.
                            if (index < 0)
                            {
                                index = i;
                            }
                        }
                        else if (item == '&')
                        {
                            break;
                        }
                        i++;
                    }
                    string key = null;
                    string value = null;
                    // Tracing a=1&b: the first pass stops at the & at index 3, giving key a and a
                    // value from index 2 of length 3 - 1 - 1 = 1, which is 1. The second pass
                    // starts at 4, finds no =, and maps b to null.
                    if (index >= 0)
                    {
                        key = queryString.Substring(startIndex, index - startIndex);
                        value = queryString.Substring(index + 1, i - index - 1);
                    }
                    else
                    {
                        // An empty segment, such as the one between &&, gives an empty key with a
                        // null value.
                        key = queryString.Substring(startIndex, i - startIndex);
                    }
                    if (isEncoded)
                    {
                        result[MyUrlDeCode(key, encoding)] = MyUrlDeCode(value, encoding);
                    }
                    else
                    {
                        result[key] = value;
                    }
                    // When the last character is &, the pair before it is set again to an empty
                    // string under its raw, undecoded key: a=1& ends with a mapped to an empty
                    // string.
                    if (i == count - 1 && queryString[i] == '&')
                    {
                        result[key] = string.Empty;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// When no encoding is given, the string is decoded as UTF-8 and re-encoded. If that round
        /// trip reproduces str, case aside, UTF-8 is used; otherwise gb2312 is used. Null returns null.
        /// </summary>
        public static string MyUrlDeCode(string str, Encoding encoding)
        {
            if (str == null) return null;
            if (encoding == null)
            {
                Encoding utf8 = Encoding.UTF8;
                //首先用utf-8进行解码                    
                string decoded = HttpUtility.UrlDecode(str.ToUpper(), utf8);
                //将已经解码的字符再次进行编码看是否与之前相同，如果相同则认为utf-8解码，否则为ANSI解码
                string reEncoded = HttpUtility.UrlEncode(decoded, utf8).ToUpper();
                // UrlEncode emits lowercase hex, so both sides are compared in upper case.
                if (str.ToUpper() == reEncoded)
                    encoding = Encoding.UTF8;
                else
                    encoding = Encoding.GetEncoding("gb2312");
            }
            // The final decode uses str as given, not upper-cased, so letters outside the escapes
            // keep their case.
            return HttpUtility.UrlDecode(str, encoding);
        }

        /// <summary>
        /// Builds a 20-column string table from rows JSON, keeping only entries whose IsSelect is
        /// true, yes or 1 in any letter case; a missing IsSelect counts as 0 and the entry is
        /// dropped. Every other listed child is read before that check, so each entry, even a
        /// dropped one, must hold all of them or InnerText throws NullReferenceException. Null or
        /// empty JSON returns the table with its columns and no rows.
        /// </summary>
        public DataTable GetJLFASelectDataTableFromJson(string strJson)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Xh");
            dt.Columns.Add("IsSelect");
            dt.Columns.Add("Psys");
            dt.Columns.Add("Psbz");
            dt.Columns.Add("MaxDF");
            dt.Columns.Add("MinDF");

            dt.Columns.Add("YouFen");
            dt.Columns.Add("LiangFen");
            dt.Columns.Add("ZhongFen");
            dt.Columns.Add("ChaFen");

            dt.Columns.Add("YouMaxFen");
            dt.Columns.Add("YouMinFen");

            dt.Columns.Add("LiangMaxFen");
            dt.Columns.Add("LiangMinFen");

            dt.Columns.Add("ZhongMaxFen");
            dt.Columns.Add("ZhongMinFen");

            dt.Columns.Add("ChaMaxFen");
            dt.Columns.Add("ChaMinFen");

            dt.Columns.Add("PingFenMethod");
            dt.Columns.Add("PingFenDescription");

            if (string.IsNullOrEmpty(strJson)) return dt;

            XmlDocument xmldoc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(strJson, "root");
            XmlNode root = xmldoc.SelectSingleNode("root");
            XmlNodeList nodelist = root.SelectNodes("rows");
            foreach (XmlNode node in nodelist)
            {
                XmlNode xh = node.SelectSingleNode("Xh");
                string strxh = xh.InnerText;

                XmlNode isSelect = node.SelectSingleNode("IsSelect");
                string strisSelect = "0";
                if (isSelect != null)
                {
                    strisSelect = isSelect.InnerText;
                }

                XmlNode psys = node.SelectSingleNode("Psys");
                string strPsys = psys.InnerText;

                XmlNode psbz = node.SelectSingleNode("Psbz");
                string strPsbz = psbz.InnerText;

                XmlNode maxdf = node.SelectSingleNode("MaxDF");//最高分
                string strmaxdf = maxdf.InnerText;

                XmlNode mindf = node.SelectSingleNode("MinDF");//最低分
                string strmindf = mindf.InnerText;

                XmlNode you = node.SelectSingleNode("YouFen");//优
                string strYou = you.InnerText;

                XmlNode liang = node.SelectSingleNode("LiangFen");//良
                string strLiang = liang.InnerText;

                XmlNode zhong = node.SelectSingleNode("ZhongFen");//中
                string strZhong = zhong.InnerText;

                XmlNode cha = node.SelectSingleNode("ChaFen");//差
                string strCha = cha.InnerText;

                XmlNode youMax = node.SelectSingleNode("YouMaxFen");//优 区间 大值
                string stryouMax = youMax.InnerText;
                XmlNode youMin = node.SelectSingleNode("YouMinFen");//优 区间 小值
                string stryouMin = youMin.InnerText;

                XmlNode liangMax = node.SelectSingleNode("LiangMaxFen");//良 区间 大值
                string strliangMax = liangMax.InnerText;
                XmlNode liangMin = node.SelectSingleNode("LiangMinFen");//良 区间 小值
                string strliangMin = liangMin.InnerText;

                XmlNode zhongMax = node.SelectSingleNode("ZhongMaxFen");//中 区间 大值
                string strzhongMax = zhongMax.InnerText;
                XmlNode zhongMin = node.SelectSingleNode("ZhongMinFen");//中 区间 小值
                string strzhongMin = zhongMin.InnerText;

                XmlNode chaMax = node.SelectSingleNode("ChaMaxFen");//差 区间 大值
                string strchaMax = chaMax.InnerText;
                XmlNode chaMin = node.SelectSingleNode("ChaMinFen");//差 区间 小值
                string strchaMin = chaMin.InnerText;

                XmlNode pingfenmethod = node.SelectSingleNode("PingFenMethod");//评分办法
                string strPingFenMethod = pingfenmethod.InnerText;

                XmlNode pingfenDescription = node.SelectSingleNode("PingFenDescription");//评分方式描述
                string strPingFenDescription = pingfenDescription.InnerText;

                switch (strisSelect.ToLower())
                {
                    case "true":
                    case "yes":
                    case "1":
                        DataRow dr = dt.NewRow();
                        // Xh is renumbered over kept rows and the incoming value is not copied:
                        // selected entries with Xh 2 and 5 become 1 and 2.
                        dr["Xh"] = dt.Rows.Count + 1;
                        dr["IsSelect"] = strisSelect;
                        dr["Psys"] = strPsys;
                        dr["Psbz"] = strPsbz;
                        dr["MaxDF"] = strmaxdf;
                        dr["MinDF"] = strmindf;
                        dr["YouFen"] = strYou;
                        dr["LiangFen"] = strLiang;
                        dr["ZhongFen"] = strZhong;
                        dr["ChaFen"] = strCha;
                        dr["YouMaxFen"] = stryouMax;
                        dr["YouMinFen"] = stryouMin;
                        dr["LiangMaxFen"] = strliangMax;
                        dr["LiangMinFen"] = strliangMin;
                        dr["ZhongMaxFen"] = strzhongMax;
                        dr["ZhongMinFen"] = strzhongMin;
                        dr["ChaMaxFen"] = strchaMax;
                        dr["ChaMinFen"] = strchaMin;
                        dr["PingFenMethod"] = strPingFenMethod;
                        dr["PingFenDescription"] = strPingFenDescription;
                        dt.Rows.Add(dr);
                        break;
                }

            }
            return dt;
        }

        /// <summary>
        /// Parses the same shape into the same columns as GetJLFASelectDataTableFromJson but keeps
        /// every entry. IsSelect is copied as text, 0 when absent, so callers filter themselves. Xh
        /// is renumbered in input order, and each entry must hold every child except IsSelect, or
        /// InnerText throws.
        /// </summary>
        public DataTable GetDataTableFromJson(string strJson)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Xh");
            dt.Columns.Add("IsSelect");
            dt.Columns.Add("Psys");
            dt.Columns.Add("Psbz");
            dt.Columns.Add("MaxDF");
            dt.Columns.Add("MinDF");

            dt.Columns.Add("YouFen");
            dt.Columns.Add("LiangFen");
            dt.Columns.Add("ZhongFen");
            dt.Columns.Add("ChaFen");

            dt.Columns.Add("YouMaxFen");
            dt.Columns.Add("YouMinFen");

            dt.Columns.Add("LiangMaxFen");
            dt.Columns.Add("LiangMinFen");

            dt.Columns.Add("ZhongMaxFen");
            dt.Columns.Add("ZhongMinFen");

            dt.Columns.Add("ChaMaxFen");
            dt.Columns.Add("ChaMinFen");

            dt.Columns.Add("PingFenMethod");
            dt.Columns.Add("PingFenDescription");

            if (string.IsNullOrEmpty(strJson)) return dt;

            XmlDocument xmldoc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(strJson, "root");
            XmlNode root = xmldoc.SelectSingleNode("root");
            XmlNodeList nodelist = root.SelectNodes("rows");
            foreach (XmlNode node in nodelist)
            {
                XmlNode xh = node.SelectSingleNode("Xh");
                string strxh = xh.InnerText;

                XmlNode isSelect = node.SelectSingleNode("IsSelect");
                string strisSelect = "0";
                if (isSelect != null)
                {
                    strisSelect = isSelect.InnerText;
                }

                XmlNode psys = node.SelectSingleNode("Psys");
                string strPsys = psys.InnerText;

                XmlNode psbz = node.SelectSingleNode("Psbz");
                string strPsbz = psbz.InnerText;

                XmlNode maxdf = node.SelectSingleNode("MaxDF");//最高分
                string strmaxdf = maxdf.InnerText;

                XmlNode mindf = node.SelectSingleNode("MinDF");//最低分
                string strmindf = mindf.InnerText;

                XmlNode you = node.SelectSingleNode("YouFen");//优
                string strYou = you.InnerText;

                XmlNode liang = node.SelectSingleNode("LiangFen");//良
                string strLiang = liang.InnerText;

                XmlNode zhong = node.SelectSingleNode("ZhongFen");//中
                string strZhong = zhong.InnerText;

                XmlNode cha = node.SelectSingleNode("ChaFen");//差
                string strCha = cha.InnerText;

                XmlNode youMax = node.SelectSingleNode("YouMaxFen");//优 区间 大值
                string stryouMax = youMax.InnerText;
                XmlNode youMin = node.SelectSingleNode("YouMinFen");//优 区间 小值
                string stryouMin = youMin.InnerText;

                XmlNode liangMax = node.SelectSingleNode("LiangMaxFen");//良 区间 大值
                string strliangMax = liangMax.InnerText;
                XmlNode liangMin = node.SelectSingleNode("LiangMinFen");//良 区间 小值
                string strliangMin = liangMin.InnerText;

                XmlNode zhongMax = node.SelectSingleNode("ZhongMaxFen");//中 区间 大值
                string strzhongMax = zhongMax.InnerText;
                XmlNode zhongMin = node.SelectSingleNode("ZhongMinFen");//中 区间 小值
                string strzhongMin = zhongMin.InnerText;

                XmlNode chaMax = node.SelectSingleNode("ChaMaxFen");//差 区间 大值
                string strchaMax = chaMax.InnerText;
                XmlNode chaMin = node.SelectSingleNode("ChaMinFen");//差 区间 小值
                string strchaMin = chaMin.InnerText;

                XmlNode pingfenmethod = node.SelectSingleNode("PingFenMethod");//评分办法
                string strPingFenMethod = pingfenmethod.InnerText;

                XmlNode pingfenDescription = node.SelectSingleNode("PingFenDescription");//评分方式描述
                string strPingFenDescription = pingfenDescription.InnerText;

                DataRow dr = dt.NewRow();
                dr["Xh"] = dt.Rows.Count + 1;
                dr["IsSelect"] = strisSelect;
                dr["Psys"] = strPsys;
                dr["Psbz"] = strPsbz;
                dr["MaxDF"] = strmaxdf;
                dr["MinDF"] = strmindf;
                dr["YouFen"] = strYou;
                dr["LiangFen"] = strLiang;
                dr["ZhongFen"] = strZhong;
                dr["ChaFen"] = strCha;
                dr["YouMaxFen"] = stryouMax;
                dr["YouMinFen"] = stryouMin;
                dr["LiangMaxFen"] = strliangMax;
                dr["LiangMinFen"] = strliangMin;
                dr["ZhongMaxFen"] = strzhongMax;
                dr["ZhongMinFen"] = strzhongMin;
                dr["ChaMaxFen"] = strchaMax;
                dr["ChaMinFen"] = strchaMin;
                dr["PingFenMethod"] = strPingFenMethod;
                dr["PingFenDescription"] = strPingFenDescription;
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
