using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZBTools.Tests
{
    /// <summary>
    /// Test helper: reaches ZBFrm's private members and answers the modal dialogs a job opens
    /// (Mono's message boxes and file dialogs), so the jobs run through the form's own code.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        public readonly ZBFrm Form = new ZBFrm();
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answers to the next message boxes; OK when none is queued.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>File names for the next file dialogs; Cancel when none is queued.</summary>
        public readonly Queue<string> Files = new Queue<string>();
        readonly Timer timer = new Timer { Interval = 200 };

        public FormDriver()
        {
            // a folder that exists, whatever the dialogs remember from an earlier run
            Get<OpenFileDialog>("openDlg").InitialDirectory = Path.GetTempPath();
            Get<SaveFileDialog>("saveDlg").InitialDirectory = Path.GetTempPath();
            timer.Tick += delegate { AnswerDialogs(); };
            timer.Start();
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        void AnswerDialogs()
        {
            Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
            foreach (Form f in forms.Where(x => x.GetType().Name == "MessageBoxForm"))
            {
                // a file dialog's own warning is only acknowledged
                if (f.Owner != null && f.Owner.GetType().Name == "DialogForm") { f.DialogResult = DialogResult.OK; return; }
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                return;
            }
            foreach (Form f in forms)
            {
                if (f.GetType().Name == "DialogForm")
                {
                    Button cancel = All(f).OfType<Button>().First(b => b.Text == "Cancel");
                    if (Files.Count == 0) { cancel.PerformClick(); continue; }
                    All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Files.Dequeue();
                    All(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
            }
        }

        public object Call(string name, params object[] args)
        {
            MethodInfo m = typeof(ZBFrm).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(Form, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(ZBFrm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(ZBFrm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public void Dispose()
        {
            timer.Dispose();
            Form.Dispose();
        }
    }

    /// <summary>
    /// Runs a test body in a child process started from the test folder. Under the test host,
    /// Application.ExecutablePath is the host's; the child's is beside the program's data, as for ZBTools.exe.
    /// </summary>
    public static class ProgramFolder
    {
        public static void Run(Type type, string method)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2}", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZBTools.Tests.exe"), type.FullName, method));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Xunit.Assert.True(p.ExitCode == 0, output);
            }
        }

        [STAThread]
        public static int Main(string[] args)
        {
            object test = Activator.CreateInstance(Type.GetType(args[0]));
            try
            {
                test.GetType().GetMethod(args[1], System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(test, null);
                return 0;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return 1;
            }
            finally
            {
                ((IDisposable)test).Dispose();
            }
        }
    }
}
