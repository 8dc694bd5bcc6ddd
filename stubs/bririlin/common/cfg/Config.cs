// Stand-in for the framework's Config: the framework's settings. The project's subclass
// (cfg.MyConfig) declares the same settings under the same names; Init copies its values here.
using System;
using System.Reflection;

namespace bririlin.common.cfg
{
    public class Config
    {
        public static bool DEBUG = false;
        public static bool PRINT = false;
        public static bool DEBUG_CMD = false;
        public static bool PTW = false;
        public static bool SHOW_FPS = false;
        public static bool TRIAL_VERSION = false;
        public static bool MUTE_SE = false;
        // 0 is a feature-phone app (it must close to open the browser); this build is a smartphone app.
        public static int APPLI_TYPE = 1;
        public static string APPLI_NAME = string.Empty;
        public static int PID = 0;
        public static string URL_CLOUD_SERVER = string.Empty;

        public static string URL_DATA;
        public static string URL_REGIST;
        public static string URL_REGIST_SCORE;
        public static string URL_GET_SCORE;
        public static string URL_RANKING;
        public static string URL_SP;

        protected Config()
        {
        }

        // sourceUrl (where the app was downloaded from) is not needed here.
        public static void Init(string sourceUrl)
        {
            // The setting that points the game's server (URL_CLOUD_SERVER, here and in the subclass)
            // at another host: by default this machine, where the server stand-in listens.
            string server = Environment.GetEnvironmentVariable("PROGRAM_SERVER_URL") ?? "http://127.0.0.1:8765/";
            FieldInfo[] settings = typeof(Config).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in TypesOf(assembly))
                {
                    if (type == null || !type.IsSubclassOf(typeof(Config)))
                    {
                        continue;
                    }
                    foreach (FieldInfo setting in settings)
                    {
                        FieldInfo own = type.GetField(setting.Name, BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                        if (own != null && setting.FieldType.IsAssignableFrom(own.FieldType))
                        {
                            if (own.Name == nameof(URL_CLOUD_SERVER))
                            {
                                own.SetValue(null, server);
                            }
                            setting.SetValue(null, own.GetValue(null));
                        }
                    }
                }
            }

            string game = server + "gm" + PID + "/";
            string query = "?pid=" + PID;
            URL_DATA = game + "data/";
            URL_REGIST = game + "cgi/regist.php" + query;
            URL_REGIST_SCORE = game + "cgi/regist_score.php" + query;
            URL_GET_SCORE = game + "cgi/get_score.php" + query;
            URL_RANKING = game + "cgi/ranking.php" + query;
            URL_SP = game + "cgi/sp.php" + query;
        }

        // This build is the Android one (MyConfig.APPLI_NAME ends in "_android_ja").
        public static string GetPlatform()
        {
            return "android";
        }

        private static Type[] TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types;
            }
        }
    }
}
