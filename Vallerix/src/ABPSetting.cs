/*
 * Holds ambulatory monitor settings as plain public fields, with Clone giving a separate copy that
 * callers can edit.
 */
using System.Windows.Forms;


namespace Vallerix
{
    public class ABPSetting
    {
        public int StartOfDay;
        public int StartOfNight;
        public int Day_interval;
        public int Night_interval;
        public int Pill_memo;
        public int Highest_inflation_pressure;
        public string ABPM_Binary_Setting;
        public int ABPM_Int_Setting;
        public bool ShowABPMData;
        public bool SilentMode;
        public int hi_sys;
        public int low_sys;
        public int hi_dia;
        public int low_dia;
        public int battery;
        public int checksum;

        /// <summary>
        /// MemberwiseClone copies each int and bool, and shares the immutable string, so changing a
        /// field on the copy leaves this object unchanged.
        /// </summary>
        public ABPSetting Clone()
        {
            return (ABPSetting)MemberwiseClone();
        }
    }
}
