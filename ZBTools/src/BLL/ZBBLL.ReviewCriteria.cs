/*
 * Builds the XML elements for the bid-evaluation part of a tender document. Technical criteria
 * become TechCS elements, read either from a DataTable or from JSON rows. Composite scoring items
 * become ZhCS elements under Zhps, built from totals and texts fetched by key through
 * GetBiaoShuValue. Other-review criteria become QtCS elements under Qtps, from a JSON source
 * chosen by the tender-mode code. A fixed list of disqualification clauses becomes FBTKMX elements
 * under FBTK, and NetFile and ZBFileCAD are returned empty. Every builder creates nodes through
 * the XmlDocument it is given and appends them to a parent element, so the caller owns where each
 * section lands in the document.
 */
using System.Xml;
using System.Data;
using Newtonsoft.Json;


namespace ZBTools.BLL
{
    partial class ZBBLL
    {
        #region   评标办法
        //技术标评审标准
        private void GetTechCSElement(XmlDocument pDoc, ref XmlElement pTechPS, System.Data.DataTable dt, string strZXH, string strPFDMapUrl)
        {

            // One TechCS element is appended per row, in row order; an empty table appends
            // nothing. Every row is read for the Psys, Psbz, MaxDF, MinDF and PingFenMethod
            // columns, so the table must have all of them or the DataRow indexer throws.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Xh is the 1-based row position, so the third row gets "3" whatever the row
                // itself holds.
                int intzxh = i + 1;
                string strXh = string.Format("{0}", intzxh.ToString());
                string strPsys = dt.Rows[i]["Psys"].ToString();
                string strPsbz = dt.Rows[i]["Psbz"].ToString();
                string strMaxDF = dt.Rows[i]["MaxDF"].ToString();
                string strMinDF = dt.Rows[i]["MinDF"].ToString();
                string strPingFenMethod = dt.Rows[i]["PingFenMethod"].ToString();
                string strPFDLev = "";

                // Method "2" and any unlisted value keep MaxDF and MinDF from the row and leave
                // the grade text empty. Methods "3" and "4" derive MaxDF from the grade columns
                // and build the PFDDangCi text.
                switch (strPingFenMethod)
                {
                    case "2"://条款判断
                        break;
                    case "3"://四档百分比
                        // Blank or DBNull cells read as "" and are replaced with "0". Example:
                        // YouFen 10, LiangFen 8, ZhongFen blank and ChaFen 2 give
                        // "优(10);良(8);中(0);差(2);无(0)" with MaxDF "10" and MinDF "0". The grade
                        // columns are read only in this branch, so a table without them works as
                        // long as no row uses method "3".
                        var strYouF = string.IsNullOrEmpty(dt.Rows[i]["YouFen"].ToString()) ? "0" : dt.Rows[i]["YouFen"].ToString();
                        var strLiangF = string.IsNullOrEmpty(dt.Rows[i]["LiangFen"].ToString()) ? "0" : dt.Rows[i]["LiangFen"].ToString();
                        var strZhongF = string.IsNullOrEmpty(dt.Rows[i]["ZhongFen"].ToString()) ? "0" : dt.Rows[i]["ZhongFen"].ToString();
                        var strChaF = string.IsNullOrEmpty(dt.Rows[i]["ChaFen"].ToString()) ? "0" : dt.Rows[i]["ChaFen"].ToString();
                        strMaxDF = strYouF;
                        strMinDF = "0";
                        strPFDLev = string.Format("优({0});良({1});中({2});差({3});无(0)", strYouF, strLiangF, strZhongF, strChaF);
                        break;
                    case "4"://四档区间百分比
                        // Range grades: MaxDF becomes the top of the 优 range, but MinDF keeps the
                        // row's own value, unlike method "3". Example: 优 8–10, 良 6–8, 中 3–6, 差 0–3
                        // give "优(8~10);良(6~8);中(3~6);差(0~3);无(0~0)" and MaxDF "10".
                        var strYouMaxF = string.IsNullOrEmpty(dt.Rows[i]["YouMaxFen"].ToString()) ? "0" : dt.Rows[i]["YouMaxFen"].ToString();
                        var strYouMinF = string.IsNullOrEmpty(dt.Rows[i]["YouMinFen"].ToString()) ? "0" : dt.Rows[i]["YouMinFen"].ToString();
                        var strLiangMaxF = string.IsNullOrEmpty(dt.Rows[i]["LiangMaxFen"].ToString()) ? "0" : dt.Rows[i]["LiangMaxFen"].ToString();
                        var strLiangMinF = string.IsNullOrEmpty(dt.Rows[i]["LiangMinFen"].ToString()) ? "0" : dt.Rows[i]["LiangMinFen"].ToString();
                        var strZhongMaxF = string.IsNullOrEmpty(dt.Rows[i]["ZhongMaxFen"].ToString()) ? "0" : dt.Rows[i]["ZhongMaxFen"].ToString();
                        var strZhongMinF = string.IsNullOrEmpty(dt.Rows[i]["ZhongMinFen"].ToString()) ? "0" : dt.Rows[i]["ZhongMinFen"].ToString();
                        var strChaMaxF = string.IsNullOrEmpty(dt.Rows[i]["ChaMaxFen"].ToString()) ? "0" : dt.Rows[i]["ChaMaxFen"].ToString();
                        var strChaMinF = string.IsNullOrEmpty(dt.Rows[i]["ChaMinFen"].ToString()) ? "0" : dt.Rows[i]["ChaMinFen"].ToString();
                        strMaxDF = strYouMaxF;
                        strPFDLev = string.Format("优({0}~{1});良({2}~{3});中({4}~{5});差({6}~{7});无(0~0)", strYouMinF, strYouMaxF, strLiangMinF, strLiangMaxF, strZhongMinF, strZhongMaxF, strChaMinF, strChaMaxF);
                        break;
                    default:
                        break;
                }

                // An empty prefix and namespace create a plain TechCS element with no namespace.
                XmlElement elem = pDoc.CreateElement("", "TechCS", "");
                elem.SetAttribute("Xh", strXh);
                elem.SetAttribute("Psys", strPsys);
                elem.SetAttribute("Psbz", strPsbz);
                elem.SetAttribute("MinDF", strMinDF);
                elem.SetAttribute("MaxDF", strMaxDF);
                // TechPWS, IsMustPass and PFDMapDesp carry the same fixed values for every row.
                // PFDMapUrl is the caller's value, shared by all rows.
                elem.SetAttribute("TechPWS", "4");
                elem.SetAttribute("PingFenMethod", strPingFenMethod);
                elem.SetAttribute("PFDMapUrl", strPFDMapUrl);
                elem.SetAttribute("IsMustPass", "0");
                elem.SetAttribute("PFDDangCi", strPFDLev);
                elem.SetAttribute("PFDMapDesp", "");
                pTechPS.AppendChild(elem);
            }
        }

