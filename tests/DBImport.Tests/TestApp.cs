using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBImport;
using DBImport.Controls;
using Xunit;

// The program keeps its state in statics (Form1, Vars): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBImport.Tests
{
    // Starts the program as Program.Main does, on a copy of the shipped service folder in a temp folder, and reaches
    // the screens' own members and handlers.
    public static class TestApp
    {
        public static Form1 Start(out string appPath)
        {
            appPath = Path.Combine(Path.GetTempPath(), "dbimport-test-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "service"), Path.Combine(appPath, "service"));
            Environment.SetEnvironmentVariable("DBIMPORT_SQLSERVER_ROOT", Path.Combine(appPath, "sqlserver"));
            return Program.CreateMainForm(appPath);
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (var d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        // a new project of the given product (Payroll when none is given), created on the project screen the program
        // starts with
        public static void CreateProject(Form1 form, string name, string product = "Payroll v1.0")
        {
            var main = (uc_main)form.CurrentControl;
            Choose(main, "cbProduct", product);
            F<TextBox>(main, "txtNewProjectName").Text = name;
            Click(main, "btNewProject_Click");
            Assert.NotNull(Form1.CurrentProject);
        }

        public const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T F<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(Members).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object screen, string handler) { Call(screen, handler, screen, EventArgs.Empty); }

        public static void Choose(Control screen, string combo, string item)
        {
            var c = F<ComboBox>(screen, combo);
            c.SelectedItem = c.Items.Cast<object>().First(i => i.ToString() == item);
        }
    }

    // Answers the modal dialogs the handlers open (Mono's MessageBox form and file dialog), keeping their texts:
    // Yes or OK to a message; the next file dialog gets SaveAs (several files as "a" "b") when it is set, others are cancelled.
    public sealed class Modal : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        public readonly List<string> Texts = new List<string>();
        public readonly List<string> Captions = new List<string>();
        public string SaveAs;

        public Modal()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Texts.Add(TestApp.F<string>(f, "msgbox_text"));
                        Captions.Add(f.Text);
                        var buttons = TestApp.F<MessageBoxButtons>(f, "msgbox_buttons");
                        f.DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                    else if (f.GetType().Name == "DialogForm")
                    {
                        if (SaveAs == null)
                        {
                            f.DialogResult = DialogResult.Cancel;
                            continue;
                        }
                        var dialog = TestApp.F<FileDialog>(f, "owner");
                        TestApp.F<ComboBox>(dialog, "fileNameComboBox").Text = SaveAs;
                        SaveAs = null;
                        TestApp.F<Button>(dialog, "openSaveButton").PerformClick();
                    }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }
    }
}
