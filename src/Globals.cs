/*
 * Holds app constants, a static Main reference and small path, URL and number helpers. GetAppDir
 * resolves paths beside the running executable, which DBManager uses to find DB_FILE, while the
 * URL helpers only cut text and do no parsing or validation.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace Teeboost_Fenvarex
{
    /// <summary>
    /// Globals: Store all global constants, instances etc.
    /// </summary>
    public class Globals
    {
        public const string APP_NAME = "Teebost";
        public const string COMPANY_NAME = "Valtevia";
        public const string DATA_PATH = "data";
        public const string DB_FILE = "teeboost.mdb";

        public static Main Main;

        /// <summary>
        /// Globals.GetAppDir: Populate app data path
        /// 
        /// @return {string}: Application Path
        /// </summary>
        public static string GetAppDir(string filename)
        {
            string path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // Combining with the executable's folder makes DB_FILE resolve to a file next to the
            // program, whatever the current working directory is.
            path = Path.Combine(path, filename);
            return path;
        }
        public static string GetAppDir()
        {
            string path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            return path;
        }
        public static string GetAppPath()
        {
            string path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            return path;
        }
        public static string GetFilename(string fullpath)
        {
            // With no backslash, LastIndexOf gives -1 and the +1 makes it 0, so the whole string
            // comes back.
            return fullpath.Substring(fullpath.LastIndexOf("\\") + 1);
        }

        public static string RemoveHttp(string url)
        {
            url = url.Replace("http://", "").Replace("https://", "");
            return url;
        }

        public static string GetOnlyDomain(string url)
        {
            string x = url.Replace("http://", "").Replace("https://", "");
            if (x.Contains("/"))
            {
                int m = x.IndexOf("/");
                x = x.Substring(0, m);
            }
            return x;
        }
        public static string ShortenNums(int num)
        {
            // Values under 1000, negatives included, come back unchanged; decimal Math.Round
            // rounds halves to even, so 1500 gives "2K" and 2500 also gives "2K".
            if (num < 1000) return num.ToString();
            else if (num >= 1000000)
                return (Math.Round((decimal)num / 1000000)) + "M";
            else if (num >= 1000)
                return (Math.Round((decimal)num / 1000)) + "K";
            else
                return num.ToString();
        }
    }
}
