/*
 * Fills a list with one row per downloaded reading and sets labels for the all, day and night
 * averages, reading everything from ComClass's static state when the form is built; OK only closes
 * the form.
 */
using System;
using System.Windows.Forms;

namespace Vallerix
{
    public partial class ReportForm : Form
    {
        public ReportForm()
        {
            InitializeComponent();
            this.Text = LangClass.Transfer_Data;
            label_patient.Text = LangClass.Patient_ID + ": " + ComClass._PatientID;
            if (ComClass._ABPData != null)
            {
                // Each row holds date, systolic, diastolic and pulse. In a custom format "/" is
                // the current culture's date separator, so 10 Dec 2025 23:05 shows as 10/12/2025
                // 23:05 where that separator is "/".
                foreach (Pressure p in ComClass._ABPData.PressureList)
                    listView_readings.Items.Add(new ListViewItem(new string[] { p.date.ToString("dd/MM/yyyy HH:mm"), p.systole.ToString(), p.diastole.ToString(), p.pulse.ToString() }));
                label_all.Text = AverageText("All", ComClass._ABPData.AllAverage);
                label_day.Text = AverageText(LangClass.Day, ComClass._ABPData.DayAverage);
                label_night.Text = AverageText(LangClass.Night, ComClass._ABPData.NightAverage);
            }
        }

        private static string AverageText(string name, Pressure average)
        {
            // A missing average shows as a dash, for example "Night: -".
            if (average == null)
                return name + ": -";
            return name + ": SYS " + average.systole + "  DIA " + average.diastole + "  Pulse " + average.pulse;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
