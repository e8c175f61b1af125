using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Vallerix.Tests
{
    /// The glucose meter (stubs/meter.py) and the SOAP service (stubs/server.py), through MainForm, Form2 and DataTelrirel
    public class GlucoseTests
    {
        /// glucose.txt as the program reads it: ReadingDate BloodSugar Meal
        static readonly string[] Readings = { "2026-12-1 7:45:00 112 0", "2026-12-1 10:10:00 164 1", "2026-11-30 22:5:00 98 -1",
            "2026-3-31 0:0:00 287 1", "2026-1-9 13:59:00 75 0" };

        /// <summary>
        /// Turns the stored XML into one line per MeasureRec, with its child values joined by
        /// spaces in document order, so the records compare directly with Readings.
        /// </summary>
        static string[] Records(string xml)
        {
            return XElement.Parse(xml).Elements("MeasureRec").Select(r => string.Join(" ", r.Elements().Select(e => e.Value))).ToArray();
        }

        /// MainForm that has found the meter (its CheckDevice, as its scan and its New Transfer button run it)
        static MainForm Found()
        {
            MainForm form = Ui.StartMainForm();
            // CheckDevice is private, so it is called through reflection. True means the meter was
            // found, so these tests need not wait for the scan.
            Assert.True((bool)typeof(MainForm).GetMethod("CheckDevice", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
            return form;
        }

        static string Text(Form form, string label)
        {
            return Ui.Field<Label>(form, label).Text;
        }

        [Fact]
        public void MainFormTransfersEveryMeterRecord()
        {
            using (StandIn server = StandIn.Server())
            using (StandIn meter = StandIn.Meter())
            using (MainForm form = Ui.StartMainForm())
            {
                // found by MainForm's scan, every 5 s
                Assert.True(Ui.Pump(() => Ui.Field<TextBox>(form, "txt_userid").Visible, 15000));
                // the scan stops once it found the meter: no later tick resets the screen
                Assert.False(Ui.Field<Timer>(form, "Scan_timer").Enabled);
                Ui.Field<TextBox>(form, "txt_userid").Text = "1234567890";
                Ui.Call(form, "btn_transfer_Click");
                // There is no pumping here, because MainForm's transfer has finished by the time
                // btn_transfer_Click returns.
                Assert.True(Ui.Field<Button>(form, "button_OK").Visible);
                Assert.Equal(LangClass.Data_transfer_is_complete, Text(form, "label_inside_panel"));
                // The single file is named after the code and holds every reading, including its
                // meal field, in the meter's order.
                Assert.Equal(Readings, Records(server.Received("telrirel-1234567890").Single()));
            }
        }

        [Fact]
        public void MainFormTellsAMissingOrUnknownCodeAndAServerDown()
        {
            using (StandIn server = StandIn.Server())
            using (StandIn meter = StandIn.Meter())
            using (MainForm form = Found())
            {
                // With the code box empty, a single dialog appears whose text is the fixed
                // default-language prompt.
                Assert.Equal("Παρακαλώ δώστε κωδικό ασθενή", Ui.Text(Ui.Dialogs(() => Ui.Call(form, "btn_transfer_Click"), f => DialogResult.OK).Single()));
                Ui.Field<TextBox>(form, "txt_userid").Text = "5555555555";
                Ui.Call(form, "btn_transfer_Click");
                // An unknown code is shown in red on the form, without a dialog.
                Assert.Equal(LangClass.The_password_you_entered_is_incorrect, Text(form, "label_message_1"));
                Assert.Equal(Color.Red, Ui.Field<Label>(form, "label_message_1").ForeColor);
                // Disposing the server only kills its process, so its received folder stays
                // readable for the check below.
                server.Dispose();
                Ui.Field<TextBox>(form, "txt_userid").Text = "1234567890";
                Ui.Call(form, "btn_transfer_Click");
                // A known code with the server down shows both message lines, and nothing was
                // stored.
                Assert.Equal(LangClass.Communication_with_the_server_was_interrupted, Text(form, "label_message_1"));
                Assert.Equal(LangClass.Please_try_again_in_a_few_minutes, Text(form, "label_message_2"));
                Assert.True(Ui.Field<Label>(form, "label_message_1").Visible && Ui.Field<Label>(form, "label_message_2").Visible);
                Assert.Empty(server.Received("telrirel"));
            }
        }

        [Fact]
        public void MainFormTellsTheMeterPulledDuringTheRead()
        {
            using (StandIn server = StandIn.Server())
            using (StandIn meter = StandIn.Meter(2))
            using (MainForm form = Found())
            {
                Ui.Field<TextBox>(form, "txt_userid").Text = "1234567890";
                // The meter is pulled after two records, so the read fails. The dialog carries the
                // timeout text, both labels ask to reconnect, and no partial upload reaches the
                // server.
                Assert.Equal("The operation has timed out.", Ui.Text(Ui.Dialogs(() => Ui.Call(form, "btn_transfer_Click"), f => DialogResult.OK).Single()));
                Assert.Equal(LangClass.The_communication_with_the_device_was_interrupted, Text(form, "label_message_1"));
                Assert.Equal(LangClass.Please_connect_the_device_and_try_again, Text(form, "label_message_2"));
                Assert.True(Ui.Field<Label>(form, "label_message_1").Visible && Ui.Field<Label>(form, "label_message_2").Visible);
                Assert.Empty(server.Received("telrirel"));
            }
        }

        [Fact]
        public void Form2TransfersEveryMeterRecord()
        {
            using (StandIn server = StandIn.Server())
            using (StandIn meter = StandIn.Meter())
            using (Form2 form = new Form2())
            {
                // the transfer runs in a worker thread, which leaves the controls to the window's thread
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    form.Show();
                    Assert.True(Ui.Field<TextBox>(form, "txt_userid").Visible);
                    // lblcount shows the five readings found on the meter before any transfer.
                    Assert.Equal("5", Text(form, "lblcount"));
                    Ui.Field<TextBox>(form, "txt_userid").Text = "1234567890";
                    Ui.Call(form, "btn_transfer_Click");
                    // Form2's transfer runs on a worker thread, so the test pumps until the
                    // success picture shows, with 20000 as the limit.
                    Assert.True(Ui.Pump(() => Ui.Field<PictureBox>(form, "pic_success").Visible, 20000));
                    // Form2 sends records without the meal field, so "2026-12-1 7:45:00 112 0" is
                    // expected as "2026-12-1 7:45:00 112".
                    Assert.Equal(Readings.Select(r => r.Substring(0, r.LastIndexOf(' '))), Records(server.Received("telrirel-1234567890").Single()));
                }
                finally
                {
                    // The flag is static for the whole process, so it is reset even when an
                    // assertion fails.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
            }
        }

        [Fact]
        public void SoapClientAnswersAsyncAndReachesTheVallerixService()
        {
            using (StandIn server = StandIn.Server())
            {
                // UserExistsAsync raises UserExistsCompleted when done, the handler keeps the
                // event args, and the pump waits until they are set.
                DataTelrirel telrirel = new DataTelrirel(true);
                UserExistsCompletedEventArgs done = null;
                telrirel.UserExistsCompleted += (s, e) => done = e;
                telrirel.UserExistsAsync("9876543210");
                Assert.True(Ui.Pump(() => done != null));
                Assert.Null(done.Error);
                Assert.Equal("true", done.Result);

                string xml = "<Vallerix><info><patientid>1234567890</patientid></info></Vallerix>";
                // The data goes as Base64 of the ASCII XML. The stored file holds the decoded XML,
                // and the call answers "true".
                Assert.Equal("true", new DataTelrirel(false).TransmitData4Vallerix(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(xml))));
                Assert.Equal(new string[] { xml }, server.Received("vallerix-"));
            }
        }
    }
}
