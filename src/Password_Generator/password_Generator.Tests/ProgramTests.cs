/*
 * Checks the password generator end to end: each test makes an empty temp working folder, runs the
 * built program there with an account name typed in, then inspects that folder and the captured
 * console text.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace password_generator
{
    public class ProgramTests
    {
        // Runs the built program under a pseudo-terminal in a new folder, answers its prompt and its key.
        static string Run(string dir, string account)
        {
            string dll = Path.Combine(AppContext.BaseDirectory, "password_Generator.dll");
            // The script -qec call gives the program a pseudo-terminal, stays quiet and returns
            // the child's exit code, which the exit-code assertion relies on.
            var start = new ProcessStartInfo("script", new[] { "-qec", "dotnet " + dll, "/dev/null" })
            {
                WorkingDirectory = dir,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using Process process = Process.Start(start);
            // Reading starts before input is written so a full output pipe cannot stall the child.
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardInput.Write(account + "\nx");
            process.StandardInput.Flush();
            Assert.True(process.WaitForExit(30000), "program did not exit");
            Assert.Equal(0, process.ExitCode);
            return output.Result;
        }

        static string NewFolder() => Directory.CreateTempSubdirectory().FullName;

        static void AssertOnePassword(string dir, string account)
        {
            string folder = @"c:\PassWord-Generator\" + account;
            Assert.True(Directory.Exists(Path.Combine(dir, folder)));
            // On the Unix host that script implies, backslashes are not separators, so the saved
            // file sits directly in dir, named folder, a backslash, then the password; skipping
            // dir, the slash, folder and that backslash (the +2) leaves only the password.
            string password = Assert.Single(Directory.GetFiles(dir, folder + @"\*")).Substring(dir.Length + 2 + folder.Length);
            Assert.Matches("^[A-Za-z0-9]{16}$", password);
        }

        [Fact]
        public void NewAccountGetsFolderAndPassword()
        {
            string dir = NewFolder();
            string output = Run(dir, "alice");
            Assert.Contains("Enter: ", output);
            Assert.DoesNotContain("Error: 0x01", output);
            AssertOnePassword(dir, "alice");
        }

        [Fact]
        public void ExistingAccountShowsErrorAndStillSavesPassword()
        {
            string dir = NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, @"c:\PassWord-Generator\bob"));
            string output = Run(dir, "bob");
            Assert.Contains("Error: 0x01", output);
            Assert.Contains("That Account already exist", output);
            AssertOnePassword(dir, "bob");
        }
    }
}