        //技术标评审标准（JSON行数据）
        private void getZJPFTechCSElement(XmlDocument pDoc, ref XmlElement pEsElement, string strJson)
        {
            // DeserializeXmlNode wraps the JSON object in a "root" element. A JSON array property
            // named "rows" turns into one <rows> element per array item, so the list below holds
            // one node per row. When "rows" is absent, nothing is appended.
            XmlDocument jsonDoc = JsonConvert.DeserializeXmlNode(strJson, "root");
            XmlNode rootNode = jsonDoc.SelectSingleNode("root");
            XmlNodeList rowNodes = rootNode.SelectNodes("rows");
            foreach (XmlNode row in rowNodes)
            {
                // Each row must carry xuhao, PingFenYinSu, PingFenBiaoZhun, ZuiGaoFen and
                // ZuiDiFen; a missing child makes SelectSingleNode return null and InnerText
                // throw. Xh is prefixed with "1.", so xuhao 3 becomes "1.3".
                string strXh = string.Format("1.{0}", row.SelectSingleNode("xuhao").InnerText);
                string strPsys = row.SelectSingleNode("PingFenYinSu").InnerText;
                string strPsbz = row.SelectSingleNode("PingFenBiaoZhun").InnerText;
                string strMaxDF = row.SelectSingleNode("ZuiGaoFen").InnerText;
                string strMinDF = row.SelectSingleNode("ZuiDiFen").InnerText;

                XmlElement elem = pDoc.CreateElement("", "TechCS", "");
                elem.SetAttribute("Xh", strXh);
                elem.SetAttribute("Psys", strPsys);
                elem.SetAttribute("Psbz", strPsbz);
                elem.SetAttribute("MaxDF", strMaxDF);
                elem.SetAttribute("MinDF", strMinDF);
                elem.SetAttribute("TechPWS", "4");
                // Unlike GetTechCSElement, every JSON row gets method "2", PFDMapUrl "3.2" and a
                // single-space PFDDangCi, with no grade parsing.
                elem.SetAttribute("PingFenMethod", "2");
                elem.SetAttribute("PFDMapUrl", "3.2");
                elem.SetAttribute("IsMustPass", "0");
                elem.SetAttribute("PFDDangCi", " ");
                elem.SetAttribute("PFDMapDesp", "");
                pEsElement.AppendChild(elem);
            }
        }

        #endregion

        #region  综合评值
        //综合评值
        private XmlElement getZhpsElement(XmlDocument pDoc)
        {
            // Creates the Zhps container and lets getZhCSElement fill it with ZhCS children; the
            // filled container is returned.
            XmlElement pTS = pDoc.CreateElement("", "Zhps", "");
            getZhCSElement(pDoc, ref pTS);
            return pTS;
        }

