// Stand-in for the framework's application object: the running app, its view (the game's fixed
// 240x240 layout, upright) and the properties the host hands it.
using System.Runtime.InteropServices;

namespace bririlin.unity.form
{
    public class IApplication
    {
        private static readonly IApplication current_ = new IApplication();

        public static IApplication GetCurrentApp()
        {
            return current_;
        }

        // "Platform" is the OS the host runs on; other keys (e.g. "MIDlet-Jar-URL", which a Unity
        // app does not have) are not set.
        public static string GetProperty(string key)
        {
            return key == "Platform" ? RuntimeInformation.OSDescription : null;
        }

        public string GetPackageName()
        {
            return "bririlin.app.gm16";
        }

        // Whether the soft keys sit beside the screen instead of below it: no soft keys here.
        public bool IsSide()
        {
            return false;
        }

        public int GetOrientation()
        {
            return 0;
        }

        public int GetWidth()
        {
            return 240;
        }

        public int GetHeight()
        {
            return 240;
        }
    }
}
