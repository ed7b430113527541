/*
 * Checks usage recording and the update notice against local python3 processes run from the stubs
 * folder: usage_db.py, given a port and a SQLite file, and a static HTTP server over the site
 * folder. A single test starts the program three times in order, each start building on the row
 * the one before left behind. Between starts it reads that row back with Python's sqlite3.
 */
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
            // Walks up from the test binaries' folder to the first ancestor holding a stubs
            // folder, wherever the build output lands.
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
            // Output lines arrive on another thread, so each append is made under a lock on the
            // builder.
            stand.OutputDataReceived += (s, e) => { lock (output) { output.AppendLine(e.Data); } };
            stand.BeginOutputReadLine();
            // The wait's result is ignored: the process is returned even if the ready text never
            // appeared, and a later assertion then reports it.
            Ui.WaitFor(() => output.ToString().Contains(ready), 10);
            return stand;
        }

        static string Status(FormImageAutoRotator form)
        {
            // The labels are joined with "|", so an empty link label leaves a trailing "|", as the
            // first start expects.
            return Ui.Control<ToolStripStatusLabel>(form, "toolStripStatuslblInfo").Text + "|" + Ui.Control<ToolStripStatusLabel>(form, "toolStripStatusLabelLink").Text;
        }

        /// <summary>Runs one statement on the stand-in's SQLite file and gives its rows as Python prints them.</summary>
        static string Sql(string file, string statement)
        {
            // File and statement are passed as sys.argv entries. The commit makes an UPDATE
            // persist, and the printed fetchall list reads like [('host', 1, 'ip', None, None)].
            Process python = Process.Start(new ProcessStartInfo("python3", "-c \"import sqlite3, sys; db = sqlite3.connect(sys.argv[1]); print(db.execute(sys.argv[2]).fetchall()); db.commit()\" \"" + file + "\" \"" + statement + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string rows = python.StandardOutput.ReadToEnd().Trim();
            python.WaitForExit();
            return rows;
        }

        /// <summary>
        /// Three starts in order. Without the site, the open is recorded with count 1 and no
        /// previous IP. With the site, a newer-version notice appears and the row moves to count 2,
        /// taking its previous IP and previous date from the first use. After Block is set to 1,
        /// the refusal shows and the row stays unchanged.
        /// </summary>
        [Fact]
        public void StartsRecordTheUseTellOfANewerVersionAndRefuseABlockedKey()
        {
            Ui.Reset();
            Settings.Default.Reset();
            // Windows that earlier tests started go on trying the database at the setting's port
            // for a while, so this test's stand-in listens on a port of its own.
            Settings.Default["UsageConnectionString"] = Settings.Default.UsageConnectionString.Replace(",14330;", ",14331;");
            string file = Path.Combine(Ui.NewFolder(), "UsersUsages.sqlite");
            string row = "SELECT UserKey, OpenCount, IP, PreviousIP, Block FROM UsersUsages";
            StringBuilder database = new StringBuilder();
            Process usage = Stand("usage_db.py 14331 \"" + file + "\"", database, "stand-in on");
            Process site = null;
            try
            {
                FormImageAutoRotator withoutSite = Ui.StartProgram();
                Assert.True(Ui.WaitFor(() => database.ToString().Contains("transaction commit"), 20), database.ToString());
                Ui.WaitFor(() => false, 2);
                Assert.Equal("Welcome to Digital Image Auto Rotate && Edit Version 2.0 (Unregistered)|", Status(withoutSite));
                Ui.Close(withoutSite);
                string ip = OptionProperties.GetIP();
                Assert.Equal("[('" + Environment.MachineName + "', 1, '" + ip + "', None, None)]", Sql(file, row));
                string firstUse = Sql(file, "SELECT LastUsedDate FROM UsersUsages");

                site = Stand("-u -m http.server 8088 --bind 127.0.0.1 --directory site", new StringBuilder(), "Serving HTTP");
                FormImageAutoRotator form = Ui.StartProgram();
                Assert.True(Ui.WaitFor(() => Status(form) == "Version 2.5 is available!: |Click here to download", 20), Status(form));
                Ui.Close(form);
                Assert.Contains("SQL: UPDATE [dbo].[UsersUsages]", database.ToString());
                Assert.Equal(firstUse, Sql(file, "SELECT PreviousIPDate FROM UsersUsages"));
                Assert.Equal("[('" + Environment.MachineName + "', 2, '" + ip + "', '" + ip + "', None)]", Sql(file, row));

                Sql(file, "UPDATE UsersUsages SET Block = 1");
                string blocked = Sql(file, "SELECT * FROM UsersUsages");
                FormImageAutoRotator refused = Ui.StartProgram();
                Assert.True(Ui.WaitFor(() => Status(refused) == "You are using illegal version!|Purchase Now!", 20), Status(refused));
                Ui.Close(refused);
                Assert.Equal(blocked, Sql(file, "SELECT * FROM UsersUsages"));
            }
            finally
            {
                // The port was changed in memory and never saved, so Reload brings back the stored
                // connection string for later tests.
                Settings.Default.Reload();
                usage.Kill();
                if (site != null)
                {
                    site.Kill();
                }
            }
        }
    }
}
