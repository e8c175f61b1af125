using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Vallerix.Tests
{
    /// The WatchBP O3 and A200 behind the AHid stand-in (stubs/AHid.c), through MainForm as Program.Main creates it
    public class DeviceTests
    {
        static readonly string O3 = Path.Combine(StandIn.Stubs, "watchbp-o3.txt");
        /// <summary>
        /// This is null until the first Plugged, then true or false for the rest of the process.
        /// Being static, every test shares it.
        /// </summary>
        static bool? unlicensedIgnored;

        /// MainForm with a device plugged in and taken in. The licence, once given, stays for the process: the
        /// first Plugged in it plugs the device in unlicensed first and keeps in unlicensedIgnored whether MainForm stayed waiting
        sealed class Plugged : IDisposable
        {
            public readonly MainForm Form;

            public Plugged(string datafile)
            {
                Form = Ui.StartMainForm();
                // Only the first Plugged does the unlicensed round; later ones just plug in.
                if (unlicensedIgnored == null)
                {
                    Change(() => StandIn.AHidStub_Plug(datafile));
                    // True when, after plugging in without the licence, MainForm still shows only
                    // its waiting panel and neither found panel.
                    unlicensedIgnored = Shown(Form, "waiting_panel") && !Shown(Form, "found_watchbp03_panel") && !Shown(Form, "found_device_panel");
                    Change(StandIn.AHidStub_Unplug);
                    StandIn.AHidStub_License();
                }
                Change(() => StandIn.AHidStub_Plug(datafile));
            }

            /// A device change, then MainForm's wait (status_timer), its name request and the answer (waittimer)
            public void Change(Func<int> change)
            {
                Assert.Equal(0, change());
                Assert.True(Ui.Pump(() => Ui.Field<Timer>(Form, "status_timer").Enabled));
                Assert.True(Ui.Pump(() => !Ui.Field<Timer>(Form, "status_timer").Enabled && !Ui.Field<Timer>(Form, "waittimer").Enabled));
            }

            public void Dispose()
            {
                // Unplugging first brings MainForm back to waiting before the pipes are freed and
                // the form is disposed.
                Change(StandIn.AHidStub_Unplug);
                // MainForm never deregisters its 2 pipes (a process has one MainForm); the stand-in has 8
                MainForm.AHid_Deregister(MainForm._pipe1);
                MainForm.AHid_Deregister(Ui.Field<int>(Form, "_pipe2"));
                Form.Dispose();
            }
        }

        static bool Shown(Control form, string name)
        {
            return Ui.Field<Control>(form, name).Visible;
        }

        /// Runs a button's handler, handing each dialog it opens to answer, until `count` were answered
        static List<Form> Click(MainForm form, string handler, Func<Form, DialogResult> answer, int count = 1)
        {
            int answered = 0;
            // The counter grows in the answer callback, and the handler is pumped until count
            // dialogs were answered, with 15000 as the limit. Ui.Dialogs returns the forms it
            // handed over.
            return Ui.Dialogs(() => { Ui.Call(form, handler); Assert.True(Ui.Pump(() => answered >= count, 15000)); },
                f => { answered++; return answer(f); });
        }

        /// Transfer Data: the ReportForm's patient, rows and the all/day/night averages
        static string[] Transfer(MainForm form)
        {
            string[] report = null;
            Click(form, "button2_Click", f =>
            {
                // The result holds the patient label, then one line per row with its subitems
                // joined by spaces, such as "14/03/2025 10:30 132 84 72", then the all, day and
                // night labels.
                report = new string[] { Ui.Field<Label>(f, "label_patient").Text }
                    .Concat(Ui.Field<ListView>(f, "listView_readings").Items.Cast<ListViewItem>()
                        .Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))))
                    .Concat(new string[] { "label_all", "label_day", "label_night" }.Select(l => Ui.Field<Label>(f, l).Text)).ToArray();
                // OK answers the only dialog, the ReportForm.
                return DialogResult.OK;
            });
            return report;
        }

        /// Device Settings: what SettingsForm shows; change, if given, edits it and presses Program
        static string Settings(MainForm form, Action<Form> change, List<Form> dialogs)
        {
            string shown = null;
            dialogs.AddRange(Click(form, "button3_Click", f =>
            {
                // Other dialogs, such as the message box after programming, are just confirmed.
                if (!(f is SettingsForm))
                    return DialogResult.OK;
                // The order is the nine number boxes as listed, then hide, silent and the patient
                // id, for example "135 120 85 70 7 30 22 60 200 False False VLX-0417-22".
                shown = string.Join(" ", new string[] { "num_day_sys", "num_night_sys", "num_day_dia", "num_night_dia", "num_start_day",
                    "num_day_interval", "num_start_night", "num_night_interval", "num_pressure" }.Select(n => (object)Ui.Field<NumericUpDown>(f, n).Value)
                    .Concat(new object[] { Ui.Field<CheckBox>(f, "check_hide").Checked, Ui.Field<CheckBox>(f, "check_silent").Checked, Ui.Field<TextBox>(f, "txt_patient_id").Text }));
                if (change == null)
                    return DialogResult.Cancel;
                change(f);
                // Program is posted to the form's message loop, so it runs after this callback
                // returned while the form is still shown. Returning None leaves the closing to
                // that handler.
                f.BeginInvoke((Action)(() => Ui.Call(f, "button_program_Click")));
                return DialogResult.None;
            }, change == null ? 1 : 2));
            return shown;
        }

        [Fact]
        public void O3IsTakenInOnlyWithTheLicence()
        {
            using (Plugged o3 = new Plugged(O3))
            {
                // The device was ignored while unlicensed and is taken in as an O3 once licensed.
                Assert.True(unlicensedIgnored);
                Assert.True(Shown(o3.Form, "found_watchbp03_panel"));
                Assert.False(Shown(o3.Form, "waiting_panel") || Shown(o3.Form, "found_device_panel"));
                // Unplugging brings back the waiting panel, and plugging in again shows the O3
                // panel, all on the same MainForm.
                o3.Change(StandIn.AHidStub_Unplug);
                Assert.True(Shown(o3.Form, "waiting_panel"));
                Assert.False(Shown(o3.Form, "found_watchbp03_panel"));
                o3.Change(() => StandIn.AHidStub_Plug(O3));
                Assert.True(Shown(o3.Form, "found_watchbp03_panel"));
            }
        }

        [Fact]
        public void O3TransferDataShowsTheReadingsAndAverages()
        {
            using (Plugged o3 = new Plugged(O3))
                Assert.Equal(new string[] { LangClass.Patient_ID + ": VLX-0417-22",
                    "14/03/2025 10:30 132 84 72", "14/03/2025 14:30 141 88 76", "14/03/2025 18:30 128 80 70",
                    "14/03/2025 22:30 118 72 64", "15/03/2025 02:30 110 66 58", "15/03/2025 06:30 116 70 61",
                    "All: SYS 124  DIA 77  Pulse 67", LangClass.Day + ": SYS 134  DIA 84  Pulse 73", LangClass.Night + ": SYS 115  DIA 69  Pulse 61" },
                    Transfer(o3.Form));
        }

        [Fact]
        public void O3SettingsProgrammedAreWhatTheDeviceHolds()
        {
            using (Plugged o3 = new Plugged(O3))
            {
                List<Form> dialogs = new List<Form>();
                // The first call reads the values and programs new ones. The second call only
                // reads, and must show the edited day systolic, silent mode and id.
                Assert.Equal("135 120 85 70 7 30 22 60 200 False False VLX-0417-22", Settings(o3.Form, f =>
                {
                    Ui.Field<NumericUpDown>(f, "num_day_sys").Value = 150;
                    Ui.Field<CheckBox>(f, "check_silent").Checked = true;
                    Ui.Field<TextBox>(f, "txt_patient_id").Text = "VLX-0001";
                }, dialogs));
                // The last dialog of the first call is the saved message, which SettingsForm shows
                // only when the write and the id-change clear both succeeded.
                Assert.Equal(LangClass.Device_Settings_are_saved, Ui.Text(dialogs.Last()));
                Assert.Equal("150 120 85 70 7 30 22 60 200 False True VLX-0001", Settings(o3.Form, null, dialogs));
            }
        }

        [Fact]
        public void O3ClearMemoryLeavesNoReadingsAndKeepsTheId()
        {
            using (Plugged o3 = new Plugged(O3))
            {
                // Clear memory opens one confirmation carrying the Clear_data text, answered Yes.
                Assert.Equal(LangClass.Clear_data, Ui.Text(Click(o3.Form, "button4_Click", f => DialogResult.Yes).Single()));
                // After clearing there are no rows and every average shows a dash, while the
                // patient id is unchanged.
                Assert.Equal(new string[] { LangClass.Patient_ID + ": VLX-0417-22", "All: -", LangClass.Day + ": -", LangClass.Night + ": -" },
                    Transfer(o3.Form));
            }
        }

        [Fact]
        public void A200ReadingsArePostedForAKnownCodeOnly()
        {
            using (StandIn server = StandIn.Server())
            {
                // an A200 with a MAM reading and an empty memory slot, which is not sent
                string a200 = Path.Combine(server.Dir, "watchbp-a200.txt");
                // A date such as 2503100815 is posted as 10 March 2025 08:15.
                File.WriteAllText(a200, "name=BP A200 AFIB\nid=HOME-0042\nreading=2503100815 124 79 68 1 0\n"
                    + "reading=0000000000 0 0 0 0 0\nreading=2503101930 131 83 74 0 1\n");
                using (Plugged device = new Plugged(a200))
                {
                    MainForm form = device.Form;
                    // An A200 is shown on the general device panel, together with the code box.
                    Assert.True(Shown(form, "found_device_panel") && Shown(form, "txt_userid"));
                    TextBox code = Ui.Field<TextBox>(form, "txt_userid");
                    Label message = Ui.Field<Label>(form, "label_message_1");
                    code.Text = "5555555555";
                    // the code goes over https: no error message
                    Assert.Empty(Ui.Dialogs(() => Ui.Call(form, "btn_transfer_Click"), f => DialogResult.OK));
                    Assert.Equal(LangClass.The_password_you_entered_is_incorrect, message.Text);
                    Assert.Equal(Color.Red, message.ForeColor);
                    code.Text = "9876543210";
                    Ui.Call(form, "btn_transfer_Click");
                    // The known code starts the transfer, and the test waits until the OK button
                    // shows it is done, with 15000 as the limit.
                    Assert.True(Ui.Pump(() => Shown(form, "button_OK"), 15000));
                    Assert.Equal(LangClass.Data_transfer_is_complete, Ui.Field<Label>(form, "label_inside_panel").Text);
                    Func<string, int, int, int, int, string> data = (date, sys, dia, pulse, mam) => "<data><date>" + date
                        + "</date><diastole>" + dia + "</diastole><systole>" + sys + "</systole><pulse>" + pulse + "</pulse><mam>" + mam + "</mam></data>";
                    // There is exactly one import file. Its info holds the entered code, not the
                    // device's HOME-0042. After it comes one data element per non-empty reading in
                    // memory order, with dates in the culture's DateTime.ToString form.
                    Assert.Equal(new string[] { "<Vallerix><info><patientid>9876543210</patientid></info>"
                        + data(new DateTime(2025, 3, 10, 8, 15, 0).ToString(), 124, 79, 68, 0)
                        + data(new DateTime(2025, 3, 10, 19, 30, 0).ToString(), 131, 83, 74, 1) + "</Vallerix>" }, server.Received("import"));
                }
            }
        }
    }
}
