/*
 * Supplies the Windows-specific version and command data that the shared diagnostics base class
 * asks for. Intel and AMD versions come from registry values under HKEY_LOCAL_MACHINE, and Nvidia
 * driver and CUDA versions come from nvidia-smi output run through the base class's
 * GetProcessOutput. Each version getter returns null when its source is missing, empty or exits
 * non-zero. Any text that is not a dotted number makes the Version constructor throw rather than
 * return null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Emby.Media.Common;
using Emby.Media.Common.Extensions;
using Emby.ProcessRun.Common;
using Emby.Server.MediaEncoding.Configuration;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.System;
using Microsoft.Win32;

namespace Emby.Server.MediaEncoding.Codecs.Common.Diagnostics;

[Localizable(false)]
internal
    class TranscodingDiagnosticsCollectorWindows : TranscodingDiagnosticsCollectorBase
{
    public TranscodingDiagnosticsCollectorWindows(IServiceRoot serviceRoot)
        : base(serviceRoot)
    {
    }

    protected override Version? GetIntelDriverVersion()
    {
        // GetValue returns null when the key is missing and the empty default when the value is
        // missing. "as string" also turns non-string values into null. IsNotEmpty covers all three
        // cases.
        string? version = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Intel\\GFX", "version", string.Empty) as string;

        if (version.IsNotEmpty())
        {
            // Version throws if the registry text is not a dotted number.
            return new Version(version);
        }

        return null;
    }

    protected override Version? GetAmdGraphicsVersion()
    {
        // Both AMD getters read the same key and follow the Intel pattern, differing only in the
        // value name.
        string? version = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\CN", "CNVersion", string.Empty) as string;

        if (version.IsNotEmpty())
        {
            return new Version(version);
        }

        return null;
    }

    protected override Version? GetAmdDriverVersion()
    {
        string? version = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\CN", "DriverVersion", string.Empty) as string;

        if (version.IsNotEmpty())
        {
            return new Version(version);
        }

        return null;
    }

    protected override Version? GetNvidiaDriverVersion()
    {
        // With only the driver_version column and no CSV header, the output is just the version
        // text plus a line break, which Trim removes.
        ProcessResult? result = GetProcessOutput("nvidia-smi", "--query-gpu=driver_version --format=csv,noheader");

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
        // Without arguments nvidia-smi prints its summary table, whose header carries the CUDA
        // version.
        ProcessResult? result = GetProcessOutput("nvidia-smi", null);

        if (result is { ExitCode: 0 })
        {
            if (result.Value.StandardOutput.IsNotEmpty())
            {
                // Only the first five non-empty lines are searched, which covers the table header.
                foreach (string line in result.Value.StandardOutput.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries).Take(5))
                {
                    if (line.ContainsIgnoreCase("CUDA Version:"))
                    {
                        // Trim removes the space after the colon before the first token is taken,
                        // so " 12.2   |" gives "12.2".
                        return new Version(line.Split(["CUDA Version:"], StringSplitOptions.None)[1].Trim().Split(' ')[0]);
                    }
                }
            }
        }

        return null;
    }

    protected override string? GetClInfoPath()
    {
        // clinfo is only run from x64 processes. Other architectures get null.
        if (EnvironmentInfo.ProcessArchitecture != "x64")
        {
            return null;
        }

        // The path is built by plain concatenation, so ProgramSystemPath is expected to lack a
        // trailing separator.
        return ApplicationPaths.ProgramSystemPath + "\\clinfo.exe";
    }

    protected override List<Tuple<string, string?>> GetExtraInfoCommands()
    {
        // Each tuple is an executable and its argument string, with null meaning no arguments.
        return
        [
            new Tuple<string, string?>("powershell", "-NoProfile -Command \"Get-CimInstance -ClassName Win32_VideoController | Select-Object Name, DriverVersion, AdapterRAM, VideoProcessor, AdapterCompatibility\""),
            new Tuple<string, string?>("powershell", "-NoProfile -Command \"Get-CimInstance -ClassName Win32_ComputerSystem | Select-Object Model, Manufacturer, HypervisorPresent, SystemType\""),
            new Tuple<string, string?>("cmd", "/c query session & exit 0")
        ];
    }
}
