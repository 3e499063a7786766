/*
 * Checks that ConsoleLogger fills placeholders in Info but writes Log messages unchanged, by
 * capturing Console.Out.
 */
using System;
using System.IO;
using Emby.XmlTv.Entities;
using Patterns.Logging;
using Xunit;

namespace Tests.XmlTv
{
    public class ConsoleLoggerTests
    {
        [Fact]
        public void FormatsMessagesButLogWritesThemRaw()
        {
            var output = new StringWriter();
            var previous = Console.Out;
            Console.SetOut(output);
            try
            {
                ILogger logger = new ConsoleLogger();
                logger.Info("found {0} channels", 12);
                // "{raw}" is not a valid composite format item, so formatting it would throw; the
                // expected output shows the text written as given.
                logger.Log(LogSeverity.Warn, "guide {raw}", 1);
            }
            finally
            {
                // Restored in finally so that later output is not captured, even when a call
                // throws.
                Console.SetOut(previous);
            }

            Assert.Contains("found 12 channels" + Environment.NewLine, output.ToString());
            Assert.Contains("guide {raw}" + Environment.NewLine, output.ToString());
        }
    }
}
