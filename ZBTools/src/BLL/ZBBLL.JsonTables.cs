/*
 * Turns JSON text into DataTables whose columns all hold strings, and picks one URL out of a
 * '|'-separated link list. Each table method first creates its fixed columns, so empty input still
 * gives a table with the right shape. Newtonsoft's JSON-to-XML conversion then turns every element
 * of a row array into one repeated XML element. Each such element fills one DataRow with the
 * InnerText of its named children. The URL method works on plain strings alone.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Xml;

namespace ZBTools.BLL
{
    partial class ZBBLL
    {
        #region 智备数据转换方法
        /// <summary>
        /// Builds a table with Xh, TKName and TKContent columns from the "rows" array of the JSON.
        /// Each row must carry all three fields, because a missing one gives a null node and
        /// reading its InnerText throws NullReferenceException.
        /// </summary>
        public DataTable GetMultiRowDataTableFromJson(string strJson)
        {
            DataTable aDt = new DataTable();
            aDt.Columns.Add("Xh");
            aDt.Columns.Add("TKName");
            aDt.Columns.Add("TKContent");
            if (string.IsNullOrEmpty(strJson))
                return aDt;
            // With the root name "root", the top-level JSON properties become children of one root
            // element. A "rows" array with three items becomes three "rows" elements, while a
            // single object under "rows" becomes one.
            XmlDocument aXmlDoc = JsonConvert.DeserializeXmlNode(strJson, "root");
            XmlNode aXmlNode = aXmlDoc.SelectSingleNode("root");
            XmlNodeList aXmlNodeList = aXmlNode.SelectNodes("rows");
            foreach (XmlNode aItemXmlNode in aXmlNodeList)
            {
                XmlNode aXmlSubNodeXh = aItemXmlNode.SelectSingleNode("Xh");
                string strXh = aXmlSubNodeXh.InnerText;
                XmlNode aXmlSubNodeTKName = aItemXmlNode.SelectSingleNode("TKName");
                string strTKName = aXmlSubNodeTKName.InnerText;
                XmlNode aXmlSubNodeTKContent = aItemXmlNode.SelectSingleNode("TKContent");
                string strTKContent = aXmlSubNodeTKContent.InnerText;
                
                DataRow aRow = aDt.NewRow();
                aRow["Xh"] = strXh;
                aRow["TKName"] = strTKName;
                aRow["TKContent"] = strTKContent;
                aDt.Rows.Add(aRow);
            }
            return aDt;
        }
        /// <summary>
        /// 将JSON格式数据转换为DataTable数据' 合同信息 付款信息解析
        /// </summary>
        public DataTable GetContractRowDataTableFromJson(string strJson)
        {
            DataTable aDt = new DataTable();
            aDt.Columns.Add("Xh");
            aDt.Columns.Add("PayCount");
            aDt.Columns.Add("PayTime");
            aDt.Columns.Add("PayScale");
            aDt.Columns.Add("PaySum");
            if (string.IsNullOrEmpty(strJson))
                return aDt;
            // This is a plain substring test on the raw text, not a parsed field check. Any input
            // that lacks the text "total" anywhere yields the empty table with its columns.
            if (!strJson.Contains("total"))
                return aDt;
            XmlDocument aXmlDoc = JsonConvert.DeserializeXmlNode(strJson, "root");
            XmlNode aXmlNode = aXmlDoc.SelectSingleNode("root");
            XmlNodeList aXmlNodeList = aXmlNode.SelectNodes("rows");
            // Reads the payment rows the same way as the multi-row method, and every row must have
            // all five fields.
            foreach (XmlNode aItemXmlNode in aXmlNodeList)
            {
                XmlNode aXmlSubNodeXh = aItemXmlNode.SelectSingleNode("Xh");
                string strXh = aXmlSubNodeXh.InnerText;
                XmlNode aXmlSubNodePayCount = aItemXmlNode.SelectSingleNode("PayCount");
                string strPayCount = aXmlSubNodePayCount.InnerText;
                XmlNode aXmlSubNodePayTime = aItemXmlNode.SelectSingleNode("PayTime");
                string strPayTime = aXmlSubNodePayTime.InnerText;
                XmlNode aXmlSubNodePayScale = aItemXmlNode.SelectSingleNode("PayScale");
                string strPayScale = aXmlSubNodePayScale.InnerText;
                XmlNode aXmlSubNodePaySum = aItemXmlNode.SelectSingleNode("PaySum");
                string strPaySum = aXmlSubNodePaySum.InnerText;
                DataRow aRow = aDt.NewRow();
                aRow["Xh"] = strXh;
                aRow["PayCount"] = strPayCount;
                aRow["PayTime"] = strPayTime;
                aRow["PayScale"] = strPayScale;
                aRow["PaySum"] = strPaySum;
                aDt.Rows.Add(aRow);
            }
            return aDt;
        }
        /// <summary>
        /// 将JSON报价表数据转换为DataTable数据
        /// </summary>
        /// <param name="strJson">JSON格式报价表数据，每行含Xh、ProjectName、GongzuoContent、Brand、Danwei、Number、Danjia、JinE、Remark</param>
        /// <returns></returns>
        public DataTable GetPriceListRowDataTableFromJson(string strJson)
        {
            // Brand comes before GongzuoContent here, unlike the parameter list. Rows are filled
            // by column name, so this order only matters to whatever displays or binds the table.
            DataTable anDt = new DataTable();
            anDt.Columns.Add("Xh");
            anDt.Columns.Add("ProjectName");
            anDt.Columns.Add("Brand");
            anDt.Columns.Add("GongzuoContent");
            anDt.Columns.Add("Danwei");
            anDt.Columns.Add("Number");            
            anDt.Columns.Add("Danjia");
            anDt.Columns.Add("JinE");
            anDt.Columns.Add("Remark");
            if (string.IsNullOrEmpty(strJson))
                return anDt;
            // Wraps the raw input, expected to be a row array or object, so it needs no "rows"
            // key. For example, [{"Xh":"1",...},{"Xh":"2",...}] becomes
            // {"root":{"TotalRows":[...]}}, which gives two TotalRows elements. No root name is
            // passed to the next call, so the JSON must have exactly one top-level property, and
            // this wrapper ensures it.
            strJson = "{\"root\":{\"TotalRows\":" + strJson + "}}";
            XmlDocument aXmlDoc = JsonConvert.DeserializeXmlNode(strJson);
            XmlNode aXmlNode = aXmlDoc.DocumentElement;
            // TotalRows is chosen relative to the root element, so each array item is visited
            // once.
            XmlNodeList aXmlNodeList = aXmlNode.SelectNodes("TotalRows");
            foreach (XmlNode aItemXmlNode in aXmlNodeList)
            {
                XmlNode aXmlSubNodeXh = aItemXmlNode.SelectSingleNode("Xh");
                string strXh = aXmlSubNodeXh.InnerText;
                XmlNode aXmlSubNodeXMMC = aItemXmlNode.SelectSingleNode("ProjectName");
                string strProjectName = aXmlSubNodeXMMC.InnerText;
                XmlNode aXmlSubNodeGZZYNR = aItemXmlNode.SelectSingleNode("GongzuoContent");
                string strGongzuoContento = aXmlSubNodeGZZYNR.InnerText;
                XmlNode aXmlSubNodePortXingh = aItemXmlNode.SelectSingleNode("Brand");
                string strBrand = aXmlSubNodePortXingh.InnerText;
                XmlNode aXmlSubNodeDanwei = aItemXmlNode.SelectSingleNode("Danwei");
                string strDanwei = aXmlSubNodeDanwei.InnerText;
                XmlNode aXmlSubNodeNumber = aItemXmlNode.SelectSingleNode("Number");
                string strNumber = aXmlSubNodeNumber.InnerText;
                XmlNode aXmlSubNodeDanjia = aItemXmlNode.SelectSingleNode("Danjia");
                string strDanjia = aXmlSubNodeDanjia.InnerText;
                XmlNode aXmlSubNodeJinE = aItemXmlNode.SelectSingleNode("JinE");
                string strJinE = aXmlSubNodeJinE.InnerText;
                XmlNode aXmlSubNodeRemark = aItemXmlNode.SelectSingleNode("Remark");
                string strRemark = aXmlSubNodeRemark.InnerText;
                
                DataRow aRow = anDt.NewRow();
                aRow["Xh"] = strXh;
                aRow["ProjectName"] = strProjectName;
                aRow["GongzuoContent"] = strGongzuoContento;
                aRow["Brand"] = strBrand;
                aRow["Danwei"] = strDanwei;
                aRow["Number"] = strNumber;
                aRow["Danjia"] = strDanjia;
                aRow["JinE"] = strJinE;
                aRow["Remark"] = strRemark;
                
                anDt.Rows.Add(aRow);
            }
            return anDt;
        }

        /// <summary>
        /// Returns "" rather than null when the xpath matches nothing, so callers can read optional
        /// fields without a null check.
        /// </summary>
        private static string GetSingleNodeText(XmlNode parentNode, string xpath)
        {
            XmlNode node = parentNode.SelectSingleNode(xpath);
            if (node == null)
                return "";
            return node.InnerText;
        }
        /// <summary>
        /// 解析以'|'分隔的"[名称=值]链接"列表，返回值与strZHZ相同的链接
        /// </summary>
        /// <param name="strXpdf">以'|'分隔的链接列表，不含'|'时原样返回</param>
        /// <param name="strZHZ">要匹配的值</param>
        /// <returns></returns>
        public string PageUrl_Trans(string strXpdf, string strZHZ)
        {
            // IndexOf returns -1 when there is no '|' and 0 when '|' is the first character, and
            // both cases return the input unchanged.
            if (strXpdf.IndexOf('|') <= 0)
                return strXpdf;
            string strRetVal = string.Empty;
            string[] strGNZ = strXpdf.Split('|');
            for (int i = 0; i < strGNZ.Length; i++)
            {
                // Each item is expected as "[name=value]url". Removing '[' and splitting on ']'
                // gives ["name=value","url"], and items with fewer parts are skipped.
                string[] strtempXpdfItem = strGNZ[i].Replace("[", "").Split(']');
                if (strtempXpdfItem.Length < 2)
                    continue;
                string[] bfxls = strtempXpdfItem[0].Split('=');
                if (bfxls.Length < 2)
                    continue;
                string strFill = bfxls[0];
                string strXLS = bfxls[1];
                string strURL = strtempXpdfItem[1];
                string strZh = strZHZ;
                // A CompareTo result of 0 means the value equals strZHZ, and the first match wins.
                // Trace: "[a=1]u1|[b=2]u2" with strZHZ "2" gives value "1" for the first item,
                // which does not match, then "2" for the second, so the method returns "u2".
                if (0 == strZh.CompareTo(strXLS))
                {
                    strRetVal = strURL;
                    break;
                }

            }
            // When no item matches, the result is the empty string set before the loop.
            return strRetVal;
            }
        #endregion
    }
}
