/*
 * Runs the main window's jobs through its own private handlers, using FormDriver. FormDriver
 * answers message boxes from a queue of results and file dialogs from a queue of file names, and
 * cancels a file dialog when no name is queued. ProjectTest builds a saved project from the
 * template, reads values back through the form's serialized string, and takes the test's projects
 * off the shared recent-projects list on dispose. One test runs its body in a child process, so
 * that the program folder is the test folder.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZBTools.BLL;

namespace ZBTools.Tests
{
    /// <summary>Helpers for the tests that run a project in the main window.</summary>
    public abstract class ProjectTest : TempDirTest
    {
        /// <summary>Takes the test's projects off the recent-projects list again.</summary>
        public override void Dispose()
        {
            // Saving or opening a project adds it to the shared summary list, which lives outside
            // dir, so each .yezf found here is removed from it before the folder is deleted.
            foreach (string prj in Directory.GetFiles(dir, "*.yezf")) new ZBBLL().DeleteZBProjectSummary(prj);
            base.Dispose();
        }

        protected static string Pairs(params string[] nameValue)
        {
            string s = "";
            // The pairs are joined as name\bvalue and separated by \f; for example, Pairs("a",
            // "1", "b", "2") gives "a\b1\fb\b2".
            for (int i = 0; i < nameValue.Length; i += 2) s += (s.Length > 0 ? "\f" : "") + nameValue[i] + "\b" + nameValue[i + 1];
            return s;
        }

        /// <summary>A new project from the template with the given values, saved as dir\name.</summary>
        protected FormDriver NewSavedProject(string name, params string[] nameValue)
        {
            FormDriver d = new FormDriver();
            // The new project must exist before values are written into its XML.
            d.Call("iNewYZF_ItemClick", null, null);
            d.Call("SerialValueToXml", Pairs(nameValue));
            // The file name is queued before saving, because the save opens a save dialog that the
            // driver's timer answers from Files; with nothing queued it would be cancelled. The
            // caller owns the returned driver and must dispose it.
            d.Files.Enqueue(Path.Combine(dir, name));
            d.Call("OnSaveProject");
            return d;
        }

        protected static string Value(FormDriver d, string name)
        {
            ArrayList names = new ArrayList(), values = new ArrayList();
            object[] args = { d.Call("SerialValueFromXml"), names, values };
            // The form's XML is serialized to the \b and \f string and split into the two lists,
            // which are filled in place. An unknown name then reads as "".
            typeof(ZBFrm).GetMethod("SplitSeralValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(d.Form, args);
            return CommonBLL.GetValue(names, values, name);
        }
    }

    /// <summary>The main window's jobs, started from its own handlers.</summary>
    [Collection("key")]
    public class FormTests : ProjectTest
    {
        [Fact]
        public void Start_DecodesThePagesAndShowsNoProject()
        {
            using (FormDriver d = new FormDriver())
            {
                // Starting the form alone must put 基本信息.html into its web root, while no project
                // is open.
                Assert.True(File.Exists(Path.Combine(d.Get<string>("g_strWebRoot"), "基本信息.html")));
                Assert.False(d.Get<bool>("g_bProject"));
                Assert.StartsWith("南京工程总承包网上招标文件制作工具", d.Form.Text);
            }
        }

        [Fact]
        public void NewSaveCloseOpen_KeepsTheValuesAndThePackedWorkingFolder()
        {
            string prj = Path.Combine(dir, "城东.yezf");
            using (FormDriver d = NewSavedProject("城东.yezf", "项目名称", "城东学校", "标段名称", "标段一", "标段编号", "B-01"))
            {
                // The working folder sits beside the project file, named after it with "ydtmp~"
                // appended.
                string work = Path.Combine(dir, "城东ydtmp~");
                Assert.True(Directory.Exists(Path.Combine(work, "pdf")));
                File.WriteAllText(Path.Combine(work, "word", "附件.doc"), "<p>附件</p>");
                // A file added to the working folder is saved with the project.
                d.Call("OnSaveProject");

                // The queued No answers the save prompt shown on close. Closing must remove the
                // working folder.
                d.Answers.Enqueue(DialogResult.No);
                d.Call("iClose_ItemClick", null, null);
                Assert.False(d.Get<bool>("g_bProject"));
                Assert.False(Directory.Exists(work));

                d.Call("OnOpenProject", prj);
                Assert.True(d.Get<bool>("g_bProject"));
                Assert.Equal("城东学校", Value(d, "项目名称"));
                // Reopening must rebuild the working folder from the project file, so the added
                // file's text comes back.
                Assert.Equal("<p>附件</p>", File.ReadAllText(Path.Combine(work, "word", "附件.doc")));
                Assert.Contains(prj, d.Form.Text);
                Assert.Contains(prj, new ZBBLL().GetZBProjectSummaryJson());
            }
        }

        [Fact]
        public void SaveAs_MovesTheProjectAndItsWorkingFolderToTheNewName()
        {
            using (FormDriver d = NewSavedProject("甲.yezf", "项目名称", "另存"))
            {
                File.WriteAllText(Path.Combine(dir, "甲ydtmp~", "pdf", "章.pdf"), "%PDF");
                // a folder left at the new name from before is stale
                Directory.CreateDirectory(Path.Combine(dir, "乙ydtmp~", "pdf"));
                File.WriteAllText(Path.Combine(dir, "乙ydtmp~", "pdf", "旧.pdf"), "%PDF");
                d.Files.Enqueue(Path.Combine(dir, "乙.yezf"));
                d.Call("iSaveAs_ItemClick", null, null);
                Assert.Equal(Path.Combine(dir, "乙.yezf"), d.Get<string>("g_strPrjPath"));
                Assert.True(File.Exists(Path.Combine(dir, "乙ydtmp~", "pdf", "章.pdf")));
                Assert.False(File.Exists(Path.Combine(dir, "乙ydtmp~", "pdf", "旧.pdf")));
                XmlDocument saved = new XmlDocument();
                saved.Load(Path.Combine(dir, "乙.yezf"));
                // The saved project must carry non-empty projectfile content.
                Assert.NotEqual("", saved.SelectSingleNode("yide/projectfile").InnerText);
                Assert.Contains("乙.yezf", d.Form.Text);
            }
        }

        [Fact]
        public void DWG2PDF_SaysSoWhenTheConverterIsNotBesideTheProgram()
        {
            using (FormDriver d = new FormDriver())
            {
                // under the test host the program folder is the host's, where no converter lies
                d.Call("btnDWG2PDF_ItemClick", null, null);
                Assert.Contains("DWG2PDF 工具未加载，请检查安装目录", d.Messages);
            }
        }

        [Fact]
        public void SerialValues_RoundTripThroughTheProjectXml()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Call("iNewYZF_ItemClick", null, null);
                // The value with CRLF must survive the round trip. A name the template lacks is
                // ignored on write and reads back as "".
                d.Call("SerialValueToXml", Pairs("项目名称", "甲\r\n乙", "招标类别", "1", "不存在的名称", "x"));
                Assert.Equal("甲\r\n乙", Value(d, "项目名称"));
                Assert.Equal("1", Value(d, "招标类别"));
                Assert.Equal("", Value(d, "不存在的名称"));
                // the tree follows the category once the project is loaded
                d.Call("AfterLoadProject");
                Assert.True(((TreeView)typeof(ZBFrm).GetField("tvwZBFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(d.Form)).Nodes.Count > 0);
            }
        }

        [Fact]
        public void Open_RefusesAMissingFileAndAnOldTemplate()
        {
            using (FormDriver d = new FormDriver())
            {
                // an unsaved project whose save is cancelled stays open
                d.Call("iNewYZF_ItemClick", null, null);
                // The Yes answers the save prompt. The save dialog that follows finds no queued
                // name and is cancelled, so nothing is saved and the open is abandoned.
                d.Answers.Enqueue(DialogResult.Yes);
                d.Call("OnOpenProject", Path.Combine(dir, "无.yezf"));
                Assert.DoesNotContain("保存成功！", d.Messages);
                Assert.True(d.Get<bool>("g_bProject"));

                // No discards the unsaved project. The missing file is then reported, and no
                // project is left open.
                d.Answers.Enqueue(DialogResult.No);
                d.Call("OnOpenProject", Path.Combine(dir, "无.yezf"));
                Assert.Contains(d.Messages, m => m.Contains("工程文件不存在"));
                Assert.False(d.Get<bool>("g_bProject"));

                string old = Path.Combine(dir, "旧.yezf");
                // A file whose templetversion is 1 is refused, and the project path is reset to
                // "".
                File.WriteAllText(old, "<yide><version templetversion=\"1\"/><displayfield/></yide>");
                d.Call("OnOpenProject", old);
                Assert.Contains(d.Messages, m => m.Contains("不兼容的旧版文件"));
                Assert.False(d.Get<bool>("g_bProject"));
                Assert.Equal("", d.Get<string>("g_strPrjPath"));
            }
        }

        [Fact]
        public void NewClarificationRound_SnapshotsTheTenderAndCountsTheRound()
        {
            using (FormDriver d = NewSavedProject("答疑.yezf", "项目名称", "第零轮"))
            {
                // The queued No answers the first message box the handler shows, and the file name
                // answers its file dialog. The round count must then be 1, the title must show it,
                // and the last snapshot must hold the value from before the round.
                d.Answers.Enqueue(DialogResult.No);
                d.Files.Enqueue(Path.Combine(dir, "答疑.yezf"));
                d.Call("bNewDY_ItemClick", null, null);
                Assert.Equal(1, d.Get<int>("g_nCurrentVersion"));
                Assert.Contains("答疑 [1]", d.Form.Text);
                Assert.Contains("第零轮", new VersionHistory(d.Get<XmlDocument>("g_xmlPrj")).GetLastHistory());
            }
        }

        [Fact]
        public void CheckErrors_ListsThePagesWithEmptyRequiredFields()
        {
            // Application.ExecutablePath must lie beside the program's data here, so the body runs
            // in a child process started from the test folder.
            ProgramFolder.Run(GetType(), nameof(CheckErrorsBody));
        }

        /// <summary>
        /// The method is internal because ProgramFolder.Main looks the body up with NonPublic |
        /// Instance binding, which does not find public methods.
        /// </summary>
        internal void CheckErrorsBody()
        {
            using (FormDriver d = NewSavedProject("检查.yezf", "招标类别", "1", "招标方式及资格审查方式组合值", "1", "合同价格形式", "1"))
            {
                d.Call("bCheckErr_ItemClick", null, null);
                FrmError frm = d.Get<FrmError>("g_FrmError");
                Assert.True(frm.Visible);
                ListView list = frm.Controls.OfType<ListView>().Single();
                // The list's second column holds the page file name, and the basic-information
                // page must be among the pages with empty required fields.
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "基本信息.html" || i.SubItems[1].Text == "1.html");
                // the contract page follows the price form
                Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "ZBWJ4.html");
                // With 合同价格形式 "1", the contract page checked must be ZBWJ4_DJ.html, not
                // ZBWJ4.html.
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "ZBWJ4_DJ.html");
                frm.Close();
                // Closing the error window hides it without disposing it.
                Assert.False(frm.IsDisposed);
            }
        }

        [Fact]
        public void ChangeKeyPassword_NeedsTheOldOneAndTwoEqualNewOnes()
        {
            string key = Path.Combine(dir, "key.xml");
            // A copy of the key is used so that changing the password leaves the shipped key
            // untouched.
            File.Copy(Shipped("testkey.xml"), key);
            UseKey(key);
            FrmCA frm = new FrmCA(true);
            // A wrong old password and unequal new passwords each give their own message, and a
            // good change gives "". The second good change sets the copy back to 111111.
            Assert.Equal("原密码错误！", frm.ChangePassword("000000", "222222", "222222"));
            Assert.Equal("两次输入的新密码不一致！", frm.ChangePassword("111111", "222222", "333333"));
            Assert.Equal("", frm.ChangePassword("111111", "222222", "222222"));
            Assert.Equal("", frm.ChangePassword("222222", "111111", "111111"));
            UseKey(Path.Combine(dir, "none.xml"));
            // A missing key file gives a non-empty message rather than "".
            Assert.NotEqual("", frm.ChangePassword("111111", "222222", "222222"));
        }

        [Fact]
        public void ExitAndReminder_AskToSaveTheOpenProject()
        {
            using (FormDriver d = NewSavedProject("退出.yezf", "项目名称", "退出前"))
            {
                d.Call("SerialValueToXml", Pairs("项目名称", "提醒后"));
                d.Answers.Enqueue(DialogResult.Yes);
                // The value was changed after the last save. Answering Yes to the reminder must
                // write the new value into the project file.
                d.Call("DoSaveRemind");
                XmlDocument saved = new XmlDocument();
                saved.Load(Path.Combine(dir, "退出.yezf"));
                Assert.Equal("提醒后", saved.SelectSingleNode("yide/displayfield/item[@field='XMMC']/@value").Value);

                d.Answers.Enqueue(DialogResult.Cancel);
                // Cancel on the exit prompt keeps the project open. No then closes it without
                // saving and removes its working folder.
                d.Call("barButtonItem1_ItemClick", null, null);
                Assert.True(d.Get<bool>("g_bProject"));
                d.Answers.Enqueue(DialogResult.No);
                d.Call("barButtonItem1_ItemClick", null, null);
                Assert.False(d.Get<bool>("g_bProject"));
                Assert.False(Directory.Exists(Path.Combine(dir, "退出ydtmp~")));
            }
        }
    }
}
