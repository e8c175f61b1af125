/*
 * Holds one blood pressure reading as public fields: systolic, diastolic, heart and pulse values,
 * plus its time.
 */
using System;

// misc
using System.Windows.Forms;

// data processing
using System.Xml.Serialization;

using System.Security;


namespace Vallerix
{
    public class Pressure
    {
        public int systole;
        public int diastole;
        public int heart;
        /// <summary>
        /// Not tied to date: the split parts and the DateTime are set independently.
        /// </summary>
        public int year, month, day;
        public int hour, minute;
        public int MAP, AFIB;
        public DateTime date;
        public string MAM;
        public int pulse;
    }
}