        /// <summary>
        /// Appends up to three top-level items in a fixed order: project management organisation,
        /// engineering performance with up to two sub-items, and market credit. intZxh numbers only
        /// the items that are written, so skipped items leave no gaps. Example: management total
        /// "0" with performance and credit present gives performance Xh "1" (sub-items "1.1",
        /// "1.2") and credit Xh "2". The same element passed in is returned.
        /// </summary>
        private XmlElement getZhCSElement(XmlDocument pDoc, ref XmlElement pZhES)
        {
            string strDataSource = string.Empty;
            System.Data.DataTable dt = new System.Data.DataTable("json");
            int intZxh = 1;
            XmlElement pZhCS = pDoc.CreateElement("", "ZhCS", "");
            // The tender-mode code is read once. Modes "1" and "7" pick the shorter performance
            // texts below; every other value, including blank, picks the longer ones.
            string strZBFS = GetBiaoShuValue("招标方式及资格审查方式组合值");

            //(1)项目管理机构
            string strm_ProjGLJGMax = string.IsNullOrEmpty(GetBiaoShuValue("评分标准商务部分项目管理机构总分")) ? "0" : GetBiaoShuValue("评分标准商务部分项目管理机构总分");
            // Only the exact string "0" skips this item. When the total is "0" or blank, no
            // element is added and the number stays at 1 for the next item.
            if (strm_ProjGLJGMax == "0")
            {

            }
            else
            {
                // A new element is created for each item, so the one already appended is never
                // modified afterwards.
                pZhCS = pDoc.CreateElement("", "ZhCS", "");
                pZhCS.SetAttribute("Xh", intZxh.ToString());
                pZhCS.SetAttribute("Psys", "项目管理机构");
                pZhCS.SetAttribute("Psbz", GetBiaoShuValue("评分标准项目管理机构评分标准"));
                pZhCS.SetAttribute("MinDF", "0");
                pZhCS.SetAttribute("MaxDF", strm_ProjGLJGMax);
                pZhCS.SetAttribute("AutoCalc", "0");
                pZhCS.SetAttribute("JZZGS", "");
                pZhCS.SetAttribute("JZZGSParams", "");
                pZhCS.SetAttribute("GS", "");
                pZhCS.SetAttribute("GSParams", "");
                // Every ZhCS written here is manual (AutoCalc "0") with empty formula attributes
                // and ZhPWS "-1"; only the management and performance items use PFDMapUrl "1.1".
                pZhCS.SetAttribute("ZhPWS", "-1");
                pZhCS.SetAttribute("PingFenMethod", "2");
                pZhCS.SetAttribute("PFDMapUrl", "1.1");
                pZhCS.SetAttribute("IsMustPass", "0");
                pZhCS.SetAttribute("PFDDangCi", "");
                pZhCS.SetAttribute("PFDMapDesp", "");
                pZhES.AppendChild(pZhCS);
                intZxh++;
            }


            //(2)工程业绩
            //1投标人类似工程
            //2工程总承包项目经理类似工程
            // 工程总承包项目经理类似工程业绩
            string strm_LSGCYJ = string.IsNullOrEmpty(GetBiaoShuValue("投标人类似工程业绩总分")) ? "0" : GetBiaoShuValue("投标人类似工程业绩总分");
            // A blank total becomes "0" before parsing. double.Parse uses the current culture and
            // throws FormatException on text that is not a number, so both totals must be numeric
            // or blank.
            string strm_JL_LSGCYJ = string.IsNullOrEmpty(GetBiaoShuValue("项目经理类似工程业绩总分")) ? "0" : GetBiaoShuValue("项目经理类似工程业绩总分");
            // The parent's maximum is the sum of both totals, for example 6 + 4 = 10.
            var dTTRLSGCYJTotal = double.Parse(strm_LSGCYJ) + double.Parse(strm_JL_LSGCYJ);


            // The group is written only when the summed total is positive. When it is not, neither
            // the parent nor its sub-items are added and intZxh stays unchanged.
            if (dTTRLSGCYJTotal > 0)
            {

                pZhCS = pDoc.CreateElement("", "ZhCS", "");
                pZhCS.SetAttribute("Xh", intZxh.ToString());
                pZhCS.SetAttribute("Psys", "工程业绩");
                pZhCS.SetAttribute("Psbz", "");
                pZhCS.SetAttribute("MinDF", "0");
                // double.ToString gives "10" for 10 and "7.5" for 7.5, in the current culture.
                pZhCS.SetAttribute("MaxDF", dTTRLSGCYJTotal.ToString());
                pZhCS.SetAttribute("AutoCalc", "0");
                pZhCS.SetAttribute("JZZGS", "");
                pZhCS.SetAttribute("JZZGSParams", "");
                pZhCS.SetAttribute("GS", "");
                pZhCS.SetAttribute("GSParams", "");
                pZhCS.SetAttribute("ZhPWS", "-1");
                pZhCS.SetAttribute("PingFenMethod", "2");
                pZhCS.SetAttribute("PFDMapUrl", "1.1");
                pZhCS.SetAttribute("IsMustPass", "0");
                pZhCS.SetAttribute("PFDDangCi", "");
                pZhCS.SetAttribute("PFDMapDesp", "");
                pZhES.AppendChild(pZhCS);


                // Sub-item numbering restarts at 1 for this group and becomes the part after the
                // dot in Xh.
                var intxh = 1;
                #region 类似工程业绩
                // The skip test compares text, so only the exact string "0" (or a blank total)
                // leaves out the bidder sub-item.
                if (strm_LSGCYJ == "0")
                {

                }
                else
                {


                    string strName = "投标人类似工程业绩";
                    string strPsbz = "";
                    // Modes "1" and "7" state only the per-project EPC score. Other modes also
                    // list per-project design and construction scores, taking five lookups instead
                    // of three.
                    if (strZBFS == "1" || strZBFS == "7")
                    {
                        strPsbz = string.Format("类似工程要求：{0}\r\n类似工程的数量要求： {1} 个\r\n每个类似工程总承包业绩得 {2} 分；\r\n联合体承担过的工程总承包业绩分值计算方法为：牵头方按该项分值的100%计取、参与方按该项分值的60%计取。\r\n以联合体方式投标的，只对参加本次投标联合体牵头人承担过的工程总承包业绩加分。",
                            GetBiaoShuValue("投标人类似工程业绩类似工程要求"),
                            GetBiaoShuValue("投标人类似工程业绩类似工程数量要求"),
                            GetBiaoShuValue("投标人类似工程业绩每个类似工程总承包业绩得分")
                        );
                    }
                    else
                    {
                        strPsbz = string.Format("类似工程要求：{0}\r\n类似工程的数量要求： {1} 个\r\n1.每个类似工程总承包业绩得 {2} 分；\r\n联合体承担过的工程总承包业绩分值计算方法为：牵头方按该项分值的100%计取、参与方按该项分值的60%计取。\r\n2.每个类似设计业绩得 {3} 分；\r\n3.每个类似施工业绩得 {4} 分；\r\n以联合体方式投标的，只对参加本次投标联合体牵头人承担过的工程总承包业绩加分。",
                            GetBiaoShuValue("投标人类似工程业绩类似工程要求"),
                            GetBiaoShuValue("投标人类似工程业绩类似工程数量要求"),
                            GetBiaoShuValue("投标人类似工程业绩每个类似工程总承包业绩得分"),
                            GetBiaoShuValue("投标人类似工程业绩每个类似设计业绩得分"),
                            GetBiaoShuValue("投标人类似工程业绩每个类似施工业绩得分")
                        );
                    }

                    pZhCS = pDoc.CreateElement("", "ZhCS", "");
                    // Xh joins the parent number and the sub number, for example "2.1" when the
                    // parent is item 2.
                    pZhCS.SetAttribute("Xh", string.Format("{0}.{1}", intZxh.ToString(), intxh.ToString()));
                    pZhCS.SetAttribute("Psys", strName);
                    pZhCS.SetAttribute("Psbz", strPsbz);
                    pZhCS.SetAttribute("MinDF", "0");
                    pZhCS.SetAttribute("MaxDF", strm_LSGCYJ);
                    pZhCS.SetAttribute("AutoCalc", "0");
                    pZhCS.SetAttribute("JZZGS", "");
                    pZhCS.SetAttribute("JZZGSParams", "");
                    pZhCS.SetAttribute("GS", "");
                    pZhCS.SetAttribute("GSParams", "");
                    pZhCS.SetAttribute("ZhPWS", "-1");
                    pZhCS.SetAttribute("PingFenMethod", "2");
                    pZhCS.SetAttribute("PFDMapUrl", "1.1");
                    pZhCS.SetAttribute("IsMustPass", "0");
                    pZhCS.SetAttribute("PFDDangCi", "");
                    pZhCS.SetAttribute("PFDMapDesp", "");
                    pZhES.AppendChild(pZhCS);

                    // Advancing here gives the project-manager sub-item ".2" when both exist, and
                    // ".1" when the bidder sub-item was skipped.
                    intxh += 1;
                }
                #endregion

                #region 工程总承包项目经理类似工程业绩
                // Same exact-"0" text test as the bidder sub-item, using the manager total.
                if (strm_JL_LSGCYJ == "0")
                {

                }
                else
                {

                    string strName = "工程总承包项目经理类似工程业绩";
                    string strPsbz = "";
                    // The same mode split as the bidder sub-item: modes "1" and "7" list only the
                    // EPC score.
                    if (strZBFS == "1" || strZBFS == "7")
                    {
                        strPsbz = string.Format("类似工程要求：{0}\r\n类似工程的数量要求： {1} 个\r\n每个类似工程总承包业绩得 {2} 分；",
                            GetBiaoShuValue("项目经理类似工程业绩类似工程要求"),
                            GetBiaoShuValue("项目经理类似工程业绩类似工程数量要求"),
                            GetBiaoShuValue("项目经理类似工程业绩每个类似工程总承包业绩得分")

                       );

                    }
                    else
                    {
                        strPsbz = string.Format("类似工程要求：{0}\r\n类似工程的数量要求： {1} 个\r\n1.每个类似工程总承包业绩得 {2} 分；\r\n2.每个类似设计业绩得 {3} 分；\r\n3.每个类似施工业绩得 {4} 分；",
                            GetBiaoShuValue("项目经理类似工程业绩类似工程要求"),
                            GetBiaoShuValue("项目经理类似工程业绩类似工程数量要求"),
                            GetBiaoShuValue("项目经理类似工程业绩每个类似工程总承包业绩得分"),
                            GetBiaoShuValue("项目经理类似工程业绩每个类似设计业绩得分"),
                            GetBiaoShuValue("项目经理类似工程业绩每个类似施工业绩得分")
                        );
                    }

                    pZhCS = pDoc.CreateElement("", "ZhCS", "");
                    pZhCS.SetAttribute("Xh", string.Format("{0}.{1}", intZxh.ToString(), intxh.ToString()));
                    pZhCS.SetAttribute("Psys", strName);
                    pZhCS.SetAttribute("Psbz", strPsbz);
                    pZhCS.SetAttribute("MinDF", "0");
                    pZhCS.SetAttribute("MaxDF", strm_JL_LSGCYJ);
                    pZhCS.SetAttribute("AutoCalc", "0");
                    pZhCS.SetAttribute("JZZGS", "");
                    pZhCS.SetAttribute("JZZGSParams", "");
                    pZhCS.SetAttribute("GS", "");
                    pZhCS.SetAttribute("GSParams", "");
                    pZhCS.SetAttribute("ZhPWS", "-1");
                    pZhCS.SetAttribute("PingFenMethod", "2");
                    pZhCS.SetAttribute("PFDMapUrl", "1.1");
                    pZhCS.SetAttribute("IsMustPass", "0");
                    pZhCS.SetAttribute("PFDDangCi", "");
                    pZhCS.SetAttribute("PFDMapDesp", "");
                    pZhES.AppendChild(pZhCS);

                }
                #endregion
                // The top-level counter advances once for the whole group, after both sub-items.
                intZxh += 1;
            }


            //(3)投标人市场信用评价
            string strm_SCXY = string.IsNullOrEmpty(GetBiaoShuValue("评分标准商务部分投标人市场信用评价总分")) ? "0" : GetBiaoShuValue("评分标准商务部分投标人市场信用评价总分");
            // The credit text is built only when the item will be written; its sole placeholder is
            // filled with the credit total.
            string strPsbzSCXY = "";
            if (strm_SCXY == "0")
            {
            }
            else
            {
                strPsbzSCXY = string.Format("信用评分：{0}分，使用南京市城乡建设委员会信用评价结果。投标人的信用分以南京市建筑业施工企业信用评价分值计入。以联合体方式投标的，采用联合体成员中信用最高分值。\r\n    投标人使用主营资质（主营业务）投标时，信用评价结果不进行折算，使用非主营资质（非主营业务）参与投标的，信用评价结果按90%进行折算。\r\n说明：\r\n（1）如招标文件要求具备两个及以上资质之一的。根据投标人投标所用资质是否是主营资质判断，使用主营资质投标时，信用评价结果不进行折算，使用非主营资质参与投标的，信用评价结果按90%进行折算。\r\n（2）如招标文件要求同时具备两个及以上资质的。根据投标人投标所用资质是否包含主营资质判断，包含主营资质投标时，信用评价结果不进行折算，不包含主营资质参与投标的，信用评价结果按90%进行折算。\r\n（3）以园林绿化为主项专业（主营业务）的投标人参加非园林绿化工程项目投标的，信用分按统一比例（90%）进行折算，其他主项专业投标人参加园林绿化工程项目投标的，信用分亦应按相同比例（90%）进行折算。\r\n（4）如投标所用资质包含多个资质时，其中不满足招标文件要求的资质不参与信用分评分。 ", strm_SCXY);

                pZhCS = pDoc.CreateElement("", "ZhCS", "");
                // Its number follows the management and performance items, whichever of them were
                // written.
                pZhCS.SetAttribute("Xh", intZxh.ToString());
                pZhCS.SetAttribute("Psys", "投标人市场信用评分");
                pZhCS.SetAttribute("Psbz", strPsbzSCXY);
                pZhCS.SetAttribute("MinDF", "0");
                pZhCS.SetAttribute("MaxDF", strm_SCXY);
                pZhCS.SetAttribute("AutoCalc", "0");
                pZhCS.SetAttribute("JZZGS", "");
                pZhCS.SetAttribute("JZZGSParams", "");
                pZhCS.SetAttribute("GS", "");
                pZhCS.SetAttribute("GSParams", "");
                pZhCS.SetAttribute("ZhPWS", "-1");
                pZhCS.SetAttribute("PingFenMethod", "2");
                // The credit item leaves PFDMapUrl empty, unlike the "1.1" used by the other ZhCS
                // items.
                pZhCS.SetAttribute("PFDMapUrl", "");
                pZhCS.SetAttribute("IsMustPass", "0");
                pZhCS.SetAttribute("PFDDangCi", "");
                pZhCS.SetAttribute("PFDMapDesp", "");
                pZhES.AppendChild(pZhCS);

                intZxh += 1;
            }


            // The returned element is the same one passed in, now holding the appended children.
            return pZhES;
        }
        #endregion

