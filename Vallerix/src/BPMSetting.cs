/*
 * Holds blood pressure monitor settings as public fields: morning and evening time bounds,
 * diagnostic counts and times, paired string and integer setting values, a checksum, and a set of
 * two-state options, each typed by its own enum. There is no logic here, so callers fill and read
 * the fields directly.
 */
using System;

using System.Windows.Forms;


namespace Vallerix
{
    public class BPMSetting
    {
        public int MorningFrom;
        public int MorningTo;
        public int EveningFrom;
        public int EveningTo;
        public int Diagnostic_times;
        public int Diagnostic_first_wait_time;
        public int Diagnostic_reset_time;
        public int Diagnostic_WorkingDay;
        /// <summary>
        /// Nothing in this class keeps the string and integer forms of a setting in step with each
        /// other.
        /// </summary>
        public string BPM_Binary_Setting;
        public int BPM_Int_Setting;
        public int Diagnostic_MemorySet;
        public string BPM2_Binary_Setting;
        public int BPM2_Int_Setting;
        public int checksum;
        /// <summary>
        /// Every enum here has exactly two members, numbered 0 and 1 in declaration order, so each
        /// holds a single binary choice.
        /// </summary>
        public enum TypeOfValve { passive, linear };
        public enum TypeOfSensor { standard, SP40 };
        public enum TypeOfHour { H24, H12 };
        public enum TypeOfRTC { without, with };
        public enum TypeOfBeepABPMMode { Off, On };
        public enum TypeOfEliminate1stDay { without, with };
        public enum TypeOfVersion { JSH, ESH };
        public enum TypeOfLabView_rs232 { without, with };
        public enum TypeOfAFib { all_off, all_on };
        public enum TypeOfUsualPADMode { off, on };
        public enum TypeOfUsualAFibMode { off, on };
        public enum TypeOfBeepAllMMode { Off, On };
        public enum TypeOfPAD { all_Off, all_On };
        public enum TypeOfABPMModePAD { Off, On };
        public enum TypeOfABPMModeAFib { Off, On };
        public enum TypeOfMode { normal, debug };
        /// <summary>
        /// A new BPMSetting starts with every enum field at 0, its first member: for example, Valve
        /// is passive and Hour is H24.
        /// </summary>
        public TypeOfValve Valve;
        public TypeOfSensor sensor;
        public TypeOfHour Hour;
        public TypeOfRTC RTC;
        public TypeOfBeepABPMMode BeepABPMMode;
        public TypeOfEliminate1stDay Eliminate1stDay;
        public TypeOfVersion Version;
        public TypeOfLabView_rs232 LabView;
        public TypeOfAFib AFib;
        public TypeOfUsualPADMode UsualPADMode;
        public TypeOfUsualAFibMode UsualAFibMode;
        public TypeOfBeepAllMMode BeepAllMMode;
        public TypeOfPAD PAD;
        public TypeOfABPMModePAD ABPMModePAD;
        public TypeOfABPMModeAFib ABPMModeAFib;
        public TypeOfMode Mode;
    }
}
