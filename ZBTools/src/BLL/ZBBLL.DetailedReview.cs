/*
 * Builds parts of an XML evaluation scheme as elements created on the caller's XmlDocument, and
 * leaves it to each caller to append what is returned. The scores, deduction rates, ticked options
 * and JSON criteria are read by key through GetBiaoShuValue. The value under "招标方式及资格审查方式组合值"
 * steers most choices: codes 6 and 12 get different price rows and no fourth score part, and the
 * other codes are paired (1/7, 2/8 and so on) to pick score keys. getXXPSElement is the entry
 * point for the detailed part; it calls the ZFSet, EconomicPS and TechPS builders in a fixed
 * order. The EconomicPS and TechPS builders pass their container by ref so a helper can fill it.
 */
namespace ZBTools.BLL
{
	internal partial class ZBBLL
	{
		/// <summary>
		/// Builds a CBPS element with PSType "6" holding six fixed CBPSMX rows, numbered 1 to 6 by
		/// nXh. Each row has PingFenMethod "1" and IsMustPass "1". Nothing here is read from
		/// settings, so every call yields the same content. The element is created on pDoc but not
		/// attached; the caller must append it.
		/// </summary>
		private System.Xml.XmlElement getHSXiangYingXingCheckElement(System.Xml.XmlDocument pDoc)
		{
			System.Xml.XmlElement pCBPS = pDoc.CreateElement("", "CBPS", "");
			pCBPS.SetAttribute("PSType", "6");
			int nXh = 1;
			System.Xml.XmlElement elemnts = pDoc.CreateElement("", "CBPSMX", "");
			elemnts.SetAttribute("Xh", nXh.ToString());
			elemnts.SetAttribute("PSYS", "投标内容");
			elemnts.SetAttribute("PSBZ", "符合第二章“投标人须知”第1.3.1项规定");
			elemnts.SetAttribute("PingFenMethod", "1");
			elemnts.SetAttribute("IsMustPass", "1");
			elemnts.SetAttribute("PFDMapUrl", "0");
			elemnts.SetAttribute("PFDMapDesp", "");
			// nXh is incremented after every row, so the next row takes the next number. The last
			// increment leaves it at 7, and it is not read again.
			nXh++;
			pCBPS.AppendChild(elemnts);
			elemnts = pDoc.CreateElement("", "CBPSMX", "");
			elemnts.SetAttribute("Xh", nXh.ToString());
			elemnts.SetAttribute("PSYS", "工期");
			elemnts.SetAttribute("PSBZ", "投标函中载明的工期符合第二章“投标人须知”第1.3.2项规定");
			elemnts.SetAttribute("PingFenMethod", "1");
			elemnts.SetAttribute("IsMustPass", "1");
			elemnts.SetAttribute("PFDMapUrl", "0");
			elemnts.SetAttribute("PFDMapDesp", "");
			nXh++;
			pCBPS.AppendChild(elemnts);
			elemnts = pDoc.CreateElement("", "CBPSMX", "");
			elemnts.SetAttribute("Xh", nXh.ToString());
			elemnts.SetAttribute("PSYS", "工程质量");
			elemnts.SetAttribute("PSBZ", "投标函中载明的质量符合第二章“投标人须知”第1.3.3项规定");
			elemnts.SetAttribute("PingFenMethod", "1");
			elemnts.SetAttribute("IsMustPass", "1");
			elemnts.SetAttribute("PFDMapUrl", "0");
			elemnts.SetAttribute("PFDMapDesp", "");
			nXh++;
			pCBPS.AppendChild(elemnts);
			elemnts = pDoc.CreateElement("", "CBPSMX", "");
			elemnts.SetAttribute("Xh", nXh.ToString());
			elemnts.SetAttribute("PSYS", "投标有效期");
			elemnts.SetAttribute("PSBZ", "投标函附录中承诺的投标有效期符合第二章“投标人须知”第3.3.1项规定");
			elemnts.SetAttribute("PingFenMethod", "1");
			elemnts.SetAttribute("IsMustPass", "1");
			elemnts.SetAttribute("PFDMapUrl", "0");
			elemnts.SetAttribute("PFDMapDesp", "");
			nXh++;
			pCBPS.AppendChild(elemnts);
			elemnts = pDoc.CreateElement("", "CBPSMX", "");
			elemnts.SetAttribute("Xh", nXh.ToString());
			elemnts.SetAttribute("PSYS", "投标保证金");
			elemnts.SetAttribute("PSBZ", "符合第二章“投标人须知”第3.4.1项规定");
			elemnts.SetAttribute("PingFenMethod", "1");
			elemnts.SetAttribute("IsMustPass", "1");
			elemnts.SetAttribute("PFDMapUrl", "0");
			elemnts.SetAttribute("PFDMapDesp", "");
			nXh++;
			pCBPS.AppendChild(elemnts);
			elemnts = pDoc.CreateElement("", "CBPSMX", "");
			elemnts.SetAttribute("Xh", nXh.ToString());
			elemnts.SetAttribute("PSYS", "雷同性评审");
			elemnts.SetAttribute("PSBZ", "不同投标人的投标文件以及投标文件制作过程未出现雷同的情况");
			elemnts.SetAttribute("PingFenMethod", "1");
			elemnts.SetAttribute("IsMustPass", "1");
			elemnts.SetAttribute("PFDMapUrl", "0");
			elemnts.SetAttribute("PFDMapDesp", "");
			nXh++;
			pCBPS.AppendChild(elemnts);
			return pCBPS;
		}
		/// <summary>
		/// Replaces both the "&lt;br/&gt;" and the "&lt;br /&gt;" spelling with the literal text
		/// "&amp;#xA;" and leaves any other markup unchanged. A null strHtml throws
		/// NullReferenceException.
		/// </summary>
		private string GetXMLMultiLineString(string strHtml)
		{
			return strHtml.Replace("<br/>", "&#xA;").Replace("<br />", "&#xA;");
		}
		/// <summary>
		/// Children are appended in a fixed order: ZFSet, EconomicPS, TechPS, then the
		/// getZhpsElement result. For type codes other than 6 and 12, the getQtpsESElement result
		/// comes last.
		/// </summary>
		private System.Xml.XmlElement getXXPSElement(System.Xml.XmlDocument pDoc)
		{
			System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "XXPS", "");
			xmlElement.AppendChild(this.getZFSetElement(pDoc));
			xmlElement.AppendChild(this.getEconomicPSElement(pDoc));
			xmlElement.AppendChild(this.getTechPSElement(pDoc));
			xmlElement.AppendChild(this.getZhpsElement(pDoc));
			// The same two codes also drop the fourth ZFMX row in getZFSetElement, so the extra
			// part and its score row are either both present or both absent.
			string biaoShuValue = this.GetBiaoShuValue("招标方式及资格审查方式组合值");
			if (biaoShuValue != "6" && biaoShuValue != "12")
			{
				xmlElement.AppendChild(this.getQtpsESElement(pDoc));
			}
			return xmlElement;
		}
		/// <summary>
		/// Appends ZFMX rows whose hard-coded Xh values come out in order: 1 economic, 2 technical,
		/// 3 business and, except for codes 6 and 12, 4 project management. The type code is read
		/// here only to decide on row 4.
		/// </summary>
		private System.Xml.XmlElement getZFSetElement(System.Xml.XmlDocument pDoc)
		{
			string biaoShuValue = this.GetBiaoShuValue("招标方式及资格审查方式组合值");
			System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "ZFSet", "");
			xmlElement.AppendChild(this.GetJingJiPingFengElement(pDoc));
			xmlElement.AppendChild(this.GetTechPingFengElement(pDoc));
			xmlElement.AppendChild(this.GetEcomicPingFengElement(pDoc));
			if (biaoShuValue != "6" && biaoShuValue != "12")
			{
				xmlElement.AppendChild(this.GetOtherPingFengElement(pDoc));
			}
			return xmlElement;
		}
		/// <summary>
		/// Picks the technical total from one of four keys by type code. The value is copied as a
		/// string with no numeric check, and Fz and Qz both receive it.
		/// </summary>
		private System.Xml.XmlElement GetTechPingFengElement(System.Xml.XmlDocument pDoc)
		{
			string strFz = "0";
			// For example, code "9" reads the "方案设计文件总分" key. If that key is empty or null, Fz is
			// "0". A code outside the listed cases matches no branch and keeps the initial "0".
			switch (this.GetBiaoShuValue("招标方式及资格审查方式组合值"))
			{
			case "1":
			case "7":
				if (!string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准技术部分专业工程设计文件总分")))
				{
					strFz = this.GetBiaoShuValue("评分标准技术部分专业工程设计文件总分");
				}
				else
				{
					strFz = "0";
				}
				break;
			case "2":
			case "3":
			case "8":
			case "9":
				if (!string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准技术部分方案设计文件总分")))
				{
					strFz = this.GetBiaoShuValue("评分标准技术部分方案设计文件总分");
				}
				else
				{
					strFz = "0";
				}
				break;
			case "4":
			case "5":
			case "10":
			case "11":
				if (!string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准技术部分初步设计文件总分")))
				{
					strFz = this.GetBiaoShuValue("评分标准技术部分初步设计文件总分");
				}
				else
				{
					strFz = "0";
				}
				break;
			case "6":
			case "12":
				if (!string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准技术部分项目管理组织方案总分")))
				{
					strFz = this.GetBiaoShuValue("评分标准技术部分项目管理组织方案总分");
				}
				else
				{
					strFz = "0";
				}
				break;
			}
			System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "ZFMX", "");
			xmlElement.SetAttribute("Xh", "2");
			xmlElement.SetAttribute("ZfName", "技术标");
			xmlElement.SetAttribute("ZfLx", "2");
			xmlElement.SetAttribute("Fz", strFz);
			xmlElement.SetAttribute("Qz", strFz);
			return xmlElement;
		}
		/// <summary>
		/// Reads the business total, with "0" when it is empty or null. Xh and ZfLx are both "3",
		/// and Fz and Qz share the value.
		/// </summary>
		private System.Xml.XmlElement GetEcomicPingFengElement(System.Xml.XmlDocument pDoc)
		{
			string strFz = string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准商务标总分")) ? "0" : this.GetBiaoShuValue("评分标准商务标总分");
			System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "ZFMX", "");
			xmlElement.SetAttribute("Xh", "3");
			xmlElement.SetAttribute("ZfName", "商务标");
			xmlElement.SetAttribute("ZfLx", "3");
			xmlElement.SetAttribute("Fz", strFz);
			xmlElement.SetAttribute("Qz", strFz);
			return xmlElement;
		}
		/// <summary>
		/// Reads the economic total, with "0" when it is empty or null. Xh and ZfLx are both "1".
		/// </summary>
		private System.Xml.XmlElement GetJingJiPingFengElement(System.Xml.XmlDocument pDoc)
		{
			string strFz = string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准经济标总分")) ? "0" : this.GetBiaoShuValue("评分标准经济标总分");
			System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "ZFMX", "");
			xmlElement.SetAttribute("Xh", "1");
			xmlElement.SetAttribute("ZfName", "经济标");
			xmlElement.SetAttribute("ZfLx", "1");
			xmlElement.SetAttribute("Fz", strFz);
			xmlElement.SetAttribute("Qz", strFz);
			return xmlElement;
		}
		/// <summary>
		/// Reads the same key that GetTechPingFengElement uses for codes 6 and 12. getZFSetElement
		/// adds this row only for the other codes, so that key feeds the technical row in one case
		/// and this row in the other.
		/// </summary>
		private System.Xml.XmlElement GetOtherPingFengElement(System.Xml.XmlDocument pDoc)
		{
			string strFz = string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准技术部分项目管理组织方案总分")) ? "0" : this.GetBiaoShuValue("评分标准技术部分项目管理组织方案总分");
			System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "ZFMX", "");
			xmlElement.SetAttribute("Xh", "4");
			xmlElement.SetAttribute("ZfName", "项目管理组织方案");
			xmlElement.SetAttribute("ZfLx", "4");
			xmlElement.SetAttribute("Fz", strFz);
			xmlElement.SetAttribute("Qz", strFz);
			return xmlElement;
		}
		/// <summary>
		/// The new EconomicPS element goes to getEconomicCSElement by ref, and the price rows are
		/// appended into it. The helper's return value is that same element, so ignoring it loses
		/// nothing.
		/// </summary>
		private System.Xml.XmlElement getEconomicPSElement(System.Xml.XmlDocument pDoc)
		{
			System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "EconomicPS", "");
			this.getEconomicCSElement(pDoc, ref xmlElement);
			return xmlElement;
		}
		/// <summary>
		/// Appends price rows to pEcomicES and returns the same element. Codes 6 and 12 take the
		/// first branch; every other code takes the else branch, which always appends one row.
		/// </summary>
		private System.Xml.XmlElement getEconomicCSElement(System.Xml.XmlDocument pDoc, ref System.Xml.XmlElement pEcomicES)
		{
			string str = string.Empty;
			System.Data.DataTable dataTable = new System.Data.DataTable("json");
			int nXh = 1;
			string strJZZGS = string.Empty;
			string strJZZGSParams = string.Empty;
			string strPsbzText = string.Empty;
			string strGSParams = string.Empty;
			string strHighKF = string.Empty;
			string strLowKF = string.Empty;
			string strZBFS = string.Empty;
			strZBFS = this.GetBiaoShuValue("招标方式及资格审查方式组合值");
			// Types 6 and 12 can emit up to three price rows, one for each base-price method that
			// is ticked, numbered by nXh. If no method is ticked, no price row is added. Every
			// other type always emits exactly one row with Xh "1".
			if (strZBFS.CompareTo("6") == 0 || 0 == strZBFS.CompareTo("12"))
			{
				strJZZGS = "";
				strJZZGSParams = "";
				strPsbzText = "";
				// These two deduction rates are read once and shared by all three methods below.
				strHighKF = this.GetBiaoShuValue("评分标准初步设计已完成阶段评标价高于基准价扣分标准");
				strLowKF = this.GetBiaoShuValue("评分标准初步设计已完成阶段评标价低于基准价扣分标准");
				// For example, a high rate of "0.5" and a low rate of "0.2" give
				// "[A1]:0.5,[A2]:0.2". A1 is the high rate, while the Psbz sentence names the low
				// rate first.
				strGSParams = string.Format("[A1]:{0},[A2]:{1}", strHighKF, strLowKF);
				strPsbzText = string.Format("投标报价相对评标基准价每低1%扣分值{0}分；每高1%扣分值{1}分；偏离不足1%的，按照插入法计算得分。", strLowKF, strHighKF);
				string strKFText = string.Format("投标报价相对评标基准价每低1%扣分值{0}分；每高1%扣分值{1}分；偏离不足1%的，按照插入法计算得分。", strLowKF, strHighKF);
				string strPsbz = "该项评审因素是否设立，由招标人自主确定，本项指标用于对工程总承包报价中不合理报价的评价，以下评审方法供参考：\r\n1．工程总承包报价是否与招标范围相一致；\r\n2．工程总承包报价是否与投标项目管理组织方案相匹配；\r\n3．工程总承包报价中的风险金计取是否明确、合理。\r\n说明：1.评标价指经澄清、补正和修正算术计算错误的投标报价；\r\n2.有效投标文件是指未被评标委员会判定为无效标的投标文件。";
				bool bMethod1 = false;
				bool bMethod2 = false;
				bool bMethod3 = false;
				// A method counts as ticked only when its key's value compares equal to "1". An
				// empty value or any other value leaves the flag false.
				if (0 == this.GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法一").CompareTo("1"))
				{
					bMethod1 = true;
				}
				if (0 == this.GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法二").CompareTo("1"))
				{
					bMethod2 = true;
				}
				if (0 == this.GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法三").CompareTo("1"))
				{
					bMethod3 = true;
				}
				if (bMethod1)
				{
					// Method one uses a fixed formula and fixed parameters; no settings feed them.
					strJZZGS = "avg3_jsnew([num1],[num2])";
					strJZZGSParams = "[num1]:20,[num2]:20";
					// strPsbzText is overwritten for each method, so each row's Psbz carries only its
					// own method text plus the shared deduction sentence.
					strPsbzText = "方法一：以有效投标文件的评标价（评标价是指经澄清、补正和修正算术计算错误的投标报价，下同）算术平均值为A〔当有效投标文件≥7家时，去掉最高和最低20%（四舍五入取整）后进行平均；当有效投标文件4-6家时，剔除最高报价后进行算术平均；当有效投标文件＜4时，则次低报价作为投标平均价A〕。\r\n评标基准价 =A×K，K 值在开标时由招标人随机抽取确定，K 值的取值范围为 95%-98%。" + strKFText + "有效投标文件是指进入第二阶段评审入围且初步评审合格的投标文件。";
					System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "EconomicCS", "");
					xmlElement.SetAttribute("Xh", nXh.ToString());
					xmlElement.SetAttribute("Psys", "投标报价");
					xmlElement.SetAttribute("IsZJF", "1");
					xmlElement.SetAttribute("AutoCalc", "1");
					xmlElement.SetAttribute("DFFS", "1");
					xmlElement.SetAttribute("MinDF", "0");
					// MaxDF is the same for every row: the price review total, or "0" when it is
					// empty or null.
					xmlElement.SetAttribute("MaxDF", string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准报价评审总分")) ? "0" : this.GetBiaoShuValue("评分标准报价评审总分"));
					xmlElement.SetAttribute("JZZGS", strJZZGS);
					xmlElement.SetAttribute("JZZGSParams", strJZZGSParams);
					xmlElement.SetAttribute("GS", "if([A1],[A2])");
					xmlElement.SetAttribute("GSParams", strGSParams);
					xmlElement.SetAttribute("ZHDJGS", "");
					xmlElement.SetAttribute("ZHDJParams", "");
					xmlElement.SetAttribute("Psbz", strPsbzText);
					xmlElement.SetAttribute("EconomicPWS", "-999");
					xmlElement.SetAttribute("PingFenMethod", "0");
					xmlElement.SetAttribute("IsMustPass", "0");
					xmlElement.SetAttribute("PFDMapUrl", "2.1");
					xmlElement.SetAttribute("PFDDangCi", "0");
					xmlElement.SetAttribute("PFDMapDesp", "");
					pEcomicES.AppendChild(xmlElement);
					nXh++;
				}
				if (bMethod2)
				{
					// The K2 value is inserted verbatim. For example, "0.95" gives
					// "[num1]:20,[num2]:20,[K2]:0.95", and an empty value leaves "[K2]:" with
					// nothing after it.
					string biaoShuValue = this.GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法二K2值");
					strJZZGS = "avg4_jsnew([num1],[num2],[K2])";
					strJZZGSParams = string.Format("[num1]:20,[num2]:20,[K2]:{0}", biaoShuValue);
					strPsbzText = "方法二：以有效投标文件的评标价算术平均值为A〔当有效投标文件≥7家时，去掉最高和最低20%（四舍五入取整）后进行平均；当有效投标文件4-6家时，剔除最高报价后进行算术平均；当有效投标文件＜4时，则次低报价作为投标平均价A〕，招标控制价为B，则:\r\n评标基准价=A×K1×Q1+B×K2×Q2\r\nQ2=1-Q1, Q1取值范围为65%～85%；K1 的取值范围为 95%～98%；Q1、K1 值在开标时由招标人随机抽取确定。K2 的取值范围，建筑工程为90%～100%，装饰、安装为88%～100%，市政工程为86%～100%，园林绿化工程为84%～100%，其他工程 88%～100%。K2由招标人在招标文件中明确。" + strKFText + "有效投标文件是指进入第二阶段评审入围且初步评审合格的投标文件。";
					System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "EconomicCS", "");
					xmlElement.SetAttribute("Xh", nXh.ToString());
					xmlElement.SetAttribute("Psys", "投标报价");
					xmlElement.SetAttribute("IsZJF", "1");
					xmlElement.SetAttribute("AutoCalc", "1");
					xmlElement.SetAttribute("DFFS", "1");
					xmlElement.SetAttribute("MinDF", "0");
					xmlElement.SetAttribute("MaxDF", string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准报价评审总分")) ? "0" : this.GetBiaoShuValue("评分标准报价评审总分"));
					xmlElement.SetAttribute("JZZGS", strJZZGS);
					xmlElement.SetAttribute("JZZGSParams", strJZZGSParams);
					xmlElement.SetAttribute("GS", "if([A1],[A2])");
					xmlElement.SetAttribute("GSParams", strGSParams);
					xmlElement.SetAttribute("ZHDJGS", "");
					xmlElement.SetAttribute("ZHDJParams", "");
					xmlElement.SetAttribute("Psbz", strPsbzText);
					xmlElement.SetAttribute("EconomicPWS", "-999");
					xmlElement.SetAttribute("PingFenMethod", "0");
					xmlElement.SetAttribute("IsMustPass", "0");
					xmlElement.SetAttribute("PFDMapUrl", "2.1");
					xmlElement.SetAttribute("PFDDangCi", "0");
					xmlElement.SetAttribute("PFDMapDesp", "");
					pEcomicES.AppendChild(xmlElement);
					// nXh only advances when a row is appended, so the rows are always numbered 1,
					// 2, 3 with no gaps, whichever methods are ticked.
					nXh++;
				}
				if (bMethod3)
				{
					// Method three uses a fixed formula with "[B1]:100" and no settings.
					strJZZGS = "cd*[B1]%";
					strJZZGSParams = "[B1]:100";
					strPsbzText = "方法三：以有效投标文件的次低评标价为评标基准价。" + strKFText + "有效投标文件是指进入第二阶段评审入围且初步评审合格的投标文件。";
					System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "EconomicCS", "");
					xmlElement.SetAttribute("Xh", nXh.ToString());
					xmlElement.SetAttribute("Psys", "投标报价");
					xmlElement.SetAttribute("IsZJF", "1");
					xmlElement.SetAttribute("AutoCalc", "1");
					xmlElement.SetAttribute("DFFS", "1");
					xmlElement.SetAttribute("MinDF", "0");
					xmlElement.SetAttribute("MaxDF", string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准报价评审总分")) ? "0" : this.GetBiaoShuValue("评分标准报价评审总分"));
					xmlElement.SetAttribute("JZZGS", strJZZGS);
					xmlElement.SetAttribute("JZZGSParams", strJZZGSParams);
					xmlElement.SetAttribute("GS", "if([A1],[A2])");
					xmlElement.SetAttribute("GSParams", strGSParams);
					xmlElement.SetAttribute("ZHDJGS", "");
					xmlElement.SetAttribute("ZHDJParams", "");
					xmlElement.SetAttribute("Psbz", strPsbzText);
					xmlElement.SetAttribute("EconomicPWS", "-999");
					xmlElement.SetAttribute("PingFenMethod", "0");
					xmlElement.SetAttribute("IsMustPass", "0");
					xmlElement.SetAttribute("PFDMapUrl", "2.1");
					xmlElement.SetAttribute("PFDDangCi", "0");
					xmlElement.SetAttribute("PFDMapDesp", "");
					pEcomicES.AppendChild(xmlElement);
					nXh++;
				}
			}
			else
			{
				// The high-side rate is read for method one; method two below replaces it.
				strHighKF = this.GetBiaoShuValue("评分标准评标价高于基准价扣分标准");
				// Methods one and two are checked in this order and write the same variables. When
				// both are ticked, the row carries method two's formula, parameters and text. When
				// neither is ticked, JZZGS, GSParams and Psbz remain empty strings.
				if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法一").CompareTo("1"))
				{
					strJZZGS = "least";
					// A2 is fixed at 0 because method one only deducts for prices above the base
					// price.
					strGSParams = string.Format("[A1]:{0},[A2]:0", strHighKF);
					strPsbzText = string.Format("方法一：以有效投标文件的最低评标价为评标基准价。评标价等于评标基准价的得满分，每高1%扣{0}分。偏离不足1%的，按照插入法计算得分。\r\n有效投标文件是指进入第二阶段评审入围且初步评审合格的投标文件。", strHighKF);
				}
				if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二").CompareTo("1"))
				{
					strJZZGS = "avg()";
					// These fixed rates replace the value read above, so method two's deductions
					// do not depend on any setting.
					strHighKF = "0.6";
					strLowKF = "0.1";
					strGSParams = string.Format("[A1]:{0},[A2]:{1}", strHighKF, strLowKF);
					strPsbzText = "方法二：以有效投标文件的评标价进行算术平均，该平均值下浮3%—7%（具体数值由招标人在";
					System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
					// Each rate whose key equals "1" is appended to both the text and arrayList.
					// The fixed order of the checks keeps the rates ascending from 3% to 7%.
					if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数3%").CompareTo("1"))
					{
						strPsbzText += "3%、";
						arrayList.Add("3%");
					}
					if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数3.5%").CompareTo("1"))
					{
						strPsbzText += "3.5%、";
						arrayList.Add("3.5%");
					}
					if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数4%").CompareTo("1"))
					{
						strPsbzText += "4%、";
						arrayList.Add("4%");
					}
					if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数4.5%").CompareTo("1"))
					{
						strPsbzText += "4.5%、";
						arrayList.Add("4.5%");
					}
					if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数5%").CompareTo("1"))
					{
						strPsbzText += "5%、";
						arrayList.Add("5%");
					}
					if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数5.5%").CompareTo("1"))
					{
						strPsbzText += "5.5%、";
						arrayList.Add("5.5%");
					}
					if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数6%").CompareTo("1"))
					{
						strPsbzText += "6%、";
						arrayList.Add("6%");
					}
					if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数6.5%").CompareTo("1"))
					{
						strPsbzText += "6.5%、";
						arrayList.Add("6.5%");
					}
					if (0 == this.GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数7%").CompareTo("1"))
					{
						strPsbzText += "7%、";
						arrayList.Add("7%");
					}
					// Drops the trailing "、" left by the last ticked rate, when one was ticked. For
					// example, ticking 3% and 5% gives "…在3%、5%".
					if (arrayList.Count > 0) strPsbzText = strPsbzText.Substring(0, strPsbzText.Length - 1);
					// Joins the ticked rates with ";". For example, 3% and 5% give "3%;5%".
					for (int i = 0; i < arrayList.Count; i++)
					{
						if (i == 0)
						{
							strJZZGSParams = arrayList[i].ToString();
						}
						else
						{
							strJZZGSParams = string.Format("{0};{1}", strJZZGSParams, arrayList[i].ToString());
						}
					}
					strJZZGSParams = "";
					// The low deduction (strLowKF) is placed before the high one (strHighKF). With the
					// fixed values this reads "每低…1%扣0.1分；每高…1%扣 0.6分".
					strPsbzText += string.Format("中开标时随机抽取）为评标基准价。评标价等于评标基准价的得满分，每低于评标基准价1%扣{0}分；每高于评标基准价1%扣 {1}分。偏离不足1%的，按照插入法计算得分。", strLowKF, strHighKF);
					strPsbzText += "\r\n有效投标文件是指进入第二阶段评审入围且初步评审合格的投标文件。";
				}
				string strPsbz = "该项评审因素是否设立，由招标人自主确定，本项指标用于对工程总承包报价中不合理报价的评价，以下评审方法供参考：\r\n1．工程总承包报价是否与招标范围相一致；\r\n2．工程总承包报价是否与投标方案设计文件相匹配；\r\n3．工程总承包报价是否与投标项目管理组织方案相匹配；\r\n4．工程总承包报价中的风险金计取是否明确、合理。";
				// The else branch appends exactly one row with Xh "1", whether or not any method
				// was ticked.
				System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "EconomicCS", "");
				xmlElement = pDoc.CreateElement("", "EconomicCS", "");
				xmlElement.SetAttribute("Xh", "1");
				xmlElement.SetAttribute("Psys", "投标报价");
				xmlElement.SetAttribute("IsZJF", "1");
				xmlElement.SetAttribute("AutoCalc", "1");
				xmlElement.SetAttribute("DFFS", "1");
				xmlElement.SetAttribute("MinDF", "0");
				xmlElement.SetAttribute("MaxDF", string.IsNullOrEmpty(this.GetBiaoShuValue("评分标准报价评审总分")) ? "0" : this.GetBiaoShuValue("评分标准报价评审总分"));
				xmlElement.SetAttribute("JZZGS", strJZZGS);
				xmlElement.SetAttribute("JZZGSParams", strJZZGSParams);
				xmlElement.SetAttribute("GS", "if([A1],[A2])");
				xmlElement.SetAttribute("GSParams", strGSParams);
				xmlElement.SetAttribute("ZHDJGS", "");
				xmlElement.SetAttribute("ZHDJParams", "");
				xmlElement.SetAttribute("Psbz", strPsbzText);
				xmlElement.SetAttribute("EconomicPWS", "-999");
				xmlElement.SetAttribute("PingFenMethod", "0");
				xmlElement.SetAttribute("IsMustPass", "0");
				xmlElement.SetAttribute("PFDMapUrl", "2.1");
				xmlElement.SetAttribute("PFDDangCi", "0");
				xmlElement.SetAttribute("PFDMapDesp", "");
				pEcomicES.AppendChild(xmlElement);
			}
			// Returns the same element that came in by ref.
			return pEcomicES;
		}
		/// <summary>
		/// Uses the same ref pattern as getEconomicPSElement: the TechPS element is filled by
		/// getTechCSElement and then returned.
		/// </summary>
		private System.Xml.XmlElement getTechPSElement(System.Xml.XmlDocument pDoc)
		{
			System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "TechPS", "");
			this.getTechCSElement(pDoc, ref xmlElement);
			return xmlElement;
		}
		/// <summary>
		/// Selects which JSON criteria key to read by type code. Codes are paired as 1/7, 2/8, 3/9,
		/// 4/10, 5/11 and 6/12; any other code yields an empty string.
		/// </summary>
		private System.Xml.XmlElement getTechCSElement(System.Xml.XmlDocument pDoc, ref System.Xml.XmlElement pTechEs)
		{
			string json = "";
			int num = 1;
			string biaoShuValue = this.GetBiaoShuValue("招标方式及资格审查方式组合值");
			System.Data.DataTable dataTable = new System.Data.DataTable("json");
			switch (biaoShuValue)
			{
			case "1":
			case "7":
				json = this.GetBiaoShuValue("评分标准专业工程设计文件评分标准");
				break;
			case "2":
			case "8":
				json = this.GetBiaoShuValue("评分标准房屋建筑工程方案设计文件评分标准");
				break;
			case "3":
			case "9":
				json = this.GetBiaoShuValue("评分标准园林景观等市政工程方案设计文件评分标准");
				break;
			case "4":
			case "10":
				json = this.GetBiaoShuValue("评分标准房屋建筑工程初步设计文件评分标准");
				break;
			case "5":
			case "11":
				json = this.GetBiaoShuValue("评分标准园林景观等市政工程工程初步设计文件评分标准");
				break;
			case "6":
			case "12":
				json = this.GetBiaoShuValue("评分标准初步设计完成阶段项目管理组织方案评分标准");
				break;
			default:
				json = "";
				break;
			}
			// The criteria are turned into a DataTable and passed to the five-argument
			// GetTechCSElement with group number "1" and map value "3.2".
			dataTable = this.GetJLFASelectDataTableFromJson(json);
			this.GetTechCSElement(pDoc, ref pTechEs, dataTable, num.ToString(), "3.2");
			num++;
			return pTechEs;
		}
		/// <summary>
		/// Appends one EconomicCS row to pEcomicPS for each DataTable row, in table order. An empty
		/// table adds nothing.
		/// </summary>
		private void GetEcomicCSElement(System.Xml.XmlDocument pDoc, ref System.Xml.XmlElement pEcomicPS, System.Data.DataTable dt, string strZXH, string strPFDMapUrl)
		{
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				int nRow = i + 1;
				// Numbers each row as group.row. For example, strZXH "2" with the first table row
				// gives "2.1", and the third row gives "2.3".
				string strXh = string.Format("{0}.{1}", strZXH, nRow.ToString());
				// The table must have Psys, Psbz, MaxDF and MinDF columns; a missing column makes
				// the DataRow indexer throw ArgumentException. A DBNull cell becomes an empty
				// string through ToString.
				string strPsys = dt.Rows[i]["Psys"].ToString();
				string strPsbz = dt.Rows[i]["Psbz"].ToString();
				string strMaxDF = dt.Rows[i]["MaxDF"].ToString();
				string strMinDF = dt.Rows[i]["MinDF"].ToString();
				System.Xml.XmlElement xmlElement = pDoc.CreateElement("", "EconomicCS", "");
				xmlElement.SetAttribute("Xh", strXh);
				xmlElement.SetAttribute("Psys", strPsys);
				// These rows are always IsZJF "0", AutoCalc "0" and PingFenMethod "2", with empty
				// formula attributes. This differs from the auto-calculated price rows built in
				// getEconomicCSElement.
				xmlElement.SetAttribute("IsZJF", "0");
				xmlElement.SetAttribute("AutoCalc", "0");
				xmlElement.SetAttribute("DFFS", "1");
				xmlElement.SetAttribute("MinDF", "0");
				xmlElement.SetAttribute("MaxDF", strMaxDF);
				xmlElement.SetAttribute("JZZGS", "");
				xmlElement.SetAttribute("JZZGSParams", "");
				xmlElement.SetAttribute("GS", "");
				xmlElement.SetAttribute("GSParams", "");
				xmlElement.SetAttribute("ZHDJGS", "");
				xmlElement.SetAttribute("ZHDJParams", "");
				xmlElement.SetAttribute("Psbz", strPsbz);
				xmlElement.SetAttribute("EconomicPWS", "-3");
				xmlElement.SetAttribute("PingFenMethod", "2");
				xmlElement.SetAttribute("IsMustPass", "0");
				// The map value is taken from the caller rather than fixed, so each group of rows
				// can carry its own value.
				xmlElement.SetAttribute("PFDMapUrl", strPFDMapUrl);
				xmlElement.SetAttribute("PFDDangCi", "0");
				xmlElement.SetAttribute("PFDMapDesp", "");
				pEcomicPS.AppendChild(xmlElement);
			}
		}
	}
}
