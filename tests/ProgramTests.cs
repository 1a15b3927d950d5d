/*
 * Runs the built CSharpVersion.dll through the dotnet host as a child process and checks its exit
 * code, standard output and standard error. Each test passes arguments to run and compares the
 * output exactly against text built by lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CSharpVersion.Tests
{
    /*  CLASS: ProgramTests
	 * 
	 *  Description:    Runs the built program as a user does and reads what it prints
	 */
    public class ProgramTests
    {
        /*  run(string[]):
		 *      Description:        Starts CSharpVersion.dll with the given arguments and
		 *                          returns its exit code, standard output and standard error.
		 */
        private static (int code, string output, string error) run(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "CSharpVersion.dll"));
            foreach (string arg in args) { start.ArgumentList.Add(arg); }
            using Process process = Process.Start(start);
            // Standard error is read asynchronously while standard output is read to the end, so
            // neither pipe can fill up and block the child process.
            var error = process.StandardError.ReadToEndAsync();
            string output = process.StandardOutput.ReadToEnd();
            // ExitCode can only be read after the process has exited.
            process.WaitForExit();
            return (process.ExitCode, output, error.Result);
        }

        private static string lines(params string[] values)
        {
            // The result ends with a newline too, so lines("5", "0") expects each value on its own
            // terminated line.
            return string.Join(Environment.NewLine, values) + Environment.NewLine;
        }

        [Fact]
        public void SplitsTotalBetweenCoils()
        {
            var result = run("p", "0.25", "0.75", "8");
            Assert.Equal(0, result.code);
            Assert.Equal(lines("2", "6", "6", "2"), result.output);
        }

        [Fact]
        public void ZeroPositionPutsAllOnTopAndLeft()
        {
            var result = run("p", "0", "0", "5");
            Assert.Equal(lines("5", "0", "5", "0"), result.output);
        }

        [Fact]
        public void BadArguments()
        {
            var tooFew = run("p", "0.25", "0.75");
            Assert.NotEqual(0, tooFew.code);
            Assert.Contains("System.ArgumentException", tooFew.error);

            var notNumber = run("p", "0.5", "abc", "4");
            Assert.NotEqual(0, notNumber.code);
            // A parse failure is expected on standard output, unlike the argument-count failure
            // above, which is expected on standard error.
            Assert.StartsWith("System.FormatException", notNumber.output);
            Assert.DoesNotContain(lines("0", "0", "0", "0"), notNumber.output);
        }
    }
}
