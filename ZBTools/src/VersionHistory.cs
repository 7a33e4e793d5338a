/*
 * Reads and updates version data in a project XML document held by reference, so changes land
 * directly in the caller's document. Version numbers come from attributes of yide/version and read
 * as 0 when missing or not numeric. CreateHistory stores the current project, minus its history,
 * as text in a new history item and then raises the current round by one.
 */
using System.Xml;

namespace ZBTools
{
    /// <summary>
    /// 工程文件的模板版本与答疑历史：
    /// yide/version[@templetversion][@current]，yide/history/item[@version] 中保存上一轮的工程XML
    /// </summary>
    public class VersionHistory
    {
        private XmlDocument m_xmlPrj;

        public VersionHistory(XmlDocument xmlPrj)
        {
            m_xmlPrj = xmlPrj;
        }

        public int GetCurrentTempletVersion()
        {
            return GetVersionAttribute("templetversion");
        }

        /// <summary>
        /// 当前答疑轮次，招标为 0
        /// </summary>
        public int GetCurrentVersion()
        {
            return GetVersionAttribute("current");
        }

        public bool HasHistory()
        {
            return null != m_xmlPrj.SelectSingleNode("yide/history/item");
        }

        /// <summary>
        /// 上一轮的工程XML文本，没有时为空
        /// </summary>
        public string GetLastHistory()
        {
            XmlNodeList items = m_xmlPrj.SelectNodes("yide/history/item");
            return items.Count > 0 ? items[items.Count - 1].InnerText : string.Empty;
        }

        /// <summary>
        /// 保存当前工程的快照（不含历史），并进入下一轮答疑
        /// </summary>
        public void CreateHistory()
        {
            XmlDocument snapshot = (XmlDocument)m_xmlPrj.Clone();
            XmlNode oldHistory = snapshot.SelectSingleNode("yide/history");
            // Removing history from the snapshot keeps each item from nesting all earlier items,
            // so the document grows by one snapshot per round.
            if (null != oldHistory) oldHistory.ParentNode.RemoveChild(oldHistory);

            int nVersion = GetCurrentVersion();
            XmlElement item = m_xmlPrj.CreateElement("item");
            item.SetAttribute("version", nVersion.ToString());
            item.InnerText = snapshot.DocumentElement.OuterXml;
            GetElement("history").AppendChild(item);
            // For example, current 2 adds an item with version 2 and sets current to 3; with no
            // version element the round reads as 0 and the element is created here.
            GetElement("version").SetAttribute("current", (nVersion + 1).ToString());
        }

        private int GetVersionAttribute(string strName)
        {
            int nValue = 0;
            int.TryParse(XmlTools.XmlHelper.GetAttributeInnerTxt(m_xmlPrj.SelectSingleNode("yide/version"), strName), out nValue);
            return nValue;
        }

        private XmlElement GetElement(string strName)
        {
            XmlElement el = (XmlElement)m_xmlPrj.SelectSingleNode("yide/" + strName);
            if (null == el) el = (XmlElement)m_xmlPrj.DocumentElement.AppendChild(m_xmlPrj.CreateElement(strName));
            return el;
        }
    }
}
