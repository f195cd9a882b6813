/*
 * Sends usage events and crash reports as JSON over HTTP to an analytics endpoint, tagging each
 * with a session id and with device and OS details gathered once when the class is first used.
 * SessionBegin creates the session id that later events carry, and SessionEnd sends a final event,
 * waits for it, then clears the id. Every public tracking call goes through Send, which uploads on
 * a thread-pool task and logs errors instead of throwing them.
 */
namespace com.torroria.UIHelper
{
    using System;
    using System.Linq;
    using System.Management;
    using System.Net;
    using System.Threading.Tasks;
    using System.Text.Json;
    using System.Threading;
    using System.Reflection;

    // Modified from:
    // - https://github.com/aptabase/aptabase-cs/blob/main/src/Aptabase.cs
    // - https://github.com/aptabase/aptabase-cs/blob/main/src/Device.cs
    public static class Analytics
    {
        /// <summary>
        /// The static constructor swaps the host part for the DNS-resolved host name; if resolution
        /// fails, the value stays as written.
        /// </summary>
        private static string API = "https://aptabase.torroria.example/api/v0";
        /// <summary>
        /// Static field initializers, including this WMI query, run before the static constructor
        /// body, so a slow query delays the first use of the class.
        /// </summary>
        private static readonly string deviceModel = GetPropertyFromWMI("Win32_ComputerSystem", "Model");
        private static readonly string appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        private static readonly string osVersion = Environment.OSVersion.Version.ToString();
        private static readonly string osName = GetOsName();
        private static string sessionId;

        static Analytics()
        {
            try
            {
                API = API.Replace("aptabase.torroria.example", System.Net.Dns.GetHostEntry("aptabase.torroria.example").HostName);
            }
            catch (Exception e)
            {
                Utils.Log($"[Analytics] Init: {e.Message}");
            }
        }

        public static void SessionBegin()
        {
            sessionId = NewSessionId();
        }

        public static void SessionEnd()
        {
            // Wait blocks until the upload finishes or fails, and Send logs network errors rather
            // than throwing them. The id is cleared only afterwards, though the payload already
            // captured its value when it was built.
            SendEvent("SessionEnd", new { }).Wait();
            sessionId = null;
        }

        public static void TrackView(string view)
        {
            // The returned task is not awaited, so this returns at once while the event is sent in
            // the background.
            SendEvent(view, new { });
        }

        public static void TrackTimedEvent(string name, TimeSpan timeSpan)
        {
            // Seconds are rounded to two decimals, e.g. 1.2345 s becomes 1.23.
            SendEvent(name, new { ev_time = Math.Round(timeSpan.TotalSeconds, 2) });
        }

        public static void TrackEvent(string action, string category)
        {
            SendEvent(action, new { category = category });
        }

        public static void TrackCrash(string errorMessage, string errorType, string stackTrace, bool critical)
        {
            SendError(errorMessage, errorType, stackTrace, critical);
        }

        private static void SendError(string errorMessage, string errorType, string stackTrace, bool critical)
        {
            // Error reports carry the same device fields as events, but at the top level rather
            // than nested under systemProps. A critical error maps to level fatal, otherwise to
            // error.
            Send("/error", new
            {
                errorMessage,
                errorType,
                stackTrace,
                level = critical ? "fatal" : "error",
                errorContext = "crash",
                timestamp = DateTime.UtcNow.ToString("o"),
                sessionId,
                locale = Thread.CurrentThread.CurrentUICulture.Name,
                osName,
                osVersion,
                deviceModel,
                appVersion,
                sdkVersion = "aptabase-torroria@0.0.1"
            });
        }

        public static Task SendEvent(string name, object props)
        {
            // The single event is wrapped in a one-element array, so the body is a JSON array.
            return Send("/events", new[]
            {
                new
                {
                    // The round-trip "o" format gives an ISO 8601 UTC timestamp. sessionId is read
                    // now, so it is null if SessionBegin was never called or SessionEnd has
                    // already run.
                    timestamp = DateTime.UtcNow.ToString("o"),
                    sessionId,
                    eventName = name,
                    systemProps = new
                    {
                        locale = Thread.CurrentThread.CurrentUICulture.Name,
                        osName,
                        osVersion,
                        deviceModel,
                        appVersion,
                        sdkVersion = "aptabase-torroria@0.0.1"
                    },
                    props = props

                }
            });
        }

        private static Task Send(string path, object payload)
        {
            // The upload itself is synchronous; running it inside Task.Run keeps callers from
            // blocking unless they wait on the task.
            return Task.Run(async () =>
            {
                using (var client = new WebClient2 { Timeout = 5000 })
                {
                    try
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        client.Headers["App-Key"] = "YOUR_APP_KEY";
                        client.UploadString(API + path, JsonSerializer.Serialize(payload));
                    }
                    catch (WebException e)
                    {
                        // Errors raised inside the try are logged and not rethrown, so they do not
                        // fault the returned task.
                        Utils.Log($"[Analytics] WebException.Status: {e.Status}");
                        Utils.Log($"[Analytics] WebException.Message: {e.Message}");
                    }
                    catch (Exception e)
                    {
                        Utils.Log($"[Analytics] Exception: {e.Message}");
                    }
                }
            });
        }

        // https://docs.aptabase.com/docs/sdk.md#session-id
        private static string NewSessionId()
        {
            // You could use any other random number approach here.
            // The main thing to consider is building an ID with hundreds of millions of possible values that expires after a few hours.
            long epochTimeInSeconds = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // Next excludes its upper bound, so random is 0 to 99999998, which fits in the eight
            // low decimal digits.
            int random = new Random().Next(0, 99999999);
            // Multiplying by 100000000 places the seconds above the random digits; for example,
            // epoch 5 and random 42 give 500000042.
            return ((epochTimeInSeconds * 100000000) + random).ToString();
        }

        private static string GetPropertyFromWMI(string wmiClass, string propertyName)
        {
            try
            {
                using (var mbs = new ManagementObjectSearcher("SELECT * FROM " + wmiClass))
                {
                    foreach (ManagementBaseObject o in mbs.Get())
                    {
                        // Only the first returned object is read, and a missing property value
                        // yields null.
                        return o[propertyName]?.ToString();
                    }
                }
            }
            catch (ManagementException e)
            {
                Console.WriteLine("An error occurred while querying for WMI data: " + e.Message);
            }

            // Reached when the query returns no objects or a ManagementException is caught; other
            // exceptions are not caught here.
            return "";
        }

        /// <summary>
        /// Platforms other than these two fall back to the enum name, such as Unix.
        /// </summary>
        private static string GetOsName() =>
            Environment.OSVersion.Platform switch
            {
                PlatformID.Win32NT => "Windows",
                PlatformID.MacOSX => "macOS",
                _ => Environment.OSVersion.Platform.ToString()
            };
    }
}
