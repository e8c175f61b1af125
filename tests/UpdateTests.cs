/*
 * Tests UpdDll.Update and upd.exe against StandIn.Server(), whose Updates directory holds the
 * list_of_files.txt read through List. Each list line is name|MD5|version, and Check4Updates
 * answers true once a listed file is missing locally or its MD5 differs. MainForm asks the
 * LangClass.update question at start only in that case. Run as its own mono process, upd.exe must
 * replace files only when every listed download succeeds and matches, and only then start the
 * program it is given. On failure it writes error.txt.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UpdDll;
using Xunit;

namespace Vallerix.Tests
{
    public class UpdateTests
    {
        const string List = "http://bp-portal.example/software/list_of_files.txt";

        [Fact]
        public void CheckAnswersTrueForAChangedOrMissingFileOnly()
        {
            using (StandIn server = StandIn.Server())
            {
                // The unchanged list matches the files beside the test assembly, so no update is
                // reported.
                string list = Path.Combine(server.Updates, "list_of_files.txt");
                string same = File.ReadAllText(list);
                Assert.False(new Update(List, "Vallerix.exe").Check4Updates());

                // One added line naming a file that does not exist locally is enough to make the
                // answer true.
                File.WriteAllText(list, same + "missing.dll|0123456789abcdef0123456789abcdef|1.0.1\n");
                Assert.True(new Update(List, "Vallerix.exe").Check4Updates());

                // The list is searched for UpdDll.dll's real hash, which is swapped for a
                // different one, so an existing file with a changed hash also counts.
                File.WriteAllText(list, same.Replace(StandIn.Md5(Path.Combine(Ui.Bin, "UpdDll.dll")), "0123456789abcdef0123456789abcdef"));
                Assert.True(new Update(List, "Vallerix.exe").Check4Updates());
            }
        }

        [Fact]
        public void ProgramStartAsksOnlyWhenTheListDiffers()
        {
            using (StandIn server = StandIn.Server())
            {
                // Disposing the form right after start means that only a dialog opened during
                // start-up could be counted, and none may open.
                Assert.Empty(Ui.Dialogs(() => Ui.StartMainForm().Dispose(), f => DialogResult.No));

                File.AppendAllText(Path.Combine(server.Updates, "list_of_files.txt"), "missing.dll|0123456789abcdef0123456789abcdef|1.0.1\n");
                MainForm form = null;
                // Answering No must leave the program running and visible.
                Form question = Ui.Dialogs(() => form = Ui.StartMainForm(), f => DialogResult.No).Single();
                // Ui.Text reads the message box's text field, so the question's wording is
                // compared, not a window title.
                Assert.Equal(LangClass.update, Ui.Text(question));
                Assert.True(form.Visible);
                form.Dispose();
            }
        }

        [Fact]
        public void UnreachableListIsLoggedAndNoUpdate()
        {
            // Without a server the list cannot be fetched, and Check4Updates must return false and
            // log a line containing "Error" to error.txt next to the assembly.
            string log = Path.Combine(Ui.Bin, "error.txt");
            File.Delete(log);
            Assert.False(new Update(List, "Vallerix.exe").Check4Updates());
            Assert.Contains("Error", File.ReadAllText(log));
        }

        [Fact]
        public void UpdRunReplacesTheChangedFileAndRestartsTheProgram()
        {
            using (StandIn server = StandIn.Server())
            {
                // the installed program: upd.exe, UpdDll.dll, an old data file and the program to restart
                string app = Path.Combine(server.Dir, "app");
                Directory.CreateDirectory(app);
                File.Copy(Path.Combine(Ui.Bin, "upd.exe"), Path.Combine(app, "upd.exe"));
                File.Copy(Path.Combine(Ui.Bin, "UpdDll.dll"), Path.Combine(app, "UpdDll.dll"));
                File.WriteAllText(Path.Combine(app, "data.txt"), "old");
                // restart.sh writes restarted.txt by a relative path, and the test expects it in
                // app, the directory upd.exe runs in.
                File.WriteAllText(Path.Combine(app, "restart.sh"), "#!/bin/sh\necho restarted > restarted.txt\n");
                Process.Start("chmod", "+x " + Path.Combine(app, "restart.sh")).WaitForExit();
                File.WriteAllText(Path.Combine(server.Updates, "data.txt"), "new");
                // This entry carries the real MD5 of the new data.txt, so a download of it
                // matches.
                string line = "data.txt|" + StandIn.Md5(Path.Combine(server.Updates, "data.txt")) + "|1.0.1\n";
                // Each call writes the list, runs upd.exe in app with the list address and the
                // program to restart, and reports whether it exited within 30 seconds.
                Func<string, bool> upd = list =>
                {
                    File.WriteAllText(Path.Combine(server.Updates, "list_of_files.txt"), list);
                    ProcessStartInfo info = new ProcessStartInfo("mono", "upd.exe " + List + " restart.sh");
                    info.UseShellExecute = false;
                    info.WorkingDirectory = app;
                    return Process.Start(info).WaitForExit(30000);
                };

                // a file that does not match its MD5, or that can't be downloaded: nothing is overwritten nor restarted
                foreach (string list in new string[] { "data.txt|0123456789abcdef0123456789abcdef|1.0.1\n",
                    line + "missing.txt|0123456789abcdef0123456789abcdef|1.0.1\n" })
                {
                    Assert.True(upd(list));
                    Assert.Equal("old", File.ReadAllText(Path.Combine(app, "data.txt")));
                    Assert.False(Directory.Exists(Path.Combine(app, "tmp")));
                    Assert.False(File.Exists(Path.Combine(app, "restarted.txt")));
                    Assert.True(File.Exists(Path.Combine(app, "error.txt")));
                    // The log is removed so that the next pass proves its own error.
                    File.Delete(Path.Combine(app, "error.txt"));
                }

                Assert.True(upd(line));
                Assert.Equal("new", File.ReadAllText(Path.Combine(app, "data.txt")));
                Assert.False(Directory.Exists(Path.Combine(app, "tmp")));
                // The restart is not awaited by upd.exe, so the test pumps for up to five seconds
                // until restarted.txt appears.
                Assert.True(Ui.Pump(() => File.Exists(Path.Combine(app, "restarted.txt")), 5000));
                Assert.False(File.Exists(Path.Combine(app, "error.txt")));
            }
        }
    }
}
