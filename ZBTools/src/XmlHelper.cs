/*
 * Attribute read and write helpers over XmlNode: reads tolerate a null node or missing attribute
 * by returning an empty string, while writes create the attribute first when absent.
 */
using System.Xml;

namespace XmlTools
{
    /// <summary>
    /// XML 节点属性读写
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// 属性值；节点为空或没有该属性时返回空
        /// </summary>
        public static string GetAttributeInnerTxt(XmlNode nd, string strAttName)
        {
            if (null == nd || null == nd.Attributes || null == nd.Attributes[strAttName]) return string.Empty;
            return nd.Attributes[strAttName].InnerText;
        }

        /// <summary>
        /// 设置属性值，没有该属性时添加
        /// </summary>
        public static void SetAttributeInnerTxt(XmlNode nd, string strAttName, string strValue)
        {
            // Unlike the getter, this needs a non-null node that belongs to a document, since the
            // attribute is created through OwnerDocument.
            if (null == nd.Attributes[strAttName])
                nd.Attributes.Append(nd.OwnerDocument.CreateAttribute(strAttName));
            nd.Attributes[strAttName].InnerText = strValue;
        }
    }
}
