// Stands in for the Unity Ads service (UnityEngine.Advertisements): no ad is fetched or shown. Show
// prints a line and calls back at once with the result that the ADS_RESULT environment variable
// names: Finished (the default), Skipped or Failed; with ADS_RESULT=NotReady no ad is ever ready,
// and with ADS_RESULT=Unsupported the platform is one that the service does not support.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        private static bool s_initialized;

        public static bool isSupported { get { return Setting != "Unsupported"; } }
        public static bool allowPrecache { get; set; }
        public static bool isInitialized { get { return s_initialized; } }

        private static string Setting { get { return Environment.GetEnvironmentVariable("ADS_RESULT") ?? "Finished"; } }

        public static void Initialize(string appId) { s_initialized = true; }

        public static bool isReady() { return s_initialized && Setting != "NotReady"; }

        public static void Show(string zoneId, ShowOptions options)
        {
            ShowResult result;
            if (!Enum.TryParse(Setting, out result)) result = ShowResult.Finished;
            EngineHost.Print("ad: shown, " + result);
            if (options != null && options.resultCallback != null) options.resultCallback(result);
        }
    }
}
