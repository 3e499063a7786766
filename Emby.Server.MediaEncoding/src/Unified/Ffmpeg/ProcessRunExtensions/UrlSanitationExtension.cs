/*
 * Lets secrets be passed to a process wrapped in zero-width non-joiner marks. Before start, the
 * marked pieces of the arguments are collected and the process gets the plain values. The log
 * writer is then hooked so that plain values in logged text appear in marked form. BeforeWrite and
 * MarkSecrets both use the secrets array built in OnBeforeStartProcess.
 */
using System;
using System.Collections.Generic;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Extensions;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;

/// <summary>
/// The URL sanitation extension holder.
/// </summary>
public class UrlSanitationExtension : ProcessRunExtensionBase, IProcessLogWriterHook
{
    /// <summary>
    /// Replaced, not added to, on each OnBeforeStartProcess call.
    /// </summary>
    private SecretsItem[] secrets = Array.Empty<SecretsItem>();

    private sealed class SecretsItem
    {
        public SecretsItem(string secretString, string markedString)
        {
            this.SecretString = secretString;
            this.MarkedString = markedString;
        }

        public string SecretString { get; }

        public string MarkedString { get; }
    }

    private const string ZeroWidthNonJoiner = "\u200C";
    private const string ZeroWidthJoiner = "\u200D";

    /// <inheritdoc/>
    public override bool OnBeforeStartProcess(StartParams processStartInfo)
    {
        var newSecrets = new List<SecretsItem>();
        var split = processStartInfo.Arguments.Split(ZeroWidthNonJoiner);

        // 0 = outer, 1 = secret, 2 = outer etc
        // skip 0 always otherwise we would process misplaced secrets.
        for (var i = 1; i < split.Length; i += 2)
        {
            // For example, arguments that split into outer, secret and outer pieces give one
            // secret. Its plain value drops any zero-width joiners, while its marked value is the
            // piece exactly as it was wrapped.
            var sname = split[i];
            newSecrets.Add(new SecretsItem(
                sname.Replace(ZeroWidthJoiner, string.Empty),
                $"{ZeroWidthNonJoiner}{sname}{ZeroWidthNonJoiner}"));
        }

        this.secrets = newSecrets.ToArray();

        // The log hook is installed only when at least one secret was found.
        if (this.secrets.Length > 0)
        {
            foreach (var valueItem in this.secrets)
            {
                processStartInfo.Arguments = processStartInfo.Arguments.Replace(valueItem.MarkedString, valueItem.SecretString);
            }

            var logWriter = this.ProcessRunner.GetExtension<ProcessLogWriter>();
            logWriter?.SetWriterHook(this);
        }

        return base.OnBeforeStartProcess(processStartInfo);
    }

    /// <inheritdoc/>
    public ReadOnlySpan<char> BeforeWrite(ReadOnlySpan<char> text)
    {
        for (var i = 0; i < this.secrets.Length; i++)
        {
            if (!text.Contains(this.secrets[i].SecretString.AsSpan(), StringComparison.InvariantCulture))
            {
                continue;
            }

            // Marked copies are first turned back into plain ones, so the second replace marks
            // every copy exactly once. This matters because a marked value can contain the plain
            // one.
            text = text.ToString().Replace(this.secrets[i].MarkedString, this.secrets[i].SecretString).Replace(this.secrets[i].SecretString, this.secrets[i].MarkedString).AsSpan();
        }

        return text;
    }

    /// <inheritdoc/>
    public string MarkSecrets(string text)
    {
        // Same two-step replacement as BeforeWrite, applied to whole strings.
        for (var i = 0; i < this.secrets.Length; i++)
        {
            if (!text.Contains(this.secrets[i].SecretString, StringComparison.InvariantCulture))
            {
                continue;
            }

            text = text.Replace(this.secrets[i].MarkedString, this.secrets[i].SecretString).Replace(this.secrets[i].SecretString, this.secrets[i].MarkedString);
        }

        return text;
    }

    /// <inheritdoc/>
    protected override void Dispose()
    {
    }
}
