/*
 * Detects a measuring device on the serial ports, reads its stored records and sends them, as
 * Base64-encoded XML, through DataTelrirel under a code the user types, showing each stage on one
 * bilingual form. A 5-second WinForms timer, the form's Load event and the OK button run
 * CheckDevice, which asks each port for its record count through GetSumRecords and switches to
 * code entry when a port answers. The Transfer button or the Enter key runs ReadAndExport,
 * normally on a BackgroundWorker. ReadAndExport checks the code, rescans, reads the records one by
 * one through ReadDataFromDevice into an XmlCreator and calls TransmitData. Every ChangeStatus
 * call goes through Invoke, and the fields myport, portname, _total and errorindex carry state
 * between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Net;
using System.Web.Services;


namespace Vallerix
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Screens that ChangeStatus can show: the hidden panel while scanning, code entry, an
        /// error picture, transfer progress and the success picture.
        /// </summary>
        public enum Status
        {
            waiting,
            insert,
            wrong,
            progress,
            success            

        }
        /// <summary>
        /// Display language; GR is the first member, so currentlang starts as GR until pc_EN_Click
        /// changes it.
        /// </summary>
        private enum Lang
        {
            GR,
            EN
        }

        /// <summary>
        /// Signature of Sbtn, so that a worker thread can run it through Invoke to reveal the OK
        /// button.
        /// </summary>
        public delegate void ShowButton();

        /// <summary>
        /// Signature of ChangeStatus, so that worker code can pass a Status through Invoke with an
        /// object array.
        /// </summary>
        public delegate void ChangeStatusDelegate(Status st);
        /// <summary>
        /// Milliseconds each serial exchange sleeps between writing a request and reading the
        /// reply, giving the device time to answer.
        /// </summary>
        private int delay = 100;
        /// <summary>
        /// Port used by GetName, GetDateTime and ReadAndExport; CheckDevice overwrites it with the
        /// first port that reports records.
        /// </summary>
        private String portname = "COM1";
        string[] theSerialPortNames;
        /// <summary>
        /// When true, scanning and transfer run on BackgroundWorker threads so the form stays
        /// responsive; when false they run on the UI thread.
        /// </summary>
        bool usethread = true;
        /// <summary>
        /// Record count from the last successful GetSumRecords; ChangeStatus uses it as the
        /// progress bar maximum.
        /// </summary>
        int _total = 0;
        /// <summary>
        /// Shared port field that each serial method replaces with a new SerialPort;
        /// Form2_FormClosing closes whichever one it holds last.
        /// </summary>
        SerialPort myport = null;
        DataTelrirel SoapClient = null;
        List<string> listdata;
        /// <summary>
        /// Collects one MeasureRec node per record during ReadAndExport; it is created anew for
        /// each transfer.
        /// </summary>
        private  XmlCreator newxml;
        System.Threading.Timer newtimer;
        /// <summary>
        /// Chooses the layout of the wrong screen: 0 keeps the code box for a retry, while 1
        /// (device read failed) and 2 (service call failed) hide it and rely on the OK button.
        /// </summary>
        int errorindex = 0;
        /// <summary>
        /// Each GR_/EN_ pair holds the Greek and English text of one control; the click handlers
        /// and ChangeStatus pick a string by currentlang.
        /// </summary>
        string GR_lbl_autotransfer = "Οι μετρήσεις θα μεταφερθούν αυτόματα στον λογαριασμό σας";
        string EN_lbl_autotransfer = "The measurements will be automatically transferred to your account";


        string GR_transfer = "Μεταφορά";
        string EN_transfer = "Transfer";

        string GR_lbl_detect = "Εντοπίστηκε συμβατή συσκευή με";
        string EN_lbl_detect = "compatible device has been detected with";

        string GR_lbl_records = "εγγραφές";
        string EN_lbl_records = "records";

        string GR_lbl_code_transfer = "Εισάγετε τον κωδικό σας και πατήστε μεταφορά";
        string EN_lbl_code_transfer = "Please enter your password and click \"Transfer\"";

        string GR_lbl_minutes = "Οι μετρήσεις σας μεταφέρονται. Η διαδικασία μπορεί να διαρκέσει μερικά λεπτά.";
        string EN_lbl_minutes = "The measurements are being transferred. The proccess may take several minutes.";

        string GR_lbl_failure = "Αποτυχία επικοινωνίας με την συσκευή";
        string EN_lbl_failure = "Failed to communicate with the device";

        string GR_lbl_enter_id = "Παρακαλώ δώστε κωδικό ασθενή";
        string EN_lbl_enter_id = "Please enter your password";

        /// <summary>
        /// Set only by the flag pictures; read wherever text or message boxes depend on the
        /// language.
        /// </summary>
        Lang currentlang;

        
        
        public Form2()
        {
            this.InitializeComponent();
              // Initial port list; CheckDevice fetches a fresh list on every scan, so devices
              // plugged in later are still found.
              theSerialPortNames = SerialPort.GetPortNames();

            // Makes the whole label text one link whose LinkData is that same text, which
            // linkLabel1_LinkClicked opens.
            linkLabel1.Links.Add(0, linkLabel1.Text.Length, linkLabel1.Text);
        }
        /// <summary>
        /// Reveals the OK button; worker code calls it through Invoke after an error or success so
        /// the user can go back to scanning.
        /// </summary>
        public void Sbtn()
        {
            
            btn_OK.Visible = true;
         

        }
        /// <summary>
        /// Applies one screen state by toggling visibility and text on the panel's controls;
        /// callers outside the UI thread reach it only through Invoke.
        /// </summary>
        private void ChangeStatus(Status st)
        {
            switch (st)
            { 
                case Status.waiting:
                    pnl_insert_code.Visible = false;
                    btn_OK.Visible = false;
                    break;

                case Status.insert:
                    // Stops polling so that later timer ticks do not rescan and overwrite the
                    // code-entry screen; the second stop is marshalled through Invoke.
                    Scan_timer.Stop();
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Scan_timer.Stop();
                    }));                    
                    pnl_insert_code.Visible = true;
                    this.label1.Visible = this.label2.Visible = this.label3.Visible = lblcount.Visible = true;
                    label4.Visible = true;
                    btn_transfer.Visible = txt_userid.Visible = true;
                    pic_wrongcode.Visible = false;
                    progressBar1.Visible = false;
                    pic_success.Visible = false;
                    label4.Text = currentlang == Lang.GR ? GR_lbl_autotransfer : EN_lbl_autotransfer;
                    btn_OK.Visible = false;
                    txt_userid.Focus();
                    break;

                case Status.wrong:
                    // errorindex 0 (code rejected) keeps the input visible for another try; 1 and
                    // 2 hide it, and the caller then shows the OK button.
                    if(errorindex==0)
                    { 
                    this.btn_transfer.Visible = true;
                    this.txt_userid.Visible = true;
                    this.label4.Visible = true;
                    }
                    else if (errorindex==1)
                    {
                        this.btn_transfer.Visible = false;
                        this.txt_userid.Visible = false;
                        this.label4.Visible = false;
                    }
                    else if (errorindex == 2)
                    {
                        this.btn_transfer.Visible = false;
                        this.txt_userid.Visible = false;
                        this.label4.Visible = false;
                    }

                    pnl_insert_code.Visible = true;
                    // The detection labels are hidden so that only the error picture and, for
                    // errorindex 0, the retry controls are shown.
                    this.label1.Visible = this.label2.Visible = this.label3.Visible = lblcount.Visible = false;
                    pic_wrongcode.Visible = true;
                    progressBar1.Visible = false;
                    pic_success.Visible = false;
                    label4.Text = currentlang == Lang.GR ? GR_lbl_autotransfer : EN_lbl_autotransfer;
                    btn_OK.Visible = false;
                    txt_userid.Focus();
                    break;

                // Switches to the progress view; ReadAndExport then advances the bar once per
                // record.
                case Status.progress:
                    pnl_insert_code.Visible = true;
                    this.label2.Visible =  false;
                    label4.Visible = true;
                    this.label1.Visible =  this.label3.Visible = lblcount.Visible = true;
                    pic_wrongcode.Visible = false;
                    btn_transfer.Visible = txt_userid.Visible = false;
                    progressBar1.Visible = true;
                    pic_success.Visible = false;
                    // Maximum comes from _total as set by the last successful scan, so the bar
                    // fills as the record index reaches that count.
                    progressBar1.Maximum = _total;
                    label4.Text = currentlang == Lang.GR ? GR_lbl_minutes : EN_lbl_minutes;
                    btn_OK.Visible = false;
                    break;

                // Shows the success picture and the OK button, which leads back to the waiting
                // state.
                case Status.success:
                    pnl_insert_code.Visible = true;
                    this.label2.Visible = label4.Visible = false;
                    this.label1.Visible = this.label3.Visible = lblcount.Visible = true;
                    pic_wrongcode.Visible = false;
                    btn_transfer.Visible = txt_userid.Visible = false;
                    progressBar1.Visible = false;
                    txt_userid.Focus();
                    pic_success.Visible = true;
                    label4.Text = currentlang == Lang.GR ? GR_lbl_autotransfer : EN_lbl_autotransfer;
                    btn_OK.Visible = true;

                    break;

            }
          

        }
        /// <summary>
        /// Sends a fixed request to portname at 9600 baud, 8N1, and returns the reply's ASCII text;
        /// on any exception it returns an empty string.
        /// </summary>
        private string GetName()
        {
            try
            {
                myport = new SerialPort();              
                // A freshly created SerialPort is not open, so this close never runs; the port is
                // opened after configuration below.
                if (myport.IsOpen)
                    myport.Close();
                myport.BaudRate = 9600;
                myport.DataBits = 8;
                myport.Parity = Parity.None;
                myport.PortName = portname;
                myport.ReadTimeout = 1000;
                myport.WriteTimeout = 1000;
                myport.StopBits = StopBits.One;
                myport.WriteBufferSize = 2048;

                byte[] data = new byte[] {0xb0, 0x00, 0xb0 };

                myport.Open();
                myport.Write(data, 0, data.Length);
                System.Threading.Thread.Sleep(delay);
                data = new byte[400];
                // Read returns as soon as some bytes arrive, so only the first count bytes are
                // decoded; it throws TimeoutException after 1000 ms with no data.
                int count = myport.Read(data, 0, data.Length);
                string d = System.Text.Encoding.ASCII.GetString(data, 0, count);
                return d;
            }
            catch (Exception)
            {
                if (myport != null)
                    myport.Close();

                return "";
            }
            finally
            {
                if (myport != null)
                    myport.Dispose();
            }

        }
        /// <summary>
        /// Asks the given port for its record count and reports whether a device answered with
        /// usable data; on success it shows the count and stores it in _total.
        /// </summary>
        private bool GetSumRecords(string port)
        {
            try
            {
                myport = new SerialPort();               
                if (myport.IsOpen)
                    myport.Close();
                myport.BaudRate = 9600;
                myport.DataBits = 8;
                myport.Parity = Parity.None;
                myport.PortName = port;
                myport.ReadTimeout = 1000;
                myport.WriteTimeout = 1000;
                myport.StopBits = StopBits.One;
                myport.WriteBufferSize = 2048;

                byte[] data = new byte[] {0xB0, 0x07, 0x00, 0x00, 0xB7};

                myport.Open();
                myport.Write(data, 0, data.Length);
                System.Threading.Thread.Sleep(delay);
                data = new byte[11];
                int count = myport.Read(data, 0, data.Length);


                // Two little-endian 16-bit fields of the reply; for example data[4]=0x2C and
                // data[5]=0x01 give (1 << 8) + 44 = 300.
                int sum = (data[5] << 8) + data[4];
                int max = (data[7] << 8) + data[6];

                // A device is accepted only when the second field is positive; a port that replies
                // with zeros or times out returns false, so CheckDevice tries the next port.
                if (max > 0)
                {
                    // The label is updated through Invoke because this runs on a worker thread
                    // during timer scans.
                    this.Invoke(new MethodInvoker(() => lblcount.Text = sum.ToString()));
                    _total = sum;
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                if (myport != null)
                    myport.Close();
                return false;
            }
            finally
            {
                if (myport != null)
                    myport.Dispose();
            }
        }
        /// <summary>
        /// Sends a fixed request to portname and reads up to 400 bytes as ASCII text; the text is
        /// not returned, and errors are shown in a message box.
        /// </summary>
        private void GetDateTime()
        {
            try
            {
                myport = new SerialPort();
                if (myport.IsOpen)
                    myport.Close();
                myport.BaudRate = 9600;
                myport.DataBits = 8;
                myport.Parity = Parity.None;
                myport.PortName = portname;
                myport.ReadTimeout = 1000;
                myport.WriteTimeout = 1000;
                myport.StopBits = StopBits.One;
                myport.WriteBufferSize = 2048;

                byte[] data = new byte[] {0xB0, 0x06, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xB6};

                myport.Open();
                myport.Write(data, 0, data.Length);
                System.Threading.Thread.Sleep(delay);
                data = new byte[400];
                int count = myport.Read(data, 0, data.Length);
                string d = System.Text.Encoding.ASCII.GetString(data, 0, count);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                if (myport != null)
                    myport.Close();
            }
            finally
            {
                if (myport != null)
                    myport.Dispose();
            }


        }
        /// <summary>
        /// Reads the record at index from the given port and appends it to newxml as a MeasureRec
        /// node holding ReadingDate and BloodSugar items.
        /// </summary>
        private bool ReadDataFromDevice(SerialPort myport, int index)
        {
            try
            {
                // The port is closed and reopened for each record, so every request starts on a
                // newly opened port.
                if (myport.IsOpen)
                    myport.Close();

                myport.Open();
                byte[] m_databuffer = new byte[11];
                byte[] data = GetByteArray(index);
                myport.Write(data, 0, data.Length);
                System.Threading.Thread.Sleep(delay);              
                myport.Read(m_databuffer, 0, m_databuffer.Length);


                // Fields are packed into bits of the 11-byte reply; for example byte4=0x45 and
                // byte5=0x8A give month (0x80>>4)+(0x40>>6)+1 = 10, day 5+1 = 6 and hour 10.
                int month = ((m_databuffer[5] & 0xc0) >> 4) + ((m_databuffer[4] & 0xc0) >> 6) + 1;
                int day = (m_databuffer[4] & 0x1f) + 1;
                int hour = m_databuffer[5] & 0x1f;
                int min = m_databuffer[6] & 0x3f;
                // Year is a 7-bit offset from 2000, so it ranges from 2000 to 2127; minutes take 6
                // bits, from 0 to 63.
                int year = (m_databuffer[7] & 0x7f) + 2000;
                // Reading value is 10 bits, two from byte 8 and eight from byte 9, so it ranges
                // from 0 to 1023.
                int glucose = ((m_databuffer[8] & 0x3) << 8) + (m_databuffer[9]);

                List<string> newmeas = new List<string>();
                // Date parts are not zero-padded, so a reading on 6 October 2023 at 10:05 becomes
                // "2023-10-6 10:5:00".
                newmeas.Add("ReadingDate|" + year + "-" + month + "-" + day + " " + hour + ":" + min + ":00");
                newmeas.Add("BloodSugar|" + glucose);
                newxml.CreateNodes("MeasureRec", newmeas.ToArray());


                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                if (myport != null)
                    myport.Close();
                return false;
            }
            finally
            {
                if (myport != null)
                    myport.Dispose();
            }
        }
        /// <summary>
        /// Builds the five-byte request for one record: two fixed bytes, the index split into low
        /// and high bytes, then a checksum.
        /// </summary>
        private byte[] GetByteArray(int index)
        {
            byte[] data = new byte[5];

            data[0] = HexEncoding.HexToByte("B0");
            data[1] = HexEncoding.HexToByte("07");
            // Values are passed to HexToByte as hexadecimal text produced by ToString("X"), such
            // as "FF" for 255.
            if (index <= 255)
            {
                data[2] = HexEncoding.HexToByte((index).ToString("X"));
                data[3] = HexEncoding.HexToByte("00");
            }
            else
            {
                // For index above 255 this yields the usual low/high split; for example 300 gives
                // remainder 45, low (44 % 256) = 44 and high 1 + 44/256 = 1, and 0x012C is 300.
                int remainder = index - 255;
                data[2] = HexEncoding.HexToByte(((remainder - 1) % 256).ToString("X"));
                data[3] = HexEncoding.HexToByte((1 + (remainder - 1) / 256).ToString("X"));
            }

            // + binds tighter than &, so the four bytes are summed first and then masked to the
            // low 8 bits.
            data[4] = (byte)(data[0] + data[1] + data[2] + data[3] & 0xff);
            return data;
        }
        /// <summary>
        /// Runs the whole transfer: code check, rescan, reading every record, upload, and the final
        /// status screen, with errorindex set before each wrong screen.
        /// </summary>
        private  void ReadAndExport()
        {
            try
            {

                string result = "";
                try
                {
                    // A failure to create the client or call UserExists is treated as a service
                    // error (errorindex 2) and stops the transfer.
                    SoapClient = new DataTelrirel(true);
                    result = SoapClient.UserExists(txt_userid.Text);
                }
                catch
                {
                    errorindex = 2;
                    ChangeStatusDelegate ChD = new ChangeStatusDelegate(this.ChangeStatus);
                    this.Invoke(ChD, new Object[] { Status.wrong });
                    ShowButton sb = new ShowButton(Sbtn);
                    this.Invoke(sb);
                    return;

                }
                // Any answer other than "true", ignoring case and spaces, counts as a rejected
                // code and keeps the retry controls visible.
                if (result.Trim().ToLower() != "true")
                {
                    errorindex = 0;
                    ChangeStatusDelegate ChD = new ChangeStatusDelegate(this.ChangeStatus);
                    this.Invoke(ChD, new Object[] { Status.wrong });
                    return;

                }
                // Rescans before reading, so portname and _total match the device as it is now; if
                // none answers, polling resumes and nothing is sent.
                if (!CheckDevice())
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Scan_timer.Start();
                    }));
                    return;
                }
                myport = new SerialPort();
                if (myport.IsOpen)
                    myport.Close();
                myport.BaudRate = 9600;
                myport.DataBits = 8;
                myport.Parity = Parity.None;
                myport.PortName = portname;
                myport.ReadTimeout = 1000;
                myport.WriteTimeout = 1000;
                myport.StopBits = StopBits.One;
                myport.WriteBufferSize = 2048;

                byte[] data = new byte[] {0xB0, 0x07, 0x00, 0x00, 0xB7};
                myport.Open();
                myport.Write(data, 0, data.Length);
                System.Threading.Thread.Sleep(delay);
                data = new byte[11];
                int count = myport.Read(data, 0, data.Length);
                // Same little-endian count as in GetSumRecords; it sets how many records the loop
                // below requests.
                int sum = (data[5] << 8) + data[4];

                ChangeStatusDelegate ChD2 = new ChangeStatusDelegate(this.ChangeStatus);
                this.Invoke(ChD2, new Object[] { Status.progress });

                // A new document for each transfer, so records from an earlier attempt are not
                // sent again.
                newxml = new XmlCreator("TELRIREL");

                // Record indexes start at 1 and run up to sum inclusive; a count of zero skips the
                // loop and uploads an empty document.
                for (int i = 1; i <= sum; i++)
                {
                    // Invoke is synchronous, so the bar shows i before record i is read.
                    this.Invoke(new MethodInvoker(() => progressBar1.Value = i));
                    if (!ReadDataFromDevice(myport, i))
                    {

                        if (myport != null)
                        {
                            if (myport.IsOpen)
                                myport.Close();

                            myport.Dispose();
                        }

                        if (SoapClient != null)
                            SoapClient.Dispose();

                        // A failed record read aborts the whole upload; nothing collected so far
                        // is sent.
                        errorindex = 1;
                        ChangeStatusDelegate ChD = new ChangeStatusDelegate(this.ChangeStatus);
                        this.Invoke(ChD, new Object[] { Status.wrong });
                        ShowButton sb = new ShowButton(Sbtn);
                        this.Invoke(sb);

                        return;
                    }
                }

                // Closes the document before its text is taken; the XML is ASCII-encoded and then
                // Base64-encoded for TransmitData.
                newxml.Xmlclose();
                Byte[] encbuff = System.Text.Encoding.ASCII.GetBytes(newxml.MyXml);
                 string base64Xml= Convert.ToBase64String(encbuff);
                try
                {
                    result = SoapClient.TransmitData(txt_userid.Text, base64Xml);
                }
                catch
                {
                    errorindex = 2;
                    ChangeStatusDelegate ChD = new ChangeStatusDelegate(this.ChangeStatus);
                    this.Invoke(ChD, new Object[] { Status.wrong });
                    ShowButton sb = new ShowButton(Sbtn);
                    this.Invoke(sb);
                    return;

                }
                // Only a "true" reply leads to success; any other reply or an exception leads to
                // the wrong screen with errorindex 2.
                if (result.Trim().ToLower() != "true")
                {
                    errorindex = 2;
                    ChangeStatusDelegate ChD = new ChangeStatusDelegate(this.ChangeStatus);
                    this.Invoke(ChD, new Object[] { Status.wrong });
                    ShowButton sb = new ShowButton(Sbtn);
                    this.Invoke(sb);
                }
                else
                {
                    ChangeStatusDelegate ChD = new ChangeStatusDelegate(this.ChangeStatus);
                    this.Invoke(ChD, new Object[] { Status.success });
                    ShowButton sb = new ShowButton(Sbtn);
                    this.Invoke(sb);
                }


            }
            catch (Exception ex)
            {
                // A serial timeout shows a localized message box, a refused web connection shows
                // the service-error screen, and anything else shows the exception text.
                if (ex is TimeoutException)
                    MessageBox.Show(currentlang == Lang.GR ? GR_lbl_failure : EN_lbl_failure);

                else if (ex is WebException webEx && webEx.Status == WebExceptionStatus.ConnectFailure)
                {
                    errorindex = 2;
                    ChangeStatusDelegate ChD = new ChangeStatusDelegate(this.ChangeStatus);
                    this.Invoke(ChD, new Object[] { Status.wrong });
                    ShowButton sb = new ShowButton(Sbtn);
                    this.Invoke(sb);

                }
                else
                    MessageBox.Show(ex.Message);
                // Closes the port and disposes the client on failure; the finally block below
                // disposes both on every path.
                if (myport != null)
                    myport.Close();

                if (SoapClient != null)
                    SoapClient.Dispose();

            }
            finally
            {
                if (myport != null)
                    myport.Dispose();
                if (SoapClient != null)
                    SoapClient.Dispose();
            }


        }
        /// <summary>
        /// Tries each current port in order, stops at the first that reports records and returns
        /// true; otherwise shows the waiting screen and returns false.
        /// </summary>
        private bool CheckDevice()
        {
            theSerialPortNames = SerialPort.GetPortNames();
            // Hides the progress bar left over from an earlier transfer before the scan begins.
            this.Invoke(new MethodInvoker(() => progressBar1.Visible = false));
            
            for (int i = 0; i < theSerialPortNames.Length; i++)
            {
                if (GetSumRecords(theSerialPortNames[i]))
                {
                    portname = theSerialPortNames[i];
                    ChangeStatusDelegate ChD = new ChangeStatusDelegate(this.ChangeStatus);
                    this.Invoke(ChD, new Object[] { Status.insert });
                    // Stops polling once a device is found; the second stop is marshalled through
                    // Invoke because this can run on a worker thread.
                    Scan_timer.Stop();
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Scan_timer.Stop();
                    }));                    
                    return true;
                }
            }
            ChangeStatusDelegate ChD2 = new ChangeStatusDelegate(this.ChangeStatus);
            this.Invoke(ChD2, new Object[] { Status.waiting });

            return false;
        }
        /// <summary>
        /// Stops the timer, starts a scan on a BackgroundWorker, then restarts the timer at once
        /// without waiting for the scan; a scan that finds a device then stops it again.
        /// </summary>
        private void Scan_timer_Tick(object sender, EventArgs e)
        {
            Scan_timer.Stop();
            if (usethread)
            {
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(CheckDevice_DoWork);
                bw.RunWorkerAsync();
            }
            else
                CheckDevice();
            
                Scan_timer.Start();
           
           
            
        }
        private void CheckDevice_DoWork(object sender, DoWorkEventArgs e)
        {
            
             CheckDevice();
           

        }
        /// <summary>
        /// An empty or blank code shows a localized prompt instead of starting a transfer.
        /// </summary>
        private void btn_transfer_Click(object sender, EventArgs e)
        {
            if (txt_userid.Text.Trim() == "")
                MessageBox.Show(currentlang == Lang.GR ? GR_lbl_enter_id : EN_lbl_enter_id);

            else if (usethread)
            {
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(ReadAndExport_DoWork);
                bw.RunWorkerAsync();
            }
            else
                ReadAndExport();
        }
        private void ReadAndExport_DoWork(object sender, DoWorkEventArgs e)
        {

            ReadAndExport();
        }
        /// <summary>
        /// Scans once on the UI thread at startup so an attached device is found without waiting
        /// for the first 5-second tick.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            CheckDevice();
            txt_userid.Focus();
        }
        /// <summary>
        /// Enter in the code box starts a transfer only while the Transfer button is visible; the
        /// click handler ignores its null arguments.
        /// </summary>
        private void txt_userid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && btn_transfer.Visible==true)
            {
                btn_transfer_Click(null, null);
            }
        }
        /// <summary>
        /// Opens the link data, which the constructor and the flag handlers set to the label text.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }
        /// <summary>
        /// Returns to the waiting screen and rescans at once; polling resumes only if no device
        /// answers.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            ChangeStatusDelegate ChD2 = new ChangeStatusDelegate(this.ChangeStatus);
            this.Invoke(ChD2, new Object[] { Status.waiting });
            if (!CheckDevice())
                Scan_timer.Start();
        }
        /// <summary>
        /// Releases the last serial port and the service client when the form closes.
        /// </summary>
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (myport != null)
            {
                if (myport.IsOpen)
                    myport.Close();

                myport.Dispose();
            }
            if (SoapClient != null)
                SoapClient.Dispose();

        }
        /// <summary>
        /// Switches every fixed text to Greek and rebuilds the link so its LinkData matches the new
        /// text.
        /// </summary>
        private void pc_GR_Click(object sender, EventArgs e)
        {
            currentlang = Lang.GR;
            btn_transfer.Text = GR_transfer;
            label4.Text = GR_lbl_autotransfer;
            label1.Text = GR_lbl_detect;
            label3.Text = GR_lbl_records;
            label2.Text = GR_lbl_code_transfer;
            linkLabel1.Text = "www.careportal-gr.example";
            linkLabel1.Links.Clear();
            linkLabel1.Links.Add(0, linkLabel1.Text.Length, linkLabel1.Text);

        }
        /// <summary>
        /// Switches every fixed text to English and rebuilds the link so its LinkData matches the
        /// new text.
        /// </summary>
        private void pc_EN_Click(object sender, EventArgs e)
        {
            currentlang = Lang.EN;
            btn_transfer.Text = EN_transfer;
            label4.Text = EN_lbl_autotransfer;
            label1.Text = EN_lbl_detect;
            label3.Text = EN_lbl_records;
            label2.Text = EN_lbl_code_transfer;
            linkLabel1.Text = "www.careportal.example";
            linkLabel1.Links.Clear();
            linkLabel1.Links.Add(0, linkLabel1.Text.Length, linkLabel1.Text);

        }
        /// <summary>
        /// Shared by both flag pictures, so each shows a hand cursor on hover and the default
        /// cursor after the mouse leaves.
        /// </summary>
        private void pc_GR_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void pc_GR_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    }

}
