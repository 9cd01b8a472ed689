using System;
using System.IO;

namespace SoldaNia
{
    /// <summary>
    /// Appends time-stamped lines to SoldaNia\SoldaNia.log in the user's application data folder.
    /// </summary>
    public static class Logger
    {
        public const int ALL = 0;

        public static void append(string message, int level)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SoldaNia");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "SoldaNia.log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + level + "] " + message + Environment.NewLine);
        }
    }
}
