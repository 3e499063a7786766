/*
 * Result of a diagnostic command: optional exit code, error text and captured output lines.
 */
using System.Collections.Generic;

namespace Emby.Media.Model.DiagnosticsModel
{
    public class DiagnosticsLogOutput
    {
        public int? ExitCode { get; set; }
        public string Error { get; set; }
        public List<string> Lines { get; set; }
    }
}
