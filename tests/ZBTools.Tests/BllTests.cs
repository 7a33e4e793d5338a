/*
 * Tests for ZBBLL, VersionHistory and UploadBLL. Each test runs in a fresh temporary folder and
 * builds the form's name and value lists from the shipped template. The tests cover generating the
 * tender XML, checking custom pages, building the file tree, turning JSON into tables, decoding
 * query strings, keeping the recent-projects summary, storing version snapshots, and picking PDF
 * pages. Tests that set the static key path share the "key" collection with FormTests, so xUnit
 * never runs them at the same time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZBTools.BLL;

namespace ZBTools.Tests
{
    /// <summary>Shared helpers: the shipped data beside the tests and a temporary folder.</summary>
    public abstract class TempDirTest : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own folder:
        /// "zbt_" followed by the 32 hex digits of a new GUID.
        /// </summary>
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "zbt_" + Guid.NewGuid().ToString("N"));
        protected TempDirTest() { Directory.CreateDirectory(dir); }
        /// <summary>
        /// Any error while deleting is swallowed, so cleanup never fails a test; when that happens
        /// the folder is left behind.
        /// </summary>
        public virtual void Dispose() { try { Directory.Delete(dir, true); } catch { } }

        /// <summary>
        /// The path is resolved against the test assembly's base directory, where files such as
        /// testkey.xml must lie.
        /// </summary>
        protected static string Shipped(string rel) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, rel); }

        /// <summary>Every display name of the shipped jl_zb.xml with "" and then the given name/value pairs.</summary>
        protected static void Values(out ArrayList names, out ArrayList values, params string[] nameValue)
        {
            names = new ArrayList();
            values = new ArrayList();
            // The given pairs come first, in order. An odd number of arguments throws here at
            // nameValue[i + 1].
            for (int i = 0; i < nameValue.Length; i += 2) { names.Add(nameValue[i]); values.Add(nameValue[i + 1]); }
            XmlDocument xml = new XmlDocument();
            xml.Load(FileBLL.GetZBXmlTemplatePath());
            foreach (XmlNode nd in xml.SelectNodes("yide/displayfield/item"))
            {
                // Template names already given are skipped, and so is any repeated displayname.
                // For example, Values(out n, out v, "项目名称", "X") gives n[0] = "项目名称" and v[0] =
                // "X", followed by every other template name with "".
                if (names.Contains(nd.Attributes["displayname"].Value)) continue;
                names.Add(nd.Attributes["displayname"].Value);
                values.Add("");
            }
        }

        /// <summary>
        /// The key path is static and used by every CryptoAgent, which is why the tests that change
        /// it share one collection.
        /// </summary>
        protected static void UseKey(string path) { CryptoKitLib.CryptoAgent.KeyFile = path; }
    }

    [Collection("key")]
    public class BllTests : TempDirTest
    {
        [Fact]
        public void GenerateZBXML_WritesProjectInfoAndTheSignedHashOfTheTextPdf()
        {
            string zipDir = Path.Combine(dir, "zip");
            Directory.CreateDirectory(zipDir);
            // The file holds only a PDF header line. The expected hash is computed from this same
            // file, so its content does not matter.
            File.WriteAllText(Path.Combine(zipDir, "招标文件文字部分.pdf"), "%PDF-1.4 test");
            ArrayList names, values;
            Values(out names, out values, "项目名称", "城南道路工程", "招标类别", "1", "招标方式及资格审查方式组合值", "1", "投标保证金是否委托代收代退", "1",
                "投标截止时间", "2027-01-20 09:30", "招标文件发售时间", "2027-01-05 09:00", "构成投标文件的材料商务标拟再发包计划表", "1");

            UseKey(Shipped("testkey.xml"));
            XmlDocument doc = new ZBBLL().generateZBXML(ref names, ref values, dir, 0, zipDir, 0);
            XmlElement root = doc.DocumentElement;
            Assert.Equal("XiangMuInfo", root.Name);
            Assert.Equal("城南道路工程", root.GetAttribute("XiangMuMC"));
            Assert.NotNull(root.SelectSingleNode("BiaoShu/PFMethod"));
            XmlElement text = (XmlElement)root.SelectSingleNode("BiaoShu/ZBFileTender/ZBFile[@TenderName='招标文件文字部分.pdf']");
            // The Ehash must equal CryptoAgent's own hash of the text PDF, computed with the key
            // that is currently set.
            Assert.Equal(new CryptoKitLib.CryptoAgent().CalculateFileHash(Path.Combine(zipDir, "招标文件文字部分.pdf")), text.GetAttribute("Ehash"));
            // This guards against both sides being empty, which would make the Equal check above
            // pass without any hashing.
            Assert.NotEqual("", text.GetAttribute("Ehash"));
            // the deposit letter is listed, without a hash while its PDF is missing
            Assert.Equal("", ((XmlElement)root.SelectSingleNode("BiaoShu/ZBFileTender/ZBFile[@TenderName='保证金委托书.pdf']")).GetAttribute("Ehash"));
            // the bid's sections follow their own settings
            Assert.NotNull(root.SelectSingleNode("//TBFileMx[@FileName='拟再发包计划表']"));
            // Only the 再发包 setting was given "1"; the 分包 setting keeps "" from Values, so its
            // section must not appear.
            Assert.Null(root.SelectSingleNode("//TBFileMx[@FileName='拟分包计划表']"));

            UseKey(Path.Combine(dir, "nokey.xml"));
            // The key path now points at a file that was never created, and generation must fail.
            // ThrowsAny accepts any exception type.
            Assert.ThrowsAny<Exception>(() => new ZBBLL().generateZBXML(ref names, ref values, dir, 0, zipDir, 0));
        }

        static ArrayList Findings(params string[] nameValue)
        {
            ArrayList names, values;
            Values(out names, out values, nameValue);
            ArrayList n = new ArrayList(), u = new ArrayList(), e = new ArrayList(), t = new ArrayList(), c = new ArrayList();
            // Only the last list is returned, since it is the one holding the messages these tests
            // look for. The other four lists are discarded.
            new ZBBLL().ValidateCustomPage("", names, values, ref n, ref u, ref e, ref t, ref c);
            return c;
        }

        [Fact]
        public void ValidateCustomPage_FindsAWrongScoreTotalOnly()
        {
            const string msg = "技术标、经济标和商务标的总和不等于100分！";
            // 30 + 10 + 50 = 90, which is not 100, so the message appears; with 60 the total is
            // exactly 100 and it does not.
            Assert.Contains(msg, Findings("招标方式及资格审查方式组合值", "1", "评分标准技术标总分", "30", "评分标准商务标总分", "10", "评分标准经济标总分", "50").Cast<string>());
            Assert.DoesNotContain(msg, Findings("招标方式及资格审查方式组合值", "1", "评分标准技术标总分", "30", "评分标准商务标总分", "10", "评分标准经济标总分", "60").Cast<string>());
            // the price ceiling must equal the ticked sub-amounts
            Assert.Contains("工程总承包最高投标限价金额与所选各分项金额之和不相等！",
                Findings("投标报价最高限价", "100", "设计投标报价最高限价勾选", "1", "设计投标报价最高限价金额", "60", "施工投标报价最高限价金额", "40").Cast<string>());
            Assert.DoesNotContain("工程总承包最高投标限价金额与所选各分项金额之和不相等！",
                Findings("投标报价最高限价", "100", "设计投标报价最高限价勾选", "1", "设计投标报价最高限价金额", "60", "施工投标报价最高限价勾选", "1", "施工投标报价最高限价金额", "40").Cast<string>());
        }

        [Fact]
        public void ValidateCustomPage_Mode6MeasuresTheQualifyingScoreAgainstTheProjectManagementTotal()
        {
            // 12 of 20 is exactly 60%, so neither message appears. 11 of 20 is 55%, so the 60%
            // message appears.
            ArrayList c = Findings("招标方式及资格审查方式组合值", "6", "评分标准技术部分项目管理组织方案总分", "20", "项目管理组织方案评审合格分", "12");
            Assert.DoesNotContain("项目管理组织方案评审合格分不能大于项目管理组织方案分值！", c.Cast<string>());
            Assert.DoesNotContain("项目管理组织方案评审合格分必须不少于项目管理组织方案评分值的60%！", c.Cast<string>());
            c = Findings("招标方式及资格审查方式组合值", "6", "评分标准技术部分项目管理组织方案总分", "20", "项目管理组织方案评审合格分", "11");
            Assert.Contains("项目管理组织方案评审合格分必须不少于项目管理组织方案评分值的60%！", c.Cast<string>());
        }

        [Fact]
        public void BindZBFileTree_ShowsTheCategorysChaptersWithConditionalUrlsResolved()
        {
            ArrayList names, values;
            // Mode 6 with a deposit that is not entrusted ("0") and last argument 0: the tree must
            // leave out the deposit letter and the clarification chapter.
            Values(out names, out values, "招标类别", "1", "招标方式及资格审查方式组合值", "6", "投标保证金是否委托代收代退", "0", "合同价格形式", "1");
            TreeView tree = new TreeView();
            new ZBBLL().BindZBFileTree(tree, ref names, ref values, 0);

            List<string> top = tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
            Assert.Contains("第三章 评标办法", top);
            Assert.DoesNotContain("保证金委托书", top);
            Assert.DoesNotContain("答疑说明文件", top);
            TreeNode ch3 = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "第三章 评标办法");
            // A page node's Name holds its page file name, and the chapter node's Text holds its
            // title.
            Assert.Contains("ZBWJ3_CBSJ.html", ch3.Nodes.Cast<TreeNode>().Select(n => n.Name));
            TreeNode ch4 = tree.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("第四章"));
            Assert.Contains("ZBWJ4_DJ.html", ch4.Nodes.Cast<TreeNode>().Select(n => n.Name));
            Func<TreeNodeCollection, IEnumerable<TreeNode>> all = null;
            // The lambda is declared as null first so that it can call itself; it flattens the
            // tree depth-first, parents before their children.
            all = nodes => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
            // The first binding's nodes are kept before the tree is bound again, so the Tag check
            // below covers the nodes of both bindings.
            List<TreeNode> pageNodes = all(tree.Nodes).ToList();

            // a clarification round shows its chapter; 定标方式 1 switches to the pdfl group
            Values(out names, out values, "招标类别", "1", "定标方式", "1", "招标方式及资格审查方式组合值", "7");
            // Last argument 1 together with 定标方式 "1" must add the 答疑说明文件 chapter and the PDFL
            // variant of the chapter-three page.
            new ZBBLL().BindZBFileTree(tree, ref names, ref values, 1);
            Assert.Contains("答疑说明文件", tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Contains("ZBWJ3_ZYGCZCB_PDFL.html", tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Name));
            // a click on a page node reads its Tag (the bookmark) before navigating
            pageNodes.AddRange(all(tree.Nodes));
            // Nodes with an empty Name are skipped; every other node must carry a Tag.
            Assert.All(pageNodes.Where(n => n.Name != ""), n => Assert.NotNull(n.Tag));
        }

        [Fact]
        public void JsonConverters_KeepSelectedRowsOrAllRowsRenumbered()
        {
            string row = "\"Psys\":\"{0}\",\"Psbz\":\"b\",\"MaxDF\":\"5\",\"MinDF\":\"0\",\"YouFen\":\"5\",\"LiangFen\":\"4\",\"ZhongFen\":\"3\",\"ChaFen\":\"1\","
                + "\"YouMaxFen\":\"5\",\"YouMinFen\":\"4\",\"LiangMaxFen\":\"4\",\"LiangMinFen\":\"3\",\"ZhongMaxFen\":\"3\",\"ZhongMinFen\":\"2\",\"ChaMaxFen\":\"1\",\"ChaMinFen\":\"0\",\"PingFenMethod\":\"1\",\"PingFenDescription\":\"d\"";
            // Two rows, Xh 7 and 8. Only the second has IsSelect "true"; the first has "0". Psys
            // differs between them, so the test can tell which row was kept.
            string json = "{\"rows\":[{\"Xh\":\"7\",\"IsSelect\":\"0\"," + string.Format(row, "甲") + "},{\"Xh\":\"8\",\"IsSelect\":\"true\"," + string.Format(row, "乙") + "}]}";

            System.Data.DataTable selected = new ZBBLL().GetJLFASelectDataTableFromJson(json);
            Assert.Equal(1, selected.Rows.Count);
            // The one kept row is renumbered from 8 to "1", and its Psys shows that it is the row
            // with IsSelect "true".
            Assert.Equal("1", selected.Rows[0]["Xh"]);
            Assert.Equal("乙", selected.Rows[0]["Psys"]);
            System.Data.DataTable all = new ZBBLL().GetDataTableFromJson(json);
            // Without a filter, both rows are kept and renumbered to "1" and "2"; empty input
            // gives an empty table instead of throwing.
            Assert.Equal(new object[] { "1", "2" }, all.Rows.Cast<System.Data.DataRow>().Select(r => r["Xh"]).ToArray());
            Assert.Equal(0, new ZBBLL().GetDataTableFromJson("").Rows.Count);
        }

        [Fact]
        public void GetQueryString_DecodesUtf8AndGb2312Escapes()
        {
            // Parameter a is written as UTF-8 percent-escapes and b as GB2312 escapes. Both must
            // decode to the same text.
            System.Collections.Specialized.NameValueCollection query = new ZBBLL().GetQueryString("?a=%e6%b1%9f%e5%8c%97&b=%BD%AD%B1%B1");
            Assert.Equal("江北", query["a"]);
            Assert.Equal("江北", query["b"]);
        }

        [Fact]
        public void UpdateLastProject_AddsThenRefreshesOneItem()
        {
            string prj = Path.Combine(dir, "A.yezf");
            XmlDocument xml = new XmlDocument();
            xml.Load(FileBLL.GetZBXmlTemplatePath());
            xml.SelectSingleNode("yide/displayfield/item[@field='XMMC']").Attributes["value"].Value = "城北学校";
            xml.Save(prj);

            ZBBLL bll = new ZBBLL();
            bll.UpdateLastProject(prj);
            // Two calls for the same path must leave one ITEM, refreshed from the file's XMMC
            // value, rather than two.
            bll.UpdateLastProject(prj);
            XmlDocument summary = new XmlDocument();
            summary.Load(FileBLL.GetZBProjectSummaryXmlPath());
            XmlNodeList items = summary.DocumentElement.SelectNodes("ITEM[@ProjectPath='" + prj + "']");
            Assert.Equal(1, items.Count);
            Assert.Equal("城北学校", items[0].Attributes["ProjectName"].Value);
            Assert.Contains("城北学校", bll.GetZBProjectSummaryJson());
            // The summary file lives outside the test folder, so the entry is removed again; the
            // call must return true for the path just added.
            Assert.True(bll.DeleteZBProjectSummary(prj));
        }

        [Fact]
        public void VersionHistory_KeepsEachRoundsSnapshot()
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(FileBLL.GetZBXmlTemplatePath());
            VersionHistory vh = new VersionHistory(xml);
            // The shipped template has templet version 2, no rounds yet, and no history, so the
            // last history is "".
            Assert.Equal(2, vh.GetCurrentTempletVersion());
            Assert.Equal(0, vh.GetCurrentVersion());
            Assert.False(vh.HasHistory());
            Assert.Equal("", vh.GetLastHistory());

            XmlNode name = xml.SelectSingleNode("yide/displayfield/item[@field='XMMC']/@value");
            name.Value = "第一轮";
            // Each CreateHistory call takes a snapshot of the document as it is now. After the
            // second call the version count is 2 and the last snapshot holds "第二轮".
            vh.CreateHistory();
            name.Value = "第二轮";
            vh.CreateHistory();
            Assert.Equal(2, vh.GetCurrentVersion());
            XmlDocument last = new XmlDocument();
            last.LoadXml(vh.GetLastHistory());
            Assert.Equal("第二轮", last.SelectSingleNode("yide/displayfield/item[@field='XMMC']/@value").Value);
            // A snapshot does not carry the history element itself.
            Assert.Null(last.SelectSingleNode("yide/history"));
            // A document with no version information gives templet version 0.
            Assert.Equal(0, new VersionHistory(new XmlDocument { InnerXml = "<yide/>" }).GetCurrentTempletVersion());
        }

        [Fact]
        public void FromDocToPdf_KeepsIncludedPagesLessExcluded()
        {
            string src = Path.Combine(dir, "三页.doc");
            // The source is three pages separated by page-break markers.
            File.WriteAllText(src, "<p>一</p><br class=\"page\"/><p>二</p><br class=\"page\"/><p>三</p>");
            string pdf = Path.Combine(dir, "out.pdf");

            // The included pages {2, 3} less the excluded page {3} leave page 2 alone, so the
            // result has one page; empty lists keep all three pages.
            UploadBLL.FromDocToPdf(new Aspose.Words.Document(src), pdf, false, new List<int> { 2, 3 }, new List<int> { 3 });
            Assert.Equal(1, new iTextSharp.text.pdf.PdfReader(pdf).NumberOfPages);
            UploadBLL.FromDocToPdf(new Aspose.Words.Document(src), pdf, false, new List<int>(), new List<int>());
            Assert.Equal(3, new iTextSharp.text.pdf.PdfReader(pdf).NumberOfPages);
            // a document loaded from a PDF keeps its pages
            UploadBLL.ToPdfFromPdf(new Aspose.Words.Document(pdf), Path.Combine(dir, "out2.pdf"), false, new List<int> { 1 }, new List<int>());
            Assert.Equal(1, new iTextSharp.text.pdf.PdfReader(Path.Combine(dir, "out2.pdf")).NumberOfPages);
        }
    }
}