        #region 其他评审
        //其他评审
        private XmlElement getQtpsESElement(XmlDocument pDoc)
        {
            // Creates the Qtps container and lets getQtCSElement fill it with QtCS children.
            XmlElement pTS = pDoc.CreateElement("", "Qtps", "");
            getQtCSElement(pDoc, ref pTS);
            return pTS;
        }

        /// <summary>
        /// Chooses which stored scoring standard to read from the tender-mode code. Modes 1/7,
        /// 2/3/8/9, 4/5/10/11 and 6/12 each map to one key; any other code passes an empty string
        /// to the JSON conversion.
        /// </summary>
        private XmlElement getQtCSElement(XmlDocument pDoc, ref XmlElement pQtEs)
        {
            string strDataSource = "";
            int intZxh = 1;
            string strZBFS = GetBiaoShuValue("招标方式及资格审查方式组合值");
            System.Data.DataTable dt = new System.Data.DataTable("json");
            switch (strZBFS)
            {
                case "1"://工程总承包一般招标（资审）
                case "7"://市政总承包一般招标（资审）
                    strDataSource = GetBiaoShuValue("评分标准专业工程总承包项目管理组织方案评分标准");
                    break;
                case "2"://可研一般招标（资审）
                case "3"://可研一般招标（资格后审）
                case "8"://可研道路桥梁一般招标（资审）
                case "9"://可研道路桥梁一般招标（资格后审）
                    strDataSource = GetBiaoShuValue("评分标准可行性研究完成阶段项目管理组织方案评分标准");
                    break;
                case "4"://方案一般招标（资审）
                case "5"://方案一般招标（资格后审）
                case "10"://方案道路桥梁一般招标（资审）
                case "11"://方案道路桥梁一般招标（资格后审）
                    strDataSource = GetBiaoShuValue("评分标准方案设计完成阶段项目管理组织方案评分标准");
                    break;
                case "6"://初步设计一般招标（资审）
                case "12"://初步设计道路桥梁一般招标（资审）
                    strDataSource = GetBiaoShuValue("评分标准初步设计完成阶段项目管理组织方案评分标准");
                    break;
                default:
                    strDataSource = "";
                    break;
            }
            // GetQtCSElement reads Psys, Psbz, MaxDF, MinDF and PingFenMethod from every row of
            // this table, so the converted table must contain those columns.
            dt = GetJLFASelectDataTableFromJson(strDataSource);

            // All QtCS elements produced here share PFDMapUrl "3.3".
            GetQtCSElement(pDoc, ref pQtEs, dt, intZxh.ToString(), "3.3");
            return pQtEs;
        }

