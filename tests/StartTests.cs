/*
 * Tests that start MainForm through Ui the way a user would, checking its first screen, the
 * language choice and how it persists in settings.txt, the menu dialogs and the portal picture.
 * Each test first deletes the settings file, so the form starts from language index 0. Modal
 * windows opened by a menu click are read and closed by Ui.Dialogs from a timer while the click
 * runs. Ui turns off test parallelization, so these tests can share settings.txt and change PATH
 * one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Vallerix.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The settings file sits next to the test assembly; after a language change the program
        /// writes it as a single line such as "lang=1".
        /// </summary>
        static string SettingsFile = Path.Combine(Ui.Bin, "settings.txt");

        [Fact]
        public void StartShowsTitleWithVersionAndWaitingPanel()
        {
            // File.Delete does not throw when the file is absent, so a clean start needs no
            // existence check.
            File.Delete(SettingsFile);
            using (MainForm form = Ui.StartMainForm())
            {
                Assert.Equal("Hypertension Diabetes Corner Ver 1.0", form.Text);
                // The waiting panel shows and the found-device panel stays hidden because no
                // device is attached.
                Assert.True(Ui.Field<Panel>(form, "waiting_panel").Visible);
                Assert.False(Ui.Field<Panel>(form, "found_device_panel").Visible);
                Assert.Equal("Παρακαλούμε συνδέστε μια συμβατή συσκευή", Ui.Field<Label>(form, "label1").Text);
            }
        }

        [Fact]
        public void LanguageSwitchIsSavedAndRestored()
        {
            File.Delete(SettingsFile);
            using (MainForm form = Ui.StartMainForm())
            {
                // Setting SelectedIndex raises the combo box's change event, which relabels the
                // form at once, so the English texts can be checked without reopening it.
                Ui.Field<ComboBox>(form, "comboBox_lang").SelectedIndex = 1;
                Assert.Equal("Please connect a compatible device", Ui.Field<Label>(form, "label1").Text);
                Assert.Equal("Transfer Data", Ui.Field<Button>(form, "button2").Text);
            }
            // Once the form is disposed the file holds exactly one entry; Trim allows for a
            // trailing newline.
            Assert.Equal("lang=1", File.ReadAllText(SettingsFile).Trim());
            // A second form must read the saved index during Load and show English without any
            // selection being made.
            using (MainForm form = Ui.StartMainForm())
            {
                Assert.Equal(1, Ui.Field<ComboBox>(form, "comboBox_lang").SelectedIndex);
                Assert.Equal("Please connect a compatible device", Ui.Field<Label>(form, "label1").Text);
                // Switching back to 0 on the restored form must relabel it too and save "lang=0"
                // in place of the old entry.
                Ui.Field<ComboBox>(form, "comboBox_lang").SelectedIndex = 0;
                Assert.Equal("Ρύθμιση Συσκευής", Ui.Field<Button>(form, "button3").Text);
            }
            Assert.Equal("lang=0", File.ReadAllText(SettingsFile).Trim());
        }

        [Fact]
        public void MenuOpensProgramSettingsAndAbout()
        {
            File.Delete(SettingsFile);
            using (MainForm form = Ui.StartMainForm())
            {
                // The language is set before opening the dialog, so its grid must show the value
                // just chosen.
                Ui.Field<ComboBox>(form, "comboBox_lang").SelectedIndex = 1;
                string row = null;
                // The answer callback runs while the dialog is still modal. It reads the first
                // grid row, calls the OK handler with a null sender, and returns OK to close the
                // dialog.
                var dialogs = Ui.Dialogs(() => Ui.Field<ToolStripMenuItem>(form, "settingsToolStripMenuItem").PerformClick(), f =>
                {
                    DataGridViewRow first = Ui.Field<DataGridView>(f, "dataGridView1").Rows[0];
                    row = first.Cells[0].Value + "=" + first.Cells[1].Value;
                    Ui.Call(f, "button_ok_Click");
                    return DialogResult.OK;
                });
                // Single also proves that exactly one modal window opened during the click.
                Assert.IsType<ProgramSettingsForm>(dialogs.Single());
                Assert.Equal("lang=1", row);
                Assert.Equal("lang=1", File.ReadAllText(SettingsFile).Trim());
                string version = null;
                dialogs = Ui.Dialogs(() => Ui.Field<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick(),
                    f => { version = Ui.Field<Label>(f, "label_version").Text; return DialogResult.OK; });
                Assert.IsType<AboutForm>(dialogs.Single());
                Assert.Equal("Ver 1.0", version);
            }
        }

        /// <summary>
        /// The script's $0 is the path it was found under: dir joined with the portal address, the
        /// "//" passing through the "https:" directory.
        /// </summary>
        [Fact]
        public void PortalPictureOpensThePortal()
        {
            // Mono 6.8 first looks for the URL itself as a program on PATH (and then fails to start
            // xdg-open): a recording program at <dir>/https://www.bp-portal.example stands in for the browser
            string dir = Path.Combine(Path.GetTempPath(), "vallerix-open-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "https:"));
            string record = Path.Combine(dir, "opened.txt");
            string browser = Path.Combine(dir, "https:", "www.bp-portal.example");
            // The script writes its own $0 to opened.txt, so the file's content shows which
            // address was opened.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$0\" > " + record + "\n");
            // WaitForExit makes the executable bit set before the form can try to start the
            // script.
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending with ":" makes this directory the first place searched.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                using (MainForm form = Ui.StartMainForm())
                {
                    Ui.Call(form, "pictureBox2_Click");
                    // Opening the portal finishes asynchronously, so messages are pumped for up to
                    // five seconds until the record appears.
                    Assert.True(Ui.Pump(() => File.Exists(record), 5000));
                    Assert.Equal(dir + "/https://www.bp-portal.example", File.ReadAllText(record).Trim());
                }
            }
            finally
            {
                // PATH is restored even when an assertion fails, because later tests run in the
                // same process.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
