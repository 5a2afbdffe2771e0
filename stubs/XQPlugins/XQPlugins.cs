// Stand-in for the XQPlugins package, which no registry serves: its language setting, and plain
// stand-ins for its analytics service and its system service.
namespace XQPlugins
{
    public class XQPluginsConfig
    {
        public enum ConfigLanguage
        {
            CN,
            EN,
        }

        public static ConfigLanguage nLanguage;
    }

    public class XQUmengStatistics
    {
        public static XQUmengStatistics instance = new XQUmengStatistics();
    }

    public class XQSystem
    {
        public static XQSystem instance = new XQSystem();
    }
}
