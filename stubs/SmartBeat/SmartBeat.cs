// Stand-in for the SmartBeat crash reporter: calls are accepted and nothing is reported.
namespace SmartBeat
{
    public static class SmartBeat
    {
        public static void setUserId(string userId) { }

        public static void addExtraData(string key, string value) { }

        public static void disableScreenshot() { }

        public static void enableLog() { }
    }
}
