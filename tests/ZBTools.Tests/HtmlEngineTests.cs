/*
 * Tests HtmlEngine.Decode, which turns {name}[[rule]] placeholders of page templates into controls
 * and scripts, and HtmlErrorCheck, which validates field values against the same rules. Each test
 * gets a fresh GUID-named temp folder from the constructor, which Dispose deletes. Write saves
 * .xml files as UTF-8 and pages as GB2312 to match how the engine reads them.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace ZBTools.Tests
{
    public class HtmlEngineTests : IDisposable
    {
        /// <summary>
        /// The Encoding used for page templates written and read by these tests.
        /// </summary>
        static readonly Encoding Gb = Encoding.GetEncoding("GB2312");
        readonly string dir = Path.Combine(Path.GetTempPath(), "zbt_" + Guid.NewGuid().ToString("N"));

        public HtmlEngineTests() { Directory.CreateDirectory(dir); }
        /// <summary>
        /// A folder still in use must not fail the test, so the delete error is ignored.
        /// </summary>
        public void Dispose() { try { Directory.Delete(dir, true); } catch { } }

        string Write(string rel, string text)
        {
            string p = Path.Combine(dir, rel);
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllText(p, text, rel.EndsWith(".xml") ? Encoding.UTF8 : Gb);
            return p;
        }

        /// <summary>
        /// Maps fields to display names, including a dotted field "a.GQ", and holds one dictionary
        /// 是否 with ids 1 and 0.
        /// </summary>
        const string Xml = "<yide><displayfield><item field='XMMC' displayname='项目名称'/><item field='a.GQ' displayname='工期'/>"
            + "<item field='ZGJ' displayname='最高限价'/></displayfield>"
            + "<dic><item name='是否'><item id='1' name='是'/><item id='0' name='否'/></item></dic></yide>";

        [Fact]
        public void Decode_TurnsPlaceholdersIntoControlsAndCopiesScripts()
        {
            string src = Path.Combine(dir, "src"), dst = Path.Combine(dir, "dst");
            string xml = Write("p.xml", Xml);
            // Three placeholders: a required field, an integer whose upper bound is another field,
            // and a name absent from the XML.
            Write("src/基本信息.html", "<html><body><form>{项目名称}[[验证:非空]] {工期}[[验证:整数:1~最高限价]] {未知}</form></body></html>");
            Write("src/js/a.js", "var x = '{项目名称}';");

            // With true, the fields become editable inputs carrying validation classes.
            global::HtmlEngine.HtmlEngine.Decode(xml, true, src, dst);
            string page = File.ReadAllText(Path.Combine(dst, "基本信息.html"), Gb);
            Assert.Contains("<input id='CFClientXMMC' name='CFClientXMMC' type='text' value='' class='validate[required]' />", page);
            // The dot in "a.GQ" becomes an underscore in the control id.
            Assert.Contains("id='CFClienta_GQ'", page);
            Assert.Contains("funcCall[ValidateFuncCall_eLessThan,最高限价]", page);
            // A name not in displayfield stays as plain text.
            Assert.Contains("{未知}", page);
            Assert.Contains("id=\"ACAD_Btn\"", page);
            // The backreference requires the display name and control id to share one array index.
            Assert.Matches(@"CFClient.m_ArrDspName\[(\d)\] = '项目名称'; CFClient.m_ArrFldName\[\1\] = 'CFClientXMMC';", page);
            // Dictionary entries are joined with \n between items and \b between id and name.
            Assert.Contains("CFClient.m_strDic = '是否\\n1\\b是\\n0\\b否';", page);
            // The button goes inside the form and the InitData script goes before the end of the
            // page.
            Assert.True(page.IndexOf("ACAD_Btn") < page.IndexOf("</form>") && page.IndexOf("function InitData") < page.IndexOf("</html>"));
            // Script files are copied as they are, with their placeholders kept.
            Assert.Equal("var x = '{项目名称}';", File.ReadAllText(Path.Combine(dst, "js", "a.js"), Gb));

            // With false, the same placeholders become read-only spans and no validation class is
            // written.
            global::HtmlEngine.HtmlEngine.Decode(xml, false, src, dst);
            page = File.ReadAllText(Path.Combine(dst, "基本信息.html"), Gb);
            Assert.Contains("<span id='CFClientXMMC'></span>", page);
            Assert.DoesNotContain("validate[", page);
        }

        [Fact]
        public void ErrorCheck_ReportsOneFindingPerFailingField()
        {
            // 工期 has a strong and a weak rule; 邮箱 has only a weak one.
            string page = Write("p.html", "<form>{项目名称}[[验证:非空]] {工期}[[验证:整数]][[弱验证:字数:2~3]] {邮箱}[[弱验证:电子邮件]]</form>");
            string[] names = { "项目名称", "工期", "邮箱" };

            // Strong rules only: "" fails 非空 and "x" fails 整数, while "bad" for 邮箱 is not checked
            // here.
            Assert.Equal(new[] { "[项目名称] 不能为空", "[工期] 仅限输入整数" },
                global::HtmlEngine.HtmlErrorCheck.GetHtmlError(page, names, new[] { "", "x", "bad" }));
            // Weak rules only: "x" has one character, outside 2~3, and "bad" is no email.
            Assert.Equal(new[] { "[工期] 仅限输入 2 - 3 个字", "[邮箱] Email 格式不正确" },
                global::HtmlEngine.HtmlErrorCheck.GetHtmlWeakError(page, names, new[] { "", "x", "bad" }));
            Assert.Empty(global::HtmlEngine.HtmlErrorCheck.GetHtmlError(page, names, new[] { "工程", "12", "a@b.cn" }));
            // a template saved as UTF-8 without a byte-order mark reads the same
            File.WriteAllText(page, File.ReadAllText(page, Gb), new UTF8Encoding(false));
            Assert.Equal(new[] { "[项目名称] 不能为空", "[工期] 仅限输入整数" },
                global::HtmlEngine.HtmlErrorCheck.GetHtmlError(page, names, new[] { "", "x", "bad" }));
            // Display names come back in the order they appear on the page.
            Assert.Equal(new object[] { "项目名称", "工期", "邮箱" }, global::HtmlEngine.HtmlErrorCheck.GetHtmlDisplayName(page).ToArray());
        }

        [Fact]
        public void ErrorCheck_RangeBoundsFromOtherFieldsAndSkipList()
        {
            // 工期 takes its upper bound from 最高限价 and 单价 takes its lower bound from 下限.
            string page = Write("r.html", "<form>{工期}[[验证:整数:1~最高限价]] {单价}[[验证:实数:下限~10]]</form>");
            string[] names = { "工期", "最高限价", "单价", "下限" };

            // an upper bound read from another field
            Assert.Equal(new[] { "[工期] 仅限输入  - 小于 最高限价:30 范围内的整数" },
                global::HtmlEngine.HtmlErrorCheck.GetHtmlError(page, names, new[] { "31", "30", "5", "" }));
            // an empty upper-bound field disables the upper check; an empty lower-bound field falls back to 0
            Assert.Empty(global::HtmlEngine.HtmlErrorCheck.GetHtmlError(page, names, new[] { "31", "", "5", "" }));
            // 单价 5 is below 下限 6, so only the lower-bound message appears.
            Assert.Equal(new[] { "[单价] 仅限输入 大于 下限:6 -  范围内的实数" },
                global::HtmlEngine.HtmlErrorCheck.GetHtmlError(page, names, new[] { "1", "30", "5", "6" }));
            // a range may allow negative values
            string cold = Write("c.html", "<form>{温度}[[验证:整数:-10~10]]</form>");
            // The leading minus in "-10~10" is read as part of the lower bound, so -5 passes.
            Assert.Empty(global::HtmlEngine.HtmlErrorCheck.GetHtmlError(cold, new[] { "温度" }, new[] { "-5" }));
            // skipped fields are not checked
            Assert.Empty(global::HtmlEngine.HtmlErrorCheck.GetHtmlError(page, names, new[] { "31", "30", "5", "6" }, new[] { "工期", "单价" }));
        }

        [Fact]
        public void Decode_ShippedTemplatesGiveTheBaseInfoPageItsControls()
        {
            string app = AppDomain.CurrentDomain.BaseDirectory, dst = Path.Combine(dir, "web");
            // Decodes the shipped jl/zb pages with the jl_zb.xml definitions from the output
            // folder.
            global::HtmlEngine.HtmlEngine.Decode(Path.Combine(app, "jl_zb.xml"), true, Path.Combine(app, "wwwroot", "jl", "zb"), dst);
            string page = File.ReadAllText(Path.Combine(dst, "基本信息.html"), Gb);
            Assert.Contains("<input id='CFClientXMMC' name='CFClientXMMC' type='text'", page);
            Assert.Contains("CFClient.InitValidation();", page);
            Assert.Contains("id=\"ACAD_Txt\"", page);
            // No placeholder followed by a rule may be left unconverted anywhere on the page.
            Assert.DoesNotMatch(@"\{[^}<>'""]+\}\[\[", page);
            Assert.True(File.Exists(Path.Combine(dst, "js", "SGCardControl.js")));
        }
    }
}
