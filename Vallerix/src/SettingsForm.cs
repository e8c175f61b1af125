/*
 * Shows the device's blood pressure thresholds, day and night periods, inflation pressure, options
 * and patient id, and lets the user program changed values. The constructor labels every control
 * from LangClass and loads the values from ComClass._ABPSetting. Program copies the edited values
 * onto a clone of that setting and writes it through MainForm._pipe1. When the id changed, it then
 * clears the device's data under the new id. The form closes only when every write succeeded.
 */
using System;
using System.Windows.Forms;

namespace Vallerix
{
    public partial class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
            this.Text = LangClass.Device_Settings;
            groupBox_threshold.Text = LangClass.Setting_Blood_Pressure_Threshold;
            label_day_sys.Text = LangClass.Day_SYS;
            label_night_sys.Text = LangClass.Night_SYS;
            label_day_dia.Text = LangClass.Day_DIA;
            label_night_dia.Text = LangClass.Night_DIA;
            groupBox_period.Text = LangClass.Setting_Day_and_Night_Period;
            label_day.Text = LangClass.Day;
            label_night.Text = LangClass.Night;
            label_day_interval.Text = label_night_interval.Text = LangClass.Minutes_interval;
            groupBox_inflation.Text = LangClass.Setting_Highest_Inflation_Pressure + " " + LangClass.Setting_Highest_Inflation_Pressure2;
            label_pressure.Text = LangClass.Pressure;
            groupBox_options.Text = LangClass.Setting_Ambulatory_Options;
            check_hide.Text = LangClass.Hiding_BP_data;
            check_silent.Text = LangClass.Silent_mode;
            groupBox_patient.Text = LangClass.Patient_Information;
            label_patient_id.Text = LangClass.Patient_ID;
            label_warning.Text = LangClass.Warning_Erase_all_data + " " + LangClass.Erase_all_data;
            button_program.Text = LangClass.Program;
            button_cancel.Text = LangClass.Cancel;

            txt_patient_id.Text = ComClass._PatientID;
            ABPSetting s = ComClass._ABPSetting;
            // With no setting read from the device there is nothing to start from, so Program
            // stays disabled and the number boxes keep their designer values.
            button_program.Enabled = s != null;
            if (s == null)
                return;
            // Each NumericUpDown throws ArgumentOutOfRangeException for a device value outside its
            // Minimum and Maximum. The day boxes map to the hi_ fields and the night boxes to the
            // low_ fields.
            num_day_sys.Value = s.hi_sys;
            num_night_sys.Value = s.low_sys;
            num_day_dia.Value = s.hi_dia;
            num_night_dia.Value = s.low_dia;
            num_start_day.Value = s.StartOfDay;
            num_day_interval.Value = s.Day_interval;
            num_start_night.Value = s.StartOfNight;
            num_night_interval.Value = s.Night_interval;
            num_pressure.Value = s.Highest_inflation_pressure;
            // The box asks whether to hide data, so it holds the inverse of ShowABPMData, and the
            // Program handler inverts it back.
            check_hide.Checked = !s.ShowABPMData;
            check_silent.Checked = s.SilentMode;
        }

        private void button_program_Click(object sender, EventArgs e)
        {
            // a copy: ComClass keeps it only once the device has taken it
            ABPSetting s = ComClass._ABPSetting.Clone();
            s.hi_sys = (int)num_day_sys.Value;
            s.low_sys = (int)num_night_sys.Value;
            s.hi_dia = (int)num_day_dia.Value;
            s.low_dia = (int)num_night_dia.Value;
            s.StartOfDay = (int)num_start_day.Value;
            s.Day_interval = (int)num_day_interval.Value;
            s.StartOfNight = (int)num_start_night.Value;
            s.Night_interval = (int)num_night_interval.Value;
            s.Highest_inflation_pressure = (int)num_pressure.Value;
            s.ShowABPMData = !check_hide.Checked;
            s.SilentMode = check_silent.Checked;

            ComClass c = new ComClass();
            bool saved = c.WriteSettings(MainForm._pipe1, s);
            // a changed patient id erases the device's data, as the form warns
            if (saved && txt_patient_id.Text.Trim() != (ComClass._PatientID ?? ""))
                saved = c.ClearData(MainForm._pipe1, txt_patient_id.Text.Trim());
            // Success needs the write and, if the id changed, the clear. Otherwise an error box
            // shows and the form stays open with the edits, so Program can be pressed again.
            if (saved)
            {
                MessageBox.Show(LangClass.Device_Settings_are_saved, "Vallerix");
                this.Close();
            }
            else
                MessageBox.Show("Error writing settings");
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
