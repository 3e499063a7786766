// Stand-in for the UnRAR command-line tool, as Emby.Server.Implementations's archive route runs it: UnRAR p [-switches] <archive> [<file>...]
// prints the named files of the archive (all its files when none is named) to standard output, read with SharpCompress.
// Switches (-inul: no messages) are taken and ignored: the stand-in prints no messages. Exit codes as the tool's:
// 0 done, 2 the archive can't be read, 7 a wrong command line, 10 no file matched.
using System;
using System.Linq;
using SharpCompress.Archives.Rar;

namespace UnRAR
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var names = args.Skip(1).Where(a => !a.StartsWith('-')).ToList();
            if (args.Length == 0 || args[0] != "p" || names.Count == 0)
            {
                return 7;
            }

            try
            {
                using var archive = RarArchive.Open(names[0]);
                var entries = archive.Entries.Where(e => !e.IsDirectory && (names.Count == 1 || names.Skip(1).Select(Normalize).Contains(Normalize(e.Key)))).ToList();
                using var output = Console.OpenStandardOutput();
                foreach (var entry in entries)
                {
                    using var content = entry.OpenEntryStream();
                    content.CopyTo(output);
                }

                return entries.Count == 0 ? 10 : 0;
            }
            catch (Exception)
            {
                return 2;
            }
        }

        /// <summary>A path inside the archive, with '/' for '\' on either side.</summary>
        private static string Normalize(string key) => key.Replace('\\', '/');
    }
}
