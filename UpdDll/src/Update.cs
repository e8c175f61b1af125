/*
 * Downloads a remote text list of file names, MD5 hashes and versions, and compares each entry
 * with the files in the directory that holds this assembly. Check4Updates only reports whether any
 * listed file is missing or differs. RunMe downloads each such file into a "tmp" subfolder and
 * checks its hash there. It then copies all of them over the local files and starts the configured
 * executable. Both calls rebuild ListOfFiles2Update and _path first, and failures are written to
 * error.txt beside the assembly instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net;
using System.Security.Cryptography;

namespace UpdDll
{
    public class Update
    {
        private string _path;
        /// <summary>
        /// One parsed line of the remote list. MD5 is compared as an exact string with the
        /// lowercase hex from GetMD5File, so the list must hold lowercase hashes.
        /// </summary>
        public struct Files2Update
        {
            public string filename;
            public string MD5;
            public string ver;
        }
        public static byte[] DataByte = null;
        public List<Files2Update> ListOfFiles2Update = null;
        private string _urlfile2check;
        private string _exe2restart;
        /// <summary>
        /// Sets _path itself, so it can log even when no other method has set it yet. When a file
        /// name is given, "(404)" in the message is replaced by it, so the log shows which download
        /// was not found.
        /// </summary>
        private void Log(Exception ee,string filename="")
        {
            string applicationName = System.Reflection.Assembly.GetExecutingAssembly().Location;
          _path = System.IO.Path.GetDirectoryName(applicationName);

          using (StreamWriter log = new StreamWriter(_path+"\\error.txt", true, Encoding.UTF8))
          {
             log.WriteLine(DateTime.Now);
             if (filename == "") log.WriteLine(ee.Message);
             else log.WriteLine(ee.Message.Replace("(404)", filename));
             log.WriteLine(ee.StackTrace);
             log.WriteLine("----------------------------------------------");
             log.Close();
          }
            
        }


        /// <summary>
        /// Returns true at the first listed file that is missing locally or whose hash differs. It
        /// returns false when all match, when the list is empty, or on an exception. A failed list
        /// download is logged inside GetFiles2CheckFromtxt and leaves the list empty, so it also
        /// yields false.
        /// </summary>
        public bool Check4Updates()
        {
            try
            {
                ListOfFiles2Update = new List<Files2Update>();
                string applicationName = System.Reflection.Assembly.GetExecutingAssembly().Location;
                _path = System.IO.Path.GetDirectoryName(applicationName);

                GetFiles2CheckFromtxt(_urlfile2check);

                //Compare hashes
                for (int i = 0; i < ListOfFiles2Update.Count; i++)
                {
                    //if file exists
                    string filepath = _path + "\\" + ListOfFiles2Update[i].filename;
                    
                    if (System.IO.File.Exists(filepath))
                    {

                        if (GetMD5File(filepath) != ListOfFiles2Update[i].MD5)
                        {
                            //update
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }

                }

                return false;

            }
            catch (Exception ee)
            {
                Log(ee);
                return false;
            }
        }

        /// <summary>
        /// urlfile2check is the list's URL; the files it names are fetched from the same remote
        /// folder. exe2restart is started after a successful overwrite.
        /// </summary>
        public Update(string urlfile2check, string exe2restart)
        {
            _urlfile2check = urlfile2check;
            _exe2restart = exe2restart;
        }
        /// <summary>
        /// Nothing local is overwritten until every changed or missing file has been downloaded and
        /// its hash checked. A mismatch throws, and the catch deletes tmp, so no downloaded file is
        /// applied.
        /// </summary>
        public void RunMe()
        {
            try
            {
                Console.WriteLine("Updating files...");
                System.Threading.Thread.Sleep(2000);
                ListOfFiles2Update = new List<Files2Update>();
                string applicationName = System.Reflection.Assembly.GetExecutingAssembly().Location;
                _path = System.IO.Path.GetDirectoryName(applicationName);

                GetFiles2CheckFromtxt(_urlfile2check);

                //Compare hashes
                for (int i = 0; i < ListOfFiles2Update.Count; i++)
                {
                    //if file exists

                    if (File.Exists(_path + "\\" + ListOfFiles2Update[i].filename))
                    {

                        if (GetMD5File(_path + "\\" + ListOfFiles2Update[i].filename) != ListOfFiles2Update[i].MD5)
                        {
                            //update
                            string uripath = Path.GetDirectoryName(_urlfile2check);
                            Console.Write("Downloading " + ListOfFiles2Update[i].filename + " ... ");                           
                            DownloadFile2(uripath + "\\" + ListOfFiles2Update[i].filename);
                            // A failed download is only logged by DownloadFile2, so this check is
                            // what stops the run: a missing tmp file makes GetMD5File throw.
                            if (GetMD5File(_path + "\\tmp\\" + ListOfFiles2Update[i].filename) != ListOfFiles2Update[i].MD5)
                                throw new Exception(ListOfFiles2Update[i].filename + " does not match the MD5 of the list: no file is overwritten");
                            Console.WriteLine("Done");
                        }
                    }
                    else
                    {
                        string uripath = Path.GetDirectoryName(_urlfile2check);
                        Console.Write("Downloading " + ListOfFiles2Update[i].filename + " ... ");
                        DownloadFile2(uripath + "\\" + ListOfFiles2Update[i].filename);
                        if (GetMD5File(_path + "\\tmp\\" + ListOfFiles2Update[i].filename) != ListOfFiles2Update[i].MD5)
                            throw new Exception(ListOfFiles2Update[i].filename + " does not match the MD5 of the list: no file is overwritten");
                        Console.WriteLine("Done");
                    }

                }

                if (ListOfFiles2Update.Count > 0)
                {
                    Console.WriteLine("Overwriting files...");

                    //overwrite files

                    string[] filesoverwrite = Directory.GetFiles(_path + "\\tmp");

                    // Copies every file found in tmp, not only the entries from this run,
                    // overwriting files of the same name beside the assembly.
                    for (int i = 0; i < filesoverwrite.Length; i++)
                    {
                        string filename = _path + "\\" + Path.GetFileName(filesoverwrite[i]);

                        Console.Write("Overwriting " + filename + " ... ");
                        File.Copy(filesoverwrite[i], filename, true);
                        Console.WriteLine("Done");

                    }

                    // Removing tmp after copying means the next run starts with an empty folder.
                    Directory.Delete(_path + "\\tmp", true);
                    Console.WriteLine("End of proccess");

                    //restart the application
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();

                    proc.StartInfo.FileName = _exe2restart;

                    proc.Start();
                }
            }
            catch (Exception ee)
            {
                Log(ee);
                // Clears partially downloaded files so a later run cannot copy them over the local
                // ones.
                if (Directory.Exists(_path + "\\tmp")) Directory.Delete(_path + "\\tmp", true);
            }
        }
        public string checkMD5(string filename)
        {
            return GetMD5File(filename);
        }
        /// <summary>
        /// Appends to ListOfFiles2Update, so callers reset the list first. If the download returns
        /// null, the StreamReader constructor throws, and that is logged here.
        /// </summary>
        public void GetFiles2CheckFromtxt(string urlfile2check)
        {
            try
            {
                //get list of files to check
                Stream stream2 = DownloadStream(urlfile2check);

                string fin;
                using (StreamReader sr = new StreamReader(stream2))
                {
                    // Read the stream to a string.
                    fin = sr.ReadToEnd();
                    sr.Close();

                    // Strips every carriage return and then splits on newlines, so both CRLF and
                    // LF files parse. For example, "a|h|1\r\nb|h|2" becomes "a|h|1\nb|h|2" and
                    // then two lines.
                    string[] lines = fin.Split('\r');

                    string[] lines2 = string.Concat(lines).Split('\n');
                    for (int i = 0; i < lines2.Length; i++)
                    {
                        if (lines2[i].Trim() != "")
                        {
                            Files2Update file2u = new Files2Update();

                            // Each non-blank line needs at least three '|' fields. A shorter line
                            // throws, which ends parsing, and the entries already added stay in
                            // the list.
                            file2u.filename = lines2[i].Split('|')[0];
                            file2u.MD5 = lines2[i].Split('|')[1];
                            file2u.ver = lines2[i].Split('|')[2];

                            ListOfFiles2Update.Add(file2u);
                        }
                        
                    }                    
                }
            }
            catch (Exception ee)
            {
                Log(ee);
            }
        }
        /// <summary>
        /// Returns null on failure after logging.
        /// </summary>
        private Stream DownloadStream(string fromfilename)
        {
            try
            {               
               WebRequest request = WebRequest.Create(fromfilename);               
               WebResponse response = request.GetResponse();
               Stream stream = response.GetResponseStream();
               
                return stream;
               
            }
            catch (Exception ee)
            {
                Log(ee);
                return null;
            }

        }
        /// <summary>
        /// Saves the file under tmp with the same name it has on the server. Errors are logged but
        /// not rethrown.
        /// </summary>
        private void DownloadFile2(string fromfilename)
        {
            try
            {
               if (!Directory.Exists(_path + "\\tmp")) Directory.CreateDirectory(_path + "\\tmp");
               string filename = Path.GetFileName(fromfilename);

               WebClient webClient = new WebClient();

               webClient.DownloadFile(fromfilename.Replace("\\", "/").Replace("http:/", "http://").Replace("https:/", "https://"), _path + "\\tmp\\" + filename);

                
            }
            catch (Exception ee)
            {
                // Compares the exact English message text, so only that message gets the file name
                // written into the log.
                if (ee.Message == "The remote server returned an error: (404) Not Found.") Log(ee, fromfilename);
                else Log(ee);
            }

        }
        /// <summary>
        /// Does the same as DownloadFile2, but reads through WebRequest and writes the file with
        /// CopyStream.
        /// </summary>
        private void DownloadFile(string fromfilename)
        {
            try
            {
                if (!Directory.Exists(_path + "\\tmp")) Directory.CreateDirectory(_path + "\\tmp");
                string filename = Path.GetFileName(fromfilename);
          
                WebRequest request = WebRequest.Create(fromfilename);

                WebResponse response = request.GetResponse();
                Stream sourceStream = response.GetResponseStream();

                using (Stream destination = File.Create(_path + "\\tmp\\" + filename))
                {
                    CopyStream(sourceStream, destination);
                }
            }
            catch (Exception ee)
            {
                Log(ee);
            }
         
        }
        /// <summary>
        /// Copies in 8192-byte chunks until Read returns 0. Neither stream is closed here.
        /// </summary>
        public void CopyStream(Stream input, Stream output)
        {
            try
            {
                byte[] buffer = new byte[8192];

                int bytesRead;
                while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, bytesRead);
                }
            }
            catch (Exception ee)
            {
                Log(ee);
            }
        }

        /// <summary>
        /// Returns the hash as 32 lowercase hex characters, two per byte. A missing file throws,
        /// and callers rely on their own catch blocks.
        /// </summary>
        private static String GetMD5File(string fileName)
        {
            FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            

            byte[] retVal = md5.ComputeHash(file);
            file.Close();

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }

            return sb.ToString();
        }

    }
}
