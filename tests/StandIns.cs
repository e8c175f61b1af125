using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Vallerix.Tests
{
    /// Starts and stops the stand-ins of stubs/ for a test: server.py (on the port of the http_proxy that
    /// the test command sets) and meter.py; the AHid stand-in's test calls
    class StandIn : IDisposable
    {
        public static readonly string Stubs = FindStubs();
        public readonly string Dir;
        Process process;
        public string Output = "";

        static string FindStubs()
        {
            string dir = Ui.Bin;
            // Walks up from the test binaries to the nearest ancestor folder that holds stubs.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs");
        }

        StandIn(string script, string args, string dir = null)
        {
            Dir = dir ?? Path.Combine(Path.GetTempPath(), "vallerix-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(Stubs, script) + "\" " + args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            // Blocks until the script prints its first line. Anything not starting with "ready",
            // including no output at all (read as ""), fails the start.
            Output = process.StandardOutput.ReadLine() ?? "";
            if (!Output.StartsWith("ready"))
                throw new Exception(script + " did not start");
        }

        /// server.py's certificate and key, one for the process: server.py trusts its certificate with cert-sync,
        /// which drops both from Mono's store when another of the same name was there
        static readonly string ServerState = Path.Combine(Path.GetTempPath(), "vallerix-test-" + Guid.NewGuid().ToString("N"));

        /// server.py; the update folder holds list_of_files.txt with the files of the test folder as they are
        public static StandIn Server()
        {
            // http_proxy must hold an absolute URL. server.py listens on its port, so the
            // program's HTTP requests through the proxy reach it.
            string port = new Uri(Environment.GetEnvironmentVariable("http_proxy")).Port.ToString();
            string dir = Path.Combine(Path.GetTempPath(), "vallerix-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "updates"));
            // One line per file as name|md5|version. Because the hashes are those of the test's
            // own binaries, a fresh server reports nothing to update.
            File.WriteAllLines(Path.Combine(dir, "updates", "list_of_files.txt"), new string[] { "Vallerix.exe", "UpdDll.dll" }
                .Select(f => f + "|" + Md5(Path.Combine(Ui.Bin, f)) + "|1.0.0"));
            return new StandIn("server.py", "--port " + port + " --updates " + dir + "/updates --received " + dir + "/received --state " + ServerState, dir);
        }

        /// meter.py on the first free /dev/ttyUSB<n>, pulled out after unplugAfter records when given
        public static StandIn Meter(int unplugAfter = 0)
        {
            return new StandIn("meter.py", unplugAfter > 0 ? "--unplug-after " + unplugAfter : "");
        }

        public string Updates { get { return Path.Combine(Dir, "updates"); } }

        /// The files the server stored, oldest first
        public string[] Received(string prefix)
        {
            string dir = Path.Combine(Dir, "received");
            // With no received folder yet nothing was stored, so an empty array is returned.
            return Directory.Exists(dir) ? Directory.GetFiles(dir, prefix + "*").OrderBy(File.GetLastWriteTime).Select(File.ReadAllText).ToArray() : new string[0];
        }

        public static string Md5(string file)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(File.ReadAllBytes(file)).Select(b => b.ToString("x2")));
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                // kill sends the default signal; the wait for the exit is bounded at 5 s.
                Process.Start("kill", process.Id.ToString()).WaitForExit();
                process.WaitForExit(5000);
            }
        }

        // the AHid stand-in's calls for tests (stubs/AHid.c)
        [DllImport("AHid.dll")]
        public static extern int AHidStub_License();

        [DllImport("AHid.dll")]
        public static extern int AHidStub_Plug(string datafile);

        [DllImport("AHid.dll")]
        public static extern int AHidStub_Unplug();
    }
}
