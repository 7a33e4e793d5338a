/*
 * Builds the XML fragments for a bid package: the ordered bid-file directory, the
 * evaluation-method settings and four review checklists. Each method takes the target XmlDocument,
 * creates elements owned by it and returns a new element that is not yet attached, so the caller
 * decides where it goes in the tree. Only the directory and the evaluation method read tender
 * settings, through GetBiaoShuValue; the checklists are built from literals alone. No call order
 * is needed between the methods. The qualification checklist's PFDMapUrl value "1.11" is the same
 * string the directory gives as FileCatalog to 资格审查资料, so renumbering one leaves the other
 * unchanged.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Web;
using DevExpress.XtraEditors;

namespace ZBTools.BLL
{
    partial class ZBBLL
    {

        #region 投标文件目录结构点(投标文件与招标文件要一致)      
        /// <summary>
        /// Builds the TBFileTender element whose TBFileMx children list the directory in order: 封面,
        /// the 商务标 group (catalog 1.x), the 经济标 group (2.x), the 技术标 group (3.x) and, only when
        /// 定标方式 is "1", the 定标材料 group (4.x). Fixed entries are always written, and optional ones
        /// depend on settings read through GetBiaoShuValue. Xh is a running sequence over the
        /// appended entries, while FileCatalog is mostly a fixed label. Skipping an optional entry
        /// therefore shifts the Xh of everything after it, but usually leaves FileCatalog
        /// unchanged.
        /// </summary>
        private XmlElement getTBFileTenderElement(XmlDocument pDoc)
        {
            // An empty prefix and empty namespace URI give an unqualified element. It belongs to
            // pDoc but stays outside the document tree until the caller appends the returned
            // element.
            XmlElement rtnElement = pDoc.CreateElement("", "TBFileTender", "");
            // index is the next Xh to write. Each appended TBFileMx is stamped with it and then
            // increments it, so Xh runs 1, 2, 3 and onward with no gaps, whichever optional
            // entries are skipped.
            int index = 1;
            #region
            // Every directory entry sets the same seven attributes in the same order. FileBase64
            // is always written as an empty string in this method.
            XmlElement itemElem = pDoc.CreateElement("", "TBFileMx", "");
            //1-------------------------
            itemElem.SetAttribute("Xh", index.ToString());
            itemElem.SetAttribute("FileName", "封面");
            itemElem.SetAttribute("FileLx", "12");
            itemElem.SetAttribute("FileBase64", string.Empty);
            // FileCatalog is stored as text. "0" is used only for this cover, which sits outside
            // the numbered groups 1 to 4.
            itemElem.SetAttribute("FileCatalog", "0");
            itemElem.SetAttribute("DisplayType", "1");
            itemElem.SetAttribute("IsNeedQianZhang", "1");
            rtnElement.AppendChild(itemElem);
            index++;//2
            //2--------------------------
            itemElem = pDoc.CreateElement("", "TBFileMx", "");
            itemElem.SetAttribute("Xh", index.ToString());
            itemElem.SetAttribute("FileName", "商务标");
            // FileLx is "-1" only on the group headings 商务标, 经济标, 技术标 and the first 定标材料 entry.
            // The other entries use "12" or "7".
            itemElem.SetAttribute("FileLx", "-1");
            itemElem.SetAttribute("FileBase64", string.Empty);
            itemElem.SetAttribute("FileCatalog", "1");
            itemElem.SetAttribute("DisplayType", "1");
            itemElem.SetAttribute("IsNeedQianZhang", "1");
            rtnElement.AppendChild(itemElem);
            index++;//3
            //3--------------------
            itemElem = pDoc.CreateElement("", "TBFileMx", "");
            itemElem.SetAttribute("Xh", index.ToString());
            // The heading and the cover of each group are unconditional, so the 商务标 group always
            // starts with Xh 2 and 3 after the cover's Xh 1.
            itemElem.SetAttribute("FileName", "商务标封面");
            itemElem.SetAttribute("FileLx", "12");
            itemElem.SetAttribute("FileBase64", string.Empty);
            itemElem.SetAttribute("FileCatalog", "1.1");
            itemElem.SetAttribute("DisplayType", "1");
            itemElem.SetAttribute("IsNeedQianZhang", "1");
            rtnElement.AppendChild(itemElem);
            index++;//4
            //4-----------------------
            if (0 == GetBiaoShuValue("构成投标文件的材料商务标投标函及投标函附录").CompareTo("1"))
            {
                // Entered only when the setting text equals "1". Any other value, including an
                // empty string, leaves out 投标函 and 投标函附录 together. CompareTo is called on the
                // returned string, so a null return would throw NullReferenceException instead of
                // skipping the block.
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                // When this block runs, index is 4 on entry, so 投标函 gets Xh 4 and 投标函附录 gets Xh 5.
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "投标函");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", "1.2");
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "1");
                rtnElement.AppendChild(itemElem);
                index++;//5
                //5------------------------------
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "投标函附录");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", "1.3");
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "1");
                rtnElement.AppendChild(itemElem);
                index++;//6
            }
            //6-----------------------
            if (0 == GetBiaoShuValue("构成投标文件的材料商务标法定代表人身份证明").CompareTo("1"))
            {

                // One setting controls both 法定代表人身份证明 (1.4) and 授权委托书 (1.5). Their catalog labels
                // are fixed, so when the 投标函 block was skipped the catalog goes from 1.1 straight
                // to 1.4 while Xh stays contiguous. In that case 法定代表人身份证明 gets Xh 4 instead of 6.
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "法定代表人身份证明");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", "1.4");
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "1");
                rtnElement.AppendChild(itemElem);
                index++;//7
                //7---------------
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "授权委托书");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", "1.5");
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "1");
                rtnElement.AppendChild(itemElem);
                index++;//8
            }
            //8--------------------------
            {// 投标保证金必填
            // The braces only scope this block; 投标保证金 is appended unconditionally at catalog 1.6.
            // Its Xh is 4 when both preceding optional pairs are absent and 8 when both are
            // present.
            itemElem = pDoc.CreateElement("", "TBFileMx", "");
            itemElem.SetAttribute("Xh", index.ToString());
            itemElem.SetAttribute("FileName", "投标保证金");
            itemElem.SetAttribute("FileLx", "12");
            itemElem.SetAttribute("FileBase64", string.Empty);
            itemElem.SetAttribute("FileCatalog", "1.6");
            itemElem.SetAttribute("DisplayType", "1");
            itemElem.SetAttribute("IsNeedQianZhang", "1");
            rtnElement.AppendChild(itemElem);
            index++;//9
            }
            //9----------------------
            int catelog = 7;


            // catelog holds the next minor number under group 1 for the two plan tables and starts
            // at 7, directly after 投标保证金's 1.6. Only these two tables take their FileCatalog from
            // it. With both included they get 1.7 and 1.8; with only 拟分包计划表 included, that table
            // gets 1.7.
            if (0 == GetBiaoShuValue("构成投标文件的材料商务标拟再发包计划表").CompareTo("1"))
            {
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "拟再发包计划表");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                // string.Format joins the group number with catelog, so catelog 7 gives "1.7".
                // catelog is advanced only when this entry is actually added.
                itemElem.SetAttribute("FileCatalog", string.Format("1.{0}", catelog.ToString()));
                itemElem.SetAttribute("DisplayType", "1");
                // From here on within the 商务标 group, IsNeedQianZhang is "0"; every entry up to
                // 投标保证金 uses "1".
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                rtnElement.AppendChild(itemElem);
                index++;//10
                catelog += 1;//8
            }
            //10-------------------
            if (0 == GetBiaoShuValue("构成投标文件的材料商务标拟分包计划表").CompareTo("1"))
            {
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "拟分包计划表");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", string.Format("1.{0}", catelog.ToString()));
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                rtnElement.AppendChild(itemElem);
                index++;//11
                catelog += 1;//9
            }
            //11--------------------
            itemElem = pDoc.CreateElement("", "TBFileMx", "");
            // 资格审查资料 is always appended with the literal label 1.11, independent of catelog. Its
            // catalog number stays put whether or not the plan tables are included. Every item in
            // GetHSZiGeCheckElement carries the same "1.11" string as PFDMapUrl.
            itemElem.SetAttribute("Xh", index.ToString());
            itemElem.SetAttribute("FileName", "资格审查资料");
            itemElem.SetAttribute("FileLx", "12");
            itemElem.SetAttribute("FileBase64", string.Empty);
            itemElem.SetAttribute("FileCatalog", "1.11");
            itemElem.SetAttribute("DisplayType", "1");
            itemElem.SetAttribute("IsNeedQianZhang", "0");
            rtnElement.AppendChild(itemElem);
            index++;//12
            catelog += 1;//10
            //12--------------------
            if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料").CompareTo("1"))
            {
                // 其他资料 is a container: it is created first, receives its TBFileOther children
                // below, and only then is appended to the directory. Its Xh is the next running
                // value after 资格审查资料.
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "其他资料");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", "1.12");
                // DisplayType is "10" only on this container; every other directory entry uses
                // "1".
                itemElem.SetAttribute("DisplayType", "10");
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                // xhOther numbers the children separately from index, starting at 1 and rising
                // only for children actually added. For example, with only the first and third
                // sub-settings equal to "1", the children get Xh 1 and 2.
                int xhOther = 1;
                //----------------
                XmlElement otherElement;
                // Each sub-setting is checked on its own. If none of the three equals "1", 其他资料 is
                // still appended, but with no TBFileOther children.
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料近年发生的重大诉讼及仲裁情况").CompareTo("1"))
                {
                    otherElement = pDoc.CreateElement("", "TBFileOther", "");
                    // Children use OtherFileBase64 instead of FileBase64 and carry only Xh,
                    // FileName and that attribute. They have no catalog of their own.
                    otherElement.SetAttribute("Xh", xhOther.ToString());
                    otherElement.SetAttribute("FileName", "近年发生的重大诉讼及仲裁情况");
                    otherElement.SetAttribute("OtherFileBase64", string.Empty);
                    itemElem.AppendChild(otherElement);
                    xhOther++;
                }
                //--------------
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料正在实施和新承接的项目情况表").CompareTo("1"))
                {
                    otherElement = pDoc.CreateElement("", "TBFileOther", "");
                    otherElement.SetAttribute("Xh", xhOther.ToString());
                    otherElement.SetAttribute("FileName", "正在实施和新承接的项目情况表");
                    otherElement.SetAttribute("OtherFileBase64", string.Empty);
                    itemElem.AppendChild(otherElement);
                    xhOther++;
                }
                //--------------------
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料自拟内容").CompareTo("1"))
                {
                    otherElement = pDoc.CreateElement("", "TBFileOther", "");
                    otherElement.SetAttribute("Xh", xhOther.ToString());
                    // This child's FileName is not fixed text but the value of a second setting.
                    // Whatever that setting holds, including an empty string, becomes the name.
                    otherElement.SetAttribute("FileName", this.GetBiaoShuValue("构成投标文件的材料商务标其他资料内容"));
                    otherElement.SetAttribute("OtherFileBase64", string.Empty);
                    itemElem.AppendChild(otherElement);
                    xhOther++;
                }
                rtnElement.AppendChild(itemElem);
                // Only the container consumes an Xh value. Its TBFileOther children are numbered
                // by xhOther and do not advance index.
                index++;//13
                catelog += 1;//11
            }
            //13----------------------
            itemElem = pDoc.CreateElement("", "TBFileMx", "");
            // The 经济标 heading and its cover are fixed at catalog 2 and 2.1. Like the 商务标 entries,
            // they carry IsNeedQianZhang "1", and they are the last entries in this method to do
            // so.
            itemElem.SetAttribute("Xh", index.ToString());
            itemElem.SetAttribute("FileName", "经济标");
            itemElem.SetAttribute("FileLx", "-1");
            itemElem.SetAttribute("FileBase64", string.Empty);
            itemElem.SetAttribute("FileCatalog", "2");
            itemElem.SetAttribute("DisplayType", "1");
            itemElem.SetAttribute("IsNeedQianZhang", "1");
            rtnElement.AppendChild(itemElem);
            index++;//14
            //14--------------------------
            itemElem = pDoc.CreateElement("", "TBFileMx", "");
            itemElem.SetAttribute("Xh", index.ToString());
            itemElem.SetAttribute("FileName", "经济标封面");
            itemElem.SetAttribute("FileLx", "12");
            itemElem.SetAttribute("FileBase64", string.Empty);
            itemElem.SetAttribute("FileCatalog", "2.1");
            itemElem.SetAttribute("DisplayType", "1");
            itemElem.SetAttribute("IsNeedQianZhang", "1");
            rtnElement.AppendChild(itemElem);
            index++;//15
            // catelog is reset to 2 so the optional 经济标 tables follow the cover at 2.1. With both
            // tables present they get 2.2 and 2.3; with only 投标各分项报价表 present, it gets 2.2.
            catelog = 2;  //catelog是2.2        
            //--------------
            if (0 == GetBiaoShuValue("构成投标文件的材料经济标工程总承包费用汇总表").CompareTo("1"))
            {
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "工程总承包费用汇总表");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                // Entered only when the setting equals "1". The label is built from catelog, so it
                // is "2.2" whenever it appears.
                itemElem.SetAttribute("FileCatalog", string.Format("2.{0}", catelog.ToString()));
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                rtnElement.AppendChild(itemElem);
                index++;
                catelog++;  //catelog是2.3
            }

            if (0 == GetBiaoShuValue("构成投标文件的材料经济标投标各分项报价表").CompareTo("1"))
            {
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "投标各分项报价表");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                // The label depends on whether the preceding table was added, as traced in the
                // reset comment above.
                itemElem.SetAttribute("FileCatalog", string.Format("2.{0}", catelog.ToString()));
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                rtnElement.AppendChild(itemElem);
                index++;
                catelog++;//catelog是2.4
            }

            //--------------------
            itemElem = pDoc.CreateElement("", "TBFileMx", "");
            // The 技术标 heading and its cover are fixed at catalog 3 and 3.1. Every 技术标 entry other
            // than the heading uses FileLx "7", and all of them use IsNeedQianZhang "0".
            itemElem.SetAttribute("Xh", index.ToString());
            itemElem.SetAttribute("FileName", "技术标");
            itemElem.SetAttribute("FileLx", "-1");
            itemElem.SetAttribute("FileBase64", string.Empty);
            itemElem.SetAttribute("FileCatalog", "3");
            itemElem.SetAttribute("DisplayType", "1");
            itemElem.SetAttribute("IsNeedQianZhang", "0");
            rtnElement.AppendChild(itemElem);
            index++;
            //-------------------
            itemElem = pDoc.CreateElement("", "TBFileMx", "");
            itemElem.SetAttribute("Xh", index.ToString());
            itemElem.SetAttribute("FileName", "技术标封面");
            itemElem.SetAttribute("FileLx", "7");
            itemElem.SetAttribute("FileBase64", string.Empty);
            itemElem.SetAttribute("FileCatalog", "3.1");
            itemElem.SetAttribute("DisplayType", "1");
            itemElem.SetAttribute("IsNeedQianZhang", "0");
            rtnElement.AppendChild(itemElem);
            index++;
            // catelog is reset to 2 again for the 3.x group. 设计文件 takes 3.2 when present, and
            // 项目管理组织方案 takes 3.3 after it, or 3.2 when 设计文件 is absent.
            catelog = 2; //catelog是3.2
            //--------------
            if (0 == GetBiaoShuValue("构成投标文件的材料技术标设计文件").CompareTo("1"))
            {
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "设计文件");
                itemElem.SetAttribute("FileLx", "7");
                itemElem.SetAttribute("FileBase64", string.Empty);
                // Entered only when its setting equals "1". catelog is advanced only on this path.
                itemElem.SetAttribute("FileCatalog", string.Format("3.{0}", catelog.ToString()));
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                rtnElement.AppendChild(itemElem);
                index++;
                catelog += 1;//catelog是3.3
            }
            //-------------------            
            if (0 == GetBiaoShuValue("构成投标文件的材料技术标项目管理组织方案").CompareTo("1"))
            {
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "项目管理组织方案");
                itemElem.SetAttribute("FileLx", "7");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", string.Format("3.{0}", catelog.ToString()));
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                rtnElement.AppendChild(itemElem);
                index++;
            }

            // The whole 4.x group depends on the 定标方式 setting alone. When it equals "1", three
            // entries are appended with the fixed labels 4, 4.1 and 4.2. The heading and the third
            // entry share the FileName 定标材料 and differ in FileCatalog and FileLx ("-1" versus
            // "12").
            if (0 == GetBiaoShuValue("定标方式").CompareTo("1"))
            {
                //--------------
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "定标材料");
                itemElem.SetAttribute("FileLx", "-1");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", "4");
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                rtnElement.AppendChild(itemElem);
                index++;
                //-------------------
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "定标材料封面");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", "4.1");
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                rtnElement.AppendChild(itemElem);
                index++;
                //-----------------
                itemElem = pDoc.CreateElement("", "TBFileMx", "");
                itemElem.SetAttribute("Xh", index.ToString());
                itemElem.SetAttribute("FileName", "定标材料");
                itemElem.SetAttribute("FileLx", "12");
                itemElem.SetAttribute("FileBase64", string.Empty);
                itemElem.SetAttribute("FileCatalog", "4.2");
                itemElem.SetAttribute("DisplayType", "1");
                itemElem.SetAttribute("IsNeedQianZhang", "0");
                rtnElement.AppendChild(itemElem);
                index++;
            }

            #endregion
            // Returns the detached TBFileTender element. With every optional setting and 定标方式
            // equal to "1" it holds 23 TBFileMx entries; with none of them it holds the 9
            // unconditional ones.
            return rtnElement;
        } 
        #endregion
        #region 评标办法

        //生成评标办法
        private XmlElement getPBBFSetElement(XmlDocument pDoc)
        {
            // Builds the PBBFSet element. Only PBBFCode and PBBFName depend on input, chosen from
            // the 招标方式及资格审查方式组合值 setting; every other attribute is a literal.
            XmlElement rtnElement = pDoc.CreateElement("", "PBBFSet", "");
            string pbbfCode = string.Empty;
            string pbbfName = string.Empty;
            // Values "6" and "12" select NJZHPGF_N[JS] with 综合评估法(新). Every other listed case and
            // the default select NJZHPGF[JS] with 综合评估法, so "3", "13" or an empty string all give
            // that pair. A null value matches no case label and also falls to default.
            switch (GetBiaoShuValue("招标方式及资格审查方式组合值"))
            {
                case "1":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "2":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "3":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "4":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "5":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "6":
                    pbbfCode = "NJZHPGF_N[JS]";
                    pbbfName = "综合评估法(新)";
                    break;
                case "7":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "8":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "9":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "10":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "11":
                    pbbfCode = "NJZHPGF[JS]";
                    pbbfName = "综合评估法";
                    break;
                case "12":
                    pbbfCode = "NJZHPGF_N[JS]";
                    pbbfName = "综合评估法(新)";
                    break;
                default:
                    pbbfCode = "NJZHPGF[JS]"; ;
                    pbbfName = "综合评估法";
                    break;
            }
            // Code and name are assigned together in each switch branch, so they always form one
            // of the two pairs chosen there.
            rtnElement.SetAttribute("PBBFCode", pbbfCode);
            rtnElement.SetAttribute("PBBFName", pbbfName);
            // The remaining attributes do not depend on the tender settings, so changing any of
            // them changes every PBBFSet this method produces.
            rtnElement.SetAttribute("IsAllowZGYS", "1");
            rtnElement.SetAttribute("TechAB", "1");
            rtnElement.SetAttribute("EconPFLX", "3");
            rtnElement.SetAttribute("TechPFLX", "1");
            rtnElement.SetAttribute("ZHPFLX", "1");
            rtnElement.SetAttribute("QTPFLX", "1");
            rtnElement.SetAttribute("TechPWS", "-99");
            rtnElement.SetAttribute("EconomicPWS", "-1");
            rtnElement.SetAttribute("ZhPWS", "-1");
            rtnElement.SetAttribute("QTPWS", "-99");

            // The pass rates and pass points are all written as the string "0".
            rtnElement.SetAttribute("TechPassRate", "0");
            rtnElement.SetAttribute("TechAllPassRate", "0");
            rtnElement.SetAttribute("TechPassPoint", "0");
            rtnElement.SetAttribute("ZiGeYsPassPoint", "0");
            rtnElement.SetAttribute("IsDaFenPanDingPass", "0");
            rtnElement.SetAttribute("bIsNeedShuangXinFeng", "0");
            rtnElement.SetAttribute("Remark", "0");

            // These attributes are written with empty values rather than omitted, so the element
            // always carries these attribute names.
            rtnElement.SetAttribute("PBJCalcType", "");
            rtnElement.SetAttribute("TechDFType", "");
            rtnElement.SetAttribute("EconomicDFType", "");
            rtnElement.SetAttribute("ZhDFType", "");
            rtnElement.SetAttribute("QTDFType", "");
            rtnElement.SetAttribute("Zgj", "");
            rtnElement.SetAttribute("Zlje", "");
            rtnElement.SetAttribute("TBRCalcJZZType", "");

            rtnElement.SetAttribute("EconPassRate", "0");
            rtnElement.SetAttribute("EconAllPassRate", "0");
            rtnElement.SetAttribute("ZhPassRate", "0");
            rtnElement.SetAttribute("ZhAllPassRate", "0");
            rtnElement.SetAttribute("QTPassRate", "0");
            rtnElement.SetAttribute("QTAllPassRate", "0");
            // chubuPws uses the same "-99" string as TechPWS and QTPWS.
            rtnElement.SetAttribute("chubuPws", "-99");
            return rtnElement;
        }

        #endregion
        #region 电子投标文件评审内容
        /// <summary>
        /// Builds a CBPS checklist with PSType "4" and four CBPSMX items. Each item has a running
        /// Xh, a PSYS name and a PSBZ standard text, plus PingFenMethod "1", IsMustPass "1",
        /// PFDMapUrl "0" and an empty PFDMapDesp. GetHSXingShiCheckElement builds the same content
        /// as a separate literal copy, so an edit here does not reach it.
        /// </summary>
        private XmlElement GetYSXingShiCheckElement(XmlDocument pDoc)
        {
            XmlElement rtnElement = pDoc.CreateElement("", "CBPS", "");
            rtnElement.SetAttribute("PSType", "4");
            // curPXH is written into Xh before it is incremented, so items are numbered 1 to 4 in
            // append order.
            int curPXH = 1;
            #region
            XmlElement itemElem = pDoc.CreateElement("", "CBPSMX", "");

            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "投标人名称");
            itemElem.SetAttribute("PSBZ", "与营业执照、资质证书、安全生产许可证一致");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "投标函签字盖章");
            itemElem.SetAttribute("PSBZ", "有法定代表人的电子签章并加盖法人电子印章");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "报价唯一");
            // PSBZ strings are stored verbatim as attribute values; XmlElement.SetAttribute
            // escapes any characters that need it when the document is written.
            itemElem.SetAttribute("PSBZ", "只能有一个投标文件及有效报价（招标文件要求提交备选投标的除外）");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "暗标");
            itemElem.SetAttribute("PSBZ", "符合招标文件第二章有关暗标的编制要求");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            #endregion
            return rtnElement;
        }

        /// <summary>
        /// Builds the CBPS checklist with PSType "6" and six items, numbered 1 to 6 by curPXH. Like
        /// the others, it reads no settings and sets PFDMapUrl "0" on every item.
        /// </summary>
        private XmlElement getYSXiangYingXingCheckElement(XmlDocument pDoc)
        {
            XmlElement rtnElement = pDoc.CreateElement("", "CBPS", "");
            rtnElement.SetAttribute("PSType", "6");
            int curPXH = 1;
            #region
            XmlElement itemElem = pDoc.CreateElement("", "CBPSMX", "");

            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "投标内容");
            // PSBZ texts cite clause numbers only as text; nothing in this method links them to
            // directory entries.
            itemElem.SetAttribute("PSBZ", "符合第二章“投标人须知”第1.3.1项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "工期");
            itemElem.SetAttribute("PSBZ", "投标函中载明的工期符合第二章“投标人须知”第1.3.2项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;

            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "工程质量");
            itemElem.SetAttribute("PSBZ", "投标函中载明的质量符合第二章“投标人须知”第1.3.3项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "投标有效期");
            itemElem.SetAttribute("PSBZ", "投标函附录中承诺的投标有效期符合第二章“投标人须知”第3.3.1项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;

            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "投标保证金");
            itemElem.SetAttribute("PSBZ", "符合第二章“投标人须知”第3.4.1项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "雷同性评审");
            itemElem.SetAttribute("PSBZ", "不同投标人的投标文件以及投标文件制作过程未出现雷同的情况");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;

            rtnElement.AppendChild(itemElem);

            #endregion
            return rtnElement;
        }

        /// <summary>
        /// Produces an element with the same PSType "4" and the same four items as
        /// GetYSXingShiCheckElement. The two stay identical only if both are edited together.
        /// </summary>
        private XmlElement GetHSXingShiCheckElement(XmlDocument pDoc)
        {
            XmlElement rtnElement = pDoc.CreateElement("", "CBPS", "");
            rtnElement.SetAttribute("PSType", "4");
            int curPXH = 1;
            #region
            XmlElement itemElem = pDoc.CreateElement("", "CBPSMX", "");

            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "投标人名称");
            itemElem.SetAttribute("PSBZ", "与营业执照、资质证书、安全生产许可证一致");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "投标函签字盖章");
            itemElem.SetAttribute("PSBZ", "有法定代表人的电子签章并加盖法人电子印章");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "报价唯一");
            itemElem.SetAttribute("PSBZ", "只能有一个投标文件及有效报价（招标文件要求提交备选投标的除外）");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "暗标");
            itemElem.SetAttribute("PSBZ", "符合招标文件第二章有关暗标的编制要求");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "0");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            #endregion
            return rtnElement;
        }

        /// <summary>
        /// Builds the PSType "5" checklist of nine qualification items. Unlike the other
        /// checklists, every item sets PFDMapUrl to "1.11", the literal FileCatalog given to 资格审查资料
        /// in getTBFileTenderElement. Because that label is fixed there, the link does not depend
        /// on which optional 商务标 entries were included.
        /// </summary>
        private XmlElement GetHSZiGeCheckElement(XmlDocument pDoc)
        {
            XmlElement rtnElement = pDoc.CreateElement("", "CBPS", "");
            rtnElement.SetAttribute("PSType", "5");
            // curPXH numbers the items 1 to 9 in append order, so inserting an item in the middle
            // renumbers every item after it.
            int curPXH = 1;
            #region
            XmlElement itemElem = pDoc.CreateElement("", "CBPSMX", "");

            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "营业执照");
            itemElem.SetAttribute("PSBZ", "具备有效的营业执照");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "1.11");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "联合体投标");
            itemElem.SetAttribute("PSBZ", "符合第二章“投标人须知”第1.4.2项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "1.11");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            // The exception for design units exists only in the PSBZ text; the item is built with
            // IsMustPass "1" like all the others.
            itemElem.SetAttribute("PSYS", "安全生产许可证");
            itemElem.SetAttribute("PSBZ", "具备有效的安全生产许可证（设计单位无须提供）");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "1.11");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "资质证书");
            itemElem.SetAttribute("PSBZ", "具备有效的资质证书");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "1.11");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "资质等级");
            itemElem.SetAttribute("PSBZ", "符合第二章“投标人须知”第1.4.1项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "1.11");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "财务要求");
            itemElem.SetAttribute("PSBZ", "符合第二章“投标人须知”第1.4.1项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "1.11");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "业绩要求");
            itemElem.SetAttribute("PSBZ", "符合第二章“投标人须知”第1.4.1项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "1.11");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            // Items from 资质等级 onward, apart from the last, share one PSBZ text and differ only in
            // PSYS.
            itemElem.SetAttribute("PSYS", "拟派工程总承包项目经理要求");
            itemElem.SetAttribute("PSBZ", "符合第二章“投标人须知”第1.4.1项规定");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "1.11");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);

            itemElem = pDoc.CreateElement("", "CBPSMX", "");
            itemElem.SetAttribute("Xh", curPXH.ToString());
            itemElem.SetAttribute("PSYS", "其他要求");
            itemElem.SetAttribute("PSBZ", "符合第二章“投标人须知”第1.4.1项规定的其他要求");
            itemElem.SetAttribute("PingFenMethod", "1");
            itemElem.SetAttribute("IsMustPass", "1");
            itemElem.SetAttribute("PFDMapUrl", "1.11");
            itemElem.SetAttribute("PFDMapDesp", "");

            curPXH++;
            rtnElement.AppendChild(itemElem);
            #endregion

            // Returns the detached checklist for the caller to attach.
            return rtnElement;
        }

        #endregion





    }
}
