/*
 * Collects GPU diagnostics on Linux and BSD hosts by running command-line tools through the base
 * class's GetProcessOutput and parsing their text output. The Intel driver version is read from
 * the lines that GetVaInfo returns. Both Nvidia versions come from nvidia-smi output.
 * GetClInfoPath and GetExtraInfoCommands give the base class further command names and argument
 * strings to run. The version parsers return null when a tool fails, prints nothing, or has no
 * matching line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Emby.Media.Common;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.DiagnosticsModel;
using Emby.ProcessRun.Common;
using Emby.Server.MediaEncoding.Configuration;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Codecs.Common.Diagnostics;

[Localizable(false)]
internal
    class TranscodingDiagnosticsCollectorLinux : TranscodingDiagnosticsCollectorBase
{

    public TranscodingDiagnosticsCollectorLinux(IServiceRoot serviceRoot)
        : base(serviceRoot)
    {
    }

    protected override Version? GetIntelDriverVersion()
    {
        DiagnosticsLogOutput? input = GetVaInfo();

        // If GetVaInfo returns null or has no Lines, the lifted comparison null > 0 is false, so
        // the loop is skipped and null is returned.
        if (input?.Lines?.Count > 0)
        {
            foreach (string line in input.Lines)
            {
                if (line.ContainsIgnoreCase("Driver version"))
                {
                    // The version is the last " - " segment, cut at its first space. For example,
                    // "Driver version: some driver - 2.4.1 (x)" yields "2.4.1".
                    return new Version(line.Split(" - ")[^1].Split(' ')[0]);
                }
            }
        }

        return null;
    }

    protected override Version? GetNvidiaDriverVersion()
    {
        // With the noheader CSV format the output is just the version value, and Trim removes the
        // trailing newline before parsing.
        ProcessResult? result = GetProcessOutput("nvidia-smi", "--query-gpu=driver_version --format=csv,noheader");

        // This property pattern matches only a non-null result whose exit code is zero, so
        // result.Value is safe to read inside.
        if (result is { ExitCode: 0 })
        {
            if (result.Value.StandardOutput.IsNotEmpty())
            {
                return new Version(result.Value.StandardOutput.Trim());
            }
        }

        return null;
    }

    protected override Version? GetNvidiaCudaVersion()
    {
        ProcessResult? result = GetProcessOutput("nvidia-smi", null);

        if (result is { ExitCode: 0 })
        {
            if (result.Value.StandardOutput.IsNotEmpty())
            {
                // Only the first five non-empty lines are searched for the CUDA marker; a marker
                // on any later line is ignored and null is returned.
                foreach (string line in result.Value.StandardOutput.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries).Take(5))
                {
                    if (line.ContainsIgnoreCase("CUDA Version:"))
                    {
                        // Keeps the text after the first "CUDA Version:" marker, up to the first
                        // space in that text.
                        return new Version(line.Split(["CUDA Version:"], StringSplitOptions.None)[1].Split(' ')[0]);
                    }
                }
            }
        }

        return null;
    }

    protected override DiagnosticsLogOutput? GetVaInfo()
    {
        ProcessResult? result = GetProcessOutput("emby-vainfo", null);

        if (result is { ExitCode: 0 })
        {
            if (result.Value.StandardOutput.IsNotEmpty())
            {
                string[] lines = result.Value.StandardOutput.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries);

                return new DiagnosticsLogOutput
                {
                    Lines = new(lines),
                    Error = null,
                    ExitCode = result.Value.ExitCode
                };
            }
        }

        // Failure paths still return an object carrying the error text and exit code. Both are
        // null when no process result came back, so this override never returns null itself.
        return new DiagnosticsLogOutput { Error = result?.StandardError, ExitCode = result?.ExitCode };
    }

    protected override string GetClInfoPath()
    {
        return "emby-clinfo";
    }

    /// <summary>
    /// Each tuple holds a command name and an optional argument string; null means the command is
    /// run without arguments, as in the nvidia-smi and emby-vainfo calls above.
    /// </summary>
    protected override List<Tuple<string, string?>> GetExtraInfoCommands()
    {
        return
        [
            new Tuple<string, string?>("whoami", null),
            new Tuple<string, string?>("getent", "passwd emby"),
            new Tuple<string, string?>("lshw", "-C display"),
            new Tuple<string, string?>("ls", "-l /dev/dri"),
            new Tuple<string, string?>("getent", "group video"),
            new Tuple<string, string?>("getent", "group render"),
            new Tuple<string, string?>("lscpu", null),
            new Tuple<string, string?>("systemd-detect-virt", null),
            new Tuple<string, string?>("cat", "/proc/1/cgroup"),
            new Tuple<string, string?>("cat", "/sys/class/dmi/id/product_name"),
            new Tuple<string, string?>("cat", "/sys/class/dmi/id/product_family"),
            new Tuple<string, string?>("cat", "/etc/os-release")
        ];
    }
}
