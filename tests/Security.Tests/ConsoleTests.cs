/*
 * Runs the console program's entry point with output captured and one blank input line, then
 * checks the printed plug list and two twenty-line runs, where the second run's inputs are the
 * first run's outputs.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Security.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void MainEncryptsThenDecryptsTheMessageBack()
        {
            // The real streams are kept so that the finally block restores them even if the entry
            // point throws.
            TextWriter stdout = Console.Out;
            TextReader stdin = Console.In;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetOut(output);
                Console.SetIn(new StringReader(Environment.NewLine));
                typeof(TestConsole.Draw).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(stdout);
                Console.SetIn(stdin);
            }

            string[] lines = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            string[] firstRun = lines.Skip(5).Take(20).ToArray();
            string[] secondRun = lines.Skip(26).Take(20).ToArray();
            Assert.Equal("plugs=QG  AI  WN  SB  EU  XL  DZ  OR", lines[3]);
            Assert.Equal("GretaIsTheCoolestSpy", string.Concat(firstRun.Select(line => line[0])));
            Assert.Equal(string.Concat(firstRun.Select(line => line[3])), string.Concat(secondRun.Select(line => line[0])));
            Assert.Equal("GRETAISTHECOOLESTSPY", string.Concat(secondRun.Select(line => line[3])));
        }
    }
}
