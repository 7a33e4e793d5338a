/*
 * Fills Word templates with Aspose.Words to produce tender documents, clarification notices,
 * guarantee letters and evaluation-method documents. The data comes from parallel name/value
 * ArrayLists, where a value is found by the position of its name. The main builders copy a
 * template to the destination and replace "{name}" placeholders in the text. They then append rows
 * to tables chosen by fixed position in the template, swap bracketed markers such as
 * [CONTRACTCONTENTREPLACE] for the body of other generated or user-supplied .doc files, and save.
 * Marker insertion and the replace evaluators read the static fields m_ContractPath and
 * m_ReplaceValue, so each must be assigned just before the Replace that uses it, and two builds
 * running at once would overwrite each other's values. JSON row lists are turned into DataTables
 * by ZBBLL or into XML by Json.NET, and the text "<br />" marks a line break inside cell text
 * throughout.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Drawing;

using Aspose.Words;
using Aspose.Words.Tables;
using Aspose.Words.Fields;
using Aspose.Words.Replacing;
using Aspose.Words.Lists;

using ZBTools.BLL;
using ZBTools.Model;
using Newtonsoft.Json;
using System.Xml;


namespace ZBTools
{
    public class YDWord
    {
        /// <summary>
        /// Not read or written anywhere.
        /// </summary>
        private static string m_PBXZPath = string.Empty;
        /// <summary>
        /// Path of the .doc file that InsertDocumentAtReplaceHandler loads at each match. The
        /// handler takes no arguments, so every builder assigns this just before the Replace that
        /// should insert a given file. GetContactTempletFile also assigns it for its own
        /// special-terms insert, which is why callers assign it again after calling that method.
        /// </summary>
        private static string m_ContractPath = string.Empty;
        /// <summary>
        /// Text that the Replace evaluators write at the match. It stays set for the whole
        /// Replace, so every occurrence of a placeholder gets the value.
        /// </summary>
        private static string m_ReplaceValue = string.Empty;
        /// <summary>
        /// 打印说明文件的Word文档至指定路径,附加自定义的word文档
        /// 
        /// </summary>
        /// <param name="strTempletPath">答疑号码清单说明文档模板路径</param>
        /// <param name="strDestPath">打印生成的答疑号码清单说明文档路径</param>
        /// <param name="ArrName">本次答疑要发布的答疑号成员名称,即明细表中的“项目名称”</param>
        /// <param name="ArrDYOldValue">本次答疑要发布的答疑号成员名称,即明细表中的“原有规定”</param>
        /// <param name="ArrDYNewValue">本次答疑要发布的答疑号成员名称,即明细表中的“答疑内容”</param>
        /// <param name="ArrDocumentName">本次答疑要发布的答疑成员名称,即明细表中的"文件名称"</param>
        /// <param name="ArrParaName">本次答疑要发布的答疑成员名称,即明细表中的“条款位置”</param>
        /// <returns>打印的答疑号清单说明文档路径</returns>
        public static  string GetDYDescriptionFile(string strTempletPath, string strDestPath,
            ref ArrayList ArrName,ref ArrayList ArrDYOldValue, ref ArrayList ArrDYNewValue, ref ArrayList ArrDocumentName, ref ArrayList ArrParaName,string strCusWordPath)
        {
            bool bGo = true;
            // A confirmation is asked for only when there are no items and no custom document on
            // disk to append. With items present, or with a custom file on disk, the notice is
            // built without a prompt. OK keeps bGo true; Cancel makes the method return an empty
            // string before any file is created or copied.
            if(ArrName.Count<1 & !File.Exists(strCusWordPath))
            {
                DialogResult dlgResult = MessageBox.Show("答疑说明文件没有内容，确认制作空白的答疑说明PDF文件吗？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning);
                if(DialogResult.OK==dlgResult)
                {
                    bGo = true;
                }
                else
                {
                    bGo = false;
                }
            }
            // An empty return value tells the caller that the user cancelled or the notice could
            // not be made.
            if(!bGo)
                return "";

            // The destination folder is created when missing. The template is then copied over any
            // existing destination file and the copy is opened, so the template file itself is
            // never written to.
            string strDestDir = System.IO.Path.GetDirectoryName(strDestPath);
            if (!System.IO.Directory.Exists(strDestDir)) System.IO.Directory.CreateDirectory(strDestDir);
            System.IO.File.Copy(strTempletPath, strDestPath, true);
            Document doc = new Document(strDestPath);
            DocumentBuilder builder = new DocumentBuilder(doc);
            // Rows go into the first table of the template. It must exist and have a header row at
            // index 0 followed by at least one row, because AddTableRow clones the last row and
            // the writer addresses rows from index 1.
            Table table = (Table)doc.GetChild(NodeType.Table, 0, true);

            try
            {
                // All five lists are read at the same index, so ArrDYOldValue, ArrDYNewValue,
                // ArrDocumentName and ArrParaName must each be at least as long as ArrName. Item i
                // is written to row i+1 only after one more row has been appended, so that row
                // exists. Trace with a header and one blank row: item 1 fills the blank template
                // row, and the copy appended for it waits for item 2.
                for (int i = 0; i < ArrName.Count; i++)
                {
                    int nIndex = i + 1;
                    string strItemName = ArrName[i].ToString();
                    // HTML break tags in the old and new texts are turned into \n by
                    // ReplaceBRToWriteLine before the text is written into the cells.
                    string strOldValue = ReplaceBRToWriteLine(ArrDYOldValue[i].ToString());
                    string strNewValue = ReplaceBRToWriteLine(ArrDYNewValue[i].ToString());
                    // The chapter cell shows the document name, then the clause position after a
                    // \n.
                    string strChapName = string.Format("{0}\n{1}",ArrDocumentName[i].ToString(),ArrParaName[i].ToString());
                    // Add a row to the table.
                    AddTableRow(table);
                    AddDYDescriptionCell(builder, nIndex, nIndex.ToString(), strChapName,strItemName, strOldValue, strNewValue);
                }
                
                builder.MoveToDocumentEnd();

                // 追加自定义的Word文档
                if (!string.IsNullOrEmpty(strCusWordPath))
                {
                    // An existing custom document is appended after the table content as new
                    // sections and keeps its own formatting. A path that is set but has no file
                    // behind it is passed over without a message.
                    if (System.IO.File.Exists(strCusWordPath))
                        doc.AppendDocument(new Document(strCusWordPath), ImportFormatMode.KeepSourceFormatting);
                }

                // Saved over the copy made at the start, so a later call with the same destination
                // replaces this output.
                doc.Save(strDestPath);
            }
            catch (System.Exception e)
            {
                // After a failure the copied but unfilled template remains; the empty return
                // tells the caller that no notice was made.
                MessageBox.Show(e.Message);
                return "";
            }
            return strDestPath;
        }


        /// <summary>
        /// 获取招标文件的Word文档到指定路径
        /// </summary>
        /// <param name="strProjectDir">工程根路径</param>
        /// <param name="strTempletPath">模板文件路径</param>
        /// <param name="strDestPath">生成的Word文档路径</param>
        /// <param name="ArrName">数据所属集合数组</param>
        /// <param name="ArrValue">数据集合数组</param>
        /// <returns>打印的Word文档路径</returns>
        public static string GetZBDocFile(string strProjectDir, string strTempletPath, string strDestPath, 
            ref ArrayList ArrName,ref ArrayList ArrValue)
        {
            // Generated sub-documents are built from templates stored beside the main template and
            // are written beside the output file, so both folders are taken from the two given
            // paths.
            string strTempletDir = System.IO.Path.GetDirectoryName(strTempletPath);
            string strDestDir = System.IO.Path.GetDirectoryName(strDestPath);

            try
            {
                System.IO.File.Copy(strTempletPath, strDestPath, true);
            }
            catch (Exception)
            {
                // Any copy failure, whether a missing template or a destination that cannot be
                // written, is rethrown as one exception with a fixed message. Nothing after this
                // point has run yet, so no partial output is left apart from what File.Copy may
                // have done.
                throw new Exception("模板文件不存在或者没有访问权限！");
            }
            
            Document doc = new Document(strDestPath);
            // The combined type value chooses the price-table layout further down. A missing name
            // gives an empty string from GetBiaoShuValue, and that takes the ordinary layout.
            string strZBType = GetBiaoShuValue("招标方式及资格审查方式组合值", ArrName, ArrValue);
            // The text replacement, the scoring table and the price tables run first because they
            // address tables by fixed index in the template as loaded. The document inserts come
            // later, so tables brought in by inserted files cannot shift those indices.
            SetTempletReplace(doc, ArrName, ArrValue, true);
            SetPFMethodToWord(doc, ArrName, ArrValue);

            // Types "6" and "12" use SetPriceListToWord_CBSJ. It writes the same four price lists
            // one table further on, tables 4 to 7 instead of 3 to 6.
            if (strZBType == "6" || strZBType == "12")
            {
                SetPriceListToWord_CBSJ(doc, ArrName, ArrValue);
            }
            else
            {
                SetPriceListToWord(doc, ArrName, ArrValue);
            }

            //处理第八章报价表替换文档
            string strTempletFilePath = string.Empty;
            string strDestFilePath = string.Empty; ;
            string strDocFileName = string.Empty;
            strDocFileName = "第八章各分项报价表模板.doc";
            strTempletFilePath = System.IO.Path.Combine(strTempletDir, strDocFileName);
            strDestFilePath = System.IO.Path.Combine(strDestDir, strDocFileName);
            // The chapter 8 price document is generated as its own file in the output folder
            // first. Its body then replaces the paragraph holding the
            // [CHPT8PRIECETABLESCONTENTREPLACE] marker in the main document.
            GetChapt8PriceTempletFile(strTempletFilePath, strDestFilePath, strProjectDir, ArrName, ArrValue);
            m_ContractPath = strDestFilePath;
            // InsertDocumentAtReplaceHandler reads m_ContractPath at each match, so the assignment
            // just above must stay before this call.
            doc.Range.Replace(new Regex(@"\[CHPT8PRIECETABLESCONTENTREPLACE\]"),
                                            new InsertDocumentAtReplaceHandler(), false);
            m_ContractPath = "";
            //处理第四章合同表替换文档
            strTempletFilePath = string.Empty;
            strDestFilePath = string.Empty;
            strDocFileName = string.Empty;

            // The contract template file name follows the price-form value. "1" picks the _单价
            // file, "2" picks the _其他 file and "0" keeps the plain name. Each GetBiaoShuValue call
            // rescans the lists. Any other value, including the empty string returned when the
            // name is absent, reaches the final else and uses the user's own contract file in the
            // project's word folder.
            strDocFileName = "第四章合同范本.doc";
            if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("1"))
            {
                strDocFileName = "第四章合同范本_单价.doc";
            }
            if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("2"))
            {
                strDocFileName = "第四章合同范本_其他.doc";
            }
            if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("0"))
            {
                strTempletFilePath = System.IO.Path.Combine(strTempletDir, strDocFileName);
                strDestFilePath = System.IO.Path.Combine(strDestDir, strDocFileName);
                // GetContactTempletFile copies and fills the chosen contract template and inserts
                // the special-terms document into it. When the template is missing it shows a
                // message and returns an empty string, and the code here goes on to the insert
                // below either way.
                GetContactTempletFile(strTempletFilePath, strDestFilePath, strProjectDir, ArrName, ArrValue);
            }
            else if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("1"))
            {
                strTempletFilePath = System.IO.Path.Combine(strTempletDir, strDocFileName);
                strDestFilePath = System.IO.Path.Combine(strDestDir, strDocFileName);
                GetContactTempletFile(strTempletFilePath, strDestFilePath, strProjectDir, ArrName, ArrValue);
            }
            else if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("2"))
            {
                strTempletFilePath = System.IO.Path.Combine(strTempletDir, strDocFileName);
                strDestFilePath = System.IO.Path.Combine(strDestDir, strDocFileName);
                GetContactTempletFile(strTempletFilePath, strDestFilePath, strProjectDir, ArrName, ArrValue);
            }
            else
            {
                // This path is not checked for existence here. CheckHasContractFile is the check
                // for it.
                strDestFilePath = System.IO.Path.Combine(strProjectDir, "word\\第四章合同条款及格式自拟.doc");
            }
            // This is set after the GetContactTempletFile call because that call assigns
            // m_ContractPath for its own special-terms insert.
            m_ContractPath = strDestFilePath;
            doc.Range.Replace(new Regex(@"\[CONTRACTCONTENTREPLACE\]"),
                                            new InsertDocumentAtReplaceHandler(), false);

            //追加自拟内容
            //发包人要求自拟文档
            string strFBRYQDoc = System.IO.Path.Combine(strProjectDir, "word\\第六章发包人其他要求自拟文档.doc");
            // Each optional chapter document below follows one rule. If the file exists and is not
            // empty, its content replaces the marker paragraph. Otherwise the marker text is
            // removed, so no bracket marker is left in the output.
            if (File.Exists(strFBRYQDoc) && new FileInfo(strFBRYQDoc).Length > 0)
            {
                // The shared path is set only inside the branch that inserts, because the removal
                // branch replaces the marker with plain text and does not read it.
                m_ContractPath = strFBRYQDoc;
                doc.Range.Replace(new Regex(@"\[FBRQTYQFILECONTENTREPLACE\]"),
                                                new InsertDocumentAtReplaceHandler(), false);
            }else
            {
                doc.Range.Replace(new Regex(@"\[FBRQTYQFILECONTENTREPLACE\]"),"");
            }

            //发包人要求附件清单自拟文档
            string strFBRYQFJQDDoc = System.IO.Path.Combine(strProjectDir, "word\\第六章发包人要求附件清单自拟文档.doc");
            if (File.Exists(strFBRYQFJQDDoc) && new FileInfo(strFBRYQFJQDDoc).Length > 0)
            {
                m_ContractPath = strFBRYQFJQDDoc;
                doc.Range.Replace(new Regex(@"\[FBRYQFJQDFILECONTENTREPLACE\]"),
                                                new InsertDocumentAtReplaceHandler(), false);
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[FBRYQFJQDFILECONTENTREPLACE\]"), "");
            }

            //发包人提供资料清单自拟文档
            string strFBRTGZLDoc = System.IO.Path.Combine(strProjectDir, "word\\第七章发包人提供的资料自拟文档.doc");
            if (File.Exists(strFBRTGZLDoc) && new FileInfo(strFBRTGZLDoc).Length > 0)
            {
                m_ContractPath = strFBRTGZLDoc;
                doc.Range.Replace(new Regex(@"\[FBRTGDCLFILECONTENTREPLACE\]"),
                                                new InsertDocumentAtReplaceHandler(), false);
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[FBRTGDCLFILECONTENTREPLACE\]"), "");
            }

            //近年发生过的重大诉讼及仲裁情况范本格式格式自拟文档
            string strZDSSJZCDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标近年发生的重大诉讼及仲裁情况范本格式.doc");
            // This document has an extra gate besides existence and size. Its tick value for the
            // litigation item must be "1", otherwise the marker is removed even when the file has
            // content.
            if (File.Exists(strZDSSJZCDoc))
            {
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料近年发生的重大诉讼及仲裁情况", ArrName, ArrValue).CompareTo("1"))
                {
                    m_ContractPath = strZDSSJZCDoc;
                    FileInfo fi = new FileInfo(strZDSSJZCDoc);
                    if (fi.Length > 0)
                    {
                        doc.Range.Replace(new Regex(@"\[ZDSSJZCFILECONTENTREPLACE\]"),
                                                        new InsertDocumentAtReplaceHandler(), false);
                    }else
                    {
                        doc.Range.Replace(new Regex(@"\[ZDSSJZCFILECONTENTREPLACE\]"), "");
                    }
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[ZDSSJZCFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[ZDSSJZCFILECONTENTREPLACE\]"), "");
            }
            //其他承诺范本格式自拟文档
            string strQTCNDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标其他承诺范本格式.doc");
            // Unlike its neighbours, this document has no tick value to check. Existence and a
            // non-zero size are enough to insert it.
            if (File.Exists(strQTCNDoc))
            {
                m_ContractPath = strQTCNDoc;
                FileInfo fi = new FileInfo(strQTCNDoc);
                if (fi.Length > 0)
                {
                    doc.Range.Replace(new Regex(@"\[QTCNFILECONTENTREPLACE\]"),
                                                    new InsertDocumentAtReplaceHandler(), false);
                }else
                {
                    doc.Range.Replace(new Regex(@"\[QTCNFILECONTENTREPLACE\]"),"");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[QTCNFILECONTENTREPLACE\]"), "");
            }
            //正在实施和新承接的项目情况表范本格式自拟文档
            string strXCJXMQKDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标正在实施和新承接的项目情况表范本格式.doc");
            // The project-situation table follows the same three conditions as the litigation
            // document: the file exists, its tick value is "1" and it is not empty.
            if (File.Exists(strXCJXMQKDoc))
            {
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料正在实施和新承接的项目情况表", ArrName, ArrValue).CompareTo("1"))
                {
                    m_ContractPath = strXCJXMQKDoc;
                    FileInfo fi = new FileInfo(strXCJXMQKDoc);
                    if (fi.Length > 0)
                    {
                        doc.Range.Replace(new Regex(@"\[XCJXMQKFILECONTENTREPLACE\]"),
                                                        new InsertDocumentAtReplaceHandler(), false);
                    }else
                    {
                        doc.Range.Replace(new Regex(@"\[XCJXMQKFILECONTENTREPLACE\]"), "");
                    }
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[XCJXMQKFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[XCJXMQKFILECONTENTREPLACE\]"), "");
            }
            //企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式自拟文档
            string strXHFZGZHDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式.doc");
            // Here the tick value and the size are tested in one condition. The outcome is the
            // same as with the nested form used above.
            if (File.Exists(strXHFZGZHDoc))
            {
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料行贿犯罪查询告知函", ArrName, ArrValue).CompareTo("1") && new FileInfo(strXHFZGZHDoc).Length > 0)
                {
                    m_ContractPath = strXHFZGZHDoc;
                    doc.Range.Replace(new Regex(@"\[XHFZGZHFILECONTENTREPLACE\]"),
                                                        new InsertDocumentAtReplaceHandler(), false);
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[XHFZGZHFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[XHFZGZHFILECONTENTREPLACE\]"), "");
            }
            //其他资料范本格式自拟文档
            string strOTHERECNOMICDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标其他资料范本格式.doc");
            // The own-content document needs its tick value at "1" and a non-zero size before its
            // body is inserted.
            if (File.Exists(strOTHERECNOMICDoc))
            {
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料自拟内容", ArrName, ArrValue).CompareTo("1") && new FileInfo(strOTHERECNOMICDoc).Length > 0)
                {
                    m_ContractPath = strOTHERECNOMICDoc;
                    doc.Range.Replace(new Regex(@"\[OTHERECNOMICFILECONTENTREPLACE\]"),
                                                    new InsertDocumentAtReplaceHandler(), false);
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[OTHERECNOMICFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[OTHERECNOMICFILECONTENTREPLACE\]"), "");
            }

            //最后替换目录
            doc.Range.Replace(new Regex(@"\[TABLEOFCONTENTSREPLACE\]"), new ReplaceWithTableOfContentsEvaluator(), false);

            // The contents field was inserted and updated during the replace just above, after
            // every inserted document was in place, so headings that came from those documents are
            // part of the document when the field is updated.
            doc.Save(strDestPath);
            return strDestPath;
        }

        /// <summary>
        /// Returns false only for a price form other than "0", "1" and "2" (the own-contract form,
        /// which GetZBDocFile and GetDYDocFile fill from that file) when the custom contract file
        /// is missing. The three template forms return true without looking at any file.
        /// </summary>
        public static bool CheckHasContractFile(ArrayList ArrName, ArrayList ArrValue, string strPrjDir)
        {
            string strDestFilePath = string.Empty; ;
            // Array.IndexOf gives -1 for any value outside the three template forms, including the
            // empty string returned when the name is missing. Only then is the custom file looked
            // for. Example: a value of "3" with no 第四章合同条款及格式自拟.doc in the project's word folder
            // gives false.
            if (Array.IndexOf(new string[] { "0", "1", "2" }, GetBiaoShuValue("合同价格形式", ArrName, ArrValue)) < 0)
            {
                strDestFilePath = System.IO.Path.Combine(strPrjDir, "word\\第四章合同条款及格式自拟.doc");
                if (System.IO.File.Exists(strDestFilePath)) return true;
                else return false;
             }
            else
                return true;
        }
        /// <summary>
        /// 获取保证金的Word文档到指定路径
        /// </summary>
        /// <param name="strTempletPath">保证金担保书模板路径</param>
        /// <param name="strDestPath">生成的保证金担保书路径</param>
        /// <param name="ArrName">模板中的元素名称数组</param>
        /// <param name="ArrValue">模板中的元素值数组</param>
        /// <returns>打印的保证金担保书文档路径</returns>
        public static string GetBZJFile(string strTempletPath, string strDestPath, ArrayList ArrName, ArrayList ArrValue)
        {
            // A missing template or a failed copy is not caught here and reaches the caller as the
            // original exception.
            System.IO.File.Copy(strTempletPath, strDestPath, true);
            Document doc = new Document(strDestPath);

            // bHasTable is false, so only placeholder text is replaced and no table in the
            // guarantee template is filled.
            SetTempletReplace(doc, ArrName, ArrValue, false);

            doc.Save(strDestPath);
            return strDestPath;
        }
        /// <summary>
        /// 生成第四章合同表替换文档
        /// </summary>
        /// <returns>合同表文档路径</returns>
        private static string GetContactTempletFile(string strTempletPath, string strDestPath, string strProjectDir,
            ArrayList ArrName, ArrayList ArrValue)
        {
            // Returns an empty string after a message when the template is missing. The callers in
            // this class then point m_ContractPath at the expected output path in any case.
            if (!System.IO.File.Exists(strTempletPath))
            {
                MessageBox.Show("未找到合同示范文本模板，请关闭当前工程并重新打开工具尝试！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            System.IO.File.Copy(strTempletPath, strDestPath, true);

            Document doc = new Document(strDestPath);
            // Contract templates get text replacement only. bHasTable is false, so the
            // supplementary-row tables are not touched here.
            SetTempletReplace(doc, ArrName, ArrValue, false);

            // 追加专用条款文档，
            string strContractSpecialPath = System.IO.Path.Combine(strProjectDir, "word\\第四章合同条款及格式示范文本专用条款.doc");
            // The special-terms document from the project's word folder replaces its marker
            // paragraph when it exists. When it is absent, only the marker text is removed.
            if (System.IO.File.Exists(strContractSpecialPath))
            {
                // This overwrites the shared path, so the caller assigns m_ContractPath again
                // after this method returns.
                m_ContractPath = strContractSpecialPath;
                doc.Range.Replace(new Regex(@"\[CONTRACTSPECIALITEMSCONTENTREPLACE\]"),
                    new InsertDocumentAtReplaceHandler(), false);
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[CONTRACTSPECIALITEMSCONTENTREPLACE\]"),"");
            }
            doc.Save(strDestPath);
            return strDestPath;
        }

        /// <summary>
        /// 生成第8章替换文档
        /// </summary>
        /// <returns>第八章报价表文档路径</returns>
        private static string GetChapt8PriceTempletFile(string strTempletPath, string strDestPath,string strProjectDir,
            ArrayList ArrName, ArrayList ArrValue)
        {
            if (!System.IO.File.Exists(strTempletPath))
            {
                MessageBox.Show("未找到第八章投标文件格式模板，请关闭当前工程并重新打开工具尝试！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            System.IO.File.Copy(strTempletPath, strDestPath, true);

            Document doc = new Document(strDestPath);
            // The four price lists go into tables 1 to 4 of this document. Table 0 is left as the
            // template has it.
            SetChpt8PriceListToWord(doc, ArrName, ArrValue);
            doc.Save(strDestPath);
            return strDestPath;
        }

        /// <summary>
        /// 将源文档的内容逐个节点插入到指定节点之后
        /// </summary>
        /// <param name="insertAfterNode">插入位置节点，只能是段落或表格</param>
        /// <param name="srcDoc">要插入的文档</param>
        private static void InsertDocument(Node insertAfterNode, Document srcDoc)
        {
            // Only a paragraph or a table sits directly in a story, where the imported block-level
            // nodes can be placed as siblings, so any other anchor is rejected.
            if (insertAfterNode.NodeType != NodeType.Paragraph & insertAfterNode.NodeType != NodeType.Table)
                throw new ArgumentException("定义的插入节点有误！");

            CompositeNode dstStory = insertAfterNode.ParentNode;
            // The importer brings styles and lists from the source into the target document and
            // keeps the source formatting on each copied node.
            NodeImporter importer = new NodeImporter(srcDoc, insertAfterNode.Document, ImportFormatMode.KeepSourceFormatting);

            // Only Body children are copied, section by section. Headers, footers and section page
            // settings of the source are not carried over, and source section breaks do not appear
            // in the target.
            foreach (Section srcSection in srcDoc.Sections)
            {
                foreach (Node srcNode in srcSection.Body)
                {
                    // 跳过节末尾的空段落
                    if (srcNode.NodeType == NodeType.Paragraph)
                    {
                        Paragraph para = (Paragraph)srcNode;
                        // The final empty paragraph of each source section is dropped, so the
                        // insert adds no blank line for each section it copies.
                        if (para.IsEndOfSection && !para.HasChildNodes)
                            continue;
                    }
                    Node newNode = importer.ImportNode(srcNode, true);
                    // Each imported node becomes the new anchor, which keeps the source order:
                    // source nodes A, B, C placed after anchor P end up as P, A, B, C rather than
                    // P, C, B, A.
                    dstStory.InsertAfter(newNode, insertAfterNode);
                    insertAfterNode = newNode;
                }
            }
        }

        /// <summary>
        /// Replace callback that swaps the whole paragraph containing a marker for the body of the
        /// file at m_ContractPath. The file is loaded again for each match, so a marker that occurs
        /// twice gets the content twice.
        /// </summary>
        private class InsertDocumentAtReplaceHandler : IReplacingCallback
        {
            ReplaceAction IReplacingCallback.Replacing(ReplacingArgs e)
            {
                Document insertDoc = new Document(m_ContractPath);
                // The cast requires the matched run to sit directly in a paragraph. Its ParentNode
                // is then the anchor after which the content goes.
                Paragraph tempPara = (Paragraph)e.MatchNode.ParentNode;
                // Insert a document after the paragraph, containing the match of this regular expression.
                InsertDocument(tempPara, insertDoc);
                // Removing the anchor paragraph deletes the marker together with any other text in
                // that paragraph, so markers are expected on a line of their own. Returning Skip
                // afterwards stops Aspose from writing a replacement into the removed node.
                tempPara.Remove();
                // Skip over the match.
                return ReplaceAction.Skip;
            }
        }


        /// <summary>
        /// 从ByteArrayList查找指定项目的值
        /// </summary>
        /// <param name="strItemName"></param>
        /// <returns></returns>
        private static string GetBiaoShuValue(string strItemName, ArrayList ArrName, ArrayList ArrValue)
        {
            string strValue = string.Empty;
            // Linear scan that returns the value at the first position whose name equals
            // strItemName, using a case-sensitive string.Compare. Later duplicates are ignored. A
            // missing name gives an empty string, which the "1" tick checks treat as not ticked
            // and the text builders print as blank. ArrValue must be at least as long as ArrName.
            for (int i = 0; i < ArrName.Count; i++)
            {
                if (0==string.Compare(strItemName, ArrName[i].ToString()))
                {
                    strValue = ArrValue[i].ToString();
                    break;
                }
            }

            return strValue;
        }


        /// <summary>
        /// 打印模板文件的Word文档至指定路径
        /// </summary>
        /// <param name="strTempletPath"></param>
        /// <param name="strDestPath"></param>
        /// <param name="ArrDYName"></param>
        /// <param name="ArrDYNewValue"></param>
        /// <returns></returns>
        public static string GetDYDocFile(string strProjectDir, string strTempletPath, string strDestPath,
            ref ArrayList ArrName, ref ArrayList ArrValue,
            ref ArrayList ArrDYName, ref ArrayList ArrDYOldValue, ref ArrayList ArrDYNewValue, ref ArrayList ArrDocumentName)
        {
            string strTempletDir = System.IO.Path.GetDirectoryName(strTempletPath);
            string strDestDir = System.IO.Path.GetDirectoryName(strDestPath);

            try
            {
                System.IO.File.Copy(strTempletPath, strDestPath, true);
            }
            catch (Exception)
            {
                // As in GetZBDocFile, any copy failure becomes one exception with a fixed message.
                throw new Exception("模板文件不存在或者没有访问权限！");
            }

            // Names in this list get the multi-line red evaluator below; all other clarification
            // items get the single-run red evaluator.
            ArrayList ALMulitLineRow = ZBTools.YDWord.GetMulitLineRowText();
            Document doc = new Document(strDestPath);
            // Answered clarification items are replaced first, in red, before SetTempletReplace
            // runs. Once a placeholder has been replaced here it no longer exists, so
            // SetTempletReplace finds nothing for that name and the answered value is what stays
            // in the document.
            for (int i = 0; i < ArrDYName.Count; i++)
            {
                // The braced name is used directly as the regular-expression pattern, and every
                // occurrence of it is handed to the evaluator.
                string strKeyName = "{" + ArrDYName[i].ToString() + "}";
                string strKeyValue = ArrDYNewValue[i].ToString();
                // The three deadline fields hold date strings. They are printed with
                // GetChineseDate type 0, year down to minute without zero padding.
                if (0 == strKeyName.CompareTo("{投标人提出疑问或澄清的截止时间}"))
                {
                    strKeyValue = GetChineseDate(strKeyValue, 0);
                }
                if (0 == strKeyName.CompareTo("{投标截止时间}"))
                {
                    strKeyValue = GetChineseDate(strKeyValue, 0);
                }
                if (0 == strKeyName.CompareTo("{评标时间}"))
                {
                    strKeyValue = GetChineseDate(strKeyValue, 0);
                }
                // The evaluators have no parameters and read this field for every match, so it
                // must be assigned right before each Replace.
                m_ReplaceValue = strKeyValue;
                if (ALMulitLineRow.Contains(strKeyName))
                {
                    doc.Range.Replace(new Regex(strKeyName), new ReplaceWithDYNRWithBREvaluator(), false);
                }
                else
                {
                    doc.Range.Replace(new Regex(strKeyName), new ReplaceWithDYNREvaluator(), false);
                }

            }

            // From here the steps match GetZBDocFile: tender fields with table filling, the
            // scoring table, the price tables by type, then the chapter inserts, the custom
            // documents and the table of contents.
            string strZBType = GetBiaoShuValue("招标方式及资格审查方式组合值", ArrName, ArrValue);
            SetTempletReplace(doc, ArrName, ArrValue, true);
            SetPFMethodToWord(doc, ArrName, ArrValue);
         
            if (strZBType == "6" || strZBType == "12")
            {
                SetPriceListToWord_CBSJ(doc, ArrName, ArrValue);
            }
            else
            {
                SetPriceListToWord(doc, ArrName, ArrValue);
            }

            //处理第八章报价表替换文档
            string strTempletFilePath = string.Empty;
            string strDestFilePath = string.Empty; ;
            string strDocFileName = string.Empty;
            strDocFileName = "第八章各分项报价表模板.doc";
            strTempletFilePath = System.IO.Path.Combine(strTempletDir, strDocFileName);
            strDestFilePath = System.IO.Path.Combine(strDestDir, strDocFileName);
            // The chapter 8 price file is generated from the template folder into the output
            // folder before its marker is replaced.
            GetChapt8PriceTempletFile(strTempletFilePath, strDestFilePath, strProjectDir, ArrName, ArrValue);
            m_ContractPath = strDestFilePath;
            doc.Range.Replace(new Regex(@"\[CHPT8PRIECETABLESCONTENTREPLACE\]"),
                                            new YDWord.InsertDocumentAtReplaceHandler(), false);
            m_ContractPath = "";
            //处理第四章合同表替换文档
            strTempletFilePath = string.Empty;
            strDestFilePath = string.Empty;
            strDocFileName = string.Empty;

            strDocFileName = "第四章合同范本.doc";
            if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("1"))
            {
                strDocFileName = "第四章合同范本_单价.doc";
            }
            if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("2"))
            {
                strDocFileName = "第四章合同范本_其他.doc";
            }
            if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("0"))
            {
                strTempletFilePath = System.IO.Path.Combine(strTempletDir, strDocFileName);
                strDestFilePath = System.IO.Path.Combine(strDestDir, strDocFileName);
                GetContactTempletFile(strTempletFilePath, strDestFilePath, strProjectDir, ArrName, ArrValue);
            }
            else if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("1"))
            {
                strTempletFilePath = System.IO.Path.Combine(strTempletDir, strDocFileName);
                strDestFilePath = System.IO.Path.Combine(strDestDir, strDocFileName);
                GetContactTempletFile(strTempletFilePath, strDestFilePath, strProjectDir, ArrName, ArrValue);
            }
            else if (0 == GetBiaoShuValue("合同价格形式", ArrName, ArrValue).CompareTo("2"))
            {
                strTempletFilePath = System.IO.Path.Combine(strTempletDir, strDocFileName);
                strDestFilePath = System.IO.Path.Combine(strDestDir, strDocFileName);
                GetContactTempletFile(strTempletFilePath, strDestFilePath, strProjectDir, ArrName, ArrValue);
            }
            else
            {
                strDestFilePath = System.IO.Path.Combine(strProjectDir, "word\\第四章合同条款及格式自拟.doc");
            }
            // The contract path is assigned after GetContactTempletFile for the same reason as in
            // GetZBDocFile: that call overwrites m_ContractPath.
            m_ContractPath = strDestFilePath;
            doc.Range.Replace(new Regex(@"\[CONTRACTCONTENTREPLACE\]"),
                                            new YDWord.InsertDocumentAtReplaceHandler(), false);

            //追加自拟内容
            //发包人要求自拟文档
            string strFBRYQDoc = System.IO.Path.Combine(strProjectDir, "word\\第六章发包人其他要求自拟文档.doc");
            // Existence and size are checked in two steps here; the result equals the combined
            // test used in GetZBDocFile.
            if (File.Exists(strFBRYQDoc))
            {
                m_ContractPath = strFBRYQDoc;
                // An empty custom document only removes the marker.
                FileInfo fi = new FileInfo(strFBRYQDoc);
                if (fi.Length > 0)
                {
                    doc.Range.Replace(new Regex(@"\[FBRQTYQFILECONTENTREPLACE\]"),
                                                    new InsertDocumentAtReplaceHandler(), false);
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[FBRQTYQFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[FBRQTYQFILECONTENTREPLACE\]"), "");
            }

            //发包人要求附件清单自拟文档
            string strFBRYQFJQDDoc = System.IO.Path.Combine(strProjectDir, "word\\第六章发包人要求附件清单自拟文档.doc");
            if (File.Exists(strFBRYQFJQDDoc) && new FileInfo(strFBRYQFJQDDoc).Length > 0)
            {
                m_ContractPath = strFBRYQFJQDDoc;
                doc.Range.Replace(new Regex(@"\[FBRYQFJQDFILECONTENTREPLACE\]"),
                                                new InsertDocumentAtReplaceHandler(), false);
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[FBRYQFJQDFILECONTENTREPLACE\]"), "");
            }

            //发包人提供资料清单自拟文档
            string strFBRTGZLDoc = System.IO.Path.Combine(strProjectDir, "word\\第七章发包人提供的资料自拟文档.doc");
            if (File.Exists(strFBRTGZLDoc) && new FileInfo(strFBRTGZLDoc).Length > 0)
            {
                m_ContractPath = strFBRTGZLDoc;
                doc.Range.Replace(new Regex(@"\[FBRTGDCLFILECONTENTREPLACE\]"),
                                                new InsertDocumentAtReplaceHandler(), false);
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[FBRTGDCLFILECONTENTREPLACE\]"), "");
            }

            //近年发生过的重大诉讼及仲裁情况范本格式格式自拟文档
            string strZDSSJZCDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标近年发生的重大诉讼及仲裁情况范本格式.doc");
            // Inserted only when the file exists, its tick value is "1" and its size is non-zero.
            // In any other case the marker is removed.
            if (File.Exists(strZDSSJZCDoc))
            {
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料近年发生的重大诉讼及仲裁情况", ArrName, ArrValue).CompareTo("1"))
                {
                    m_ContractPath = strZDSSJZCDoc;
                    FileInfo fi = new FileInfo(strZDSSJZCDoc);
                    if (fi.Length > 0)
                    {
                        doc.Range.Replace(new Regex(@"\[ZDSSJZCFILECONTENTREPLACE\]"),
                                                        new InsertDocumentAtReplaceHandler(), false);
                    }
                    else
                    {
                        doc.Range.Replace(new Regex(@"\[ZDSSJZCFILECONTENTREPLACE\]"), "");
                    }
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[ZDSSJZCFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[ZDSSJZCFILECONTENTREPLACE\]"), "");
            }
            //其他承诺范本格式自拟文档
            string strQTCNDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标其他承诺范本格式.doc");
            // As in GetZBDocFile, the other-commitment document is inserted on existence and size
            // alone, with no tick value.
            if (File.Exists(strQTCNDoc))
            {
                m_ContractPath = strQTCNDoc;
                FileInfo fi = new FileInfo(strQTCNDoc);
                if (fi.Length > 0)
                {
                    doc.Range.Replace(new Regex(@"\[QTCNFILECONTENTREPLACE\]"),
                                                    new InsertDocumentAtReplaceHandler(), false);
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[QTCNFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[QTCNFILECONTENTREPLACE\]"), "");
            }
            //正在实施和新承接的项目情况表范本格式自拟文档
            string strXCJXMQKDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标正在实施和新承接的项目情况表范本格式.doc");
            if (File.Exists(strXCJXMQKDoc))
            {
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料正在实施和新承接的项目情况表", ArrName, ArrValue).CompareTo("1"))
                {
                    m_ContractPath = strXCJXMQKDoc;
                    FileInfo fi = new FileInfo(strXCJXMQKDoc);
                    if (fi.Length > 0)
                    {
                        doc.Range.Replace(new Regex(@"\[XCJXMQKFILECONTENTREPLACE\]"),
                                                        new InsertDocumentAtReplaceHandler(), false);
                    }
                    else
                    {
                        doc.Range.Replace(new Regex(@"\[XCJXMQKFILECONTENTREPLACE\]"), "");
                    }
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[XCJXMQKFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[XCJXMQKFILECONTENTREPLACE\]"), "");
            }
            //企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式自拟文档
            string strXHFZGZHDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式.doc");
            if (File.Exists(strXHFZGZHDoc))
            {
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料行贿犯罪查询告知函", ArrName, ArrValue).CompareTo("1") && new FileInfo(strXHFZGZHDoc).Length > 0)
                {
                    m_ContractPath = strXHFZGZHDoc;
                    doc.Range.Replace(new Regex(@"\[XHFZGZHFILECONTENTREPLACE\]"),
                                                        new InsertDocumentAtReplaceHandler(), false);
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[XHFZGZHFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[XHFZGZHFILECONTENTREPLACE\]"), "");
            }
            //其他资料范本格式自拟文档
            string strOTHERECNOMICDoc = System.IO.Path.Combine(strProjectDir, "word\\第八章商务标其他资料范本格式.doc");
            if (File.Exists(strOTHERECNOMICDoc))
            {
                if (0 == GetBiaoShuValue("构成投标文件的材料商务标其他资料自拟内容", ArrName, ArrValue).CompareTo("1") && new FileInfo(strOTHERECNOMICDoc).Length > 0)
                {
                    m_ContractPath = strOTHERECNOMICDoc;
                    doc.Range.Replace(new Regex(@"\[OTHERECNOMICFILECONTENTREPLACE\]"),
                                                    new InsertDocumentAtReplaceHandler(), false);
                }
                else
                {
                    doc.Range.Replace(new Regex(@"\[OTHERECNOMICFILECONTENTREPLACE\]"), "");
                }
            }
            else
            {
                doc.Range.Replace(new Regex(@"\[OTHERECNOMICFILECONTENTREPLACE\]"), "");
            }
            //最后替换目录
            doc.Range.Replace(new Regex(@"\[TABLEOFCONTENTSREPLACE\]"), new ReplaceWithTableOfContentsEvaluator(), false);

            // Saved over the copy of the template; the returned path is the string that was passed
            // in.
            doc.Save(strDestPath);
            return strDestPath;
        }

        /// <summary>
        /// 设置替换Word文档中的字符串，主要替换表格之外的内容
        /// </summary>
        /// <param name="adoc"></param>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        /// <returns></returns>
        public static void SetTempletReplace(Document adoc, ArrayList ArrName, ArrayList ArrValue,bool bHasTable)
        {
            // Built once per call; GetMulitLineRowText creates a new list each time it is called.
            ArrayList ALMulitLineRow = ZBTools.YDWord.GetMulitLineRowText();
            for (int i = 0; i < ArrName.Count; i++)
            {
                // Each name becomes the placeholder "{name}" searched for in the whole document.
                // For example, the name 投标截止时间 matches {投标截止时间}.
                string strKeyName = "{" + ArrName[i].ToString() + "}";
                string strKeyValue = ArrValue[i].ToString();
                bool bReplaceWithNewLine = false;
                //替换表格中的内容
                if (ALMulitLineRow.Contains(strKeyName)) bReplaceWithNewLine = true;
                // Table filling happens only when bHasTable is true, which GetZBDocFile and
                // GetDYDocFile pass. GetBZJFile and GetContactTempletFile pass false.
                if (bHasTable)
                {
                    if (0 == strKeyName.CompareTo("{第二章需要补充的其他内容}"))
                    {
                        // The JSON rows go into the first table of the document. The placeholder
                        // itself still goes through the text replacement further down.
                        SetPlusItemsToWord(adoc, strKeyValue);
                    }
                    if (0 == strKeyName.CompareTo("{投标函附录自拟内容}"))
                    {
                        // The type is read here through CommonBLL.GetValue instead of
                        // GetBiaoShuValue. Types "6" and "12" put the appendix rows in table 8 and
                        // every other type in table 7, the same one-table shift the price-list
                        // methods use for those types.
                        string strZBType = ZBTools.BLL.CommonBLL.GetValue(ArrName, ArrValue, "招标方式及资格审查方式组合值");
                        switch(strZBType)
                        {
                            case "6":
                            case "12":
                                SetTBHPlusItemsToWord(adoc, strKeyValue,8);
                                break;
                            default:
                                SetTBHPlusItemsToWord(adoc, strKeyValue, 7);
                                break;
                        }
                    }
                }
                // Date fields are converted after the table step and before replacement, so the
                // JSON branches above receive the raw value while the placeholder receives the
                // formatted date.
                if (0 == strKeyName.CompareTo("{投标人提出疑问或澄清的截止时间}"))
                {
                    strKeyValue = GetChineseDate(strKeyValue, 0);
                }
                if (0 == strKeyName.CompareTo("{投标截止时间}"))
                {
                    strKeyValue = GetChineseDate(strKeyValue, 0);
                }
                if (0 == strKeyName.CompareTo("{评标时间}"))
                {
                    strKeyValue = GetChineseDate(strKeyValue, 0);
                }

                // A failure names the field in a message and is rethrown, so the whole document
                // build stops at that field.
                try
                {
                    if (bReplaceWithNewLine)
                    {
                        SetReplaceWithNewLine(adoc, strKeyName, strKeyValue);
                    }
                    else
                    {
                        // Values not in the list have CRLF pairs stripped, so the text stays in
                        // one run. The two false arguments make matching case-insensitive and not
                        // limited to whole words.
                        adoc.Range.Replace(strKeyName, strKeyValue.Replace("\r\n", ""), false, false);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(ArrName[i].ToString()+"所填内容中可能有异常字符，请检查！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw;
                }
            }
        }


        /// <summary>
        /// 替换Word中的文本
        /// </summary>
        /// <param name="adoc"></param>
        /// <param name="strReplaceRegex"></param>
        /// <param name="strReplaceValue"></param>
        private static void SetReplaceWithNewLine(Document adoc, string strReplaceRegex, string strReplaceValue)
        {
            // The value is staged in m_ReplaceValue for the evaluator. The placeholder is used as
            // a regex, and each match is written in blue as separate paragraphs.
            m_ReplaceValue = strReplaceValue;
            adoc.Range.Replace(new Regex(strReplaceRegex), new ReplaceWithHtmlBREvaluator(), false);
        }

        /// <summary>
        /// 将多行的字段加入到表格fistTablePlusItems的行中
        /// </summary>
        /// <param name="aDoc"></param>
        /// <param name="strJson"></param>
        public static void SetPlusItemsToWord(Document aDoc, string strJson)
        {
            int nTableIndex = 0;
            // Table 0 of the document receives one row per JSON entry, filling columns Xh, TKName
            // and TKContent.
            Table table = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            DocumentBuilder builder = new DocumentBuilder(aDoc);
            ZBBLL zbbll = new ZBBLL();
            DataTable dt = zbbll.GetMultiRowDataTableFromJson(strJson);
            // The row count is taken before any rows are appended. AddTableRow puts each new row
            // after the last one, so entry i lands in row oldRowCount + i. With 3 template rows,
            // the first entry writes row 3 and the second writes row 4.
            int oldRowCount = table.Rows.Count;
            // An empty list returns before any row is added, leaving the table as it was.
            if (dt.Rows.Count < 1) return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(table);

                AddTableCellText(builder, nTableIndex, oldRowCount + i, 0, dt.Rows[i]["Xh"].ToString(),"",
                    ParagraphAlignment.Center,false,System.Drawing.Color.Blue,CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount+i, 1, dt.Rows[i]["TKName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount + i, 2, dt.Rows[i]["TKContent"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First);
            }
        }

        /// <summary>
        /// 将多行的字段加入到table_TAG_TBHPlus表格的行中
        /// </summary>
        /// <param name="aDoc"></param>
        /// <param name="strJson"></param>
        public static void SetTBHPlusItemsToWord(Document aDoc, string strJson,int nTableIndex)
        {
            // Same row scheme as SetPlusItemsToWord, in the table the caller chooses. The third
            // cell of each new row is cleared and left blank.
            Table table = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            DocumentBuilder builder = new DocumentBuilder(aDoc);
            ZBBLL zbbll = new ZBBLL();
            DataTable dt = zbbll.GetMultiRowDataTableFromJson(strJson);
            // Counted before appending, so entry i is written to row oldRowCount + i, the row
            // AddTableRow has just added.
            int oldRowCount = table.Rows.Count;
            if (dt.Rows.Count < 1) return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(table);
                AddTableCellText(builder, nTableIndex, oldRowCount + i, 0, dt.Rows[i]["TKName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount + i, 1, dt.Rows[i]["TKContent"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount + i, 2, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First);
            }
        }


        /// <summary>
        /// 将多行的字段加入到合同表格的行中
        /// </summary>
        /// <param name="aDoc"></param>
        /// <param name="strJson"></param>
        public static void SetContractPayItemsToWord(Document aDoc, string strJson)
        {
            // Fills the second table of the document with payment rows, placed before the last two
            // template rows. This method is not called anywhere.
            int nTableIndex = 1;
            Table table = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            DocumentBuilder builder = new DocumentBuilder(aDoc);
            ZBBLL zbbll = new ZBBLL();
            DataTable dt = zbbll.GetContractRowDataTableFromJson(strJson);
            int oldRowCount = table.Rows.Count;
            int newRowIndex = oldRowCount - 2; //倒序插入，插入到倒数第二行。
            if (dt.Rows.Count < 1) return;
            for (int i = dt.Rows.Count - 1; i > -1; i--)
            {
                // Add a row to the table.
                AddTableRow(table, newRowIndex);
                AddTableCellText(builder, nTableIndex, newRowIndex + 1, 0, dt.Rows[i]["PayCount"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First);
                AddTableCellText(builder, nTableIndex, newRowIndex + 1, 1, dt.Rows[i]["PayTime"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First);
                AddTableCellText(builder, nTableIndex, newRowIndex + 1, 2, dt.Rows[i]["PayScale"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First);
                AddTableCellText(builder, nTableIndex, newRowIndex + 1, 3, dt.Rows[i]["PaySum"].ToString(), "",
                     ParagraphAlignment.Right, false, System.Drawing.Color.Blue, CellMerge.First);
            }
        }

        /// <summary>
        /// 将评标办法加入到工程招标评标办法表格的行中
        /// </summary>
        /// <param name="aDoc"></param>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        private static void SetPFMethodToWord(Document aDoc,
            ArrayList ArrName, ArrayList ArrValue)
        {
            // All rows go into table 1. oldRowCount holds the index of the row being written, and
            // that row is the last one, because each later row is appended at the end just before
            // it is filled.
            int nTableIndex = 1;
            Table table = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            DocumentBuilder builder = new DocumentBuilder(aDoc);
            ZBBLL zbbll = new ZBBLL();
            string strJson = string.Empty;
            string strPingfenItem = string.Empty;
            DataTable dt = new DataTable();
            string strPsys = "";
            string strPsbz = "";
            string strPingfenDescription = "";
            // Starts at the table's last row. The first design-scoring entry overwrites that row
            // in place instead of appending a new one.
            int oldRowCount = table.Rows.Count - 1;
            // nNumber is the item number shown in column 0. It advances once per top-level item,
            // not once per sub-row.
            int nNumber = 1;
            string strZBType = GetBiaoShuValue("招标方式及资格审查方式组合值", ArrName, ArrValue);
            string strZBContent = "";
            // The type value picks which design-scoring JSON list to read and the label for column
            // 1. Types "6", "12" and unknown values read no list.
            switch (strZBType)
            {
                case "1":
                case "7":
                    strZBContent = "专业工程设计文件";
                    strJson = GetBiaoShuValue("评分标准专业工程设计文件评分标准", ArrName, ArrValue);
                    break;
                case "2":
                case "8":
                    strZBContent = "方案设计文件";
                    strJson = GetBiaoShuValue("评分标准房屋建筑工程方案设计文件评分标准", ArrName, ArrValue);
                    break;
                case "3":
                case "9":
                    strZBContent = "方案设计文件";
                    strJson = GetBiaoShuValue("评分标准园林景观等市政工程方案设计文件评分标准", ArrName, ArrValue);
                    break;
                case "4":
                case "10":
                    strZBContent = "初步设计文件";
                    strJson = GetBiaoShuValue("评分标准房屋建筑工程初步设计文件评分标准", ArrName, ArrValue);
                    break;
                case "5":
                case "11":
                    strZBContent = "初步设计文件";
                    strJson = GetBiaoShuValue("评分标准园林景观等市政工程工程初步设计文件评分标准", ArrName, ArrValue);
                    break;
                case "6":
                case "12":
                    strZBContent = "";
                    strJson = "";
                    break;
                default:
                    strJson = "";
                    break;
            }
            dt = zbbll.GetJLFASelectDataTableFromJson(strJson);
            // When the list has entries, the first one fills the existing last row with the item
            // number and label. Its description column joins Psbz and PingFenDescription with a
            // line break.
            if (dt.Rows.Count > 0)
            {
                strPsys = dt.Rows[0]["Psys"].ToString();
                strPingfenDescription = dt.Rows[0]["Psbz"].ToString() + "<br />" + dt.Rows[0]["PingFenDescription"].ToString();

                // Add a row to the table.
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, nNumber.ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, strZBContent, "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, strPsys, "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, strPingfenDescription, "",
                   ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                nNumber++;
            }
            // Further entries each get a new row whose columns 0 and 1 are set to vertical
            // CellMerge.Previous. They join the number and label cells above, which were set to
            // CellMerge.First.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(table);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.Previous);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.Previous);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["Psys"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["Psbz"].ToString() + "<br />" + dt.Rows[i]["PingFenDescription"].ToString(), "",
                   ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            string strItemName = "";
            string strMethod1 = "";
            string strMethod2 = "";
            string strMethod3 = "";
            strPingfenDescription = "无";
            // Types "6" and "12" get one price row, and only when the direct or random method is
            // ticked. All other types get two price rows in the else branch.
            if (strZBType== "6" || strZBType == "12")
            {
                strPingfenItem = "报价评审（工程总承包范围内的所有费用）";
                string strIsDirectChoice = GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法直接确定", ArrName, ArrValue);
                string strIsRandomDraw = GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法随机抽取", ArrName, ArrValue);
                // Direct choice is tested first, so when both flags are "1" the random-draw text
                // is never built.
                if ("1" == strIsDirectChoice)
                {
                    strPingfenDescription = string.Format("1、评标基准值计算方法的确定：" +
                                                        "<br />√直接确定为方法五；" +
                                                        "<br />各方法计算规则详见附件A ");
                }
                else if ("1" == strIsRandomDraw)
                {
                    strMethod1 = GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法一", ArrName, ArrValue);
                    strMethod2 = GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法二", ArrName, ArrValue);
                    strMethod3 = GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法三", ArrName, ArrValue);
                    string strMethod4 = GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法四", ArrName, ArrValue);
                    strPingfenDescription = string.Format("1、评标基准值计算方法的确定：" +
                                                        "<br />√开标时从以下种方法中随机抽取确定：<br />");
                    // Each ticked method is appended on the same line after the intro's line
                    // break. For example, methods one and three give a line reading "    √方法一
                    // √方法三".
                    if ("1" == strMethod1)
                    {
                        strPingfenDescription = string.Format("{0}    √方法一", strPingfenDescription);
                    }
                    if ("1" == strMethod2)
                    {
                        strPingfenDescription = string.Format("{0}    √方法二", strPingfenDescription);
                    }
                    if ("1" == strMethod3)
                    {
                        strPingfenDescription = string.Format("{0}    √方法三", strPingfenDescription);
                    }
                    if ("1" == strMethod4)
                    {
                        strPingfenDescription = string.Format("{0}    √方法四", strPingfenDescription);
                    }
                    strPingfenDescription = string.Format("{0}<br />2、评标基准值计算具体细则见本章附件A，参数设置如下：", strPingfenDescription);
                    // Only methods one and two have parameter lines, and method two's K2 figure
                    // comes from its own value. Methods three and four appear in the list above
                    // without parameters.
                    if ("1" == strMethod1)
                    {
                        strPingfenDescription = string.Format("{0} <br />方法一：K值取值范围：95%～98%，开标时随机抽取确定；", strPingfenDescription);
                    }
                    if ("1" == strMethod2)
                    {
                        strPingfenDescription = string.Format("{0} <br />方法二：K1值取值范围：95%～98%，开标时随机抽取确定；" +
                            "<br />Q1值取值范围：65%～85%，开标时随机抽取确定；" +
                            "<br />K2取值为：{1}%；", strPingfenDescription,
                            GetBiaoShuValue("评分标准初步设计完成之后的总承包评标基准价计算方法二K2值", ArrName, ArrValue));
                    }
                    strPingfenDescription = string.Format("{0}<br />3、评标后评标基准价调整方式：", strPingfenDescription);

                    string strAdjustWay1 = "";
                    string strAdjustWay2 = "";
                    string strAdjustWay3 = "";
                    string strAdjustWay4 = "";

                    strAdjustWay1 = GetBiaoShuValue("评分标准初步设计已完成阶段评标后评标基准价的调整方式一勾选", ArrName, ArrValue);
                    strAdjustWay2 = GetBiaoShuValue("评分标准初步设计已完成阶段评标后评标基准价的调整方式二勾选", ArrName, ArrValue);
                    strAdjustWay3 = GetBiaoShuValue("评分标准初步设计已完成阶段评标后评标基准价的调整方式三勾选", ArrName, ArrValue);
                    strAdjustWay4 = GetBiaoShuValue("评分标准初步设计已完成阶段评标后评标基准价的调整方式四勾选", ArrName, ArrValue);

                    // Each ticked adjustment way adds its own line, in the fixed order one to
                    // four.
                    if ("1" == strAdjustWay1)
                    {
                        strPingfenDescription = string.Format("{0}<br />    √不因任何情形而改变；",
                                                                                         strPingfenDescription);
                    }
                    if ("1" == strAdjustWay2)
                    {
                        strPingfenDescription = string.Format("{0}<br />    √因招投标当事人质疑、投诉而重新计算；", strPingfenDescription);
                    }
                    if ("1" == strAdjustWay3)
                    {
                        strPingfenDescription = string.Format("{0}<br />    √因评委评审错误而重新计算；", strPingfenDescription);
                    }
                    if ("1" == strAdjustWay4)
                    {
                        strPingfenDescription = string.Format("{0}<br />    √因评委计算错误而重新计算；", strPingfenDescription);
                    }
                    //评标基准价扣分标准
                    string strPingFenHighPrice = GetBiaoShuValue("评分标准初步设计已完成阶段评标价高于基准价扣分标准", ArrName, ArrValue);
                    string strPingFenLowPrice = GetBiaoShuValue("评分标准初步设计已完成阶段评标价低于基准价扣分标准", ArrName, ArrValue);

                    // The per-1% deductions are filled low first and high second, matching the
                    // order of the sentence. Differences under 1% are described as interpolated.
                    strPingfenDescription = string.Format("{0}<br /><br />投标报价相对评标基准价每低1%扣分值{1}分；<br />每高1%扣分值{2}分；" +
                        "偏离不足1%的，按照插入法计算得分。", strPingfenDescription, strPingFenLowPrice, strPingFenHighPrice);
                    strPingfenDescription = strPingfenDescription +
                        "<br />有效投标文件是指进入第二阶段评审入围且初步评审合格的投标文件。";
                }
                // The price row is added only when one of the two flags is "1".
                if ("1" == strIsDirectChoice || "1" == strIsRandomDraw)
                {
                    AddTableRow(table);
                    oldRowCount++;
                    AddTableCellText(builder, nTableIndex, oldRowCount, 0, nNumber.ToString(), "",
                        ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
                    AddTableCellText(builder, nTableIndex, oldRowCount, 1, "工程总承包报价", "",
                        ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
                    AddTableCellText(builder, nTableIndex, oldRowCount, 2, strPingfenItem, "",
                        ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                    AddTableCellText(builder, nTableIndex, oldRowCount, 3, strPingfenDescription, "",
                       ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                }
            }
            else
            {
                // For all other types the two method flags are read. Method one wins when both are
                // "1", and with neither ticked the description stays "无".
                strMethod1 = GetBiaoShuValue("评分标准评标基准价计算方法一", ArrName, ArrValue);
                strMethod2 = GetBiaoShuValue("评分标准评标基准价计算方法二", ArrName, ArrValue);

                // Sub-item labels take the current item number. For example, "2.1评标基准价计算" appears
                // when one design-scoring item came before it.
                strPingfenItem = string.Format("{0}.1评标基准价计算", nNumber.ToString());
                if ("1" == strMethod1)
                {
                    strPingfenDescription = string.Format("本标段的评标基准值计算方法为：<br />√方法一：" +
                                                    "<br />以有效投标文件的最低评标价为评标基准价。");
                }
                else if ("1" == strMethod2)
                {
                    strPingfenDescription = "本标段的评标基准值计算方法为：<br />√方法二：" +
                        "<br />以有效投标文件的评标价进行算术平均，该平均值下浮3%—7%（具体数值由招标人在";
                    // Ticked discount rates are listed in fixed order, each followed by 、. For
                    // example, 3.5% and 5% ticked give "...在3.5%、5%中开标时随机抽取）为评标基准价。".
                    // ALCheckedRates only serves to know whether any rate was ticked.
                    ArrayList ALCheckedRates = new ArrayList();
                    if (0 ==
                        GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数3%", ArrName, ArrValue).CompareTo("1"))
                    {
                        strPingfenDescription += "3%、";
                        ALCheckedRates.Add("3%");
                    }
                    if (0 ==
                        GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数3.5%", ArrName, ArrValue).CompareTo("1"))
                    {
                        strPingfenDescription += "3.5%、";
                        ALCheckedRates.Add("3.5%");
                    }
                    if (0 ==
                        GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数4%", ArrName, ArrValue).CompareTo("1"))
                    {
                        strPingfenDescription += "4%、";
                        ALCheckedRates.Add("4%");
                    }
                    if (0 ==
                        GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数4.5%", ArrName, ArrValue).CompareTo("1"))
                    {
                        strPingfenDescription += "4.5%、";
                        ALCheckedRates.Add("4.5%");
                    }
                    if (0 ==
                        GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数5%", ArrName, ArrValue).CompareTo("1"))
                    {
                        strPingfenDescription += "5%、";
                        ALCheckedRates.Add("5%");
                    }
                    if (0 ==
                        GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数5.5%", ArrName, ArrValue).CompareTo("1"))
                    {
                        strPingfenDescription += "5.5%、";
                        ALCheckedRates.Add("5.5%");
                    }
                    if (0 ==
                        GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数6%", ArrName, ArrValue).CompareTo("1"))
                    {
                        strPingfenDescription += "6%、";
                        ALCheckedRates.Add("6%");
                    }
                    if (0 ==
                        GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数6.5%", ArrName, ArrValue).CompareTo("1"))
                    {
                        strPingfenDescription += "6.5%、";
                        ALCheckedRates.Add("6.5%");
                    }
                    if (0 ==
                        GetBiaoShuValue("评分标准评标基准价计算方法二下浮系数7%", ArrName, ArrValue).CompareTo("1"))
                    {
                        strPingfenDescription += "7%、";
                        ALCheckedRates.Add("7%");
                    }
                    // Drops the trailing "、" left by the last ticked rate, when one was ticked.
                    if (ALCheckedRates.Count > 0) strPingfenDescription = strPingfenDescription.Substring(0, strPingfenDescription.Length - 1);
                    strPingfenDescription += "中开标时随机抽取）为评标基准价。";
                }
                 
                // This item has two rows: the base-price row starts the merged number and label
                // cells, and the review row below joins them.
                AddTableRow(table);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, nNumber.ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, "工程总承包报价", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, strPingfenItem, "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, strPingfenDescription, "",
                   ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);

                strPsys = "无";
                strPsbz = "无";
                strPingfenDescription = "无";
                // The total score for price review goes into the second sub-item label, e.g.
                // "2.2报价评审（工程总承包范围内的所有费用） 30 分".
                strPsbz = GetBiaoShuValue("评分标准报价评审总分", ArrName, ArrValue);
                string strHightPrice = GetBiaoShuValue("评分标准评标价高于基准价扣分标准", ArrName, ArrValue);
                strPingfenItem = string.Format("{0}.2报价评审（工程总承包范围内的所有费用） {1} 分",
                    nNumber.ToString(), strPsbz);
                // Method one's text carries the high-side deduction value from the lists. Method
                // two's deductions are fixed in its text.
                if ("1" == strMethod1)
                {
                    strPingfenDescription = string.Format("√方法一：评标价等于评标基准价的得满分，每高1%扣{0}分。" + "偏离不足1%的，按照插入法计算得分。", strHightPrice);
                    
                }
                else if ("1" == strMethod2)
                {
                    strPingfenDescription = "√方法二：评标价等于评标基准价的得满分；" +
                                                    "每低于评标基准价1%扣0.1分；每高于评标基准价1%扣0.6分。" +
                                                    "偏离不足1%的，按照插入法计算得分。";
                }
                // The sentence defining valid bids is added whichever method applies, including
                // when the description is "无".
                strPingfenDescription = strPingfenDescription +
                    "<br />有效投标文件是指进入第二阶段评审入围且初步评审合格的投标文件。";
                AddTableRow(table);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.Previous);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.Previous);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, strPingfenItem, "",
                   ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, strPingfenDescription, "",
                   ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            // Advances past the price item, whichever branch ran.
            nNumber++;
            strJson = string.Empty;
            strPsys = "无";
            strPingfenDescription = "无";
            //项目管理组织方案评分模板
            dt = new DataTable();
            // The type also picks which management-plan scoring list to read. Unknown types read
            // none and show "无".
            switch (strZBType)
            {
                case "1":
                case "7":
                    strJson = GetBiaoShuValue("评分标准专业工程总承包项目管理组织方案评分标准", ArrName, ArrValue);
                    break;
                case "2":
                case "3":
                case "8":
                case "9":
                    strJson = GetBiaoShuValue("评分标准可行性研究完成阶段项目管理组织方案评分标准", ArrName, ArrValue);
                    break;
                case "4":
                case "5":
                case "10":
                case "11":
                    strJson = GetBiaoShuValue("评分标准方案设计完成阶段项目管理组织方案评分标准", ArrName, ArrValue);
                    break;
                case "6":
                case "12":
                    strJson = GetBiaoShuValue("评分标准初步设计完成阶段项目管理组织方案评分标准", ArrName, ArrValue);
                    break;
                default:
                    strJson = "";
                    break;
            }
            dt = zbbll.GetJLFASelectDataTableFromJson(strJson);
            if (dt.Rows.Count > 0)
            {
                strPsys = dt.Rows[0]["Psys"].ToString();
                strPingfenDescription = dt.Rows[0]["Psbz"].ToString() + "<br />" + dt.Rows[0]["PingFenDescription"].ToString();
            }
            // This item's first row is added in every case; with no entries, its columns 2 and 3
            // show "无".
            AddTableRow(table);
            oldRowCount++;
            AddTableCellText(builder, nTableIndex, oldRowCount, 0, nNumber.ToString(), "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 1, "项目管理组织方案", "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 2, strPsys, "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 3, strPingfenDescription, "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);

            nNumber++;

            // Remaining management-plan entries add merged continuation rows, as the
            // design-scoring entries do.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(table);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.Previous);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.Previous);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["Psys"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["Psbz"].ToString() + "<br />" + dt.Rows[i]["PingFenDescription"].ToString(), "",
                   ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            // The management-organisation criteria fill column 2. Column 3 is set to horizontal
            // CellMerge.Previous, so it joins column 2 and the text spans both.
            strPingfenDescription = GetBiaoShuValue("评分标准项目管理机构评分标准", ArrName, ArrValue);
            if (string.IsNullOrEmpty(strPingfenDescription)) strPingfenDescription = "无";
            // Add a row to the table.
            AddTableRow(table);
            oldRowCount++;
            AddTableCellText(builder, nTableIndex, oldRowCount, 0, nNumber.ToString(), "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 1, "项目管理机构", "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 2, strPingfenDescription, "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 3, "", "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.Previous, CellMerge.First);

            nNumber++;

            strPsys = "无";
            strPsbz = "无";
            strPsbz = "";
            strPsbz = GetBiaoShuValue("投标人类似工程业绩总分", ArrName, ArrValue);
            // The format arguments are out of order on purpose: {1} is the item number and {0} the
            // score. With item 4 and a score of 10, the label reads "4.1 投标人类似工程业绩 10 分".
            strPingfenItem = string.Format("{1}.1 投标人类似工程业绩 {0} 分", strPsbz, nNumber.ToString());

            string strQua = string.Empty;
            string strTbrPerformanceCount = string.Empty;
            string strPerformanceRequirement = string.Format("类似工程要求：{0}<br />类似工程的数量要求： {1} 个" +
                "<br />每个类似工程总承包业绩得 {2} 分；<br />联合体承担过的工程总承包业绩分值计算方法为：牵头方按该项分值的100%计取、" +
                "参与方按该项分值的60%计取。<br />以联合体方式投标的，只对参加本次投标联合体牵头人承担过的工程总承包业绩加分。",
                GetBiaoShuValue("投标人类似工程业绩类似工程要求", ArrName, ArrValue),
                GetBiaoShuValue("投标人类似工程业绩类似工程数量要求", ArrName, ArrValue),
                GetBiaoShuValue("投标人类似工程业绩每个类似工程总承包业绩得分", ArrName, ArrValue));
            string strType = "";
            // Types "1" and "7" keep the text with the total-contract figure only. Every other
            // type uses the longer text, which also gives per-project points for design and for
            // construction work.
            switch (strZBType)
            {
                case "1":
                case "7":
                    break;
                default:
                    strPerformanceRequirement = string.Format("类似工程要求：{0}<br />类似工程的数量要求： {1} 个" +
                    "<br />1.每个类似工程总承包业绩得 {2} 分；<br />联合体承担过的工程总承包业绩分值计算方法为：牵头方按该项分值的100%计取、" +
                    "参与方按该项分值的60%计取。<br />2.每个类似设计业绩得 {3} 分；<br />3.每个类似施工业绩得 {4} 分；" +
                    "<br />以联合体方式投标的，只对参加本次投标联合体牵头人承担过的工程总承包业绩加分。",
                    GetBiaoShuValue("投标人类似工程业绩类似工程要求", ArrName, ArrValue),
                    GetBiaoShuValue("投标人类似工程业绩类似工程数量要求", ArrName, ArrValue),
                    GetBiaoShuValue("投标人类似工程业绩每个类似工程总承包业绩得分", ArrName, ArrValue),
                    GetBiaoShuValue("投标人类似工程业绩每个类似设计业绩得分", ArrName, ArrValue),
                    GetBiaoShuValue("投标人类似工程业绩每个类似施工业绩得分", ArrName, ArrValue));
                    break;
            }
            // The bidder's record row starts this item. The project manager row added next is a
            // continuation row with merged number and label cells.
            AddTableRow(table);
            oldRowCount++;
            AddTableCellText(builder, nTableIndex, oldRowCount, 0, nNumber.ToString(), "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);           
            AddTableCellText(builder, nTableIndex, oldRowCount, 1, "工程业绩", "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 2, strPingfenItem, "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 3, strPerformanceRequirement, "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);

            strQua = GetBiaoShuValue("项目经理类似工程业绩总分", ArrName, ArrValue);
            strPingfenItem = string.Format("{1}.2 工程总承包项目经理类似工程业绩 {0} 分",
                                                strQua, nNumber.ToString());
            strPerformanceRequirement = string.Format("类似工程要求：{0}<br />类似工程的数量要求： {1} 个" +
                "<br />每个类似工程总承包业绩得 {2} 分；"
                , GetBiaoShuValue("项目经理类似工程业绩类似工程要求", ArrName, ArrValue)
                , GetBiaoShuValue("项目经理类似工程业绩类似工程数量要求", ArrName, ArrValue)
                , GetBiaoShuValue("项目经理类似工程业绩每个类似工程总承包业绩得分", ArrName, ArrValue));
            // The same type split applies to the project manager text: types "1" and "7" keep the
            // single figure, and all others also list design and construction points.
            switch (strZBType)
            {
                case "1":
                case "7":
                    break;
                default:
                    strPerformanceRequirement = string.Format("类似工程要求：{0}<br />类似工程的数量要求： {1} 个" +
                "<br />1.每个类似工程总承包业绩得 {2} 分；<br />2.每个类似设计业绩得 {3} 分；<br />3.每个类似施工业绩得 {4} 分；",
                GetBiaoShuValue("项目经理类似工程业绩类似工程要求", ArrName, ArrValue)
                , GetBiaoShuValue("项目经理类似工程业绩类似工程数量要求", ArrName, ArrValue)
                , GetBiaoShuValue("项目经理类似工程业绩每个类似工程总承包业绩得分", ArrName, ArrValue)
                , GetBiaoShuValue("项目经理类似工程业绩每个类似设计业绩得分", ArrName, ArrValue)
                , GetBiaoShuValue("项目经理类似工程业绩每个类似施工业绩得分", ArrName, ArrValue));
                    break;
            }

            // Add a row to the table.
            AddTableRow(table);
            oldRowCount++;
            AddTableCellText(builder, nTableIndex, oldRowCount, 0, "", "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.Previous);
            AddTableCellText(builder, nTableIndex, oldRowCount, 1, "", "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.Previous);
            AddTableCellText(builder, nTableIndex, oldRowCount, 2, strPingfenItem, "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 3, strPerformanceRequirement, "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);

            nNumber++;

            // The page-limit text is built by string.Format with the base page count and the
            // per-page deduction filled in. Columns 2 and 3 are merged horizontally, as for the
            // management organisation.
            strQua = string.Format("超过{0}页（包含封面、目录、图片、封底等所有页面，不含项目经理陈述及答辩页面），每增" +
                "加一页扣{1}分，最多扣2分，扣完为止。",
               GetBiaoShuValue("项目管理组织方案总篇幅基准页数", ArrName, ArrValue),
                GetBiaoShuValue("项目管理组织方案总篇幅超出每页扣分值", ArrName, ArrValue));
            if (string.IsNullOrEmpty(strQua)) strQua = "无";
            AddTableRow(table);
            oldRowCount++;
            AddTableCellText(builder, nTableIndex, oldRowCount, 0, nNumber.ToString(), "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 1, "项目管理组织方案总篇幅", "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 2, strQua, "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 3, "", "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.Previous, CellMerge.First);

            nNumber++;

            // The credit item uses a fixed description with only the total score filled in, again
            // spanning columns 2 and 3.
            strQua = string.Format("信用评分：{0}分，使用南京市城乡建设委员会信用评价结果。投标人的信用分以南京市建筑业施工企业信用评价分值计入。以联合体方式投标的，采用联合体成员中信用最高分值。<br />    投标人使用主营资质（主营业务）投标时，信用评价结果不进行折算，使用非主营资质（非主营业务）参与投标的，信用评价结果按90%进行折算。<br />说明：<br />（1）如招标文件要求具备两个及以上资质之一的。根据投标人投标所用资质是否是主营资质判断，使用主营资质投标时，信用评价结果不进行折算，使用非主营资质参与投标的，信用评价结果按90%进行折算。<br />（2）如招标文件要求同时具备两个及以上资质的。根据投标人投标所用资质是否包含主营资质判断，包含主营资质投标时，信用评价结果不进行折算，不包含主营资质参与投标的，信用评价结果按90%进行折算。<br />（3）以园林绿化为主项专业（主营业务）的投标人参加非园林绿化工程项目投标的，信用分按统一比例（90%）进行折算，其他主项专业投标人参加园林绿化工程项目投标的，信用分亦应按相同比例（90%）进行折算。<br />（4）如投标所用资质包含多个资质时，其中不满足招标文件要求的资质不参与信用分评分。 "
               , GetBiaoShuValue("评分标准商务部分投标人市场信用评价总分", ArrName, ArrValue));
            if (string.IsNullOrEmpty(strQua)) strQua = "无";

            AddTableRow(table);
            oldRowCount++;
            AddTableCellText(builder, nTableIndex, oldRowCount, 0, nNumber.ToString(), "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 1, "投标人市场信用评价评分标准", "",
                ParagraphAlignment.Center, false, System.Drawing.Color.Black, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 2, strQua, "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            AddTableCellText(builder, nTableIndex, oldRowCount, 3, "", "",
                ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.Previous, CellMerge.First);

            nNumber++;
        }



        /// <summary>
        /// 将分项报价表加入到Word文档中
        /// </summary>
        /// <param name="aDoc"></param>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        private static void SetPriceListToWord(Document aDoc,
            ArrayList ArrName, ArrayList ArrValue)
        {
            DocumentBuilder builder = new DocumentBuilder(aDoc);
            ZBBLL zbbll = new ZBBLL();
            string strJson = string.Empty;
            string strZBMethodIndex = string.Empty;
            DataTable dt = new DataTable();
            // Four price lists fill tables 3 to 6 in turn, each read from its own name in the
            // lists.
            int nTableIndex = 3;
            Table table = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            // Unlike SetPFMethodToWord, every entry here gets a new row. oldRowCount starts at the
            // last existing row and is incremented after each append, so the template rows keep
            // their content. With 2 template rows, the first entry writes row 2.
            int oldRowCount = table.Rows.Count - 1;
            strJson = GetBiaoShuValue("工程设计费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(table);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["JinE"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Remark"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            nTableIndex = 4;
            // The construction-cost table has eight columns. Column 6 is cleared and left empty on
            // each new row.
            Table tableJA = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            oldRowCount = tableJA.Rows.Count - 1;
            strJson = GetBiaoShuValue("建安工程费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(tableJA);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["Danwei"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Number"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 5, dt.Rows[i]["Danjia"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 6, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 7, dt.Rows[i]["Remark"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            nTableIndex = 5;
            // Equipment rows add a Brand column in position 2 and leave column 7 empty.
            Table tableEQ = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            oldRowCount = tableEQ.Rows.Count - 1;
            strJson = GetBiaoShuValue("设备购置费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(tableEQ);
                oldRowCount += 1;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["Brand"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Danwei"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 5, dt.Rows[i]["Number"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 6, dt.Rows[i]["Danjia"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 7, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            nTableIndex = 6;
            // Other-cost rows use the same five columns as the design-fee table, all centred.
            Table tableOT = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            oldRowCount = tableOT.Rows.Count - 1;
            strJson = GetBiaoShuValue("工程总承包其他费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(tableOT);
                oldRowCount += 1;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["JinE"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Remark"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }
        }

        /// <summary>
        /// 将分项报价表加入到Word文档中
        /// </summary>
        /// <param name="aDoc"></param>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        private static void SetPriceListToWord_CBSJ(Document aDoc,
            ArrayList ArrName, ArrayList ArrValue)
        {
            DocumentBuilder builder = new DocumentBuilder(aDoc);
            ZBBLL zbbll = new ZBBLL();
            string strJson = string.Empty;
            string strZBMethodIndex = string.Empty;
            DataTable dt = new DataTable();
            // Same as SetPriceListToWord except that every table index is one higher, 4 to 7. The
            // row scheme is unchanged.
            int nTableIndex = 4;
            Table table = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            int oldRowCount = table.Rows.Count - 1;
            strJson = GetBiaoShuValue("工程设计费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(table);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["JinE"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Remark"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            nTableIndex = 5;
            Table tableJA = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            oldRowCount = tableJA.Rows.Count - 1;
            strJson = GetBiaoShuValue("建安工程费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(tableJA);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["Danwei"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Number"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 5, dt.Rows[i]["Danjia"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 6, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 7, dt.Rows[i]["Remark"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            nTableIndex = 6;
            Table tableEQ = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            oldRowCount = tableEQ.Rows.Count - 1;
            strJson = GetBiaoShuValue("设备购置费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(tableEQ);
                oldRowCount += 1;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["Brand"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Danwei"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 5, dt.Rows[i]["Number"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 6, dt.Rows[i]["Danjia"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 7, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            nTableIndex = 7;
            Table tableOT = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            oldRowCount = tableOT.Rows.Count - 1;
            strJson = GetBiaoShuValue("工程总承包其他费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(tableOT);
                oldRowCount += 1;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["JinE"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Remark"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }
        }


        /// <summary>
        /// Fills the four price tables of the chapter 8 document, tables 1 to 4, with the same
        /// columns and row scheme as SetPriceListToWord.
        /// </summary>
        private static void SetChpt8PriceListToWord(Document aDoc,
            ArrayList ArrName, ArrayList ArrValue)
        {
            DocumentBuilder builder = new DocumentBuilder(aDoc);
            ZBBLL zbbll = new ZBBLL();
            string strJson = string.Empty;
            string strZBMethodIndex = string.Empty;
            DataTable dt = new DataTable();
            int nTableIndex = 1;
            Table table = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            int oldRowCount = table.Rows.Count - 1;
            strJson = GetBiaoShuValue("工程设计费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(table);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["JinE"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Remark"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            nTableIndex = 2;
            Table tableJA = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            oldRowCount = tableJA.Rows.Count - 1;
            strJson = GetBiaoShuValue("建安工程费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(tableJA);
                oldRowCount++;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["Danwei"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Number"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 5, dt.Rows[i]["Danjia"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 6, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 7, dt.Rows[i]["Remark"].ToString(), "",
                    ParagraphAlignment.Left, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            nTableIndex = 3;
            Table tableEQ = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            oldRowCount = tableEQ.Rows.Count - 1;
            strJson = GetBiaoShuValue("设备购置费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(tableEQ);
                oldRowCount += 1;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["Brand"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Danwei"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 5, dt.Rows[i]["Number"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 6, dt.Rows[i]["Danjia"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 7, "", "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }

            nTableIndex = 4;
            Table tableOT = (Table)aDoc.GetChild(NodeType.Table, nTableIndex, true);
            oldRowCount = tableOT.Rows.Count - 1;
            strJson = GetBiaoShuValue("工程总承包其他费明细表", ArrName, ArrValue);
            dt = zbbll.GetPriceListRowDataTableFromJson(strJson);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Add a row to the table.
                AddTableRow(tableOT);
                oldRowCount += 1;
                AddTableCellText(builder, nTableIndex, oldRowCount, 0, dt.Rows[i]["Xh"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 1, dt.Rows[i]["ProjectName"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 2, dt.Rows[i]["GongzuoContent"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 3, dt.Rows[i]["JinE"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
                AddTableCellText(builder, nTableIndex, oldRowCount, 4, dt.Rows[i]["Remark"].ToString(), "",
                    ParagraphAlignment.Center, false, System.Drawing.Color.Blue, CellMerge.First, CellMerge.First);
            }
        }

        /// <summary>
        /// Builds the evaluation-method document. Scoring rows from ZBBLL.GetXXPSDetail are grouped
        /// by TYPE, each group is cloned from its own template row in table 0, the first-level
        /// cells are merged, and two detailed-review placeholders are replaced before saving.
        /// </summary>
        public static string GetPBMehtod(string strTempletPath, string strDestPath, ref ArrayList ArrName,
            ref ArrayList ArrValue)
        {
            ZBBLL zbbll = new ZBBLL();
            DataTable dt = new DataTable();
            // The returned table must have TYPE, PSYS and PSBZ columns. The four TYPE values
            // selected below are the only ones written.
            dt = zbbll.GetXXPSDetail(ref ArrName, ref ArrValue);

            System.IO.File.Copy(strTempletPath, strDestPath, true);
            Document aDoc = new Document(strDestPath);
            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
            DocumentBuilder builder = new DocumentBuilder(aDoc);

            //1.1业绩评分
            int nRowIndex = 24;
            int fistStartRowIndex = nRowIndex;
            // The first group's template row is row 24, and the other three group template rows
            // follow it directly in the order 业绩, 财务, 信誉, 服务.
            Row tempYeJiRow = table.Rows[24];
            foreach (DataRow drPsbz in dt.Select("TYPE='业绩评分'"))
            {
                // Each entry clones its group's template row and is inserted directly after the
                // previous one, so the group keeps its order and the template row stays above it.
                Row newRow = (Row)tempYeJiRow.Clone(true);
                nRowIndex += 1;
                table.Rows.Insert(nRowIndex, newRow);
                AddPBMethodCell(builder, nRowIndex, drPsbz["PSYS"].ToString(), drPsbz["PSBZ"].ToString());
            }

            //1.2财务状况评分
            nRowIndex += 1;
            // After a group, the next template row is one past the last inserted row. Trace: two
            // 业绩 entries go to rows 25 and 26, so the 财务 template row, first at 25, is now at 27.
            int nCaiWuStartRowIndex = nRowIndex;
            Row tempCaiWuRow = table.Rows[nRowIndex];
            foreach (DataRow drPsbz in dt.Select("TYPE='财务状况评分'"))
            {
                Row newRow = (Row)tempCaiWuRow.Clone(true);
                nRowIndex += 1;
                table.Rows.Insert(nRowIndex, newRow);
                AddPBMethodCell(builder, nRowIndex, drPsbz["PSYS"].ToString(), drPsbz["PSBZ"].ToString());
            }
            //1.3信誉评分
            nRowIndex += 1;
            int nXinYuStartRowIndex = nRowIndex;
            Row tempXinYuRow = table.Rows[nRowIndex];
            foreach (DataRow drPsbz in dt.Select("TYPE='信誉评分'"))
            {
                Row newRow = (Row)tempXinYuRow.Clone(true);
                nRowIndex += 1;
                table.Rows.Insert(nRowIndex, newRow);
                AddPBMethodCell(builder, nRowIndex, drPsbz["PSYS"].ToString(), drPsbz["PSBZ"].ToString());
            }
            //1.4服务评分
            nRowIndex += 1;
            int nFuWuStartRowIndex = nRowIndex;
            Row tempFuWuRow = table.Rows[nRowIndex];
            foreach (DataRow drPsbz in dt.Select("TYPE='服务评分'"))
            {
                Row newRow = (Row)tempFuWuRow.Clone(true);
                nRowIndex += 1;
                table.Rows.Insert(nRowIndex, newRow);
                AddPBMethodCell(builder, nRowIndex, drPsbz["PSYS"].ToString(), drPsbz["PSBZ"].ToString());
            }
            //合并一级评判项目
            builder.MoveToCell(0, fistStartRowIndex + 1, 2, 0);
            // AddPBMethodCell set columns 1 and 2 of every new row to CellMerge.Previous.
            // Resetting column 2 in the first row of each group to CellMerge.First starts the
            // merge there; the service group also restarts column 1.
            builder.CellFormat.VerticalMerge = CellMerge.First;
            builder.MoveToCell(0, nCaiWuStartRowIndex + 1, 2, 0);
            builder.CellFormat.VerticalMerge = CellMerge.First;
            builder.MoveToCell(0, nXinYuStartRowIndex + 1, 2, 0);
            builder.CellFormat.VerticalMerge = CellMerge.First;
            builder.MoveToCell(0, nFuWuStartRowIndex + 1, 1, 0);
            builder.CellFormat.VerticalMerge = CellMerge.First;
            builder.MoveToCell(0, nFuWuStartRowIndex + 1, 2, 0);
            builder.CellFormat.VerticalMerge = CellMerge.First;
            //删除模板中的伪行
            table.Rows.Remove(tempYeJiRow);
            // The template rows served only as clone sources. They are removed by reference after
            // the index-based merge work, because removing them earlier would shift every index
            // used above.
            table.Rows.Remove(tempCaiWuRow);
            table.Rows.Remove(tempXinYuRow);
            table.Rows.Remove(tempFuWuRow);

            //替换详细比较因素表格
            string strPbjPingDe = string.Empty;
            string strResponsePingDe = string.Empty;
            // Unlike GetBiaoShuValue, this loop does not stop at the first match, so a duplicated
            // name takes its last value. The 招标文件响应 score fills the {详细评审响应性评分} placeholder.
            for (int i = 0; i < ArrName.Count; i++)
            {
                if (0 == ArrName[i].ToString().CompareTo("详细评审报价评分")) strPbjPingDe = ArrValue[i].ToString();
                if (0 == ArrName[i].ToString().CompareTo("详细评审招标文件响应评分")) strResponsePingDe = ArrValue[i].ToString();
            }
            aDoc.Range.Replace("{详细评审报价评分}", strPbjPingDe, false, false);
            aDoc.Range.Replace("{详细评审响应性评分}", strResponsePingDe, false, false);

            aDoc.Save(strDestPath);
            return strDestPath;
        }

        /// <summary>
        /// Writes one scoring row in table 0. Columns 1 and 2 join the cell above through vertical
        /// merge, column 3 gets the factor and column 4 the standard, top-aligned in blue. The font
        /// and alignment set here stay on the builder for later writes.
        /// </summary>
        private static void AddPBMethodCell(DocumentBuilder builder, int nIndex, string strpsys, string strpsbz)
        {
            //合併单元格
            builder.MoveToCell(0, nIndex, 1, 0);
            builder.CellFormat.VerticalMerge = CellMerge.Previous;
            builder.MoveToCell(0, nIndex, 2, 0);
            builder.CellFormat.VerticalMerge = CellMerge.Previous;
            builder.MoveToCell(0, nIndex, 3, 0);
            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Top;
            builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            builder.Font.Color = System.Drawing.Color.Blue;
            builder.Write(strpsys);
            builder.MoveToCell(0, nIndex, 4, 0);
            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Top;
            builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            builder.Font.Color = System.Drawing.Color.Blue;
            builder.Write(strpsbz);
        }

        /// <summary>
        /// Writes a notice row in table 0: the number centred in column 0, then the item name,
        /// chapter and clause, old text and new text left-aligned in columns 1 to 4. The parameter
        /// order differs from the column order, with strchapname in column 2 and strarrname in
        /// column 1.
        /// </summary>
        private static void AddDYDescriptionCell(DocumentBuilder builder, int nIndex, string strxh, string strchapname
            , string strarrname, string stroldvalue, string strnewvalue)
        {
            builder.MoveToCell(0, nIndex, 0, 0);
            builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            builder.Write(strxh);
            builder.MoveToCell(0, nIndex, 1, 0);
            builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            builder.Write(strarrname);
            builder.MoveToCell(0, nIndex, 2, 0);
            builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            builder.Write(strchapname);
            builder.MoveToCell(0, nIndex, 3, 0);
            builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            builder.Write(stroldvalue);
            builder.MoveToCell(0, nIndex, 4, 0);
            builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            builder.Write(strnewvalue);
        }

        public static string GetChineseDate(string strdate,int type)
        {
            string retdate = string.Empty;
            // Empty or null input gives an empty string, so an unfilled deadline leaves the
            // placeholder replaced by nothing.
            if (string.IsNullOrEmpty(strdate)) return retdate;
       
            // DateTime.Parse uses the current culture and throws on text it cannot read. In
            // SetTempletReplace that happens before the try block, so the field-name message is
            // not shown for it.
            DateTime dt = DateTime.Parse(strdate);
            // Types 0 and 1 print numbers without zero padding (month 3 as 3月). Type 2 pads to two
            // digits and adds seconds (03月). Any other type returns an empty string.
            switch(type)
            {
                case 0:
                    retdate = string.Format("{0}年{1}月{2}日{3}时{4}分",
                        dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(), dt.Hour.ToString(), dt.Minute.ToString());
                    break;
                case 1:
                    retdate = string.Format("{0}年{1}月{2}日",
                        dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString());
                    break;
                case 2:
                    retdate = dt.ToString("yyyy年MM月dd日 HH时mm分ss秒");
                    break;
            }
            return retdate;
        }

        /// <summary>
        /// 生成投标Word文档的主方法，生成的文档在工程路径的word子目录中
        /// </summary>
        /// <param name="strSrcWord"></param>
        /// <param name="strDstWord"></param>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        public static void GetTBFile(string strSrcWord,string strDstWord, 
            ref ArrayList ArrName,ref ArrayList ArrValue)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>(); 

            int i;
            for (i = 0; i < ArrName.Count; i++)
            {
                // The lists become a dictionary keyed by "{name}", and a repeated name keeps its
                // last value. ArrValue must be at least as long as ArrName.
                dict["{" + ArrName[i].ToString() + "}"] = ArrValue[i].ToString();
            }
            try
            {
                Document aDoc = new Document(strSrcWord);
                DocumentBuilder builder = new DocumentBuilder(aDoc);
                // Which table gets filled depends on both the source file name and the key.
                // IndexOf(...) > 0 needs the form name after at least one character, which a full
                // path provides.
                foreach (string key in dict.Keys)
                {
                    try
                    {
                        if (strSrcWord.IndexOf("监理机构人员表") > 0 && key == "{监理人员表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            // break ends the key loop, so keys enumerated after this one get no
                            // text replacement in this file. The last four table branches do not
                            // break, and processing continues after them.
                            break;
                        }
                        else if (strSrcWord.IndexOf("完税证明表") > 0 && key == "{完税证明表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("业绩资料表") > 0 && key == "{业绩资料表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("信誉资料表") > 0 && key == "{获奖情况表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            int rownum = WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            table = (Table)aDoc.GetChild(NodeType.Table, 1, true);
                            // The credit list for the second table is looked up directly. If
                            // {信誉情况表} is absent, the indexer throws KeyNotFoundException and the
                            // inner catch shows it as a message.
                            WordTableAddRows(builder, table, "{信誉情况表}", dict["{信誉情况表}"], 1, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("拟投入的监理设施与设备表") > 0 && key == "{拟投入的设施与设备表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("资质证明表") > 0 && key == "{资质证明表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("其他证明文件表") > 0 && key == "{其他证明文件表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("供应商认为需要提供的其他资格证明文件和商务资料") > 0 && key == "{供应商认为需要提供的其他资格证明文件和商务资料表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("供应商根据编制投标文件需要提供的其他相关文件") > 0 && key == "{供应商根据编制投标文件需要提供的其他相关文件表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("投标函及投标函附录") > 0 && key == "{投标函附录表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("投标人对合同的保留意见") > 0 && key == "{合同保留意见表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                            break;
                        }
                        else if (strSrcWord.IndexOf("商务条款偏离表") > 0 && key == "{商务条款偏离表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                        }
                        else if (strSrcWord.IndexOf("技术条款偏离表") > 0 && key == "{技术条款偏离表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                        }
                        else if (strSrcWord.IndexOf("开标一览表") > 0 && key == "{开标一览表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                        }
                        else if (strSrcWord.IndexOf("分项报价表") > 0 && key == "{分项报价表}")
                        {
                            Table table = (Table)aDoc.GetChild(NodeType.Table, 0, true);
                            WordTableAddRows(builder, table, key, dict[key], 0, 0);
                        }
                        else
                        {
                            // These keys are left out of the plain-text path; several of them are
                            // filled as tables in the branches above.
                            if (key == "{监理人员表}" 
                                || key=="{业绩资料表}"
                                || key == "{获奖情况表}"
                                || key == "{信誉情况表}"
                                || key == "{拟投入的设施与设备表}"
                                || key == "{投标人基本情况表}"
                                || key == "{招标人公钥}"
                                || key == "{招标基本信息}"
                                || key == "{加密锁信息}"
                                )
                                    continue;

                            // The key is used as a regex pattern, and the whole value replaces
                            // every occurrence of it.
                            Regex regex = new Regex(key);
                            aDoc.Range.Replace(regex, dict[key]);
                        }
                    }
                    catch (Exception ex)
                    {
                        string strTest = ex.ToString();
                        // A failure on one key shows a message, and the loop goes on with the next
                        // key.
                        MessageBox.Show("转换Word出错！" + ex.Message);
                    }
                }
                // Any existing output is deleted before saving. Errors while loading or saving are
                // shown in a message and not rethrown, and the method returns nothing in either
                // case.
                if (File.Exists(strDstWord)) File.Delete(strDstWord);
                aDoc.Save(strDstWord);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //这是一个通用的功能用于自动化添加行, 请一定要看一下，它是如何工作的
        public static int AddNewWordTable(Document doc, DocumentBuilder builder, int afterTableIndex,
            string key, string json)
        {
            int nCopyCount = 0;
            // A null or empty string is treated as an empty list.
            if (string.IsNullOrEmpty(json)) json = "[]";
            // The array is wrapped so that Json.NET's DeserializeXmlNode yields a root element
            // with one TotalRows child per array entry. For example,
            // [{"isSelect":true},{"isSelect":false}] gives two TotalRows elements.
            json = "{\"root\":{\"TotalRows\":" + json + "}}";
            XmlDocument xmlDoc = JsonConvert.DeserializeXmlNode(json);
            XmlNode root = xmlDoc.DocumentElement;
            if (root == null) return nCopyCount;

            // Counts the entries whose isSelect text is "true"; one copy of the table is needed
            // for each selected entry.
            XmlNodeList TotalNodeList = root.SelectNodes("TotalRows/isSelect[text()='true']");
            if (TotalNodeList == null) return nCopyCount;

            int startIndex = 0;
            // With afterTableIndex 1, the existing table holds the first entry, so one copy fewer
            // is made.
            if (afterTableIndex == 1)
            {
                startIndex = 1;
            }

            for (int i = startIndex; i < TotalNodeList.Count; i++)
            {
                // Every copy clones the same table and is placed directly after it, with a
                // page-break paragraph in between. Trace: afterTableIndex 1 with three selected
                // entries makes two copies, so tables 1, 2 and 3 are identical and each starts on
                // its own page.
                Table insertTable = (Table)(doc.GetChild(NodeType.Table, afterTableIndex, true));
                Table tableRe = (Table)insertTable.Clone(true);//复制表格 
                insertTable.ParentNode.InsertAfter(tableRe, insertTable);//插入在表格 

                Paragraph p = new Paragraph(doc);//断行 
                insertTable.ParentNode.InsertAfter(p, insertTable);
                builder.MoveTo(p);//builder光标到新段落 
                builder.InsertBreak(BreakType.PageBreak);//插入分页符 
                nCopyCount++;
            }

            // The full entry list is read again, because unselected entries are skipped by the
            // isSelect test below rather than by the XPath.
            TotalNodeList = root.SelectNodes("TotalRows");
            if (TotalNodeList == null) return nCopyCount;

            List<XmlNode> nodeList = new List<XmlNode>();
            foreach (var totalNode in TotalNodeList)
            {
                XmlNode singleNode = (XmlNode)totalNode;
                // Entries flagged isZongjian move to the front of the list, so they fill the first
                // table; other entries keep their order.
                if (key == "{监理人员表}")
                {
                    if (GetSingleNodeText(singleNode, "isZongjian") == "true")
                    {
                        nodeList.Insert(0, singleNode);
                    }
                    else
                    {
                        nodeList.Add(singleNode);
                    }
                    continue;
                }
                nodeList.Add(singleNode);
            }

            // With afterTableIndex 1, the first selected entry goes to table 1. Any other value
            // starts one table after afterTableIndex. For afterTableIndex 2 with three entries,
            // three copies are made, tables 3, 4 and 5 are filled, and table 2 keeps the template
            // content.
            int index = afterTableIndex == 1 ? 0 : afterTableIndex;
            foreach (XmlNode node in nodeList)
            {
                XmlNode singleNode = node;
                string isSelect = GetSingleNodeText(singleNode, "isSelect");
                if (isSelect != null && isSelect == "true")
                {
                    index++;
                    switch (key)
                    {
                        case "{业绩资料表}":
                            // The performance form is a label/value grid: the value column is 1,
                            // and each field has its own row, 0 to 11.
                            AddTableCellText(builder, index, 0, 1, GetSingleNodeText(singleNode, "BiaoDuanName"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 1, 1, GetSingleNodeText(singleNode, "xiangmuArea"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 2, 1, GetSingleNodeText(singleNode, "JianSheDanWeiName"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 3, 1, GetSingleNodeText(singleNode, "fabaorenAddress"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 4, 1, GetSingleNodeText(singleNode, "fabaorenPhone"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 5, 1, GetSingleNodeText(singleNode, "TouziGuimo"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 6, 1, GetSingleNodeText(singleNode, "KaiJungongDT"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 7, 1, GetSingleNodeText(singleNode, "MainWork"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 8, 1, GetSingleNodeText(singleNode, "xmQA"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 9, 1, GetSingleNodeText(singleNode, "PName"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 10, 1, GetSingleNodeText(singleNode, "XiangmuMiaoshu"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 11, 1, GetSingleNodeText(singleNode, "XiangmuRemark"), "", ParagraphAlignment.Left, false);
                            break;
                        case "{监理人员表}":
                            // The staff form places several values per row in columns 1, 3 and 5.
                            // The person's name becomes a hyperlink when the entry has one.
                            AddTableCellText(builder, index, 0, 1, GetSingleNodeText(singleNode, "ZJGangwei"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 1, 1, GetSingleNodeText(singleNode, "PeopleName"), GetSingleNodeText(singleNode, "hyperlink"), ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 1, 3, GetSingleNodeText(singleNode, "ZJSex"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 1, 5, GetSingleNodeText(singleNode, "Age"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 2, 1, GetSingleNodeText(singleNode, "ZhiCheng"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 2, 3, GetSingleNodeText(singleNode, "ZhuceZhuanye"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 2, 5, GetSingleNodeText(singleNode, "StudyZy"), "", ParagraphAlignment.Left, false);
                            // Certificate cells can list several certificates separated by <br />,
                            // and AddTableCellText writes these as separate lines.
                            AddTableCellText(builder, index, 3, 1, GetZhenghsu(singleNode, "JLZigeZS"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 4, 1, GetZhenghsu(singleNode, "QTZhiYeInFo"), "", ParagraphAlignment.Left, false);
                            AddTableCellText(builder, index, 5, 1, GetZhenghsu(singleNode, "GangweiZS"), "", ParagraphAlignment.Left, false);
                            break;
                    }
                }
            }

            // Returns the number of table copies made, not the number of entries filled.
            return nCopyCount;
        }

        /// <summary>
        /// 用一个字符串生成新的Word表格的行
        /// </summary>
        /// <param name="builder">Word文档生成器</param>
        /// <param name="table">要添加行的Word表格</param>
        /// <param name="key">关键词，用于区分要生成的是哪个表格的信息</param> 
        /// <param name="json">一个表示生成内容的JSON字符串，这个json字符串格式需要符合以下要求：一个数组，数组中的每个对象表达要生成的新行的信息</param>
        /// <param name="tableIndex">表格在文档中的索引</param>
        /// <param name="defaultRowIndex">上一个表格开始写入的行数，每次新生成表格时需要根据此值移动行数。将此行作为新生成表格的默认行</param>
        /// <returns></returns>
        public static int WordTableAddRows(DocumentBuilder builder, Table table, string key, string json,
            int tableIndex, int defaultRowIndex)
        {
            // Returns 0 without touching the table for an empty string, "null" or "[]".
            if (string.IsNullOrEmpty(json) || json == "null" || json == "[]") return 0;
            // Wrapped as in AddNewWordTable, so each array entry becomes one TotalRows element
            // under the root.
            json = "{\"root\":{\"TotalRows\":" + json + "}}";
            XmlDocument xmlDoc = JsonConvert.DeserializeXmlNode(json);
            XmlNode root = xmlDoc.DocumentElement;
            if (root == null) return 0;

            XmlNodeList TotalNodeList = root.SelectNodes("TotalRows");
            if (TotalNodeList == null) return 0;

            int rowIndex = defaultRowIndex; //Word各表格中生成的时候需要根据实际所处的行数增加行数，一般是下一个表格的默认生成行数+上一个表格生成的行数

            //适用于编号不是从1开始计数的情况，特殊处理一下
            int index = rowIndex;
            // These two forms start numbering and writing from 3, whatever defaultRowIndex is
            // passed.
            if (key == "{投标函附录表}" || key == "{合同保留意见表}")
            {   
                index = rowIndex = 3;
            }
            // Entries flagged isZongjian move to the front for the staff form; every other form
            // keeps the JSON order.
            List<XmlNode> nodeList = new List<XmlNode>();
            foreach (var totalNode in TotalNodeList)
            {
                XmlNode singleNode = (XmlNode)totalNode;
                if (key == "{监理人员表}")
                {
                    if (GetSingleNodeText(singleNode, "isZongjian") == "true")
                    {
                        nodeList.Insert(0, singleNode);
                    }
                    else
                    {
                        nodeList.Add(singleNode);
                    }
                    continue;
                }
                nodeList.Add(singleNode);
            }
            foreach (XmlNode node in nodeList)
            {
                XmlNode singleNode = node; 
                string isSelect = GetSingleNodeText(singleNode, "isSelect");
                // Each selected entry appends a row and writes its running number to column 0.
                // Trace with defaultRowIndex 0 and a table of one header row plus one blank row:
                // the first entry is written to row 1, the blank template row, and the copy
                // appended for it takes the second entry.
                if (isSelect != null && isSelect == "true")
                {
                    index++;
                    rowIndex++;
                    AddTableRow(table);
                    AddTableCellText(builder, tableIndex, rowIndex, 0, index.ToString());
                    // A hyperlink, when present, is placed on the first descriptive cell of the
                    // row.
                    string url = GetSingleNodeText(singleNode, "hyperlink");
                    switch (key)
                    {
                        case "{监理人员表}":
                            AddTableCellText(builder, tableIndex, rowIndex, 1, GetSingleNodeText(singleNode, "PeopleName"), url);
                            AddTableCellText(builder, tableIndex, rowIndex, 2, GetSingleNodeText(singleNode, "ZJGangwei"));
                            AddTableCellText(builder, tableIndex, rowIndex, 3, GetSingleNodeText(singleNode, "Age"));
                            AddTableCellText(builder, tableIndex, rowIndex, 4, GetSingleNodeText(singleNode, "Xueli"));
                            AddTableCellText(builder, tableIndex, rowIndex, 5, GetSingleNodeText(singleNode, "ZhuceZhuanye"));
                            AddTableCellText(builder, tableIndex, rowIndex, 6, GetSingleNodeText(singleNode, "ZhiCheng"));
                            AddTableCellText(builder, tableIndex, rowIndex, 7, GetSingleNodeText(singleNode, "ZyZsNameAndNO"));
                            AddTableCellText(builder, tableIndex, rowIndex, 8, GetSingleNodeText(singleNode, "JlServiceStep"));
                            break;
                        case "{业绩资料表}":
                            AddTableCellText(builder, tableIndex, rowIndex, 1, GetSingleNodeText(singleNode, "BiaoDuanName"), url);
                            AddTableCellText(builder, tableIndex, rowIndex, 2, GetSingleNodeText(singleNode, "YezhuInfo"));
                            AddTableCellText(builder, tableIndex, rowIndex, 3, GetSingleNodeText(singleNode, "KaiJungongDT"));
                            AddTableCellText(builder, tableIndex, rowIndex, 4, GetSingleNodeText(singleNode, "PName"));
                            AddTableCellText(builder, tableIndex, rowIndex, 5, GetSingleNodeText(singleNode, "GongchengInfo"));
                            AddTableCellText(builder, tableIndex, rowIndex, 6, GetSingleNodeText(singleNode, "HetongMoney"));
                            break;
                        case "{获奖情况表}":
                            // Award grade codes are turned into names by GetAwardGrade, and dates
                            // print as year, month and day through GetChineseDate type 1.
                            AddTableCellText(builder, tableIndex, rowIndex, 1, GetAwardGrade(GetSingleNodeText(singleNode, "AwardGrade")));
                            AddTableCellText(builder, tableIndex, rowIndex, 2, GetSingleNodeText(singleNode, "AwardName"), url);
                            AddTableCellText(builder, tableIndex, rowIndex, 3, GetSingleNodeText(singleNode, "AwardProject"));
                            AddTableCellText(builder, tableIndex, rowIndex, 4, GetSingleNodeText(singleNode, "AwardDepartment"));
                            AddTableCellText(builder, tableIndex, rowIndex, 5, GetChineseDate(GetSingleNodeText(singleNode, "AwardDate"),1));
                            AddTableCellText(builder, tableIndex, rowIndex, 6, GetSingleNodeText(singleNode, "WenJianNo"));
                            AddTableCellText(builder, tableIndex, rowIndex, 7, GetSingleNodeText(singleNode, "remark"));
                            break;
                        case "{信誉情况表}":
                            AddTableCellText(builder, tableIndex, rowIndex, 1, GetSingleNodeText(singleNode, "AwardName"), url);
                            AddTableCellText(builder, tableIndex, rowIndex, 2, GetSingleNodeText(singleNode, "AwardDepartment"));
                            AddTableCellText(builder, tableIndex, rowIndex, 3, GetChineseDate(GetSingleNodeText(singleNode, "AwardDate"),1));
                            AddTableCellText(builder, tableIndex, rowIndex, 4, GetSingleNodeText(singleNode, "remark"));
                            break;
                        case "{财务情况表}":
                            AddTableCellText(builder, tableIndex, rowIndex, 1, GetSingleNodeText(singleNode, "MaterialName"), url);
                            AddTableCellText(builder, tableIndex, rowIndex, 2, GetSingleNodeText(singleNode, "CWYear"));
                            AddTableCellText(builder, tableIndex, rowIndex, 3, GetSingleNodeText(singleNode, "ShenJiDanWeiName"));
                            AddTableCellText(builder, tableIndex, rowIndex, 4, GetSingleNodeText(singleNode, "remark"));
                            break;
                        case "{拟投入的设施与设备表}":
                            AddTableCellText(builder, tableIndex, rowIndex, 1, GetSingleNodeText(singleNode, "EquipName"), url);
                            AddTableCellText(builder, tableIndex, rowIndex, 2, GetSingleNodeText(singleNode, "EquipGuiGe"));
                            AddTableCellText(builder, tableIndex, rowIndex, 3, GetSingleNodeText(singleNode, "Amount"));
                            AddTableCellText(builder, tableIndex, rowIndex, 4, GetSingleNodeText(singleNode, "remark"));
                            break;
                        case "{资质证明表}":
                            AddTableCellText(builder, tableIndex, rowIndex, 1, GetSingleNodeText(singleNode, "ZhengShuNo"));
                            AddTableCellText(builder, tableIndex, rowIndex, 2, GetSingleNodeText(singleNode, "ShowZY"));
                            AddTableCellText(builder, tableIndex, rowIndex, 3, GetChineseDate(GetSingleNodeText(singleNode, "DeadlineDate"),1));
                            break;
                    }
                }

                // This switch sits outside the isSelect test, so for these two forms every entry
                // adds a row with TKName and TKContents, selected or not. A selected entry also
                // gets its own numbered row just above that one.
                switch (key)
                {
                    case "{投标函附录表}":
                    case "{合同保留意见表}":
                        index++;
                        rowIndex++;
                        AddTableRow(table);
                        AddTableCellText(builder, tableIndex, rowIndex, 0, index.ToString());
                        AddTableCellText(builder, tableIndex, rowIndex, 1, GetSingleNodeText(singleNode, "TKName"),"",ParagraphAlignment.Left,false);
                        AddTableCellText(builder, tableIndex, rowIndex, 2, GetSingleNodeText(singleNode, "TKContents"), "", ParagraphAlignment.Left, false);
                        break;
                }
            }
            // Returns the index of the last row written, or the starting row (3 for the two
            // special forms) when nothing was added. Callers can pass it on as the next table's
            // starting row.
            return rowIndex;
        }

        /// <summary>
        /// 在表格最后添加一个空行
        /// </summary>
        /// <param name="table"></param>
        private static void AddTableRow(Table table)
        {
            //仅添加一个空的行
            AddTableRow(table, table.Rows.Count - 1);
        }

        /// <summary>
        /// Inserts an emptied copy of the row at rowIndex directly below it. The table must have a
        /// row at that index, so a table with no rows cannot be extended this way.
        /// </summary>
        private static void AddTableRow(Table table, int rowIndex)
        {
            // The deep clone keeps cell formatting such as widths, borders, shading and merge
            // flags, so a new row looks like the row it came from.
            Row tempRow = (Row)table.Rows[rowIndex].Clone(true);

            foreach (Cell tempCell in tempRow.Cells)
            {
                // Removing every child leaves each cloned cell with no paragraph, so none of the
                // source row's text is carried into the new row.
                tempCell.RemoveAllChildren();
            }
            table.Rows.Insert(rowIndex + 1, tempRow);
        }

        /// <summary>
        /// 向表格的一个单元格中添加文字，字体颜色为蓝色
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="tableIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="cellText"></param>
        private static void AddTableCellText(DocumentBuilder builder, int tableIndex, int rowIndex, int columnIndex, string cellText)
        {
            // The shorter overloads default to centred text, not bold and no link. The colour is
            // set to blue in the full overload.
            AddTableCellText(builder, tableIndex, rowIndex, columnIndex, cellText, "", ParagraphAlignment.Center, false);
        }

        private static void AddTableCellText(DocumentBuilder builder, int tableIndex, int rowIndex, int columnIndex, string cellText, string cellUrl)
        {
            AddTableCellText(builder, tableIndex, rowIndex, columnIndex, cellText, cellUrl, ParagraphAlignment.Center, false);
        }

        private static void AddTableCellText(DocumentBuilder builder, int tableIndex, int rowIndex, int columnIndex, string cellText, string cellUrl, bool isBold)
        {
            AddTableCellText(builder, tableIndex, rowIndex, columnIndex, cellText, cellUrl, ParagraphAlignment.Center, isBold);
        }

        private static void AddTableCellText(DocumentBuilder builder, int tableIndex, int rowIndex, int columnIndex, string cellText, string cellUrl, ParagraphAlignment align, bool isBold)
        {
            // The table is found with GetChild and then entered with MoveToCell using the same
            // tableIndex, so both must point to the same table.
            Table table = (Table)builder.Document.GetChild(NodeType.Table, tableIndex, true);
            // Any content already in the cell is removed, so only the new text remains.
            table.Rows[rowIndex].Cells[columnIndex].RemoveAllChildren();

            builder.MoveToCell(tableIndex, rowIndex, columnIndex, 0);
            // The builder's settings persist between calls, so colour, vertical alignment,
            // paragraph alignment and bold are set on every call.
            builder.Font.Color = Color.Blue;
            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            builder.ParagraphFormat.Alignment = align;
            builder.Font.Bold = isBold;
            // With a URL, the text is inserted as a hyperlink field, and break markers in it are
            // not processed on this path.
            if (!string.IsNullOrEmpty(cellUrl))
            {
                builder.Font.Underline = Underline.Single;
                builder.InsertHyperlink(cellText, cellUrl, false);
            }
            else
            {
                //直接需要手动写多行的Word
                if (cellText.Contains("<br />"))
                {
                    // Split drops empty pieces, and every piece is followed by Writeln. So "A<br
                    // /><br />B" becomes paragraphs A and B, followed by an empty paragraph from
                    // the last Writeln.
                    string[] cellTextArray = cellText.Split(new string[] { "<br />" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string str in cellTextArray)
                    {
                        builder.Writeln(str);
                    }
                }
                else
                {
                    builder.Write(cellText);
                }

            }

        }

        private static void AddTableCellText(DocumentBuilder builder, int tableIndex, int rowIndex, int columnIndex, string cellText,
            string cellUrl, ParagraphAlignment align, bool isBold, System.Drawing.Color fontColor,CellMerge cHorizontalMerge)
        {
            // Same steps as the eight-argument overload, with an explicit font colour and a
            // horizontal merge flag for the cell.
            Table table = (Table)builder.Document.GetChild(NodeType.Table, tableIndex, true);
            table.Rows[rowIndex].Cells[columnIndex].RemoveAllChildren();

            builder.MoveToCell(tableIndex, rowIndex, columnIndex, 0);
            //是不是需要合并前前一个单元格
            builder.CellFormat.HorizontalMerge = cHorizontalMerge;
            // Sets the 宋体 typeface for the text written here. The shorter overloads do not set a
            // typeface, so the builder keeps whatever was set last.
            builder.Font.Name = "宋体";
            builder.Font.Color = fontColor;
            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            builder.ParagraphFormat.Alignment = align;
            builder.Font.Bold = isBold;
            if (!string.IsNullOrEmpty(cellUrl))
            {
                builder.Font.Underline = Underline.Single;
                builder.InsertHyperlink(cellText, cellUrl, false);
            }
            else
            {
                //直接需要手动写多行的Word
                if (cellText.Contains("<br />"))
                {
                    string[] cellTextArray = cellText.Split(new string[] { "<br />" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string str in cellTextArray)
                    {
                        builder.Writeln(str);
                    }
                }
                else
                {
                    builder.Write(cellText);
                }

            }

        }

        private static void AddTableCellText(DocumentBuilder builder, int tableIndex, int rowIndex, int columnIndex, string cellText,
            string cellUrl, ParagraphAlignment align, bool isBold, System.Drawing.Color fontColor,CellMerge cHorizontalMerge, CellMerge cVerticalMerge)
        {
            Table table = (Table)builder.Document.GetChild(NodeType.Table, tableIndex, true);
            table.Rows[rowIndex].Cells[columnIndex].RemoveAllChildren();

            builder.MoveToCell(tableIndex, rowIndex, columnIndex, 0);
            // Vertical merge is set before the horizontal one. CellMerge.First starts a range
            // downward and CellMerge.Previous continues the range from the row above.
            builder.CellFormat.VerticalMerge = cVerticalMerge;
            builder.CellFormat.HorizontalMerge = cHorizontalMerge;
            builder.Font.Name = "宋体";
            builder.Font.Color = fontColor;
            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            builder.ParagraphFormat.Alignment = align;
            builder.Font.Bold = isBold;
            if (!string.IsNullOrEmpty(cellUrl))
            {
                builder.Font.Underline = Underline.Single;
                builder.InsertHyperlink(cellText, cellUrl, false);
            }
            else
            {
                //直接需要手动写多行的Word
                if (cellText.Contains("<br />"))
                {
                    string[] cellTextArray = cellText.Split(new string[] { "<br />" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string str in cellTextArray)
                    {
                        builder.Writeln(str);
                    }
                }
                else
                {
                    builder.Write(cellText);
                }

            }

        }

        #region 获取Word字段内容的方法

        private static string GetAwardGrade(string strType)
        {
            string strAwardName = "";
            // Only the codes 1, 2, 4 and 6 have names here. Any other value, including an empty
            // string, is returned unchanged.
            switch (strType)
            {
                case "1":
                    strAwardName = "国家级";
                    break;
                case "2":
                    strAwardName = "省部级";
                    break;
                case "4":
                    strAwardName = "地市级";
                    break;
                case "6":
                    strAwardName = "其他";
                    break;
                default:
                    strAwardName = strType;
                    break;
            }
            return strAwardName;
        }




        //企业资料 - 资质情况 - 主资质 增资质
        private static string GetZizhiLevelContents(string json)
        {
            // Joins the selected qualifications with line breaks, for example "主项（A1）建筑" then
            // "增项（B2）市政". Not called.
            string retStr = "";
            if (string.IsNullOrEmpty(json)) json = "[]";
            json = "{\"root\":{\"TotalRows\":" + json + "}}";
            XmlDocument xmlDoc = JsonConvert.DeserializeXmlNode(json);
            XmlNode root = xmlDoc.DocumentElement;
            if (root == null) return retStr;

            XmlNodeList TotalNodeList = root.SelectNodes("TotalRows");
            if (TotalNodeList == null) return retStr;
            int i = -1;
            foreach (var totalNode in TotalNodeList)
            {
                string isSelect = GetSingleNodeText((XmlNode)totalNode, "isSelect");
                if (isSelect != null && isSelect == "true")
                {
                    i++;
                    if (i > 0)
                    {
                        retStr += "<br />";
                    }
                    retStr += GetSingleNodeText((XmlNode)totalNode, "IsMain") == "1" ? "主项" : "增项";
                    retStr += "（" + GetSingleNodeText((XmlNode)totalNode, "ZiZhiCode") + "）";
                    retStr += GetSingleNodeText((XmlNode)totalNode, "ShowZY");
                }
            }
            return retStr;
        }

        //监理人员 - 证书名称
        private static string GetZhenghsu(XmlNode node, string type)
        {
            string retStr = "";
            // Selects the child elements named by type, one per certificate in that field's JSON
            // array. When there are none, the result is an empty string.
            XmlNodeList TotalNodeList = node.SelectNodes(type);
            if (TotalNodeList == null || TotalNodeList.Count == 0) return retStr;
            foreach (var totalNode in TotalNodeList)
            {
                try
                {
                    string isSelect = GetSingleNodeText((XmlNode)totalNode, "isSelect");
                    if (isSelect != null && isSelect == "true")
                    {
                        // Selected certificates are joined with <br />. Two selected give
                        // "Name1（No1）<br />Name2（No2）", which AddTableCellText writes as two
                        // lines.
                        if (retStr != "") retStr += "<br />";
                        if (type == "JLZigeZS")
                        {
                            retStr += GetSingleNodeText((XmlNode)totalNode, "ZhengName");
                        }
                        else
                        {
                            // JLZigeZS entries use ZhengName as the label; the other certificate
                            // kinds use ShowZy.
                            retStr += GetSingleNodeText((XmlNode)totalNode, "ShowZy");
                        }
                        retStr += "（" + GetSingleNodeText((XmlNode)totalNode, "ZhengNO") + "）";
                    }
                }
                catch (Exception ex)
                {
                    string strErr = ex.Message;
                }
            }
            return retStr;
        }

        /// <summary>
        /// 获取某个Root节点中key中的节点文本
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="xpath"></param>
        /// <returns></returns>
        private static string GetSingleNodeText(XmlNode parentNode, string xpath)
        {
            // The XPath is relative to parentNode. A missing child gives an empty string, never
            // null, so comparisons such as == "true" are false for absent flags.
            XmlNode childNode = parentNode.SelectSingleNode(xpath);
            if (childNode == null) return "";
            return childNode.InnerText;
        }
        #endregion
        private static string ReplaceBRToWriteLine(string strTxt)
        {
            // Four spellings of the break tag are turned into \n, so "a<br/>b<BR>c" becomes
            // "a\nb\nc"; other spellings such as <Br> are left as they are. The input must not be
            // null.
            if (strTxt.Contains("<BR>")) strTxt = strTxt.Replace("<BR>", "\n");
            if (strTxt.Contains("<br>")) strTxt = strTxt.Replace("<br>", "\n");
            if (strTxt.Contains("<br/>")) strTxt = strTxt.Replace("<br/>", "\n");
            if (strTxt.Contains("<br />")) strTxt = strTxt.Replace("<br />", "\n");
            return strTxt;
        }


        #region 替换前多行回车替换问题

        private class ReplaceWithTableOfContentsEvaluator : IReplacingCallback
        {
            ReplaceAction IReplacingCallback.Replacing(ReplacingArgs e)
            {
                Document aDoc = (Document)e.MatchNode.Document;
                DocumentBuilder builder = new DocumentBuilder(aDoc);
                builder.MoveTo(e.MatchNode);
                Aspose.Words.Fields.Field field = builder.InsertTableOfContents(@"\o ""1-3"" \h \z \u");
                field.Update();
                aDoc.UpdateFields();
                //The text that will replace the search string.
                e.Replacement = "";
                // Clears the shared value, which the contents field does not read.
                m_ReplaceValue = "";
                return ReplaceAction.Replace;
            }
        }

        private class ReplaceWithDYNREvaluator : IReplacingCallback
        {
            ReplaceAction IReplacingCallback.Replacing(ReplacingArgs e)
            {
                Document aDoc = (Document)e.MatchNode.Document;
                DocumentBuilder builder = new DocumentBuilder(aDoc);
                builder.MoveTo(e.MatchNode);
                // The builder is placed at the matched run and writes the answered value there in
                // red. The empty replacement then removes the placeholder text itself.
                builder.Font.Color = System.Drawing.Color.Red;
                builder.Write(m_ReplaceValue);
                //The text that will replace the search string.
                e.Replacement = "";
                return ReplaceAction.Replace;
            }
        }

        private class ReplaceWithDYNRWithBREvaluator : IReplacingCallback
        {
            ReplaceAction IReplacingCallback.Replacing(ReplacingArgs e)
            {
                Document aDoc = (Document)e.MatchNode.Document;
                DocumentBuilder builder = new DocumentBuilder(aDoc);
                builder.MoveTo(e.MatchNode);

                //处理多个回车符的替换
                m_ReplaceValue = m_ReplaceValue.Replace("\r\n", "|");
                m_ReplaceValue = m_ReplaceValue.Replace("\n", "|");
                m_ReplaceValue = m_ReplaceValue.Replace("&#xD;&#xA;", "|");
                m_ReplaceValue = m_ReplaceValue.Replace("&#xA;", "|");
                m_ReplaceValue = m_ReplaceValue.Replace("<br />", "|");

                // Each piece is written in red and followed by a paragraph break. "a\r\nb" gives
                // paragraphs a and b, and any text that followed the placeholder continues in a
                // new paragraph.
                string[] strArrayText = m_ReplaceValue.Split(new char[] { '|' });
                for (int i = 0; i < strArrayText.Length; i++)
                {
                    builder.Font.Color = System.Drawing.Color.Red;
                    builder.Write(strArrayText[i]);
                    builder.Writeln();
                }

                //The text that will replace the search string.
                e.Replacement = "";
                return ReplaceAction.Replace;
            }
        }

        private class ReplaceWithHtmlBREvaluator : IReplacingCallback
        {
            ReplaceAction IReplacingCallback.Replacing(ReplacingArgs e)
            {
                Document aDoc = (Document)e.MatchNode.Document;
                DocumentBuilder builder = new DocumentBuilder(aDoc);
                builder.MoveTo(e.MatchNode);

                //处理多个回车符的替换
                m_ReplaceValue = m_ReplaceValue.Replace("\r\n", "|");
                m_ReplaceValue = m_ReplaceValue.Replace("\n", "|");
                m_ReplaceValue = m_ReplaceValue.Replace("&#xD;&#xA;", "|");
                m_ReplaceValue = m_ReplaceValue.Replace("&#xA;", "|");
                m_ReplaceValue = m_ReplaceValue.Replace("<br />", "|");

                string[] strArrayText = m_ReplaceValue.Split(new char[] { '|' });
                for (int i = 0; i < strArrayText.Length; i++)
                {
                    builder.Font.Color = System.Drawing.Color.Blue;
                    builder.Write(strArrayText[i]);
                    builder.Writeln();
                }

                //The text that will replace the search string.
                e.Replacement = "";
                return ReplaceAction.Replace;
            }
        }
        #endregion

        #region 使用Word替换PDF中的内容时的编译配置测试函数

        /// <summary>
        /// 在程序启动的时候初始化JIT模块
        /// </summary>
        public static bool InitAsposePDFChange(string strPath)
        {
            // Returns false for an empty folder, or when initPDFChange.doc is missing there,
            // without converting anything.
            if (string.IsNullOrEmpty(strPath)) return false;

            string strInitDoc = System.IO.Path.Combine(strPath, "initPDFChange.doc");
            string strInitPdf = System.IO.Path.Combine(strPath, "initPDFChange.pdf");

            //测试文件不存在，直接返回false
            if (!System.IO.File.Exists(strInitDoc)) return false;

            // Converts the sample to initPDFChange.pdf in the same folder and returns MSWord2PDF's
            // result, which on failure has already shown a message.
            return PDFHelper.MSWord2PDF(strInitDoc, strInitPdf);
        }
        #endregion

        /// <summary>
        /// 获取有多行遍历的内容行名称
        /// </summary>
        /// <returns></returns>
        public static ArrayList GetMulitLineRowText()
        {
            // A new list is built on each call. Callers test membership with ArrayList.Contains,
            // an exact, case-sensitive comparison of the braced names, so a field counts as
            // multi-line only if its "{name}" appears here exactly as written.
            ArrayList ALMulitLineRow = new ArrayList()
            {
                "{合同价款支付方式}",
                "{招标范围}",
                "{设计要求的质量标准}",
                "{施工要求的质量标准}",
                "{投标人资格要求设计资质要求}",
                "{投标人资格要求施工资质要求}",
                "{投标人资格要求符合法律法规规定的其他条件}",
                "{费用承担和设计成果补偿标准}",
                "{费用承担和设计成果补偿描述}",
                "{分包描述}",
                "{投标报价最高限价计算方法}",
                "{投标报价的其他要求}",
                "{近年发生的重大诉讼及仲裁情况}",
                "{投标保证金形式描述}",
                "{投标保证金具体描述}",
                "{投标中不存在情形描述}",
                "{技术方案是否采用暗标评审描述}",
                "{中标人是否要提供履约担保描述}",
                "{发包人是否提供支付担保描述}",
                "{中标人是否需要提供差额履约担保描述}",
                "{资格审查必要条件项目管理机构}",
                "{资格审查必要条件描述}",
                "{资格审查可选条件描述}",
                "{是否需要答辩与陈述描述}",
                "{工程总承包招标节点描述}",
                "{资格审查工程总承包项目经理必须满足资格条件描述}",
                "{评分标准项目管理机构评分标准}",
                "{竞争性判断描述}",

                "{专用条款工程进度款}",
                "{专用条款其他合同附件}",
                "{专用条款预付款的金额}",
                "{专用条款规划设计阶段设计文件提交要求}",
                "{专用条款初步设计阶段设计文件提交要求}",
                "{专用条款技术设计阶段设计文件提交要求}",
                "{专用条款其他合同附件}",

                "{其他合同形式合同协议书}",
                "{其他合同形式计量规则}",
                "{其他合同形式计价方法}",
                "{其他合同形式调整方法}",
                "{其他合同形式调整内容}",
                "{其他合同形式专用条款}",

                "{单价合同形式合同价格与支付}",
                "{单价合同形式专用条款}",
                "{通用条款合同总价和付款}",
                "{专用条款提交竣工结算资料}",
                "{专用条款附件二工程质量保修书}",

                "{有关投标报价的其他要求}",

                "{设计计价原则}",
                "{施工计价原则}",
                "{采购计价原则}",

                "{报价清单其他说明}",
                "{发包人要求其他要求}",
                "{发包人提供的资料其他资料}",
                "{第八章其他资料自拟内容描述}"
            };
            return ALMulitLineRow;
        }

    }
}
