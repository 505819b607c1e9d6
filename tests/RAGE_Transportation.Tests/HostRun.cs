/*
 * Runs the game host as a separate mono process against a private copy of the Plugins tree,
 * feeding it a command script on standard input and returning everything it prints. The
 * constructor makes the copy once, and each Run starts a new process in that same folder, so files
 * saved by one run are read by the next, which the tests use as a restart. The assembly setting
 * makes tests run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RAGE_Transportation.Tests
{
    /// <summary>
    /// Runs Host.exe on a fresh copy of the shipped data with a typed script, as a user runs it.
    /// </summary>
    public class HostRun
    {
        public string Folder { get; }
        public string Output { get; private set; }

        public HostRun()
        {
            // A GUID name keeps each instance's copy apart.
            Folder = Path.Combine(Path.GetTempPath(), "rt-" + Guid.NewGuid().ToString("N"));
            string data = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until it finds a folder holding
            // Plugins/RAGE_Transportation.
            while (!Directory.Exists(Path.Combine(data, "Plugins", "RAGE_Transportation")))
                data = Path.GetDirectoryName(data);
            Copy(Path.Combine(data, "Plugins"), Path.Combine(Folder, "Plugins"));
        }

        public string Data(string relative) => Path.Combine(Folder, "Plugins", "RAGE_Transportation", relative);

        public string Run(string script)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Host.exe") + "\"")
            {
                WorkingDirectory = Folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            using (Process host = Process.Start(info))
            {
                // Carriage returns are dropped so each command ends in a bare line feed.
                host.StandardInput.Write(script.Replace("\r", ""));
                // Closing the input marks the end of the script for the host.
                host.StandardInput.Close();
                // Reading all the output before waiting keeps a full pipe from blocking the host.
                Output = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
            }
            // Any crash marker fails the calling test.
            Assert.DoesNotContain("[CRASH]", Output);
            return Output;
        }

        /// <summary>Turns the mod on from the main menu, as a new user does.</summary>
        public const string TurnOn = "key F9\nkey Return\nkey Return\nwait 10\n";

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            // Recurses so nested data folders are copied too.
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
