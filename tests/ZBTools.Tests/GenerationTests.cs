/*
 * Drives the tender-document commands of a saved project through FormDriver and checks what they
 * write: the text PDF and deposit letter, the clarification note, the signed .ZZF/.ZCF package,
 * and the YDWord fillers called directly on shipped templates. Tests that build a project share
 * the Tender pairs and read results from the project's working folder through Work. The
 * clarification tests first open a new round and change 总工期 from 300 to 365, then generate.
 * Signing needs generated documents first and a key chosen with UseKey before CreateZBFile. The
 * "key" collection keeps these tests from running in parallel with PageCommandTests, which uses
 * the same collection.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace ZBTools.Tests
{
    /// <summary>The tender documents (buildfile.html's MakeZBDoc) and the signed tender file (MakeZBFile).</summary>
    [Collection("key")]
    public class GenerationTests : ProjectTest
    {
        /// <summary>
        /// Alternating field-name/value pairs, twelve in all; 招标范围 holds two lines so paragraph
        /// splitting can be checked, and 总工期 is 300 so a clarification round can change it.
        /// </summary>
        static readonly string[] Tender = { "项目名称", "江北医院", "标段名称", "一标段", "标段编号", "JB-01", "招标人名称", "江北卫健委",
            "招标方式及资格审查方式组合值", "1", "合同价格形式", "0", "投标保证金是否委托代收代退", "1", "招标类别", "1",
            "总工期", "300", "招标范围", "设计\r\n施工", "投标截止时间", "2027-01-20 09:30", "招标文件发售时间", "2027-01-05 09:00" };

        /// <summary>
        /// The working folder is named after the project file, so "江北.yezf" gives "江北ydtmp~".
        /// </summary>
        string Work(string rel) { return Path.Combine(dir, "江北ydtmp~", rel); }

        /// <summary>True when a page of the PDF shows the text (STSong-Light writes it as UCS-2 big-endian).</summary>
        static bool PdfShows(string pdf, string text)
        {
            // Each character of the text becomes two bytes, so "江北医院" is searched as an 8-byte
            // run.
            byte[] wanted = Encoding.BigEndianUnicode.GetBytes(text);
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdf);
            // iTextSharp numbers pages from 1, hence the inclusive upper bound.
            for (int p = 1; p <= reader.NumberOfPages; p++)
            {
                byte[] content = reader.GetPageContent(p);
                // The bound keeps i + k inside the content; a page shorter than the text is
                // skipped, and an empty text matches at offset 0 of the first page.
                for (int i = 0; i + wanted.Length <= content.Length; i++)
                    if (wanted.Select((b, k) => content[i + k] == b).All(x => x)) return true;
            }
            return false;
        }

        [Fact]
        public void MakeZBDoc_TenderRoundWritesTheTextPdfAndTheDepositLetter()
        {
            using (FormDriver d = NewSavedProject("江北.yezf", Tender))
            {
                d.Call("OnNetCommand", "MakeZBDoc", "生成招标文件");
                Assert.Contains("招标文件生成成功！", d.Messages);
                // The project name must reach the main text PDF and the tenderer name the deposit
                // letter, which is produced because the deposit option is "1".
                Assert.True(PdfShows(Work("zip/招标文件文字部分.pdf"), "江北医院"));
                Assert.True(PdfShows(Work("zip/保证金委托书.pdf"), "江北卫健委"));
                // a multi-line value keeps its lines as paragraphs
                string doc = File.ReadAllText(Work("word/招标文件文字部分.doc"));
                // "设计" followed directly by a closing tag shows the first line of 招标范围 ended its
                // own paragraph.
                Assert.Contains("设计</", doc);
                Assert.DoesNotContain("{项目名称}", doc);
            }
        }

        [Fact]
        public void MakeZBDoc_ClarificationRoundPutsTheChangeIntoTheNote()
        {
            using (FormDriver d = NewSavedProject("江北.yezf", Tender))
            {
                // The answer and the project path are queued before bNewDY_ItemClick, so any
                // prompt it raises is answered without a user.
                d.Answers.Enqueue(DialogResult.No);
                d.Files.Enqueue(Path.Combine(dir, "江北.yezf"));
                d.Call("bNewDY_ItemClick", null, null);
                d.Call("SerialValueToXml", Pairs("总工期", "365"));
                d.Call("OnNetCommand", "MakeZBDoc", "生成答疑文件");
                Assert.Contains("招标文件生成成功！", d.Messages);
                string note = File.ReadAllText(Work("word/答疑说明文件.doc"));
                // The note must show both the old period 300 and the new 365.
                Assert.Contains("300", note);
                Assert.Contains("365", note);
                Assert.True(PdfShows(Work("zip/答疑说明文件.pdf"), "365"));
            }
        }

        [Fact]
        public void MakeZBFile_SignsTheBodyWithTheKeyAndOpensBack()
        {
            using (FormDriver d = NewSavedProject("江北.yezf", Tender))
            {
                // The documents are generated first because the signed file packs what generation
                // leaves in the working folder.
                d.Call("MakeZBDoc");
                string zzf = Path.Combine(dir, "江北.ZZF");

                UseKey(Path.Combine(dir, "nokey.xml"));
                // With a key file that does not exist, the error text is returned and no package
                // is written.
                Assert.Equal("获取加密锁号失败，请检查加密锁！", d.Call("CreateZBFile", zzf));
                Assert.False(File.Exists(zzf));

                UseKey(Shipped("testkey.xml"));
                // An empty return string means the package was written.
                Assert.Equal("", d.Call("CreateZBFile", zzf));
                XmlDocument xml = new XmlDocument();
                xml.Load(zzf);
                byte[] body = Convert.FromBase64String(xml.SelectSingleNode("ZBFile/ZipZB").InnerText);
                // ZipZB carries body.zip byte for byte, so the signature below is checked over
                // exactly that archive.
                Assert.Equal(File.ReadAllBytes(Work("body.zip")), body);
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                // SignCert is base64 of the UTF-8 RSA key XML; loading it gives the public key for
                // verification.
                rsa.FromXmlString(Encoding.UTF8.GetString(Convert.FromBase64String(xml.SelectSingleNode("ZBFile/SignCert").InnerText)));
                // The signature must verify as RSA PKCS#1 v1.5 over SHA-256 of the body.
                Assert.True(rsa.VerifyData(body, Convert.FromBase64String(xml.SelectSingleNode("ZBFile/ZipDS").InnerText), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
                Assert.Equal("江北医院", xml.SelectSingleNode("ZBFile/XiangMuMC").InnerText);
                // The project name is stored twice, as an element and as an attribute of
                // XiangMuInfo, and both must match.
                Assert.Equal("江北医院", xml.SelectSingleNode("ZBFile/XiangMuInfo/@XiangMuMC").Value);

                // Opening the package back must unpack it into g_strViewZBFileDir and show a
                // FrmZBDetail.
                d.Call("ViewJNZF", zzf);
                string view = d.Get<string>("g_strViewZBFileDir");
                Assert.True(File.Exists(Path.Combine(view, "招标文件文字部分.pdf")));
                Assert.Contains("江北医院", new ZBTools.BLL.TBBLL().GetZBBaseInfoJson(view));
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is FrmZBDetail);
                // ToArray copies the list first, because closing a form changes
                // Application.OpenForms during the loop; closing keeps the form from reaching
                // later tests.
                foreach (FrmZBDetail f in Application.OpenForms.OfType<FrmZBDetail>().ToArray()) f.Close();
            }
        }

        [Fact]
        public void MakeZBFile_ClarificationRoundListsTheNoteInTheSignedFile()
        {
            // The body is named with nameof, so renaming ClarificationFileBody keeps this call
            // linked.
            ProgramFolder.Run(GetType(), nameof(ClarificationFileBody));
        }

        internal void ClarificationFileBody()
        {
            using (FormDriver d = NewSavedProject("江北.yezf", Tender))
            {
                d.Answers.Enqueue(DialogResult.No);
                d.Files.Enqueue(Path.Combine(dir, "江北.yezf"));
                d.Call("bNewDY_ItemClick", null, null);
                d.Call("SerialValueToXml", Pairs("总工期", "365"));
                d.Call("MakeZBDoc");
                UseKey(Shipped("testkey.xml"));
                // A clarification round is packed under the .ZCF extension, unlike the .ZZF of a
                // tender round.
                string zcf = Path.Combine(dir, "江北.ZCF");
                Assert.Equal("", d.Call("CreateZBFile", zcf));
                XmlDocument xml = new XmlDocument();
                xml.Load(zcf);
                XmlElement note = (XmlElement)xml.SelectSingleNode("ZBFile/XiangMuInfo/BiaoShu/ZBFileTender/ZBFile[@TenderName='答疑说明文件.pdf']");
                // The note's entry in the package must carry as Ehash the CryptoAgent hash of the
                // note PDF.
                Assert.Equal(new CryptoKitLib.CryptoAgent().CalculateFileHash(Work("zip/答疑说明文件.pdf")), note.GetAttribute("Ehash"));
                ArrayList names = new ArrayList(), files = new ArrayList();
                // loadZBDYFile unpacks the package into dir/view and fills the name and path lists
                // it receives by ref.
                Assert.True(new ZBTools.BLL.TBBLL().loadZBDYFile(Path.Combine(dir, "view"), zcf, ref names, ref files));
                Assert.Contains(Path.Combine(dir, "view", "答疑说明文件.pdf"), files.Cast<string>());
            }
        }

        [Fact]
        public void YDWord_FillsTheShippedTemplates()
        {
            ArrayList names, values;
            // Pairs for the deposit letter, the scoring method and the bid letter; the deadline
            // has single-digit month, day, hour and minute to check the date format.
            Values(out names, out values, "项目名称", "河西公园", "投标保证金的金额", "8万元", "招标人名称", "河西园林局", "标段名称", "一标段",
                "投标截止时间", "2027-03-01 09:05", "详细评审招标文件响应评分", "6", "详细评审报价评分", "30");
            string templet = Shipped("templet");

            string bzj = YDWord.GetBZJFile(Path.Combine(templet, "保证金委托书.doc"), Path.Combine(dir, "bzj.doc"), names, values);
            string text = File.ReadAllText(bzj);
            Assert.Contains("8万元", text);
            Assert.Contains("河西园林局", text);
            // The deadline is written without leading zeros: "2027-03-01 09:05" becomes
            // "2027年3月1日9时5分".
            Assert.Contains("2027年3月1日9时5分", text);
            Assert.DoesNotContain("{", text.Replace("<!--", ""));

            string pb = YDWord.GetPBMehtod(Path.Combine(templet, "评标办法模板.doc"), Path.Combine(dir, "pb.doc"), ref names, ref values);
            Assert.Contains("30", File.ReadAllText(pb));
            Assert.DoesNotContain("{详细评审报价评分}", File.ReadAllText(pb));

            YDWord.GetTBFile(Path.Combine(templet, "投标函及投标函附录.doc"), Path.Combine(dir, "投标函及投标函附录.doc"), ref names, ref values);
            Assert.Contains("河西公园", File.ReadAllText(Path.Combine(dir, "投标函及投标函附录.doc")));

            // the own-contract price form needs its uploaded contract; the template forms do not
            Values(out names, out values, "合同价格形式", "3");
            Assert.False(YDWord.CheckHasContractFile(names, values, dir));
            Values(out names, out values, "合同价格形式", "1");
            Assert.True(YDWord.CheckHasContractFile(names, values, dir));

            Assert.Equal("2024年3月5日", YDWord.GetChineseDate("2024-03-05 09:07", 1));
            // Mode 1 gives the unpadded date alone, while mode 2 pads every part and adds seconds,
            // so 09:07 becomes 09时07分00秒.
            Assert.Equal("2024年03月05日 09时07分00秒", YDWord.GetChineseDate("2024-03-05 09:07", 2));
            Assert.Equal("", YDWord.GetChineseDate("", 0));
        }

        [Fact]
        public void GetZBDocFile_Combination6ScoresThePriceAndSkipsEmptyCustomFiles()
        {
            // Empty custom chapters are created so the combination-6 template finds its files and
            // must drop their content markers rather than keep them.
            Directory.CreateDirectory(Path.Combine(dir, "word"));
            File.WriteAllText(Path.Combine(dir, "word", "第六章发包人其他要求自拟文档.doc"), "");
            File.WriteAllText(Path.Combine(dir, "word", "第八章商务标企业或工程总承包项目经理等人员的行贿犯罪查询告知函范本格式.doc"), "");
            ArrayList names, values;
            Values(out names, out values, "招标方式及资格审查方式组合值", "6", "合同价格形式", "0",
                "评分标准初步设计完成之后的总承包评标基准价计算方法直接确定", "1", "构成投标文件的材料商务标其他资料行贿犯罪查询告知函", "1");

            string doc = File.ReadAllText(YDWord.GetZBDocFile(dir, Path.Combine(Shipped("templet"), "招标文件文字部分_初步设计.doc"), Path.Combine(dir, "正文.doc"), ref names, ref values));
            Assert.Contains("工程总承包报价", doc);
            // The direct-determination flag "1" must select the "方法五" wording.
            Assert.Contains("直接确定为方法五", doc);
            Assert.DoesNotContain("[FBRQTYQFILECONTENTREPLACE]", doc);
            Assert.DoesNotContain("[XHFZGZHFILECONTENTREPLACE]", doc);
        }

        [Fact]
        public void GetDYDocFile_FillsEveryOccurrenceOfAPlaceholder()
        {
            string templet = Path.Combine(dir, "templet");
            ZBTools.BLL.CommonBLL.CopyFolderTo(Shipped("templet"), templet);
            string text = Path.Combine(templet, "招标文件文字部分.doc");
            // A paragraph holding each placeholder is added before </body>, so each one appears at
            // least once more than in the shipped template.
            File.WriteAllText(text, File.ReadAllText(text).Replace("</body>", "<p>{总工期}</p><p>{招标范围}</p></body>"));
            ArrayList names, values;
            Values(out names, out values, "招标方式及资格审查方式组合值", "1", "合同价格形式", "0", "总工期", "365", "招标范围", "设计\r\n施工");
            // One change row: 总工期 from 300 to 365, applied to the 招标文件 document.
            ArrayList dyNames = new ArrayList { "总工期" }, dyOld = new ArrayList { "300" }, dyNew = new ArrayList { "365" }, dyDocs = new ArrayList { "招标文件" };

            string doc = File.ReadAllText(YDWord.GetDYDocFile(dir, text, Path.Combine(dir, "正文.doc"), ref names, ref values, ref dyNames, ref dyOld, ref dyNew, ref dyDocs));
            // Both occurrences of the changed value must be filled, each in red.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(doc, "Red;\">365<").Count);
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(doc, "施工</").Count);
        }
    }
}
