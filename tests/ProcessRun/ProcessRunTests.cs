/*
 * Exercises ProcessRunnerCommon on local processes: recording a shell command's output, error,
 * exit code and log file, failing on a missing program, killing on timeout, measuring CPU,
 * registering with a ProcessManager, and talking to a process through an interactive command
 * handler. Runner builds each runner with both streams recorded and with fakes for the logger and
 * the service root. The service root fake hands out whatever object the test passes, and this is
 * how the manager reaches the runners. The tests run sh, sleep and cat, so they need a Unix-like
 * system.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Extensions;
using Emby.ProcessRun.Manager;
using Emby.ProcessRun.Runners;
using Emby.ProcessRun.Targets;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using Xunit;

namespace Tests.ProcessRun
{
    public class ProcessRunTests
    {
        // Answers every call of a host interface: a logger that drops all, or a service root that
        // hands out the one service it was given.
        public class Fake : DispatchProxy
        {
            /// <summary>
            /// Returned from every call whose return type can hold it.
            /// </summary>
            public object Service;

            /// <summary>
            /// A void method or any return type that Service does not fit gets null.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args) =>
                method.ReturnType.IsInstanceOfType(Service) ? Service : null;

            public static T Of<T>(object service = null)
            {
                var fake = DispatchProxy.Create<T, Fake>();
                ((Fake)(object)fake).Service = service;
                return fake;
            }
        }

        private static ProcessRunnerCommon Runner(string logFile = null, bool stats = false, object service = null) =>
            new ProcessRunnerCommon("test", logFile, true, true, Fake.Of<ILogger>(), stats, new ProcessTargetLocal(), Fake.Of<IServiceRoot>(service))
            {
                RecordStandardOutput = true,
                RecordStandardError = true,
            };

        [Fact]
        public async Task RunRecordsOutputErrorExitCodeAndLog()
        {
            var log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "run.txt");
            using (var runner = Runner(log))
            {
                // Run returns true once the process has started; the command exits with 3 after
                // writing one line to each stream.
                Assert.True(runner.Run("sh", "-c \"echo out; echo err 1>&2; exit 3\"", null));
                Assert.True(await runner.WaitForExitAsync(5000));

                // Recorded streams keep their trailing newlines.
                Assert.Equal(new ProcessResult(3, "out\n", "err\n"), runner.Result);
                Assert.False(runner.IsRunning);
                Assert.True(runner.TreatExitCodeAsFailure(3));
            }

            var text = File.ReadAllText(log);
            Assert.Contains("out", text);
            Assert.Contains("err", text);
        }

        [Fact]
        public async Task MissingProgramThrowsAndLeavesNothingRunning()
        {
            using var runner = Runner();
            Assert.ThrowsAny<Exception>(() => runner.Run("/nonexistent/program", "", null));
            Assert.False(runner.IsRunning);
            // With nothing started, a wait of 0 ms still reports the process as exited.
            Assert.True(await runner.WaitForExitAsync(0));
        }

        [Fact]
        public async Task ProcessOutlastingItsTimeoutIsKilled()
        {
            using var runner = Runner();
            runner.Run("sleep", "10", null);

            // 300 ms is far less than the 10 s sleep, so the wait reports no exit and the process
            // keeps running.
            Assert.False(await runner.WaitForExitAsync(300));
            Assert.True(runner.IsRunning);
            // False because the process did not exit within 100 ms; it is then killed, and an exit
            // code is still recorded.
            Assert.False(runner.WaitAndKill(100));
            Assert.False(runner.IsRunning);
            Assert.NotNull(runner.Result.ExitCode);
        }

        [Fact]
        public async Task CpuMonitorMeasuresBusyProcessAndDropsToZeroAfterExit()
        {
            using var runner = Runner(stats: true);
            runner.Run("sh", "-c \"while :; do :; done\"", null);
            var monitor = runner.GetExtension<ProcessCpuMonitor>();

            // Polls up to 30 times, 100 ms apart, for about 3 s in all, until the first CPU sample
            // appears.
            for (var i = 0; i < 30 && monitor.CpuHistory == null; i++)
            {
                await Task.Delay(100);
            }

            Assert.NotEmpty(monitor.CpuHistory);
            Assert.True(monitor.CurrentCpu > 0);
            Assert.True(monitor.GetStatistics().AverageCpu > 0);

            await runner.WaitAndKillAsync(0);
            // After the kill the current value is 0, while the average still holds the busy
            // samples.
            Assert.Equal(0, monitor.CurrentCpu);
            Assert.True(monitor.AverageCpu > 0);
        }

        [Fact]
        public async Task ManagerListsStartedRunnersAndStopsThemAll()
        {
            var manager = new ProcessManager();
            var changes = new List<RunningProcessesChangedEventArgs.ProcessChangeType>();
            manager.RunningProcessesChanged += (s, e) => { lock (changes) changes.Add(e.ChangeType); };
            // The manager becomes the service the fake root hands out; after Run both runners are
            // in its list, in start order.
            using var first = Runner(service: manager);
            using var second = Runner(service: manager);

            first.Run("sleep", "10", null);
            second.Run("sleep", "10", null);
            Assert.Equal(new[] { first, second }, manager.GetRunningProcesses());
            // Registering a runner that is already listed returns false.
            Assert.False(manager.RegisterProcess(first));

            await manager.StopAllProcesses();

            Assert.Empty(manager.GetRunningProcesses());
            Assert.False(first.IsRunning || second.IsRunning);
            // One Added and one Removed event for each of the two runners.
            Assert.Equal(2, changes.FindAll(c => c == RunningProcessesChangedEventArgs.ProcessChangeType.Added).Count);
            Assert.Equal(2, changes.FindAll(c => c == RunningProcessesChangedEventArgs.ProcessChangeType.Removed).Count);
        }

        /// <summary>
        /// Makes the protected write and lock members of InteractiveCommandHandler callable from
        /// the test.
        /// </summary>
        private sealed class Echo : InteractiveCommandHandler
        {
            public Echo() : base(Fake.Of<ILogger>())
            {
            }

            public Task<bool> Send(string text) => WriteStringAsync(text);

            public TaskCompletionSource<bool> Lock() => TryCreateTaskCompletionSource();
        }

        [Fact]
        public async Task CommandHandlerWritesInputAndReadsTheReply()
        {
            using var runner = Runner();
            var handler = new Echo();
            runner.AddExtension(handler);
            handler.Init(runner);
            runner.Run("cat", "", null);

            // The first call gets a completion source; the second gets null while the first one is
            // still held.
            Assert.NotNull(handler.Lock());
            Assert.Null(handler.Lock());

            // Created before the write, so it is already waiting when cat echoes the line back.
            using (var reader = new ResponseReader(handler, "hello", null))
            {
                Assert.True(await handler.Send("hello\n"));
                Assert.True(await reader.WaitForResponse(3000, CancellationToken.None));
            }

            using var silent = new ResponseReader(handler, "never", null);
            // After the kill no line with "never" arrives, and the wait returns false.
            runner.WaitAndKill(0);
            Assert.False(await silent.WaitForResponse(3000, CancellationToken.None));
        }
    }
}
