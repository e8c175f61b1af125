/*
 * Unit tests of ComClass's decoding. Each test fakes a device answer in ComClass.Msg for a chosen
 * mode, calls ComClass.GetData and checks the static results left in _ABPSetting, _ABPData or
 * _DeviceName. Receive frames a text as device reports, and Record builds one memory record of a
 * download.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace Vallerix.Tests
{
    public class ComClassTests
    {
        /// An answer as the device sends it (0x06, the characters, their checksum) in 8-byte reports,
        /// written into Msg as Dlg_OnDataReceived writes them for the mode
        static void Receive(ComClass.ComMode mode, string text, string checksum = null)
        {
            ComClass.Mode = mode;
            ComClass.Msg.Clear();
            // These four modes get each report byte as two hex digits and the rest as decimal
            // numbers, so 0x06 appears as "06" or as "6".
            bool hex = mode == ComClass.ComMode.ReadABP || mode == ComClass.ComMode.ReadidAndSettings || mode == ComClass.ComMode.Readid || mode == ComClass.ComMode.AB200_100Data;
            List<byte> bytes = new List<byte> { 0x06 };
            // The default checksum is the sum of the text's character codes modulo 256, as two hex
            // digits. A given checksum replaces it, as the wrong "00" does in the checksum test.
            bytes.AddRange(Encoding.ASCII.GetBytes(text + (checksum ?? (text.Sum(c => (int)c) % 256).ToString("X2"))));
            // Each report holds a length byte and up to seven data bytes. A 10-character text
            // gives 1 + 10 + 2 = 13 bytes, sent as a report of 7 and one of 6, with the rest zero.
            for (int i = 0; i < bytes.Count; i += 7)
            {
                byte[] report = new byte[8];
                byte[] chunk = bytes.Skip(i).Take(7).ToArray();
                report[0] = (byte)chunk.Length;
                chunk.CopyTo(report, 1);
                ComClass.Msg.Add(string.Join(",", report.Select(b => hex ? b.ToString("X02") : b.ToString())));
            }
        }

        static string Record(string date, int sys, int dia, int pulse, int flags)
        {
            // Systolic fills the low 10 bits, diastolic the next 10 and pulse starts at bit 20.
            // For example 130 | 80 << 10 | 70 << 20 = 73482370, written as "04614082".
            return date + "000000" + ((uint)(sys | dia << 10 | pulse << 20)).ToString("X8") + flags.ToString("X2") + "000000";
        }


        [Fact]
        public void SettingsBlockIsDecoded()
        {
            // day from 7, night from 22, intervals 30/60, pill 0, pressure 200, options 2, thresholds 135/120/85/70, battery 85
            Receive(ComClass.ComMode.ReadABP, "07161E3C0000C8028778554655");
            ComClass.GetData();
            ABPSetting s = ComClass._ABPSetting;
            Assert.Equal(new int[] { 7, 22, 30, 60, 0, 200, 2, 135, 120, 85, 70, 85 },
                new int[] { s.StartOfDay, s.StartOfNight, s.Day_interval, s.Night_interval, s.Pill_memo, s.Highest_inflation_pressure,
                    s.ABPM_Int_Setting, s.hi_sys, s.low_sys, s.hi_dia, s.low_dia, s.battery });
            // Options byte 2, binary 00000010, leaves the data hidden and silent mode on. The
            // download test uses options 1 instead.
            Assert.False(s.ShowABPMData);
            Assert.True(s.SilentMode);
            Assert.Equal("00000010", s.ABPM_Binary_Setting);
        }

        [Fact]
        public void DownloadSkipsEmptyRecordsAndAveragesDayAndNight()
        {
            Receive(ComClass.ComMode.ReadSettings, "07161E3C0000C8018778554655");
            ComClass.GetData();
            // The patient id is written as its hex ASCII codes, zero padded to 24 hex digits,
            // which is 12 bytes.
            string id = string.Concat(Encoding.ASCII.GetBytes("PAT-7").Select(b => b.ToString("X2"))).PadRight(24, '0');
            Receive(ComClass.ComMode.GetABPData, "0004" + "0000" + id + Record("2512101030", 130, 80, 70, 2)
                + Record("0000000000", 0, 0, 0, 0) + Record("2512102230", 110, 66, 60, 1) + Record("2512110800", 140, 90, 74, 0));
            ComClass.GetData();
            List<Pressure> list = ComClass._ABPData.PressureList;
            // Four records are sent, and the all-zero one is dropped.
            Assert.Equal(3, list.Count);
            Assert.Equal(new DateTime(2025, 12, 10, 10, 30, 0), list[0].date);
            Assert.Equal(new int[] { 130, 80, 70, 0 }, new int[] { list[0].systole, list[0].diastole, list[0].pulse, list[0].AFIB });
            // Flags 2 give MAM "1" and AFIB 0, while flags 1 give AFIB 1 and MAM "0".
            Assert.Equal("1", list[0].MAM);
            Assert.Equal(1, list[1].AFIB);
            Assert.Equal("0", list[1].MAM);
            Pressure all = ComClass._ABPData.AllAverage, day = ComClass._ABPData.DayAverage, night = ComClass._ABPData.NightAverage;
            // The averages are rounded. Systolic (130 + 110 + 140) / 3 = 126.7 gives 127 and
            // diastolic 236 / 3 = 78.7 gives 79. With the settings decoded first, day starts at 7
            // and night at 22. Day then holds 10:30 and 08:00, and night only 22:30.
            Assert.Equal(new int[] { 127, 79, 68 }, new int[] { all.systole, all.diastole, all.pulse });
            Assert.Equal(new int[] { 135, 85, 72 }, new int[] { day.systole, day.diastole, day.pulse });
            Assert.Equal(new int[] { 110, 66, 60 }, new int[] { night.systole, night.diastole, night.pulse });
        }

        [Fact]
        public void BadChecksumOrNoAnswerLeavesNameEmptyAndDataNull()
        {
            // A checksum of "00" does not match the text, so the name is not taken. The computed
            // checksum in the next call lets it through.
            Receive(ComClass.ComMode.GetName, "WH O3 ABPM", "00");
            ComClass.GetData();
            Assert.Equal("", ComClass._DeviceName);
            Receive(ComClass.ComMode.GetName, "WH O3 ABPM");
            ComClass.GetData();
            Assert.Equal("WH O3 ABPM", ComClass._DeviceName);

            // With no reports received, GetData ends with _ABPData null.
            ComClass.Mode = ComClass.ComMode.AB200_100Data;
            ComClass.Msg.Clear();
            ComClass.GetData();
            Assert.Null(ComClass._ABPData);
        }
    }
}
