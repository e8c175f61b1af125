/*
 * Drives the main window, which detects a connected measuring device, reads its stored
 * measurements and uploads them to a server. HID devices are reached through the AHid DLL: their
 * 8-byte reports arrive as window messages, collect in ComClass.Msg, and waittimer acts once about
 * half a second passes without a report, branching on ComClass.Mode. A serial device is found by
 * Scan_timer polling each COM port, then read record by record into XML and sent through a SOAP
 * client. ChangeMode switches the visible panel and texts, and errorindex must be set before
 * ChangeMode is asked for zaxaro_wrong.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Net;
using System.IO.Ports;
using System.IO;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;
using Vallerix.Properties;
using System.Reflection;
using UpdDll;
using System.Linq;

namespace Vallerix
{
    public partial class MainForm : Form
    {
        #region Definitions
        #region constnats
        ////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Message Constants
        ////////////////////////////////////////////////////////////////////////////////////////////////////////////
        const int WM_CREATE = 0x0001;
        const int WM_DEVICECHANGE = 0x0219; // Notifies an application of a change to the hardware configuration of the device or the computer. 
        /// <summary>
        /// WndProc sends messages with this number to Dlg_OnDataReceived, which reads one report
        /// from _pipe2 for each message.
        /// </summary>
        const int AHID_DATARECEIVED = 0x0465; // Message REcieved!

        ////////////////////////////////////////////////////////////////////
        // Report Types
        ////////////////////////////////////////////////////////////////////
        const int AHID_REP_TYPE_INT_IN = 0;
        /// <summary>
        /// Connect registers _pipe1 with this type and _pipe2 with AHID_REP_TYPE_INT_IN, both with
        /// 8-byte reports; ComClass calls are handed _pipe1 and incoming reports are read from
        /// _pipe2.
        /// </summary>
        const int AHID_REP_TYPE_INT_OUT = 1;
        const int AHID_REP_TYPE_FEATURE = 2;

        ////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Return Codes
        ////////////////////////////////////////////////////////////////////////////////////////////////////////////
        const int AHID_OK = 0;
        /// <summary>
        /// Of these return codes, only AHID_OK is compared against in this class; Connect treats
        /// any other AHid_Find result as the device not being there.
        /// </summary>
        const int AHID_ATTACHED = 1;
        const int AHID_REMOVED = 2;
        const int AHID_NOT_LISTED = 3;
        const int AHID_IO_ERROR = 4;
        const int AHID_NOT_INITIALIZED = 5;
        const int AHID_LICENSE_ERROR = 6;
        const int AHID_OTHER_ERROR = 7;
        const int AHID_WRONG_PARAMETER = 8;
        #endregion
        /// <summary>
        /// Matches ChangeMode, so code that may run off the UI thread can pass it to Invoke and
        /// have the screen switch run on the UI thread.
        /// </summary>
        public delegate void ChangeStatusDelegate(Mode st);
        
        #region Declarations from DLL
        /////////////////////////////////////////////////////////////////////////////////////////
        ///      AHid_Init : will initialize communication with the AHid-driver
        /////////////////////////////////////////////////////////////////////////////////////////
        /// In-Params:          int wnd : window handle
        ///                     byte[] parm1 : the serial 
        /// Out-Params:         none
        ////////////////////////////////////////////////////////////////////////////////////////
        /// Return values:      AHID_OK
        ////////////////////////////////////////////////////////////////////////////////////////
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AHid_Init(int wnd, byte[] parm1);

        /////////////////////////////////////////////////////////////////////////////////////////
        ///      AHid_Register : will register a device which is identified by its vendor and product ID
        /////////////////////////////////////////////////////////////////////////////////////////            
        /// In-Params:       uint vid : vendor ID to register
        ///                  uint pid : product ID to register
        ///                  int mi   : interface ID
        ///                  byte rep_id : report ID to communicate with
        ///                  byte rep_len : report length to communicate with
        ///                  byte rep_type : communication type
        /// Out-Params:      int pipe : the connection ID, an AHid-driver can open multiple connections
        ////////////////////////////////////////////////////////////////////////////////////////
        /// Return values:   AHID_OK
        ///                  AHID_LICENSE_ERR : no valid license found
        ////////////////////////////////////////////////////////////////////////////////////////
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AHid_Register(ref int pipe, uint vid, uint pid, int mi, byte rep_id, byte rep_len, byte rep_type);

        /////////////////////////////////////////////////////////////////////////////////////////
        ///      AHid_Deregister : deregister a device
        /////////////////////////////////////////////////////////////////////////////////////////            
        /// In-Params:       int pipe : the connection ID to deregister
        /// Out-Params:      none
        ////////////////////////////////////////////////////////////////////////////////////////
        /// Return values:   AHID_OK
        ///
        ////////////////////////////////////////////////////////////////////////////////////////
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AHid_Deregister(int pipe);

        /////////////////////////////////////////////////////////////////////////////////////////
        ///      AHid_Write : sends  data to a device
        /////////////////////////////////////////////////////////////////////////////////////////            
        /// In-Params:       int pipe : the connection ID
        ///                  byte[] buffer : a buffer holding the data to transmit
        ///                  uint to_write : data length to write
        /// Out-Params:      uint written : number of bytes written eventually
        ////////////////////////////////////////////////////////////////////////////////////////
        /// Return values:   AHID_OK
        ///
        /// Remarks: to_write must be less or same like specified report length for interrupt-in and feature mode
        ///          to_write must be less or same like specified report length for interrupt-out mode
        ////////////////////////////////////////////////////////////////////////////////////////
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AHid_Write(int pipe, byte[] buffer, uint to_write, ref uint written);

        /////////////////////////////////////////////////////////////////////////////////////////
        ///      AHid_Read : receives data from a device
        /////////////////////////////////////////////////////////////////////////////////////////  
        /// In-Params:       int pipe : the connection ID
        ///                  uint to_read : data length to read
        /// Out-Params:      byte[] buffer : a buffer holding the data which was read
        ///                  uint read : num bytes read
        ////////////////////////////////////////////////////////////////////////////////////////
        /// Return values:   AHID_OK
        ///
        /// Remarks: to_write must be less or same like specified report length for interrupt-in and feature mode
        ///          to_write must be less or same like specified report length for interrupt-out mode
        ////////////////////////////////////////////////////////////////////////////////////////
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AHid_Read(int pipe, byte[] buffer, uint to_read, ref uint read);

        /////////////////////////////////////////////////////////////////////////////////////////
        ///      AHid_Attached : check for connection
        /////////////////////////////////////////////////////////////////////////////////////////  
        /// In-Params:       int pipe : the pipe ID to test for
        ///                  int wparam : first windows parameter - for WM_DEVICECHANGE form which "m.WParam" is passed
        ///                  int lparam : second windows parameter - for WM_DEVICECHANGE form which "m.LParam" is passed
        ///                  
        /// Out-Params:      
        ////////////////////////////////////////////////////////////////////////////////////////
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AHid_Attached(int pipe, int wparam, int lparam);

        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AHid_Request(int pipe);

        /// <summary>
        /// Connect calls this after each AHid_Register and keeps the pipe only when the result is
        /// AHID_OK.
        /// </summary>
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AHid_Find(int pipe);
        #endregion
  
        #endregion

        /// <summary>
        /// Counts waittimer ticks of 50 ms. Each received report resets it to 0 and waittimer acts
        /// once it passes 10, so a reply is handled roughly 550 ms after the last report arrived.
        /// </summary>
        private int waittime = 0;
        /// <summary>
        /// Set by Connect when either pipe is found; status_timer calls Connect only while this is
        /// false.
        /// </summary>
        private bool connected = false;
        private int status_tick = 0;
        /// <summary>
        /// Handle of the output-type pipe, passed to every ComClass request; static and public, so
        /// it is reachable without a form instance. Connect resets it to 0 when the device is not
        /// found.
        /// </summary>
        public static int _pipe1;
        /// <summary>
        /// Handle of the input-type pipe that Dlg_OnDataReceived reads 8-byte reports from; also
        /// reset to 0 by a failed Connect.
        /// </summary>
        public int _pipe2;
        /// <summary>
        /// Chooses between running the serial scan and export on a BackgroundWorker or directly on
        /// the UI thread; it starts false.
        /// </summary>
        private bool usethread = false;
        /// <summary>
        /// Serial port used by GetSumRecords, ReadAndExport and ReadDataFromDevice; each of them
        /// disposes it in its finally block.
        /// </summary>
        private SerialPort myport = null;
        /// <summary>
        /// Milliseconds to sleep between writing a serial command and reading the 11-byte reply.
        /// </summary>
        private int delay = 100;
        /// <summary>
        /// Record index stored by GetSumRecords when a port answers; ChangeMode uses it as the
        /// progress bar maximum in zaxaro_progress.
        /// </summary>
        private int _total = 0;
        /// <summary>
        /// Port name chosen by CheckDevice; ReadAndExport opens this name.
        /// </summary>
        private string portname = "COM1";
        private string[] theSerialPortNames;
        /// <summary>
        /// Chooses which message pair zaxaro_wrong shows: 0 when the server rejects the code, 1
        /// when reading a record from the serial device fails, 2 when a SOAP call fails or is
        /// refused. At the initial -1 none of the three blocks runs and only the progress bar is
        /// hidden.
        /// </summary>
        private int errorindex = -1;
        /// <summary>
        /// XML document that ReadDataFromDevice appends one MeasureRec node to per record during
        /// ReadAndExport.
        /// </summary>
        private XmlCreator ZaxaroXml;
        /// <summary>
        /// SOAP client created for each export in ReadAndExport and disposed in its finally block.
        /// </summary>
        private DataTelrirel SoapClient = null;
        /// <summary>
        /// Last mode passed to ChangeMode; btn_transfer_Click reads it to choose between the HID
        /// upload and the serial export.
        /// </summary>
        public static Mode currentMode;
        /// <summary>
        /// Set when ChangeMode enters Connected_watchbpA200; btn_transfer_Click takes the HID
        /// upload only while this is true and clears it when it takes the serial path.
        /// </summary>
        public static bool Piesometro = false;
        /// <summary>
        /// Screen states handled by ChangeMode. The zaxaro_ states serve the serial export, and the
        /// HID upload from Connected_watchbpA200 also passes through zaxaro_progress and
        /// zaxaro_success.
        /// </summary>
        public enum Mode
        {
            Waiting = 0,
            Connected_watchbpO3 = 1,
            zaxaro_found = 2,
            zaxaro_wrong = 3,
            zaxaro_progress = 4,
            zaxaro_success = 5,
            Connected_watchbpA200 = 6
        };
        public MainForm()
        {
            InitializeComponent();
        }

        #region Message OnCreate
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /// Message WM_CREATE:  OnCreate method: initialize the AHid driver
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        protected void Dlg_OnCreate(ref Message m)
        {
            // Runs while WM_CREATE is handled, before base.WndProc, so the driver is initialised
            // with this window's handle before the form is used; that window is the one whose
            // WndProc then receives AHID_DATARECEIVED.
            try
            {
                byte[] licKey = System.Text.Encoding.ASCII.GetBytes(@"YOUR_AHID_LICENSE_KEY");
                // A missing or unloadable DLL surfaces as an exception from this call, which the
                // catch turns into a message box and Application.Exit.
                AHid_Init((int)this.Handle, licKey);


            }
            catch (Exception ex)
            {
                MessageBox.Show("Please put the AHid.dll in your folder!", "AHid.dll not found!", MessageBoxButtons.OK);
                Application.Exit();
            }

            


        }

        #endregion

        #region Messages OnDeviceChange
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /// Message WM_DEVICECHANGE : 
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        protected void Dlg_OnDeviceChange(ref Message m)
        {
            // Hands each device-change notification to the driver for both pipes, using the raw
            // message parameters.
            int ret = AHid_Attached(_pipe1, (int)m.WParam, (int)m.LParam);
            int ret2 = AHid_Attached(_pipe2, (int)m.WParam, (int)m.LParam);


            // Starts the delayed reconnect: status_timer ticks every 50 ms and acts on its 16th
            // tick, about 800 ms later. Further changes in that time do not reset the count,
            // because Start on a running timer leaves status_tick as it is.
            status_timer.Start();



        }
        #endregion
        #region Message OnDataReceived
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /// Message AHID_DATARECEIVED : 
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        int extract_bit(byte data, int position)
        {
            // Shift binds tighter than &, so this is (data >> position) & 1; for data 0x05 and
            // position 2 it gives 1.
            return data >> position & 1;
        }

        protected void Dlg_OnDataReceived(ref Message m)
        {
            // Every report resets the idle counter, so waittimer keeps postponing its dispatch
            // while data is still arriving.
            waittime = 0;
            // Reports are read as exactly 8 bytes, the report length used when both pipes were
            // registered.
            byte[] buffer = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            uint recCount = 0;

            // Read the data off the pipe
            int ret = AHid_Read(_pipe2, buffer, 8, ref recCount);
            int x = extract_bit(buffer[0], 0);
            // Only a successful read is recorded; a failed read is dropped, though it has already
            // reset waittime above.
            if (ret == AHID_OK)
            {
                string output = "";
                for (int i = 0; i < 8; i++)
                {
                    string a;

                    // In these four modes each byte is written as two-digit uppercase hex,
                    // otherwise as decimal; bytes 10 and 255 become "0A,FF" in the first case and
                    // "10,255" in the second.
                    if (ComClass.Mode == ComClass.ComMode.ReadABP || ComClass.Mode == ComClass.ComMode.ReadidAndSettings || ComClass.Mode == ComClass.ComMode.Readid || ComClass.Mode == ComClass.ComMode.AB200_100Data)
                        a = buffer[i].ToString("X02");
                    else
                        a = buffer[i].ToString();

                    // Each value is followed by a comma, and the trailing one is cut off below, so
                    // the eight bytes become one comma-separated line.
                    output = output + a + ",";
                }
                if (output.Length > 0)
                    output = output.Substring(0, output.Length - 1);
                    // This line runs after every successful read, not only under the length check
                    // above; with eight entries the string is never empty at that point anyway.
                    ComClass.Msg.Add(output);

                
            }
        }


        #endregion

        #region MessageLoop
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /// Message Loop (WndProc) : Filter Messages and call specific methods according to messages
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        protected override void WndProc(ref Message m)
        {
            // The custom handlers run first and base.WndProc is then called for every message, so
            // default processing still happens for the driver's messages too.
            switch (m.Msg)
            {
                case WM_CREATE:
                    {
                        Dlg_OnCreate(ref m);
                        break;
                    }

                case WM_DEVICECHANGE:
                    {
                        Dlg_OnDeviceChange(ref m);
                        break;
                    }

                case AHID_DATARECEIVED:
                    {
                        Dlg_OnDataReceived(ref m);
                        break;
                    }
            }

            // Always allow this form to handle its own windows messages
            base.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// Idle detector for HID replies. Once waittime exceeds 10 with no report resetting it, the
        /// timer stops, ComClass.GetData runs, and the code branches on ComClass.Mode to show a
        /// form, change screen or chain the next request.
        /// </summary>
        private void waittimer_Tick(object sender, EventArgs e)
        {
            waittime++;

            if (waittime > 10)
            {
                waittimer.Stop();

                // Called before the branches, which then read ComClass fields such as _DeviceName,
                // _ABPData and _ABPSetting.
                ComClass.GetData();

                if (ComClass.Mode == ComClass.ComMode.GetName)
                {
                    // An empty name sends the window back to Waiting, which also restarts
                    // Scan_timer.
                    if (ComClass._DeviceName == "")
                    {
                        ChangeMode(Mode.Waiting);
                    }
                    else
                    {
                        // Case-insensitive prefix test: a name starting with "WH" in any case
                        // selects Connected_watchbpO3, and any other non-empty name selects
                        // Connected_watchbpA200.
                        if (ComClass._DeviceName.ToUpper().StartsWith("WH"))
                        {
                            ChangeMode(Mode.Connected_watchbpO3);
                        }
                        else
                        {
                             ChangeMode(Mode.Connected_watchbpA200);
                        }
                    }
                }
                else if (ComClass.Mode == ComClass.ComMode.ReadidAndSettings)
                {
                    // Chained request: the counter is reset and waittimer restarted before the
                    // next ComClass call, so the reply to GetABPSettings is handled on a later
                    // pass of this handler.
                    waittime = 0;
                    waittimer.Start();
                    ComClass g = new ComClass();
                    g.GetABPSettings(_pipe1);
                }

                else if (ComClass.Mode == ComClass.ComMode.ReadSettings)
                {
                    // ShowDialog blocks until the report window is closed.
                    using (ReportForm f = new ReportForm())
                    {
                        f.ShowDialog();
                    }
                }
                else if (ComClass.Mode == ComClass.ComMode.Readid)
                {
                    // Same chaining as above, here following the Readid step with GetABPData.
                    waittime = 0;
                    waittimer.Start();
                    ComClass g = new ComClass();
                    g.GetABPData(_pipe1);
                }
                else if (ComClass.Mode == ComClass.ComMode.ReadABP)
                {
                    // Restores the text and enabled state that button3_Click changed to
                    // "Loading..." before it started the settings read.
                    button3.Text = LangClass.Device_Settings;
                    button3.Enabled = true;
                    using (SettingsForm f = new SettingsForm())
                    {
                        f.ShowDialog();
                    }
                }

                else if (ComClass.Mode == ComClass.ComMode.GetABPData)
                {
                    // Restores button2, which button2_Click disabled; this runs before the null
                    // check, so the button is usable again even when reading failed.
                    button2.Text = LangClass.Transfer_Data;
                    button2.Enabled = true;
                    if (ComClass._ABPData == null)
                    {
                        MessageBox.Show("Error reading data");
                        return;
                    }
                    // Without settings, a ReadSettings request is chained instead of showing the
                    // report; with both data and settings present, ReportForm opens directly.
                    if (ComClass._ABPSetting == null)
                    {
                        waittime = 0;
                        waittimer.Start();
                        ComClass g = new ComClass();
                        g.ReadSettings(_pipe1);
                    }
                    else
                     {
                        using (ReportForm f = new ReportForm())
                        {
                            f.ShowDialog();
                        }
                       
                    }
                   
                }
                else if (ComClass.Mode == ComClass.ComMode.AB200_100Data)
                {
                    
                    

                    if (ComClass._ABPData == null)
                    {
                        MessageBox.Show("Error reading data");
                        return;
                    }
                    // Animates the progress bar one step per second per record, with DoEvents
                    // keeping the window painted; 12 records take about 12 s, plus the 1.5 s pause
                    // below. Maximum equals the record count, so Value stays in range.
                    if (ComClass._ABPData != null && ComClass._ABPData.PressureList != null && ComClass._ABPData.PressureList.Count > 0)
                    {
                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = ComClass._ABPData.PressureList.Count;
                        progressBar1.Value = 1;
                        Application.DoEvents();
                        for (int i = 1; i <= ComClass._ABPData.PressureList.Count; i++)
                        {
                            progressBar1.Value = i;
                            Application.DoEvents();
                            Thread.Sleep(1000);
                        }
                    }
                    
                            

                    progressBar1.Value = ComClass._ABPData.PressureList.Count;
                    Application.DoEvents();
                    Thread.Sleep(1500);
                    // The XML carries the code typed in txt_userid and the records. Only a true
                    // result from PostData switches to zaxaro_success; otherwise the screen stays
                    // in zaxaro_progress.
                    string xml = GetXmlFromABPData();
                    if (PostData(xml))
                    {
                        ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                        // Invoke from the UI thread runs ChangeMode synchronously on that same
                        // thread.
                        this.Invoke(dlg1, Mode.zaxaro_success);
                    }
                }
            }
        }
        #region PostData
        #region PostData
        /// <summary>
        /// Posts data2send, URL-encoded, as the single form field "data". Returns true only when
        /// the response body, trimmed and lower-cased, equals "true"; any exception shows a message
        /// box and returns false.
        /// </summary>
        private bool PostData(string data2send)
        {
            try
            {
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create("https://www.bp-portal.example/vallerix-import");
                // URL encoding keeps characters such as & and = inside the XML from splitting the
                // form body.
                string format = "data=" + WebUtility.UrlEncode(data2send);
                byte[] postBytes = System.Text.Encoding.UTF8.GetBytes(format);

                httpWReq.Method = "POST";
                httpWReq.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is the byte count of the UTF-8 body, not its character count,
                // since non-ASCII characters take more than one byte.
                httpWReq.ContentLength = postBytes.Length;

                using (Stream stream = httpWReq.GetRequestStream())
                {
                    stream.Write(postBytes, 0, postBytes.Length);
                }
                string result;
                using (HttpWebResponse response = (HttpWebResponse)httpWReq.GetResponse())
                    result = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();
                if (result.Trim().ToLower() == "true")
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // A name-resolution failure gets a fixed Greek message. Other errors show the
                // exception text, including HTTP error statuses, which GetResponse raises as
                // WebException.
                if (ex is WebException webEx && webEx.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    MessageBox.Show("Αποτυχία επικοινωνίας");
                }
                else
                    MessageBox.Show(ex.Message);
                return false;

                
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Builds the upload XML with root "Vallerix": one info node holding the patient code, then
        /// one data node per pressure record, each field handed to XmlCreator as a name|value
        /// string.
        /// </summary>
        private string GetXmlFromABPData()
        {
            XmlCreator cr = new XmlCreator("Vallerix");
            List<string> nodes = new List<string>();
            nodes.Add("patientid|" + txt_userid.Text);
            cr.CreateNodes("info", nodes.ToArray());
            List<string> childnodes;
            foreach (Pressure p in ComClass._ABPData.PressureList)
            {
                // Records whose date is still in year 1, the year of default(DateTime), are
                // skipped, so entries without a date are not uploaded.
                if (p.date.Year == 1) continue;
                childnodes = new List<string>();
                // The date is written with DateTime's default ToString, so its text follows the
                // current culture.
                childnodes.Add("date|" + p.date);
                childnodes.Add("diastole|" + p.diastole);
                childnodes.Add("systole|" + p.systole);
                childnodes.Add("pulse|" + p.pulse);
                childnodes.Add("mam|" + p.MAM);
                cr.CreateNodes("data", childnodes.ToArray());
            }
            // Xmlclose is called before MyXml is read; ReadAndExport keeps the same order with
            // ZaxaroXml.
            cr.Xmlclose();
            return cr.MyXml;
        }
        /// <summary>
        /// Delayed reconnect started by Dlg_OnDeviceChange. After 16 ticks of 50 ms it stops,
        /// resets status_tick and asks the device for its name, calling Connect first only while
        /// connected is false.
        /// </summary>
        private void status_timer_Tick(object sender, EventArgs e)
        {
            status_tick++;
            if (status_tick > 15)
            {
                status_timer.Stop();
                status_tick = 0;
                if (!connected)
                {
                    Connect();
                    waittime = 0;
                    waittimer.Start();
                    // waittimer is started before GetName, so the reply is picked up by
                    // waittimer_Tick once reports stop arriving.
                    ComClass g = new ComClass();
                    g.GetName(_pipe1);
                }
                else
                {
                    //if already connected check if still connected and if not again beg
                    waittime = 0;
                    waittimer.Start();
                    ComClass g = new ComClass();
                    g.GetName(_pipe1);
                }
            }
        }
        /// <summary>
        /// Registers two pipes to the same device with 8-byte reports, one output-type and one
        /// input-type, and checks each with AHid_Find. A pipe that is not found is deregistered and
        /// set back to 0.
        /// </summary>
        private void Connect()
        {
            try
            {
                // Both registrations use the same vendor and product IDs, interface -1 and report
                // id 0, so the two pipes address one device with opposite report types.
                AHid_Register(ref MainForm._pipe1, 0x04b4, 0x5500, -1, 0x00, 8, AHID_REP_TYPE_INT_OUT);
                int retval;
                retval = AHid_Find(MainForm._pipe1);
                if (retval == MainForm.AHID_OK)
                {
                    connected = true;
                }
                else
                {
                    connected = false;
                    AHid_Deregister(MainForm._pipe1);
                    MainForm._pipe1 = 0;
                }

                AHid_Register(ref _pipe2, 0x04b4, 0x5500, -1, 0x00, 8, AHID_REP_TYPE_INT_IN);
                retval = AHid_Find(_pipe2);
                if (retval == MainForm.AHID_OK)
                {
                    // connected ends true if either pipe is found, because a success here
                    // overrides the false set after a failed _pipe1.
                    connected = true;
                }
                else
                {
                    AHid_Deregister(_pipe2);
                    _pipe2 = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Central screen switch. It first resets the shared controls to the device-found look (OK
        /// button hidden, transfer button shown, usb icon, compatible-device text, narrower message
        /// panel), then applies the visibility for the given state. Callers off the UI thread go
        /// through Invoke.
        /// </summary>
        private void ChangeMode(Mode mode)
        {
            currentMode = mode;
            button_OK.Visible = false;
            btn_transfer.Visible = true;
            pictureBox_inside_panel.Image = Resources.usb;
            label_inside_panel.Text = LangClass.Compatible_device_found;
            // Only zaxaro_success changes this position and size, widening the panel to 445
            // pixels; every other state gets the 324-pixel panel at x 175.
            panel_message.Location = new Point(175, 48);
            panel_message.Size = new Size(324, 72);

            switch (mode)
            {
                case Mode.Waiting:
                    found_device_panel.Visible = false;
                    found_watchbp03_panel.Visible = false;
                    waiting_panel.Visible = true;
                    // Docking to Fill makes the chosen panel cover the client area, whatever
                    // position the designer gave it.
                    waiting_panel.Dock = DockStyle.Fill;
                    label_message_1.Text = LangClass.Enter_your_password;
                    label_message_2.Text = LangClass.The_measurements_will_be_automatically_transferred;
                    label_message_1.Visible = false;
                    label_message_2.Visible = false;
                    // Within ChangeMode, Waiting is the only state that starts Scan_timer; both
                    // connected HID states stop it.
                    Scan_timer.Start();
                    break;
                case Mode.Connected_watchbpO3:
                    Scan_timer.Stop();
                    waiting_panel.Visible = false;
                    found_device_panel.Visible = false;
                    found_watchbp03_panel.Visible = true;
                    found_watchbp03_panel.Dock = DockStyle.Fill;
                    break;
                case Mode.Connected_watchbpA200:
                    // Marks the HID upload path; btn_transfer_Click checks this flag together with
                    // currentMode.
                    Piesometro = true;
                    Scan_timer.Stop();
                    txt_userid.Visible = true;
                    waiting_panel.Visible = false;
                    found_watchbp03_panel.Visible = false;
                    found_device_panel.Visible = true;
                    found_device_panel.Dock = DockStyle.Fill;
                    label_message_1.Visible = true;
                    break;
                // zaxaro_found leaves Scan_timer alone; CheckDevice stops the timer itself right
                // after switching here.
                case Mode.zaxaro_found:
                    txt_userid.Visible = true;
                    waiting_panel.Visible = false;
                    found_watchbp03_panel.Visible = false;
                    found_device_panel.Visible = true;
                    found_device_panel.Dock = DockStyle.Fill;
                    label_message_1.Visible = true;
                    break;
                case Mode.zaxaro_wrong:
                    // errorindex 0 keeps btn_transfer visible so the code can be typed again; 1
                    // and 2 hide it, and the callers then invoke Sbtn to show it again.
                    if (errorindex == 0)
                    {
                        label_message_1.ForeColor = Color.Red;
                        label_message_2.ForeColor = Color.Red;
                        label_message_1.Text = LangClass.The_password_you_entered_is_incorrect;
                        label_message_2.Text = LangClass.Please_try_again;
                        label_message_1.Visible = true;
                        label_message_2.Visible = true;
                        btn_transfer.Visible = true;
                        txt_userid.Visible = true;
                        label_message_1.Visible = true;
                    }
                    if (errorindex == 1)
                    {
                        label_message_1.ForeColor = Color.Red;
                        label_message_2.ForeColor = Color.Red;
                        label_message_1.Text = LangClass.The_communication_with_the_device_was_interrupted;
                        label_message_2.Text = LangClass.Please_connect_the_device_and_try_again;
                        label_message_1.Visible = true;
                        label_message_2.Visible = true;
                        btn_transfer.Visible = false;
                        txt_userid.Visible = true;
                    }
                    if (errorindex == 2)
                    {
                        label_message_1.ForeColor = Color.Red;
                        label_message_2.ForeColor = Color.Red;
                        label_message_1.Text = LangClass.Communication_with_the_server_was_interrupted;
                        label_message_2.Text = LangClass.Please_try_again_in_a_few_minutes;
                        label_message_1.Visible = true;
                        label_message_2.Visible = true;
                        btn_transfer.Visible = false;
                        txt_userid.Visible = false;
                    }
                    progressBar1.Visible = false;
                    txt_userid.Focus();
                    break;
                // Shows the progress texts and bar; DoEvents lets the new texts paint before long
                // blocking work. Maximum comes from _total, the last serial summary; the HID path
                // sets its own Maximum later in waittimer_Tick.
                case Mode.zaxaro_progress:
                    label_message_1.ForeColor = Color.Black;
                    label_message_2.ForeColor = Color.Black;
                    label_message_1.Text = LangClass.The_measurements_are_being_transferred_to_your_account;
                    label_message_2.Text = LangClass.The_process_can_take_several_minutes;
                    label_message_1.Visible = true;
                    label_message_2.Visible = true;
                    Application.DoEvents();
                    txt_userid.Visible = btn_transfer.Visible = false;
                    progressBar1.Visible = true;
                    progressBar1.Maximum = _total;
                    btn_transfer.Visible = false;

                    break;
                case Mode.zaxaro_success:
                    btn_transfer.Visible = false;
                    label_message_1.Visible = false;
                    label_message_2.Visible = false;
                    label_message_1.Visible = false;
                    btn_transfer.Visible = txt_userid.Visible = false;
                    progressBar1.Visible = false;
                    txt_userid.Focus();
                    button_OK.Visible = true;

                    // Switches the message panel to the check icon and the completion text and
                    // widens it, replacing what the reset at the top of this method set.
                    pictureBox_inside_panel.Image = Resources.check;
                    label_inside_panel.Text = LangClass.Data_transfer_is_complete;
                    panel_message.Location = new Point(115, 48);
                    panel_message.Size = new Size(445, 72);
                    break;

            }
        }

        /// <summary>
        /// Starts the settings read. It shows "Loading...", disables the button, repaints with
        /// DoEvents and starts the idle timer before ReadidAndSettings, so the reply is handled by
        /// waittimer_Tick, which re-enables the button in its ReadABP branch.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
           
            try
            {
                
                button3.Text = "Loading...";
                button3.Enabled = false;
                Application.DoEvents();
                waittime = 0;
                waittimer.Start();
                ComClass v = new ComClass();
                v.ReadidAndSettings(_pipe1);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message);
            }
            finally
            {
               
            }
        }
        /// <summary>
        /// Asks for confirmation, then sends ClearData with the stored patient id through _pipe1,
        /// with waittimer started to handle the reply.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(LangClass.Clear_data, "Vallerix", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == System.Windows.Forms.DialogResult.Yes)
            {
                waittime = 0;
                waittimer.Start();
                ComClass v = new ComClass();
                v.ClearData(_pipe1, ComClass._PatientID);
            }
        }
        /// <summary>
        /// Starts the data transfer. With no stored patient id, Readid is sent first and
        /// waittimer_Tick chains GetABPData; otherwise GetABPData is sent straight away.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
        
            button2.Text = "Loading...";
            button2.Enabled = false;
            Application.DoEvents();
            waittime = 0;
            waittimer.Start();

         

            if (string.IsNullOrEmpty(ComClass._PatientID))
            {
                ComClass g = new ComClass();
                g.Readid(_pipe1);
            }
            else
            {
                ComClass g = new ComClass();
                g.GetABPData(_pipe1);
            }
        }

        /// <summary>
        /// Converts each character to a byte by its character code: 'A' forms "0x41", keeps "41"
        /// and parses it back as 65. A character above code 255 makes Convert.ToByte throw
        /// OverflowException.
        /// </summary>
        private byte[] GetBarcode(string data)
        {
            byte[] arr = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                var hex = "0x" + Convert.ToByte(data[i]).ToString("x2");
                arr[i] = Convert.ToByte(Convert.ToUInt32(hex.Substring(2), 16));
            }
            return arr;
        }
        /// <summary>
        /// Sets the title from the first two dot-separated parts of the file version, then loads
        /// the settings and language, shows Waiting and checks for updates.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
            string version = fileVersionInfo.FileVersion;
            string[] versions = version.Split(new char[] { '.' });
            this.Text = "Hypertension Diabetes Corner Ver " + versions[0] + "." + versions[1];

            ProgramSettingsForm.ReadSettings();
            try
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which applies the language
                // and rewrites settings.txt. A missing lang entry (Find returns null), a
                // non-numeric value or an out-of-range index throws, and the catch falls back to
                // index 0.
                comboBox_lang.SelectedIndex = Convert.ToInt32((ProgramSettingsForm.ListOfSettings.Find(o => o.property == "lang")).value);
            }
            catch { comboBox_lang.SelectedIndex = 0; }
            // ChangeMode(Waiting) also starts Scan_timer, which the designer has already enabled.
            ChangeMode(Mode.Waiting);
            // If the user accepts the update prompt, the application exits from within Load.
            check4Updates();
        }

        /// <summary>
        /// Opens the portal site in the default browser through the shell.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.bp-portal.example");
        }

        /// <summary>
        /// Hover, move and leave together keep a hand cursor over the clickable logo and restore
        /// the default when it leaves.
        /// </summary>
        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        /// Used with Invoke so that Sbtn runs on the UI thread after error states that hid
        /// btn_transfer.
        /// </summary>
        public delegate void ShowButton();
        public void Sbtn()
        {
            btn_transfer.Visible = true;
        }

        /// <summary>
        /// Runs every 5 s while the window waits: it stops itself, probes the serial ports and
        /// restarts unless a device was found. When usethread is true the probe runs on a worker
        /// and the timer restarts at once.
        /// </summary>
        private void Scan_timer_Tick(object sender, EventArgs e)
        {
            Scan_timer.Stop();
            if (usethread)
            {
                // The worker has no completion handler; CheckDevice reaches the screen through
                // Invoke.
                System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += new System.ComponentModel.DoWorkEventHandler(CheckDevice_DoWork);
                worker.RunWorkerAsync();
            }
            else
            {
                // On the UI thread the window does not respond during the probe, which costs about
                // 1.1 s for each port that stays silent.
                if (CheckDevice())
                    return; // found: CheckDevice stopped the scan
            }
            Scan_timer.Start();
        }

        private void CheckDevice_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            CheckDevice();
        }

        /// <summary>
        /// Opens the port at 9600 baud, 8 data bits, no parity and one stop bit, sends the fixed
        /// five-byte summary request and reads up to 11 bytes. Returns true when the little-endian
        /// total in bytes 6 and 7 is above 0, and then stores bytes 4 and 5 in _total.
        /// </summary>
        bool GetSumRecords(string port)
        {
            try
            {
                myport = new SerialPort();

                if (myport.IsOpen)
                    myport.Close();

                myport.BaudRate = 9600;
                myport.DataBits = 8;
                myport.Parity = System.IO.Ports.Parity.None;
                myport.PortName = port;
                myport.ReadTimeout = 1000;
                myport.WriteTimeout = 1000;
                myport.StopBits = System.IO.Ports.StopBits.One;
                myport.WriteBufferSize = 2048;

                // The last byte is the low 8 bits of the sum of the first four, the rule
                // GetByteArray applies to its own commands.
                byte[] temp = { 0xB0, 0x07, 0x00, 0x00, 0xB7 };

                myport.Open();

                myport.Write(temp, 0, temp.Length);

                System.Threading.Thread.Sleep(delay);

                byte[] readbuffer = new byte[11];

                // A port with nothing attached raises TimeoutException after 1000 ms, which the
                // catch below turns into false.
                int bytesread = myport.Read(readbuffer, 0, readbuffer.Length);

                // Example: bytes 4 to 7 of 0x0A, 0x00, 0x0C, 0x00 give index 10 and total 12, so
                // the method returns true and _total becomes 10.
                var index = (readbuffer[5] << 8) + readbuffer[4];
                var total = (readbuffer[7] << 8) + readbuffer[6];
                if (total > 0)
                {
                    _total = index;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (myport != null) myport.Close();
                return false;
            }
            finally
            {
                // Dispose runs on every path, including after the returns above.
                if (myport != null) myport.Dispose();
            }

        }
        /// <summary>
        /// Probes the port names in turn and stops at the first for which GetSumRecords succeeds,
        /// storing it in portname and switching to zaxaro_found. With no hit it switches to Waiting
        /// and returns false; a port that answers but reports a total of 0 counts as no hit.
        /// </summary>
        private bool CheckDevice()
        {
            theSerialPortNames = System.IO.Ports.SerialPort.GetPortNames();
            for (int i = 0; i < theSerialPortNames.Length; i++)
            {
                if (GetSumRecords(theSerialPortNames[i]) == true)
                {
                    portname = theSerialPortNames[i];
                    ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                    this.Invoke(dlg1, Mode.zaxaro_found);
                    // The stop is issued directly and again through Invoke, so it is also applied
                    // on the UI thread when this runs on a worker.
                    Scan_timer.Stop();
                    MethodInvoker stopTimer = new MethodInvoker(() =>
                    {
                        Scan_timer.Stop();
                    });
                    this.Invoke(stopTimer);
                    return true;
                }
            }
            // ChangeMode(Waiting) restarts Scan_timer, so callers get scanning back after a miss.
            ChangeStatusDelegate dlg2 = new ChangeStatusDelegate(ChangeMode);
            this.Invoke(dlg2, Mode.Waiting);
            return false;
        }

        /// <summary>
        /// Requires a non-blank code, then picks the path: the HID upload when Piesometro is set
        /// and the screen is Connected_watchbpA200 or zaxaro_wrong, otherwise the serial export.
        /// </summary>
        private void btn_transfer_Click(object sender, EventArgs e)
        {
            try
            {
                if (txt_userid.Text.Trim() == "")
                {
                    MessageBox.Show("Παρακαλώ δώστε κωδικό ασθενή");
                    return;
                }

                if (Piesometro == true && (currentMode == Mode.zaxaro_wrong || currentMode == Mode.Connected_watchbpA200))
                {
                        // Asks the server whether the code is valid. A reply body other than
                        // "true" after trimming and lower-casing leads to zaxaro_wrong with
                        // errorindex 0; network errors propagate to the catch below and show their
                        // text.
                        HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create("https://bp-portal.example/vallerix-checkuser");
                        string format = "code=" + WebUtility.UrlEncode(txt_userid.Text.Trim());
                        byte[] postBytes = System.Text.Encoding.UTF8.GetBytes(format);

                        httpWReq.Method = "POST";
                        httpWReq.ContentType = "application/x-www-form-urlencoded";
                        httpWReq.ContentLength = postBytes.Length;

                        using (Stream stream = httpWReq.GetRequestStream())
                        {
                            stream.Write(postBytes, 0, postBytes.Length);
                        }
                        string result;
                        using (HttpWebResponse response = (HttpWebResponse)httpWReq.GetResponse())
                            result = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();

                        if (result.Trim().ToLower() != "true")
                        {
                            errorindex = 0;
                            ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                            this.Invoke(dlg1, Mode.zaxaro_wrong);
                            return;
                        }
                        ChangeStatusDelegate dlg2 = new ChangeStatusDelegate(ChangeMode);
                        this.Invoke(dlg2, Mode.zaxaro_progress);
                        Piesometro = true;
                        waittime = 0;
                        // The upload continues in the AB200_100Data branch of waittimer_Tick, once
                        // the device's reports stop arriving.
                        waittimer.Start();
                        ComClass v = new ComClass();
                    
                        v.GetAB200_100Data(_pipe1);

                        return;
                }
                else
                    Piesometro = false;

                if (usethread)
                {
                    System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
                    worker.DoWork += new System.ComponentModel.DoWorkEventHandler(ReadAndExport_DoWork);
                    worker.RunWorkerAsync();
                }
                else
                {
                    // While usethread is false, ReadAndExport blocks the UI thread; its ChangeMode
                    // calls still go through Invoke, which runs them directly on that thread.
                    ReadAndExport();
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void ReadAndExport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ReadAndExport();
        }
        /// <summary>
        /// Builds the five-byte read command for a record: two fixed bytes, the index as low byte
        /// then high byte, and the low 8 bits of the sum. For index 300, a is 45, byte 2 gets "2C"
        /// (44) and byte 3 gets "1", which is 300 split as 0x2C and 0x01; index 256 gives 0 and 1.
        /// </summary>
        byte[] GetByteArray(int index)
        {
            byte[] ret = new byte[5];
            ret[0] = (HexEncoding.HexToByte("B0"));
            ret[1] = (HexEncoding.HexToByte("07"));
            if (index <= 255)
            {
                ret[2] = (HexEncoding.HexToByte(index.ToString("X")));
                ret[3] = (HexEncoding.HexToByte("00"));
            }
            else
            {
                int a = (index - 255);

                ret[2] = (HexEncoding.HexToByte(((a - 1) % 256).ToString("X")));
                ret[3] = (HexEncoding.HexToByte((1 + (a - 1) / 256).ToString("X")));
            }
            ret[4] = (byte)(0xFF & (ret[0] + ret[1] + ret[2] + ret[3]));

            return ret;

        }
        /// <summary>
        /// Sends the command for one record, decodes the 11-byte reply and appends a MeasureRec
        /// node with date, blood sugar value and meal flag to ZaxaroXml. After showing any
        /// exception it returns false.
        /// </summary>
        bool ReadDataFromDevice(SerialPort myport, int index)
        {
            try
            {
                if (myport.IsOpen)
                    myport.Close();

                myport.Open();

                byte[] readbuffer = new byte[11];

                byte[] outbuffer = this.GetByteArray(index);

                myport.Write(outbuffer, 0, outbuffer.Length);

                System.Threading.Thread.Sleep(delay);

                int bytesread = myport.Read(readbuffer, 0, readbuffer.Length);


                // The day is built from two bits of byte 5 (worth 0, 4, 8 or 12) and two bits of
                // byte 4 (0 to 3), plus 1. Byte 5 = 0x80 and byte 4 = 0x43 give 8 + 1 + 1 = 10,
                // and the month is (0x43 & 31) + 1 = 4.
                int bits2 = (readbuffer[5] & 192) >> 4;
                int bits3 = (readbuffer[4] & 192) >> 6;

                int day = bits2 + bits3 + 1;
                int month = (readbuffer[4] & 31) + 1;

                int hour = readbuffer[5] & 31;
                int minute = readbuffer[6] & 63;
                int year = (readbuffer[7] & 127) + 2000;
                // A 10-bit value, from 0 to 1023: the low two bits of byte 8 above the eight bits
                // of byte 9. Byte 8 = 0x29 and byte 9 = 0x10 give 256 + 16 = 272.
                int BloodSugar = ((readbuffer[8] & 3) << 8) + readbuffer[9];

                // BitArray puts the least significant bit at index 0, so bits[3] and bits[5] are
                // masks 0x08 and 0x20 of byte 8. 0x29 has both set and gives meal type 1, bit 3
                // alone gives 0, and any other pattern leaves -1.
                var bitArray = new System.Collections.BitArray(new byte[] { readbuffer[8] });
                var bits = bitArray.Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();

                int mealtype = -1;
                if (bits[3] == 1 && bits[5] == 0) mealtype = 0;
                else if (bits[3] == 1 && bits[5] == 1) mealtype = 1;
                List<string> childnodes;

                childnodes = new List<string>();
                // The date text runs year-day-month, with numbers that are not zero-padded.
                childnodes.Add("ReadingDate|" + year + "-" + day + "-" + month + " " + hour + ":" + minute + ":00");
                childnodes.Add("BloodSugar|" + BloodSugar);
                childnodes.Add("Meal|" + mealtype);
                
                ZaxaroXml.CreateNodes("MeasureRec", childnodes.ToArray());
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                if (myport != null) myport.Close();
                return false;
            }
            finally
            {
                if (myport != null) myport.Dispose();
            }
        }
        /// <summary>
        /// Serial export started from btn_transfer_Click. It checks the code with the SOAP service,
        /// finds the device port, reads the record count, reads records 1 to count into ZaxaroXml,
        /// then sends the XML Base64-encoded with TransmitData. Each failure sets errorindex and
        /// switches to zaxaro_wrong through Invoke.
        /// </summary>
        private void ReadAndExport()
        {
            try
            {
                string ret = "";
                try
                {
                    SoapClient = new DataTelrirel(true);
                    ret = SoapClient.UserExists(txt_userid.Text);
                }
                catch (Exception ex)
                {
                    // Any exception while creating the client or calling UserExists is treated as
                    // a server failure.
                    errorindex = 2;
                    ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                    this.Invoke(dlg1, Mode.zaxaro_wrong);
                    ShowButton btn = new ShowButton(Sbtn);
                    this.Invoke(btn);
                    return;
                }

                if (ret.Trim().ToLower() != "true")
                {
                    errorindex = 0;
                    ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                    this.Invoke(dlg1, Mode.zaxaro_wrong);
                    return;
                }
                // On success CheckDevice has already switched to zaxaro_found; on failure it has
                // switched to Waiting, and scanning is restarted here.
                if (!CheckDevice())
                {
                    MethodInvoker startTimer = new MethodInvoker(() =>
                    {
                        Scan_timer.Start();
                    });
                    this.Invoke(startTimer);
                    return;
                }

                myport = new SerialPort();
                if (myport.IsOpen)
                    myport.Close();

                myport.BaudRate = 9600;
                myport.DataBits = 8;
                myport.Parity = System.IO.Ports.Parity.None;
                myport.PortName = portname;
                myport.ReadTimeout = 1000;
                myport.WriteTimeout = 1000;
                myport.StopBits = System.IO.Ports.StopBits.One;
                myport.WriteBufferSize = 2048;

                byte[] temp = { 0xB0, 0x07, 0x00, 0x00, 0xB7 };

                myport.Open();

                myport.Write(temp, 0, temp.Length);

                System.Threading.Thread.Sleep(delay);

                byte[] readbuffer = new byte[11];

                int bytesread = myport.Read(readbuffer, 0, readbuffer.Length);
                // Only the little-endian index in bytes 4 and 5 is used here; the total in bytes 6
                // and 7 was already checked by GetSumRecords during CheckDevice.
                int index = (readbuffer[5] << 8) + readbuffer[4];


                ChangeStatusDelegate dlg2 = new ChangeStatusDelegate(ChangeMode);
                this.Invoke(dlg2, Mode.zaxaro_progress);
                ZaxaroXml = new XmlCreator("TELRIREL");
                // Records are requested by number from 1 to index, and progressBar1 follows i.
                for (int i = 1; i <= index; i++)
                {
                    progressBar1.Value = i;
                    // A failed record stops the export with errorindex 1; the port and client are
                    // released before the state change.
                    if (!ReadDataFromDevice(myport, i))
                    {
                        if (myport != null)
                        {
                            if (myport.IsOpen) myport.Close();
                            myport.Dispose();
                        }
                        if (SoapClient != null) SoapClient.Dispose();
                        errorindex = 1;
                        ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                        this.Invoke(dlg1, Mode.zaxaro_wrong);
                        ShowButton btn = new ShowButton(Sbtn);
                        this.Invoke(btn);
                        return;
                    }
                  
                }
                ZaxaroXml.Xmlclose();

                // ASCII encoding turns any non-ASCII character into '?', and Base64 then carries
                // the bytes as plain text in the SOAP call.
                byte[] xmlBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(ZaxaroXml.MyXml);

                string base64Xml = System.Convert.ToBase64String(xmlBytes);


                try
                {
                    ret = SoapClient.TransmitData(txt_userid.Text, base64Xml);
                }
                catch (Exception ex)
                {
                    errorindex = 2;
                    ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                    this.Invoke(dlg1, Mode.zaxaro_wrong);
                    ShowButton btn = new ShowButton(Sbtn);
                    this.Invoke(btn);
                    return;
                }

                // Only a trimmed, lower-cased "true" counts as success; any other reply is shown
                // as a server failure with errorindex 2.
                if (ret.Trim().ToLower() == "true")
                {

                    ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                    this.Invoke(dlg1, Mode.zaxaro_success);
                }
                else
                {
                    errorindex = 2;
                    ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                    this.Invoke(dlg1, Mode.zaxaro_wrong);
                    ShowButton btn = new ShowButton(Sbtn);
                    this.Invoke(btn);
                }




                
            }
            catch (Exception ex)
            {
                // A serial timeout shows a fixed Greek message without changing the screen, a
                // connection failure to the server becomes errorindex 2, and other errors show
                // their text.
                if (ex is TimeoutException)
                    MessageBox.Show("Αποτυχία επικοινωνίας με την συσκευή");
                else if (ex is WebException webEx && webEx.Status == WebExceptionStatus.ConnectFailure)
                {
                    errorindex = 2;
                    ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
                    this.Invoke(dlg1, Mode.zaxaro_wrong);
                    ShowButton btn = new ShowButton(Sbtn);
                    this.Invoke(btn);
                }
                else
                    MessageBox.Show(ex.Message);
                if (myport != null) myport.Close();
                if (SoapClient != null) SoapClient.Dispose();
            }
            finally
            {
                if (myport != null) myport.Dispose();
                if (SoapClient != null) SoapClient.Dispose();
            }
        }

        /// <summary>
        /// Returns to Waiting for a new transfer and probes the ports at once rather than waiting
        /// up to 5 s for Scan_timer.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            ChangeStatusDelegate dlg1 = new ChangeStatusDelegate(ChangeMode);
            this.Invoke(dlg1, Mode.Waiting);
            if (!CheckDevice())
                Scan_timer.Start();
        }
        
        /// <summary>
        /// Index 0 selects Greek and any other index, -1 included, English. The texts are updated
        /// before the -1 check, after which settings.txt beside the executable is overwritten with
        /// the single line "lang=N".
        /// </summary>
        private void comboBox_lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            LangClass.currentlang = comboBox_lang.SelectedIndex==0?LangClass.Lang.GR:LangClass.Lang.EN;
            ChangeLang();

            try
            {
                if (comboBox_lang.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select lang");
                    return;
                }
                string executablePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                var exeLocation = System.IO.Path.GetDirectoryName(executablePath);
                using (StreamWriter f = new StreamWriter(exeLocation + "\\settings.txt", false, System.Text.Encoding.UTF8))
                {
                    f.WriteLine("lang=" + comboBox_lang.SelectedIndex);
                    f.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }



        }

        /// <summary>
        /// Reapplies every text from LangClass for the current language, including those ChangeMode
        /// may have replaced, and swaps the logo image to match the language.
        /// </summary>
        private void ChangeLang()
        {
            label1.Text = LangClass.connect_device;
            label5.Text = LangClass.Compatible_WatchBPO3_device_found;
            button2.Text = LangClass.Transfer_Data;
            button3.Text = LangClass.Device_Settings;
            button4.Text = LangClass.Clear_Memory;
            button_OK.Text = LangClass.New_Transfer;
            label_message_1.Text = LangClass.Enter_your_password;
            btn_transfer.Text = LangClass.Transfer;
            label_message_2.Text = LangClass.The_measurements_will_be_automatically_transferred;
            settingsToolStripMenuItem.Text = LangClass.Settings;
            aboutToolStripMenuItem.Text = LangClass.About;
            
            if (LangClass.currentlang == LangClass.Lang.GR)
                pictureBox2.Image = Resources.visit_el;
            else
                pictureBox2.Image = Resources.visit_en;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutForm f = new AboutForm())
            {
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Asks UpdDll whether a newer file is listed. If the user agrees, it starts upd.exe with
        /// the list address and the executable name as two space-separated arguments, then exits.
        /// </summary>
        public void check4Updates()
        {
            UpdDll.Update up = new Update("http://bp-portal.example/software/list_of_files.txt", "Vallerix.exe");
            if (up.Check4Updates() == true)
            {
                DialogResult res = MessageBox.Show(LangClass.update, LangClass.update_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    string[] args = { @"http://bp-portal.example/software/list_of_files.txt", "Vallerix.exe" };
                    System.Diagnostics.Process.Start("upd.exe", String.Join(" ", args));
                    Application.Exit();
                }
                
            }
        }

        /// <summary>
        /// ShowDialog blocks until the settings window is closed.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ProgramSettingsForm f = new ProgramSettingsForm())
            {
                f.ShowDialog();
            }
        }
    }
}
