/*
 * Tests drive Tower, StpWatch and the TestTower programs mostly through the console. Capture swaps
 * Console.In and Console.Out for in-memory readers and writers, runs code, restores them and
 * returns the text written. RunMain runs a program's internal Main by reflection inside Capture.
 * TestTower1 instead runs as its own process under script.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Games.TowerLib;
using StpWatchLib;
using Xunit;

// Console is global: tests that redirect it must not run beside each other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TowerTests
{
    public class TowerTests
    {
        // Runs code with the console's input and output redirected; returns what it wrote.
        private static string Capture(string input, Action run)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try
            {
                run();
            }
            finally
            {
                // Restoring in finally keeps a throwing run or failed assert from leaving later
                // tests writing into this StringWriter.
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        // Runs a program's own Main, which is internal.
        private static string RunMain(string program, string input)
        {
            // Invoke passes one null argument, so the Main found must take a single parameter, and
            // the type must share the assembly's name under TestTowerLib.
            return Capture(input, () => Assembly.Load(program).GetType("TestTowerLib." + program)
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null }));
        }

        [Fact]
        public void StopReturnsWholeSecondsSinceStart()
        {
            StpWatch.Start();
            System.Threading.Thread.Sleep(1100);
            // A 1.1 s sleep should give 1 whole second; 2 leaves room for slow scheduling.
            Assert.InRange(StpWatch.Stop(), 1, 2);
        }

        [Fact]
        public void TestTower0ShowsAFullAndAnEmptyTower()
        {
            Assert.Equal("stam: 7 6 5 4 3 2 1\nstam:\n", RunMain("TestTower0", ""));
        }

        [Fact]
        public void TestTower2AsksAgainOutOfRangeAndSolves()
        {
            // "abc", the blank line and "0" are each rejected, giving three "Illegal" lines before
            // "3" is taken.
            string output = RunMain("TestTower2", "abc\n\n0\n3\n\n");
            Assert.Equal(3, Regex.Matches(output, "Illegal").Count);
            // Three rings need 2^3 − 1 = 7 moves, and every MoveDisc line contains "=>".
            Assert.Equal(7, Regex.Matches(output, "=>").Count);
            Assert.Matches(@"C: 3 2 1\nThe solution takes \d+ seconds\n$", output);
        }

        [Fact]
        public void TestTower1PlaysItsGameInATerminal()
        {
            // ReadKey needs a terminal: script(1) gives the built program one, with keys on its input.
            string dll = Path.Combine(AppContext.BaseDirectory, "TestTower1.dll");
            ProcessStartInfo start = new ProcessStartInfo("script", "-qec \"dotnet " + dll + "\" /dev/null");
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write("xxx");
                process.StandardInput.Close();
                // Reading all output before WaitForExit keeps a full pipe from stalling the child.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.EndsWith("B => C   B:   C: 4 3 2 1", output.TrimEnd());
            }
        }

        [Fact]
        public void MovesAgainstTheRulesThrowAndMoveNothing()
        {
            string output = Capture("", () =>
            {
                Tower a = new Tower(2, "A");
                Tower b = new Tower("B");
                Tower c = new Tower("C");
                a.MoveDisc(b);
                // C is empty; next, A's top ring 2 would land on ring 1. Both throw before any
                // print or change, so they leave no output.
                Assert.Throws<InvalidOperationException>(() => c.MoveDisc(a));
                Assert.Throws<InvalidOperationException>(() => a.MoveDisc(b));
                b.MoveDisc(c);
                a.MoveDisc(b);
            });
            Assert.EndsWith("B => C   B:   C: 1\nA => B   A:   B: 2\n", output);
        }
    }
}
