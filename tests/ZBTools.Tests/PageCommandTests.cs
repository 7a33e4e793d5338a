/*
 * Sends the commands a page would send to the form of a saved project and checks their effects:
 * uploads that make a PDF and a Word copy in the working folder, the delete that removes both, the
 * failure when the project XML lacks a marker's page, the error list with and without a signed
 * PDF, and Word export. Dialogs are fed by queuing file paths on the FormDriver before each
 * command. The "key" collection keeps these tests from running in parallel with GenerationTests.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace ZBTools.Tests
{
    /// <summary>The commands the pages send to the host: uploads, deletes, the error page, export.</summary>
    [Collection("key")]
    public class PageCommandTests : ProjectTest
    {
        string Work(string rel) { return Path.Combine(dir, "页面ydtmp~", rel); }

        /// <summary>
        /// A one-paragraph HTML body saved under the given name, used as a Word input.
        /// </summary>
        string WordFile(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, "<p>" + text + "</p>");
            return path;
        }

        [Fact]
        public void UploadCommand_ReachesItsHandlerAndTheDeleteRemovesTheFiles()
        {
            using (FormDriver d = NewSavedProject("页面.yezf"))
            {
                d.Files.Enqueue(WordFile("专用条款.doc", "自拟专用条款"));
                d.Call("OnNetCommand", "OnupContractSpecialItemsFile", "上传专用条款");
                Assert.Contains("添加成功！", d.Messages);
                // The caption passed with the command becomes the title of the open dialog.
                Assert.Equal("上传专用条款", d.Get<OpenFileDialog>("openDlg").Title);
                Assert.True(File.Exists(Work("pdf/第四章合同条款及格式示范文本专用条款.pdf")));
                Assert.Contains("自拟专用条款", File.ReadAllText(Work("word/第四章合同条款及格式示范文本专用条款.doc")));

                // The delete must remove both the PDF and the Word copy that the upload made.
                d.Form.OnDeleteContractSpecialItemsFile("");
                Assert.False(File.Exists(Work("pdf/第四章合同条款及格式示范文本专用条款.pdf")));
                Assert.False(File.Exists(Work("word/第四章合同条款及格式示范文本专用条款.doc")));
            }
        }

        [Fact]
        public void Chapter7Upload_TakesAPdf()
        {
            using (FormDriver d = NewSavedProject("页面.yezf"))
            {
                string pdf = Path.Combine(dir, "资料.pdf");
                // Aspose turns the one-paragraph document into a one-page PDF, which is then
                // uploaded.
                new Aspose.Words.Document(WordFile("资料.doc", "发包人资料")).Save(pdf, Aspose.Words.SaveFormat.Pdf);
                d.Files.Enqueue(pdf);
                d.Call("OnNetCommand", "OnupFBRTGDCLFile", "上传发包人提供的资料");
                Assert.Contains("添加成功！", d.Messages);
                Assert.Equal(1, new iTextSharp.text.pdf.PdfReader(Work("pdf/第七章发包人提供的资料自拟文档.pdf")).NumberOfPages);
            }
        }

        [Fact]
        public void Upload_FailsWhenItsMarkerHasNoPage()
        {
            using (FormDriver d = NewSavedProject("页面.yezf"))
            {
                // The marker of the special-terms upload is found in the project XML and loses its
                // page attribute.
                XmlElement marker = (XmlElement)d.Get<XmlDocument>("g_xmlPrj").SelectSingleNode("yide/filetreeTag/group[@pdf='第四章']/item[@up='HTGKZ-1']");
                marker.RemoveAttribute("page");
                d.Files.Enqueue(WordFile("专用条款.doc", "自拟专用条款"));
                d.Call("OnNetCommand", "OnupContractSpecialItemsFile", "上传专用条款");
                // The missing page makes the upload report "处理异常" and leave no PDF.
                Assert.Contains(d.Messages, m => m.StartsWith("处理异常"));
                Assert.False(File.Exists(Work("pdf/第四章合同条款及格式示范文本专用条款.pdf")));
            }
        }

        [Fact]
        public void ErrorPage_ReportsAMissingAndAnUnsealedPdf()
        {
            ProgramFolder.Run(GetType(), nameof(ErrorPageBody));
        }

        internal void ErrorPageBody()
        {
            // The deposit option is "1", so the check also expects a deposit-letter PDF.
            using (FormDriver d = NewSavedProject("页面.yezf", "投标保证金是否委托代收代退", "1"))
            {
                UseKey(Path.Combine(dir, "nokey.xml"));
                string json = (string)d.Call("GetErrorJson");
                Assert.Contains("招标文件尚未生成电子签章PDF文件", json);
                Assert.Contains("保证金委托书尚未生成电子签章PDF文件", json);

                // An unsigned PDF put in place moves the error from missing to not validly signed.
                new Aspose.Words.Document(WordFile("正文.doc", "正文")).Save(Work("zip/招标文件文字部分.pdf"), Aspose.Words.SaveFormat.Pdf);
                json = (string)d.Call("GetErrorJson");
                Assert.Contains("招标文件尚未进行有效的电子签章", json);
                Assert.DoesNotContain("招标文件尚未生成电子签章PDF文件", json);
            }
        }

        [Fact]
        public void ExportToWord_SavesTheFormatFileWithItsSymbolFontWhereTheUserChooses()
        {
            using (FormDriver d = NewSavedProject("页面.yezf", "标段名称", "标段一", "招标方式及资格审查方式组合值", "1"))
            {
                string target = Path.Combine(dir, "导出.doc");
                d.Files.Enqueue(target);
                d.Call("bExportToWord_ItemClick", null, null);
                Assert.Contains(d.Messages, m => m.Contains("已成功导出"));
                Aspose.Words.Document doc = new Aspose.Words.Document(target);
                bool bSymbol = false;
                for (int i = 0; i < doc.Range.Fields.Count; i++)
                {
                    Aspose.Words.Field field = doc.Range.Fields[i];
                    if (field.Type != Aspose.Words.FieldType.FieldSymbol) continue;
                    bSymbol = true;
                    // Every run in the paragraph of a symbol field must use Wingdings.
                    foreach (Aspose.Words.Run run in field.Start.ParentParagraph.Runs) Assert.Equal("Wingdings", run.Font.Name);
                }
                // Requiring at least one symbol field keeps the font check above from passing with
                // nothing to check.
                Assert.True(bSymbol);

                // with no combination value there is no format file: nothing is offered to save
                d.Call("SerialValueToXml", Pairs("招标方式及资格审查方式组合值", ""));
                d.Files.Enqueue(Path.Combine(dir, "导出2.doc"));
                d.Call("bExportToWord_ItemClick", null, null);
                Assert.Contains(d.Messages, m => m.StartsWith("处理异常"));
                // The queued path is never written, because export fails before saving.
                Assert.False(File.Exists(Path.Combine(dir, "导出2.doc")));
            }
        }
    }
}
