/*
 * Static helpers for a Windows Forms app: sending a file to the shell's print action, flattening
 * an object's public fields and properties into a dictionary, finding the directory two levels
 * above the running assembly, and appending timestamped lines to a temp log for this process. All
 * Log calls share one lock and one log path, which is fixed when the type initializes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Reflection;
using System.Text.Json;
using System.Threading;

namespace com.torroria.UIHelper
{
    public class Utils
    {

        /// <summary>
        /// Hands the file to whatever application the shell registers for its print verb. A start
        /// failure is shown in a message box instead of being thrown, and Dispose only frees the
        /// Process handle.
        /// </summary>
        public static void PrintPDF(String path)
        {
            Process p = new Process();
            ProcessStartInfo info = new ProcessStartInfo();
            info.CreateNoWindow = true;
            info.Verb = "print";
            info.FileName = path;
            p.StartInfo = info;
            try
            {
                p.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                p.Dispose();
            }
        }


        /// <summary>
        /// obj must not be null. Public fields come first, then public properties. An indexed or
        /// throwing property getter makes GetValue throw, and a name found in both sets makes the
        /// final ToDictionary throw on the duplicate key.
        /// </summary>
        public static Dictionary<string, object> ObjectToDictionary(object obj)
        {
            var fields = obj.GetType().GetFields().ToDictionary(field => field.Name, field => field.GetValue(obj));
            var properties = obj.GetType().GetProperties().ToDictionary(prop => prop.Name, prop => prop.GetValue(obj));
            return fields.Concat(properties).ToDictionary(o => o.Key, o => o.Value);
        }

        public static string DirectoryRoot()
        {
            string location = Assembly.GetExecutingAssembly().Location;
            // Goes two folders up from the assembly's folder; for example,
            // C:\app\bin\Debug\App.exe gives C:\app.
            return Path.GetFullPath(Path.GetDirectoryName(location) + "\\..\\..");
        }

        // Adjust if necessary. 0x80070020 is ERROR_SHARING_VIOLATION
        private const int HRESULT_SHARING_VIOLATION = unchecked((int)0x80070020);
        // 0x80070021 is ERROR_LOCK_VIOLATION
        private const int HRESULT_LOCK_VIOLATION = unchecked((int)0x80070021);

        private static readonly Object _lockObject = new Object();

        /// <summary>
        /// Set once per process from Unix seconds and the process id, so two runs started in the
        /// same second still get different files.
        /// </summary>
        public static string LogFile = Path.Combine(Path.GetTempPath(), $"torroria-{DateTimeOffset.UtcNow.ToUnixTimeSeconds()}-{GetProcessId()}.log");

        private const int MaxLogWriteAttempts = 4; // initial attempt + 3 retries

        private static int GetProcessId()
        {
            using (Process currentProcess = Process.GetCurrentProcess())
            {
                return currentProcess.Id;
            }
        }

        public static void Log(string str)
        {
            var timestamp = DateTime.Now.ToString("o");
            // The lock serializes writers within this process; the retry below covers other
            // handles that hold the file.
            lock (_lockObject)
            {
                int attempt = 1;
                while (true)
                {
                    try
                    {
                        System.IO.File.AppendAllText(LogFile, timestamp + " " + str + Environment.NewLine);
                        break;
                    }
                    catch (IOException ex) when ((ex.HResult == HRESULT_SHARING_VIOLATION ||
                                                   ex.HResult == HRESULT_LOCK_VIOLATION) &&
                                                  attempt < MaxLogWriteAttempts)
                    {
                        // Waits 50, 100, then 150 ms. A fourth sharing or lock failure, or any
                        // other exception, propagates to the caller.
                        Thread.Sleep(50 * attempt); // small backoff protects against rare transient locks
                        attempt++;
                    }
                }
            }
        }

    }
}
