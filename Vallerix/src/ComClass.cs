using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Vallerix
{
    //////////////////////////////////////////////////////////////////////////////////////////////////////
    /// The WatchBP protocol over the AHid pipes (vendor 0x04B4, product 0x5500), all of it in this class.
    ///
    /// Reports are 8 bytes. Host to device: byte 0 = number of payload bytes (at most 7), then the payload.
    /// Device to host: the low 4 bits of byte 0 = number of valid bytes in 1..7. An answer ends when no
    /// more reports come (MainForm's waittimer, then GetData).
    /// A command is 0x12 0x16 0x18 CMD. An answer is 0x06, then ASCII characters, then two hex digits:
    /// the sum of those characters modulo 256. A setting command is answered by a lone 0x06; the host
    /// then sends its argument (ASCII hex digits and their checksum) in 7-byte chunks, and the device
    /// answers 0x06 again. An unknown command or a bad checksum gets no answer.
    ///
    /// CMD_NAME      0x28  the device's name as plain ASCII (the O3's starts with "WH")
    /// CMD_GET_ID    0x24  the patient id, 11 characters hex-encoded (22 digits), padded with 0x00
    /// CMD_SET_ID    0x23  setting: 32 bytes hex-encoded (64 digits), bytes 1 and 3 are 1, the id from byte 4
    /// CMD_DOWNLOAD  0x22  the A200's readings; CMD_ABP_DATA 0x30 the O3's, in the same layout:
    ///                     4 hex digits with the number of records, "0000", the patient id hex-encoded
    ///                     up to character 32, then 32 characters a record: 0..9 yymmddHHMM, 10..15 "000000",
    ///                     16..23 a 32-bit word (systolic bits 0..9, diastolic 10..19, pulse 20..29),
    ///                     24..25 flags (bit 0 AFIB, bit 1 MAM), 26..31 "000000". A record whose date
    ///                     is not a date (an empty memory slot) is skipped.
    /// CMD_SETTINGS  0x31  the O3's settings block, 26 hex digits: StartOfDay, StartOfNight (hours),
    ///                     Day_interval, Night_interval (minutes), Pill_memo (2 digits each),
    ///                     Highest_inflation_pressure (4), ABPM_Int_Setting (2: bit 0 ShowABPMData,
    ///                     bit 1 SilentMode), hi_sys, low_sys, hi_dia, low_dia, battery (2 each)
    /// CMD_SET_SETTINGS 0x32 setting: the same block (the device keeps its own battery value)
    /// CMD_CLEAR     0x33  clears the readings (the patient id stays), answered by a lone 0x06
    //////////////////////////////////////////////////////////////////////////////////////////////////////
    public class ComClass
    {
        public enum ComMode
        {
            GetName,
            ReadidAndSettings,
            ReadSettings,
            Readid,
            ReadABP,
            GetABPData,
            AB200_100Data,
            ClearData,
            WriteSettings
        }

        const byte ACK = 0x06;
        const byte CMD_DOWNLOAD = 0x22;
        const byte CMD_SET_ID = 0x23;
        const byte CMD_GET_ID = 0x24;
        const byte CMD_NAME = 0x28;
        const byte CMD_ABP_DATA = 0x30;
        const byte CMD_SETTINGS = 0x31;
        const byte CMD_SET_SETTINGS = 0x32;
        const byte CMD_CLEAR = 0x33;

        public static ComMode Mode;
        public static List<string> Msg = new List<string>();
        public static string _DeviceName = "";
        public static string _PatientID;
        public static AmbulatoryMode _ABPData;
        public static ABPSetting _ABPSetting;

        /// Asked at every device change: what was read from the device before is forgotten
        public void GetName(int pipe)
        {
            _PatientID = null;
            _ABPData = null;
            _ABPSetting = null;
            Send(pipe, ComMode.GetName, CMD_NAME);
        }

        public void Readid(int pipe)
        {
            Send(pipe, ComMode.Readid, CMD_GET_ID);
        }

        public void ReadidAndSettings(int pipe)
        {
            Send(pipe, ComMode.ReadidAndSettings, CMD_GET_ID);
        }

        public void GetABPSettings(int pipe)
        {
            Send(pipe, ComMode.ReadABP, CMD_SETTINGS);
        }

        public void ReadSettings(int pipe)
        {
            Send(pipe, ComMode.ReadSettings, CMD_SETTINGS);
        }

        public void GetABPData(int pipe)
        {
            Send(pipe, ComMode.GetABPData, CMD_ABP_DATA);
        }

        public void GetAB200_100Data(int pipe)
        {
            Send(pipe, ComMode.AB200_100Data, CMD_DOWNLOAD);
        }

        /// Clears the memory, then writes the patient id back (SettingsForm passes a new one)
        public bool ClearData(int pipe, string patientId)
        {
            Send(pipe, ComMode.ClearData, CMD_CLEAR);
            if (!Acknowledged())
                return false;
            // An empty id leaves the device's current id as it is.
            if (string.IsNullOrEmpty(patientId))
                return true;

            byte[] arg = new byte[32];
            arg[1] = 1;
            arg[3] = 1;
            // At most 11 characters go in, at bytes 4..14; the rest stays 0.
            Encoding.ASCII.GetBytes(patientId, 0, Math.Min(patientId.Length, 11), arg, 4);
            // The 64 hex digits and a 2-digit checksum go out as 10 reports: 9 of 7 bytes, then 3.
            if (!Set(pipe, ComMode.ClearData, CMD_SET_ID, string.Concat(arg.Select(b => b.ToString("X2")))))
                return false;
            // Kept only after the device acknowledged the whole argument.
            _PatientID = patientId;
            return true;
        }

        public bool WriteSettings(int pipe, ABPSetting s)
        {
            // Bits 0 and 1 are rebuilt from the two flags and the others kept: 0xFC with
            // ShowABPMData set gives 0xFD.
            s.ABPM_Int_Setting = (s.ABPM_Int_Setting & ~3) | (s.ShowABPMData ? 1 : 0) | (s.SilentMode ? 2 : 0);
            // Each field must fit its width (0..255, the pressure 0..65535). A larger value adds
            // digits and moves every later field.
            string block = s.StartOfDay.ToString("X2") + s.StartOfNight.ToString("X2") + s.Day_interval.ToString("X2")
                + s.Night_interval.ToString("X2") + s.Pill_memo.ToString("X2") + s.Highest_inflation_pressure.ToString("X4")
                + s.ABPM_Int_Setting.ToString("X2") + s.hi_sys.ToString("X2") + s.low_sys.ToString("X2")
                + s.hi_dia.ToString("X2") + s.low_dia.ToString("X2") + s.battery.ToString("X2");
            if (!Set(pipe, ComMode.WriteSettings, CMD_SET_SETTINGS, block))
                return false;
            _ABPSetting = s;
            return true;
        }

        /// Decodes Msg for the current Mode; no answer or a bad checksum leaves the name "" and the data null
        public static void GetData()
        {
            // A caught parse error clears only what this Mode was reading; the id and name keep
            // their last values.
            string text = Answer();
            try
            {
                switch (Mode)
                {
                    case ComMode.GetName:
                        _DeviceName = text ?? "";
                        break;
                    case ComMode.Readid:
                    case ComMode.ReadidAndSettings:
                        _PatientID = text == null ? null : FromHex(text);
                        break;
                    case ComMode.GetABPData:
                    case ComMode.AB200_100Data:
                        _ABPData = text == null ? null : Readings(text);
                        break;
                    case ComMode.ReadABP:
                    case ComMode.ReadSettings:
                        _ABPSetting = text == null ? null : Settings(text);
                        break;
                }
            }
            catch (Exception)
            {
                if (Mode == ComMode.GetABPData || Mode == ComMode.AB200_100Data) _ABPData = null;
                if (Mode == ComMode.ReadABP || Mode == ComMode.ReadSettings) _ABPSetting = null;
            }

            // The averages are recomputed whenever readings and settings are both known, whichever
            // of them arrived last.
            if (_ABPData != null && _ABPSetting != null)
            {
                List<Pressure> all = _ABPData.PressureList;
                // Day runs from StartOfDay up to but not including StartOfNight: with 7 and 22,
                // 07:00..21:59 is day. When StartOfDay is not below StartOfNight, every reading
                // counts as night.
                Func<Pressure, bool> day = p => p.date.Hour >= _ABPSetting.StartOfDay && p.date.Hour < _ABPSetting.StartOfNight;
                _ABPData.AllAverage = Average(all);
                _ABPData.DayAverage = Average(all.Where(day).ToList());
                _ABPData.NightAverage = Average(all.Where(p => !day(p)).ToList());
            }
        }

        static AmbulatoryMode Readings(string text)
        {
            AmbulatoryMode data = new AmbulatoryMode();
            data.PressureList = new List<Pressure>();
            // A count larger than the records present makes Substring throw, and GetData then sets
            // the data to null.
            int count = Convert.ToInt32(text.Substring(0, 4), 16);
            for (int i = 0; i < count; i++)
            {
                string rec = text.Substring(32 + 32 * i, 32);
                DateTime date;
                if (!DateTime.TryParseExact(rec.Substring(0, 10), "yyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    continue;
                uint word = Convert.ToUInt32(rec.Substring(16, 8), 16);
                int flags = Convert.ToInt32(rec.Substring(24, 2), 16);
                Pressure p = new Pressure();
                p.date = date;
                p.systole = (int)(word & 0x3FF);
                p.diastole = (int)(word >> 10 & 0x3FF);
                p.pulse = p.heart = (int)(word >> 20 & 0x3FF);
                // Integer division: 120/80 gives 80 + 40/3 = 93.
                p.MAP = p.diastole + (p.systole - p.diastole) / 3;
                p.AFIB = flags & 1;
                p.MAM = (flags >> 1 & 1).ToString();
                data.PressureList.Add(p);
            }
            return data;
        }

        static ABPSetting Settings(string text)
        {
            // Needs at least 26 hex digits; a shorter answer throws and GetData sets the settings
            // to null.
            Func<int, int, int> field = (start, length) => Convert.ToInt32(text.Substring(start, length), 16);
            ABPSetting s = new ABPSetting();
            s.StartOfDay = field(0, 2);
            s.StartOfNight = field(2, 2);
            s.Day_interval = field(4, 2);
            s.Night_interval = field(6, 2);
            s.Pill_memo = field(8, 2);
            s.Highest_inflation_pressure = field(10, 4);
            s.ABPM_Int_Setting = field(14, 2);
            s.ABPM_Binary_Setting = Convert.ToString(s.ABPM_Int_Setting, 2).PadLeft(8, '0');
            s.ShowABPMData = (s.ABPM_Int_Setting & 1) != 0;
            s.SilentMode = (s.ABPM_Int_Setting & 2) != 0;
            s.hi_sys = field(16, 2);
            s.low_sys = field(18, 2);
            s.hi_dia = field(20, 2);
            s.low_dia = field(22, 2);
            s.battery = field(24, 2);
            // Computed from the received digits, not read from the answer, which Answer has
            // already checked.
            s.checksum = Convert.ToInt32(Checksum(text.Substring(0, 26)), 16);
            return s;
        }

        /// <summary>
        /// Null for no readings. Math.Round rounds halves to even: 120.5 gives 120.
        /// </summary>
        static Pressure Average(List<Pressure> list)
        {
            if (list.Count == 0)
                return null;
            Pressure avg = new Pressure();
            avg.systole = (int)Math.Round(list.Average(p => p.systole));
            avg.diastole = (int)Math.Round(list.Average(p => p.diastole));
            avg.pulse = avg.heart = (int)Math.Round(list.Average(p => p.pulse));
            avg.MAP = (int)Math.Round(list.Average(p => p.MAP));
            return avg;
        }

        static string FromHex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            // Trailing NULs and spaces are the id's padding; an odd last digit is ignored.
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0', ' ');
        }

        static string Checksum(string chars)
        {
            // Two uppercase hex digits: "AB" sums to 65 + 66 = 131, giving "83".
            return (chars.Sum(c => (int)c) % 256).ToString("X2");
        }

        /// The bytes of the reports in Msg (hex or decimal, as Dlg_OnDataReceived wrote them for the Mode)
        static List<byte> Received()
        {
            // Must match how each Mode's reports were stored in Msg, or Convert.ToByte reads them
            // wrongly or throws.
            bool hex = Mode == ComMode.ReadABP || Mode == ComMode.ReadidAndSettings || Mode == ComMode.Readid || Mode == ComMode.AB200_100Data;
            List<byte> bytes = new List<byte>();
            foreach (string report in Msg.ToArray())
            {
                byte[] b = report.Split(',').Select(x => Convert.ToByte(x, hex ? 16 : 10)).ToArray();
                // The low 4 bits of byte 0 count the valid bytes, at most 7; the rest of a report
                // is padding.
                bytes.AddRange(b.Skip(1).Take(Math.Min(b[0] & 0x0F, 7)));
            }
            return bytes;
        }

        /// The characters between the acknowledge and a right checksum, else null
        static string Answer()
        {
            List<byte> bytes = Received();
            // A lone acknowledge has no text and gives null. For 06 'A' 'B' '8' '3' the text is
            // "AB".
            if (bytes.Count < 3 || bytes[0] != ACK)
                return null;
            string text = Encoding.ASCII.GetString(bytes.ToArray(), 1, bytes.Count - 3);
            string checksum = Encoding.ASCII.GetString(bytes.ToArray(), bytes.Count - 2, 2);
            return Checksum(text) == checksum ? text : null;
        }

        static void Write(int pipe, byte[] payload)
        {
            byte[] report = new byte[8];
            report[0] = (byte)payload.Length;
            // A payload over 7 bytes does not fit the report and throws; unused bytes stay 0.
            Array.Copy(payload, 0, report, 1, payload.Length);
            uint written = 0;
            MainForm.AHid_Write(pipe, report, 8, ref written);
        }

        void Send(int pipe, ComMode mode, byte cmd)
        {
            Mode = mode;
            // Msg is emptied first so the answer is not mixed with the last command's reports.
            Msg.Clear();
            Write(pipe, new byte[] { 0x12, 0x16, 0x18, cmd });
        }

        /// A setting command: the command, its acknowledge, the argument with its checksum, the last acknowledge
        bool Set(int pipe, ComMode mode, byte cmd, string arg)
        {
            Send(pipe, mode, cmd);
            if (!Acknowledged())
                return false;
            // Emptied again so the final acknowledge is not taken from the first one.
            Msg.Clear();
            byte[] data = Encoding.ASCII.GetBytes(arg + Checksum(arg));
            for (int i = 0; i < data.Length; i += 7)
                Write(pipe, data.Skip(i).Take(7).ToArray());
            return Acknowledged();
        }

        /// Waits (the window's messages still running) for the device's lone acknowledge
        static bool Acknowledged()
        {
            // Polls for 2 s while DoEvents lets the reports come in. The first byte decides, so
            // any other answer fails at once.
            DateTime end = DateTime.Now.AddSeconds(2);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                List<byte> bytes = Received();
                if (bytes.Count > 0)
                    return bytes[0] == ACK;
                System.Threading.Thread.Sleep(10);
            }
            return false;
        }
    }
}
