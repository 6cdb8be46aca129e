using System.Threading;

namespace WELSATRA.Tests
{
    static class Program
    {
        /// <summary>
        /// The runner's own entry point, then a pause: the runner leaves a watchdog starting on the thread pool,
        /// and Mono aborts the process when it shuts down while that thread is still starting its timer.
        /// </summary>
        static int Main(string[] args)
        {
            int result = Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Thread.Sleep(500);
            return result;
        }
    }
}
