/*
 * Runs two console programs as child processes and checks the text files they write. Each test
 * makes a fresh temp folder, passes it to Run as the working directory, then reads the written
 * file back. The first program's file is checked as pairs of input line and selected bit. The
 * second's is checked as six-line blocks replayed against a four-bit register the test keeps
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace testForLabCreators.Tests
{
    public class CreatorTests
    {
        // Starts a built program the way a user does, in a temp folder of its own; returns its console output.
        static string Run(string program, string workDir, params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { WorkingDirectory = workDir, RedirectStandardOutput = true };
            // The .dll is looked up beside the test assembly, so both programs must be built into
            // the test output folder.
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, program + ".dll"));
            foreach (string arg in args)
                start.ArgumentList.Add(arg);
            using Process process = Process.Start(start)!;
            // Reading all output before WaitForExit keeps a full pipe buffer from blocking the
            // child.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            return output;
        }

        static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Lab1WritesEveryAddressWithEveryInputVectorAndTheSelectedBit()
        {
            string dir = NewTempDir();
            string path = Path.Combine(dir, "mux.txt");

            string output = Run("testForLab1Creator", dir, "unused", path);

            Assert.Equal("Tests writed to  " + path, output.Trim());
            // The file must end without a trailing newline.
            Assert.False(File.ReadAllText(path).EndsWith("\n"));
            string[] lines = File.ReadAllLines(path);
            // Each of the 2048 (2^11) input lines is followed by its expected bit.
            Assert.Equal(2 * 2048, lines.Length);
            var cases = new HashSet<string>();
            for (int n = 0; n < lines.Length; n += 2)
            {
                Assert.Matches("^[01]{11}$", lines[n]);
                cases.Add(lines[n]);
                // The first three bits form the address and the other eight the data. For example,
                // "010" gives address 2, so the expected bit is x[5], because index 7 - addr
                // counts data bits from the right.
                int addr = Convert.ToInt32(lines[n].Substring(0, 3), 2);
                string x = lines[n].Substring(3);
                Assert.Equal(x[7 - addr].ToString(), lines[n + 1]);
            }
            // Distinct lines prove every one of the 2048 combinations is present.
            Assert.Equal(2048, cases.Count);
        }

        [Fact]
        public void Lab2WritesBlocksWhoseExpectedRegisterFollowsFromTheOneBefore()
        {
            string dir = NewTempDir();
            string path = Path.Combine(dir, "shift.txt");

            string output = Run("testForLab2Creator", dir, "unused", path);

            Assert.Equal("Tests writed to  " + path, output.Trim());
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(2134 * 6, lines.Length);
            // The register starts at zero, and each block's expected value derives from the one
            // before.
            string register = "0000";
            for (int n = 0; n < lines.Length; n += 6)
            {
                Assert.Equal(new string('-', 31), lines[n]);
                string mode = lines[n + 2], control = lines[n + 3], data = lines[n + 4];
                // A "0" here resets the register whatever the mode. For example, from "1010", mode
                // "01" with control "01" shifts in '1' at the left, giving "1101".
                if (lines[n + 1] == "0")
                    register = "0000";
                else if (mode == "11")
                    register = data;
                else if (mode == "01")
                    register = control[1] + register.Substring(0, 3);
                else if (mode == "10")
                    register = register.Substring(1) + control[0];
                else
                    Assert.Equal("00", mode);
                Assert.Equal(register, lines[n + 5]);
            }
        }

        [Fact]
        public void BothProgramsWriteTheirDefaultFileWithOneArgumentOnly()
        {
            string dir = NewTempDir();

            // With one argument only, each program falls back to its default file name.
            Run("testForLab1Creator", dir, "unused");
            Run("testForLab2Creator", dir, "unused");

            Assert.True(File.Exists(Path.Combine(dir, "MuxTest.txt")));
            Assert.True(File.Exists(Path.Combine(dir, "ShiftRegister_test.txt")));
        }
    }
}
