using System;
using System.IO;
using DBImport;
using Xunit;

// The program keeps its state in statics (Form1, Vars): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBImport.Tests
{
    // Starts the program as Program.Main does, on a copy of the shipped service folder in a temp folder.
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
    }
}
