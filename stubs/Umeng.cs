// Stand-in for the Umeng analytics SDK: sends nothing and keeps the key, channel and level it is given.
namespace Umeng
{
    public static class Analytics
    {
        public static string appKey, channelId;

        public static void StartWithAppKeyAndChannelId(string key, string channel) { appKey = key; channelId = channel; }
        public static void SetLogEnabled(bool value) { }
    }

    public static class GA
    {
        public static string level;
        public static void StartLevel(string name) { level = name; }
    }
}
