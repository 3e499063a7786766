/*
 * Entry point of the updater: it reads the package path, the system directory and a restart-info
 * file from the command line, and applies the package through Updater.Run. It then always deletes
 * the package and relaunches the program described in the restart-info file. Errors from the
 * update are logged rather than rethrown, so the restart still happens after a failed update.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Emby.Server.Updater
{
    internal sealed class Program
    {
        private static void Main(string[] args)
        {
            string packageFile = args[0];
            string systemPath = args[1];
            string restartInfoFile = args[2];

            // An optional fourth argument sets the log folder; otherwise it sits beside
            // systemPath, e.g. C:\app\system gives C:\app\programdata\logs.
            Logger.LogDirectoryPath = args.Length >= 4 ? args[3] : Path.Combine(Path.GetDirectoryName(systemPath), "programdata", "logs");

            string tempUpdatePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            try
            {
                Updater.Run(packageFile, systemPath, tempUpdatePath);
            }
            catch (Exception e)
            {
                Logger.ErrorException("Error performing update.", e);
            }
            finally
            {
                TryDelete(packageFile);

                RestartApp(restartInfoFile);
            }
        }

        private static void RestartApp(string restartInfoFile)
        {
            // The restart-info file holds the executable path on its first line and its argument
            // string on the second; the process runs hidden with the executable's folder as
            // working directory.
            var lines = File.ReadAllLines(restartInfoFile, Encoding.UTF8);

            var commandFile = lines[0];

            var info = new ProcessStartInfo
            {
                FileName = commandFile,
                Arguments = lines[1],
                UseShellExecute = false,
                CreateNoWindow = true,
                ErrorDialog = false,
                WindowStyle = ProcessWindowStyle.Hidden,
                WorkingDirectory = Path.GetDirectoryName(commandFile)
            };

            Logger.Info(string.Format(CultureInfo.InvariantCulture, "{0} {1}", info.FileName, info.Arguments));

            Process.Start(info);
        }

        private static void TryDelete(string file)
        {
            try
            {
                File.Delete(file);
            }
            catch (Exception e)
            {
                Logger.ErrorException("Error deleting file: " + file, e);
            }
        }
    }
}