        /// <summary>
        /// Per-row logic matches GetTechCSElement, including the "3" and "4" grade handling and
        /// row-position Xh, but writes QtCS elements with AutoCalc, the empty formula attributes
        /// and QTPWS in place of TechPWS.
        /// </summary>
        private void GetQtCSElement(XmlDocument pDoc, ref XmlElement pQtPS, System.Data.DataTable dt, string strZXH, string strPFDMapUrl)
        {

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int intzxh = i + 1;
                string strXh = string.Format("{0}", intzxh.ToString());
                string strPsys = dt.Rows[i]["Psys"].ToString();
                string strPsbz = dt.Rows[i]["Psbz"].ToString();
                string strMaxDF = dt.Rows[i]["MaxDF"].ToString();
                string strMinDF = dt.Rows[i]["MinDF"].ToString();
                string strPingFenMethod = dt.Rows[i]["PingFenMethod"].ToString();
                string strPFDLev = "";


                // Method "2" and unlisted values keep the row's MaxDF and MinDF with empty grade
                // text. Method "3" sets MinDF to "0"; method "4" keeps the row's MinDF.
                switch (strPingFenMethod)
                {
                    case "2"://条款判断
                        break;
                    case "3"://四档百分比
                        // Blank grade cells become "0". Example: 10, 8, blank, 2 gives
                        // "优(10);良(8);中(0);差(2);无(0)" and MaxDF "10".
                        var strYouF = string.IsNullOrEmpty(dt.Rows[i]["YouFen"].ToString()) ? "0" : dt.Rows[i]["YouFen"].ToString();
                        var strLiangF = string.IsNullOrEmpty(dt.Rows[i]["LiangFen"].ToString()) ? "0" : dt.Rows[i]["LiangFen"].ToString();
                        var strZhongF = string.IsNullOrEmpty(dt.Rows[i]["ZhongFen"].ToString()) ? "0" : dt.Rows[i]["ZhongFen"].ToString();
                        var strChaF = string.IsNullOrEmpty(dt.Rows[i]["ChaFen"].ToString()) ? "0" : dt.Rows[i]["ChaFen"].ToString();
                        strMaxDF = strYouF;
                        strMinDF = "0";
                        strPFDLev = string.Format("优({0});良({1});中({2});差({3});无(0)", strYouF, strLiangF, strZhongF, strChaF);
                        break;
                    case "4"://四档区间百分比
                        // Range grades take MaxDF from the top of the 优 range, for example "10"
                        // from 优 8–10.
                        var strYouMaxF = string.IsNullOrEmpty(dt.Rows[i]["YouMaxFen"].ToString()) ? "0" : dt.Rows[i]["YouMaxFen"].ToString();
                        var strYouMinF = string.IsNullOrEmpty(dt.Rows[i]["YouMinFen"].ToString()) ? "0" : dt.Rows[i]["YouMinFen"].ToString();
                        var strLiangMaxF = string.IsNullOrEmpty(dt.Rows[i]["LiangMaxFen"].ToString()) ? "0" : dt.Rows[i]["LiangMaxFen"].ToString();
                        var strLiangMinF = string.IsNullOrEmpty(dt.Rows[i]["LiangMinFen"].ToString()) ? "0" : dt.Rows[i]["LiangMinFen"].ToString();
                        var strZhongMaxF = string.IsNullOrEmpty(dt.Rows[i]["ZhongMaxFen"].ToString()) ? "0" : dt.Rows[i]["ZhongMaxFen"].ToString();
                        var strZhongMinF = string.IsNullOrEmpty(dt.Rows[i]["ZhongMinFen"].ToString()) ? "0" : dt.Rows[i]["ZhongMinFen"].ToString();
                        var strChaMaxF = string.IsNullOrEmpty(dt.Rows[i]["ChaMaxFen"].ToString()) ? "0" : dt.Rows[i]["ChaMaxFen"].ToString();
                        var strChaMinF = string.IsNullOrEmpty(dt.Rows[i]["ChaMinFen"].ToString()) ? "0" : dt.Rows[i]["ChaMinFen"].ToString();
                        strMaxDF = strYouMaxF;
                        strPFDLev = string.Format("优({0}~{1});良({2}~{3});中({4}~{5});差({6}~{7});无(0~0)", strYouMinF, strYouMaxF, strLiangMinF, strLiangMaxF, strZhongMinF, strZhongMaxF, strChaMinF, strChaMaxF);
                        break;
                    default:
                        break;
                }

                XmlElement elem = pDoc.CreateElement("", "QtCS", "");
                elem.SetAttribute("Xh", strXh);
                elem.SetAttribute("Psys", strPsys);
                elem.SetAttribute("Psbz", strPsbz);
                elem.SetAttribute("MinDF", strMinDF);
                elem.SetAttribute("MaxDF", strMaxDF);
                elem.SetAttribute("AutoCalc", "0");
                elem.SetAttribute("JZZGS", "");
                elem.SetAttribute("JZZGSParams", "");
                elem.SetAttribute("GS", "");
                elem.SetAttribute("GSParams", "");
                // QTPWS is fixed at "4" for every row, as TechPWS is in the technical builder.
                elem.SetAttribute("QTPWS", "4");
                elem.SetAttribute("PingFenMethod", strPingFenMethod);
                elem.SetAttribute("PFDMapUrl", strPFDMapUrl);
                elem.SetAttribute("IsMustPass", "0");
                elem.SetAttribute("PFDDangCi", strPFDLev);
                elem.SetAttribute("PFDMapDesp", "");
                pQtPS.AppendChild(elem);
            }
        }
        #endregion

        #region  废标条款
        /// <summary>
        /// Creates the FBTK container and fills it with the fixed disqualification clauses.
        /// </summary>
        private XmlElement getFBTKElement(XmlDocument pDoc)
        {
            XmlElement pFBTK = pDoc.CreateElement("", "FBTK", "");
            getFBTKMXElement(pDoc, ref pFBTK);
            return pFBTK;
        }

        /// <summary>
        /// Returns an empty NetFile element with no attributes or children; the caller places it in
        /// the document.
        /// </summary>
        private XmlElement getNetFileElement(XmlDocument pDoc)
        {
            XmlElement pNetFile = pDoc.CreateElement("", "NetFile", "");
            return pNetFile;
        }

        /// <summary>
        /// Appends 22 fixed clauses numbered "1" to "22" in order. The numbers are written by hand,
        /// so inserting or removing a clause means renumbering every clause after it. Nothing here
        /// depends on lookups or the tender mode.
        /// </summary>
        private XmlElement getFBTKMXElement(XmlDocument pDoc, ref XmlElement pFBTK)
        {
            // The elem variable is reused, but each CreateElement call makes a new node, so
            // earlier appended clauses are not overwritten.
            XmlElement elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "1");
            elem.SetAttribute("FBNR", "投标文件中的投标函未加盖投标人的公章");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "2");
            elem.SetAttribute("FBNR", "投标文件中的投标函未加盖企业法定代表人（或企业法定代表人委托代理人）印章（或签字）的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "3");
            elem.SetAttribute("FBNR", "投标函加盖企业法定代表人委托代理人印章（或签字），企业法定代表人委托代理人没有合法、有效的委托书（原件）的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "4");
            elem.SetAttribute("FBNR", "投标人资质条件不符合国家有关规定，或不满足招标文件规定的资格条件的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "5");
            elem.SetAttribute("FBNR", "投标人名称或组织结构与资格预审时不一致的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "6");
            elem.SetAttribute("FBNR", "除在投标截止时间前经招标人书面同意外，工程总承包项目经理与资格预审时不一致的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "7");
            elem.SetAttribute("FBNR", "组成联合体投标未提供联合体各方共同投标协议的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "8");
            elem.SetAttribute("FBNR", "在同一招标项目中，联合体成员以自己名义单独投标或者参加其他联合体投标的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "9");
            elem.SetAttribute("FBNR", "联合体成员与资格预审确定的结果不一致的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "10");
            elem.SetAttribute("FBNR", "投标报价低于工程成本或者高于招标文件设定的最高投标限价的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "11");
            elem.SetAttribute("FBNR", "同一投标人提交两个及以上不同的投标文件或者投标报价，但招标文件要求提交备选投标的除外");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "12");
            elem.SetAttribute("FBNR", "投标文件的报价清单与招标文件明确列出的不可竞争费用项目或费率或计算基础不一致的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "13");
            elem.SetAttribute("FBNR", "未按招标文件要求提供投标保证金的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "14");
            elem.SetAttribute("FBNR", "投标文件载明的招标项目完成期限超过招标文件规定的期限的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "15");
            elem.SetAttribute("FBNR", "明显不符合技术规范、技术标准的要求的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "16");
            elem.SetAttribute("FBNR", "投标文件载明的货物包装方式、检验标准和方法等不符合招标文件的要求的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "17");
            elem.SetAttribute("FBNR", "投标文件提出了不能满足招标文件要求或招标人不能接受的工程验收、计量、价款结算和支付办法的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "18");
            elem.SetAttribute("FBNR", "未按招标文件要求提供电子投标文件，或者投标文件未能解密且按照招标文件明确的投标文件解密失败的补救方案补救不成功的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "19");
            elem.SetAttribute("FBNR", "不同投标人的投标文件以及投标文件制作过程出现了评标委员会认为不应当雷同的情况的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "20");
            elem.SetAttribute("FBNR", "以他人的名义投标、串通投标、以行贿手段谋取中标或者以其他弄虚作假方式投标的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "21");
            elem.SetAttribute("FBNR", "设计方案（或项目管理组织方案）存在明显技术方案错误、或者不符合招标文件有关暗标要求的");
            pFBTK.AppendChild(elem);

            elem = pDoc.CreateElement("", "FBTKMX", "");
            elem.SetAttribute("Xh", "22");
            elem.SetAttribute("FBNR", "投标文件关键内容模糊、无法辩认的");
            pFBTK.AppendChild(elem);


            // Returns the same FBTK element passed in, now holding all 22 clauses.
            return pFBTK;
        }
        #endregion

        #region 文件cad

        /// <summary>
        /// Returns an empty ZBFileCAD element with no attributes or children.
        /// </summary>
        private XmlElement getZBFileCADElement(XmlDocument pDoc)
        {
            XmlElement pZBFileCAD = pDoc.CreateElement("", "ZBFileCAD", "");
            return pZBFileCAD;
        }

        #endregion
    }
}
