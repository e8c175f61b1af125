/*
 * Edits property=value settings kept in settings.txt beside the executable. ReadSettings loads the
 * file into the shared static list, the constructor fills the grid from it, and OK rebuilds the
 * list from the grid and rewrites the whole file; Cancel only closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Vallerix
{
    public partial class ProgramSettingsForm : Form
    {
        public class Setting
        {
            public string property;
            public string value;
        }

        /// <summary>
        /// Shared by all instances and replaced by each read or save, so an old reference keeps the
        /// old list.
        /// </summary>
        public static List<Setting> ListOfSettings = new List<Setting>();

        public ProgramSettingsForm()
        {
            InitializeComponent();
            this.Text = LangClass.Settings;
            button_cancel.Text = LangClass.Cancel;
            ReadSettings();
            foreach (Setting s in ListOfSettings)
                dataGridView1.Rows.Add(s.property, s.value);
        }

        private static string SettingsPath()
        {
            string executablePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            return Path.GetDirectoryName(executablePath) + "\\settings.txt";
        }

        /// Reads settings.txt (lines property=value) beside the exe into ListOfSettings
        public static void ReadSettings()
        {
            ListOfSettings = new List<Setting>();
            if (!File.Exists(SettingsPath()))
                return;
            foreach (string line in File.ReadAllLines(SettingsPath(), Encoding.UTF8))
            {
                // Splits at the first '=' only, so "a=b=c" gives property "a" and value "b=c";
                // lines without '=' are dropped.
                string[] pair = line.Split(new char[] { '=' }, 2);
                if (pair.Length == 2)
                    ListOfSettings.Add(new Setting { property = pair[0].Trim(), value = pair[1].Trim() });
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            ListOfSettings = new List<Setting>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Skips the grid's new-row placeholder and rows with no property; an empty value
                // cell becomes "".
                if (!row.IsNewRow && row.Cells[0].Value != null)
                    ListOfSettings.Add(new Setting { property = row.Cells[0].Value.ToString(), value = Convert.ToString(row.Cells[1].Value) });
            }
            // On a write error the message is shown and the dialog stays open, but ListOfSettings
            // already holds the grid's rows.
            try
            {
                using (StreamWriter f = new StreamWriter(SettingsPath(), false, Encoding.UTF8))
                {
                    foreach (Setting s in ListOfSettings)
                        f.WriteLine(s.property + "=" + s.value);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
