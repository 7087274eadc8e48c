/*
 * Runs Program's two private parse methods by reflection, captures what WriteTime prints by
 * swapping Console.Out, and checks that ContactJava and ContactNET both put each score in exactly
 * one level, the same one.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace IKVM.Test.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void BothEnginesLoadTheirTemplateAndTakeTheAttributes()
        {
            foreach (string parse in new string[] { "IKVMParse", "STNETParse" })
            {
                // Both targets are static and take no arguments, so Invoke gets null twice;
                // anything they throw arrives wrapped in TargetInvocationException and fails the
                // test.
                typeof(Program).GetMethod(parse, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
        }

        [Fact]
        public void WriteTimeLeavesOutZeroMinuteAndSecondParts()
        {
            Assert.Equal("T: 2m, 5s, 432ms", WriteTime(125432));
            Assert.Equal("T: 0ms", WriteTime(0));
            Assert.Equal("T: 3m, 7ms", WriteTime(180007));
        }

        [Fact]
        public void EveryScoreHasExactlyOneLevelAndTheSameInBothContacts()
        {
            // Scores sit on either side of the level edges, 200 to 201 and 1000 to 1001.
            int[] scores = new int[] { 200, 201, 1000, 1001 };
            int[] levels = new int[] { 1, 2, 2, 3 };
            for (int i = 0; i < scores.Length; i++)
            {
                ContactJava java = new ContactJava("Alex", "alex-test@mail.example", scores[i]);
                ContactNET net = new ContactNET() { Score = scores[i] };
                bool[] javaLevels = new bool[] { java.getIsLevel1(), java.getIsLevel2(), java.getIsLevel3() };
                bool[] netLevels = new bool[] { net.IsLevel1, net.IsLevel2, net.IsLevel3 };

                Assert.Single(javaLevels, true);
                // IndexOf finds the one true entry; adding one turns index 0..2 into level 1..3.
                Assert.Equal(levels[i], Array.IndexOf(javaLevels, true) + 1);
                Assert.Equal(javaLevels, netLevels);
            }
        }

        private static string WriteTime(long time)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Program.WriteTime("T", time);
            }
            finally
            {
                // Restoring in finally keeps later output off the StringWriter even if WriteTime
                // throws.
                Console.SetOut(console);
            }
            // TrimEnd drops trailing whitespace such as a line ending.
            return output.ToString().TrimEnd();
        }
    }
}
