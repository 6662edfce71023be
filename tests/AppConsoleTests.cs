/*
 * Runs the built AppConsole program under mono and checks the lines it prints for each extension
 * folder, including when one folder is gone.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class AppConsoleTests
    {
        /// <summary>
        /// The program's output folder is found by swapping the tests' bin path for the sibling
        /// 009_AppConsole/bin.
        /// </summary>
        static readonly string OutputFolder = AppDomain.CurrentDomain.BaseDirectory.Replace("tests/bin", "009_AppConsole/bin");

        static string[] Run()
        {
            var start = new ProcessStartInfo("mono", "AppConsole.exe")
            {
                WorkingDirectory = OutputFolder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            // Mono's path mapping lets the program's Windows-style paths resolve.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                // Closing standard input ends any read of the console at once, so the run cannot
                // wait for a key.
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                // Empty entries are dropped, so a trailing newline adds no line.
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void LoadsTheExtensionOfEachFolder()
        {
            Assert.Equal(Enumerable.Repeat("Extension Loaded :This is for Project B4", 2), Run());
        }

        [Fact]
        public void AFolderThatCannotBeReadIsSkipped()
        {
            string projectB = Path.Combine(OutputFolder, "E:/MEF/MEFForProjectB");
            string[] lines;
            // The folder is renamed away for this run and renamed back in finally, so a failing
            // run still restores it for the other test.
            Directory.Move(projectB, projectB + "~");
            try
            {
                lines = Run();
            }
            finally
            {
                Directory.Move(projectB + "~", projectB);
            }

            Assert.Equal("Extension Loaded :This is for Project B4", lines[0]);
            Assert.Contains("MEFForProjectB", lines[1]);
            Assert.Equal(2, lines.Length);
        }
    }
}
