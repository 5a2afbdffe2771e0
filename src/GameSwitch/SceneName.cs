/*
 * Builds scene names by putting a number after a fixed prefix, so LevelName(5) gives "Level5" and
 * DemoTestName(2) gives "DemoTest2".
 */
namespace GameSwitch
{
    public class SceneName
    {
        public static string DemoName(uint index)
        {
            return "Demo" + index;
        }

        public static string DemoTestName(uint index)
        {
            return "DemoTest" + index;
        }

        public static string LevelName(uint level)
        {
            return "Level" + level;
        }
    }
}
