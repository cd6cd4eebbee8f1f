// Stand-ins for UnityEngine.Application, SystemLanguage and Debug. Nothing is opened or logged to
// a console window: both are printed. The player settings are Unity's defaults for an unset one.
using System.Globalization;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        ChineseSimplified,
        English,
        Japanese,
        Unknown,
    }

    public static class Application
    {
        public static string identifier
        {
            get { return "com.DefaultCompany.Program"; }
        }

        public static string companyName
        {
            get { return "DefaultCompany"; }
        }

        // From the process's culture, which LANG sets.
        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "ja":
                        return SystemLanguage.Japanese;
                    case "zh":
                        return SystemLanguage.ChineseSimplified;
                    case "en":
                    case "iv":
                        return SystemLanguage.English;
                    default:
                        return SystemLanguage.Unknown;
                }
            }
        }

        public static void OpenURL(string url)
        {
            Engine.Print("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print(message?.ToString());
        }
    }
}
