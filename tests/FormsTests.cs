/*
 * Tests three forms without a device. ProgramSettingsForm reads and writes settings.txt next to
 * the binaries, and ReportForm renders readings and averages set directly on ComClass's static
 * state.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Vallerix.Tests
{
    public class FormsTests
    {
        static string SettingsFile = Path.Combine(Ui.Bin, "settings.txt");

        [Fact]
        public void ReadSettingsReadsTheFileOrLeavesTheListEmpty()
        {
            // The server value itself contains '=' yet is kept whole, so a line splits at its
            // first '=' only, and the list keeps file order.
            File.WriteAllLines(SettingsFile, new string[] { "lang=1", "server=http://a.example/x?y=1" });
            ProgramSettingsForm.ReadSettings();
            Assert.Equal(2, ProgramSettingsForm.ListOfSettings.Count);
            Assert.Equal("1", ProgramSettingsForm.ListOfSettings.Find(o => o.property == "lang").value);
            Assert.Equal("http://a.example/x?y=1", ProgramSettingsForm.ListOfSettings[1].value);

            File.Delete(SettingsFile);
            // With the file gone the list is emptied, not left holding the earlier two entries.
            ProgramSettingsForm.ReadSettings();
            Assert.Empty(ProgramSettingsForm.ListOfSettings);
        }

        [Fact]
        public void ConfirmWritesTheSettingsBack()
        {
            File.WriteAllLines(SettingsFile, new string[] { "lang=0" });
            using (ProgramSettingsForm form = new ProgramSettingsForm())
            {
                form.Show();
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                // Cell 1 is the value of the lang row, and button_ok_Click writes the grid back to
                // the file.
                grid.Rows[0].Cells[1].Value = "1";
                Ui.Call(form, "button_ok_Click");
            }
            // The file is rewritten whole, one property=value line per row.
            Assert.Equal(new string[] { "lang=1" }, File.ReadAllLines(SettingsFile));
            File.Delete(SettingsFile);
        }

        [Fact]
        public void ReportListsTheReadingsAndAverages()
        {
            // ComClass's state is static and shared with other tests, so this test sets every
            // field the form reads.
            ComClass._PatientID = "PAT-7";
            ComClass._ABPData = new AmbulatoryMode();
            ComClass._ABPData.PressureList = new System.Collections.Generic.List<Pressure> {
                new Pressure { date = new System.DateTime(2025, 12, 10, 10, 30, 0), systole = 130, diastole = 80, pulse = 70 },
                new Pressure { date = new System.DateTime(2025, 12, 10, 23, 5, 0), systole = 110, diastole = 66, pulse = 60 } };
            ComClass._ABPData.AllAverage = new Pressure { systole = 120, diastole = 73, pulse = 65 };
            ComClass._ABPData.DayAverage = ComClass._ABPData.PressureList[0];
            ComClass._ABPData.NightAverage = null;
            // The labels checked below are in English. The language is restored to GR afterwards,
            // the language the glucose tests' prompt is checked in.
            LangClass.currentlang = LangClass.Lang.EN;
            using (ReportForm form = new ReportForm())
            {
                ListView list = Ui.Field<ListView>(form, "listView_readings");
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(new string[] { "10/12/2025 23:05", "110", "66", "60" },
                    new string[] { list.Items[1].SubItems[0].Text, list.Items[1].SubItems[1].Text, list.Items[1].SubItems[2].Text, list.Items[1].SubItems[3].Text });
                Assert.Equal("Patient ID: PAT-7", Ui.Field<Label>(form, "label_patient").Text);
                Assert.Equal("All: SYS 120  DIA 73  Pulse 65", Ui.Field<Label>(form, "label_all").Text);
                Assert.Equal("Day: SYS 130  DIA 80  Pulse 70", Ui.Field<Label>(form, "label_day").Text);
                // A null NightAverage shows as a dash instead of numbers.
                Assert.Equal("Night: -", Ui.Field<Label>(form, "label_night").Text);
            }
            LangClass.currentlang = LangClass.Lang.GR;
        }
    }
}
