/*
 * Logs messages to the console; errors also go to a fresh file under LogDirectoryPath, which
 * Program sets before any error can be logged.
 */
using System;
using System.IO;

namespace Emby.Server.Updater
{
    public class Logger
    {
        public static string LogDirectoryPath;

        public static void Info(string msg)
        {
            Console.WriteLine(msg);
        }

        public static void ErrorException(string msg, Exception ex)
        {
            Info(msg + " " + ex.Message);

            try
            {
                // A new GUID names each file, so errors never overwrite one another.
                File.WriteAllText(Path.Combine(LogDirectoryPath, "updater-" + Guid.NewGuid().ToString("N") + ".log"), msg + " " + ex.Message + " " + ex.StackTrace);
            }
            catch
            {

            }
        }
    }
}
