using System;
using System.Windows.Forms;

namespace Vallerix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: MainForm, or Form2 when started with "Form2".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only an exact, case-sensitive first argument "Form2" opens Form2; anything else, or
            // no argument, opens MainForm.
            if (args.Length > 0 && args[0] == "Form2")
                Application.Run(new Form2());
            else
                Application.Run(new MainForm());
        }
    }
}
