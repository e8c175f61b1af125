/*
 * Shows a fixed About dialog with the localized title and the running assembly's file version; OK
 * closes it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Vallerix
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            this.Text = LangClass.About;
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            label_version.Text = "Ver " + fileVersionInfo.FileMajorPart + "." + fileVersionInfo.FileMinorPart;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
