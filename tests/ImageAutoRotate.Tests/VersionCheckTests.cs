using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Settings = ImageAutoRotator.Properties.Settings;

namespace ImageAutoRotate.Tests
{
    public class VersionCheckTests
    {
        static string Stubs()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "stubs");
        }

        /// <summary>Starts a stand-in with python3; its output gathers in output.</summary>
        static Process Stand(string arguments, StringBuilder output, string ready)
        {
            Process stand = Process.Start(new ProcessStartInfo("python3", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Stubs() });
            stand.OutputDataReceived += (s, e) => { lock (output) { output.AppendLine(e.Data); } };
            stand.BeginOutputReadLine();
            Ui.WaitFor(() => output.ToString().Contains(ready), 10);
            return stand;
        }

        static string Status(FormImageAutoRotator form)
        {
            return Ui.Control<ToolStripStatusLabel>(form, "toolStripStatuslblInfo").Text + "|" + Ui.Control<ToolStripStatusLabel>(form, "toolStripStatusLabelLink").Text;
        }

        [Fact]
        public void StartRecordsTheUseAndTellsOfANewerVersionOnTheSite()
        {
            Ui.Reset();
            Settings.Default.Reset();
            StringBuilder database = new StringBuilder();
            Process usage = Stand("usage_db.py", database, "stand-in on");
            Process site = null;
            try
            {
                FormImageAutoRotator withoutSite = Ui.StartProgram();
                Assert.True(Ui.WaitFor(() => database.ToString().Contains("transaction commit"), 20), database.ToString());
                Ui.WaitFor(() => false, 2);
                Assert.Equal("Welcome to Digital Image Auto Rotate && Edit Version 2.0 (Unregistered)|", Status(withoutSite));
                Ui.Close(withoutSite);

                site = Stand("-u -m http.server 8088 --bind 127.0.0.1 --directory site", new StringBuilder(), "Serving HTTP");
                FormImageAutoRotator form = Ui.StartProgram();
                Assert.True(Ui.WaitFor(() => Status(form) == "Version 2.5 is available!: |Click here to download", 20), Status(form));
                Assert.Contains("SQL: SELECT TOP (1)", database.ToString());
                Assert.Contains("WHERE [t0].[UserKey] = @p0", database.ToString());
                Assert.Contains("SQL: INSERT INTO [dbo].[UsersUsages]", database.ToString());
                Ui.Close(form);
            }
            finally
            {
                usage.Kill();
                if (site != null)
                {
                    site.Kill();
                }
            }
        }
    }
}
