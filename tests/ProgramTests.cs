/*
 * Runs the program's entry point with the console redirected and checks the printed lines: the
 * first tick, the TickerFilter line just before tick 5, TickerFilter lines only at multiples of
 * five, and the closing line. Also checks that RunTicker returns after its only handler
 * unsubscribes, and that Work returns quickly when no handler is attached.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace podii
{
    // One class, so that no other test writes to Console while Main runs.
    public class ProgramTests
    {
        /// <summary>
        /// Prefix shared by every expected output line.
        /// </summary>
        const string Line = "сработал обработчик событий в классе ";

        [Fact]
        public void MainPrintsTicksThenWorkEnd()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // Empty input makes any console read in Main return at once instead of blocking.
            Console.SetIn(new StringReader(""));
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            string text = output.ToString();
            // Abort may cut the last tick's line short, so that line runs into the last line.
            Assert.EndsWith(Line + "Program. Иван закончил работу" + Environment.NewLine, text);
            string[] lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(Line + "Program. ticks=1", lines[0]);
            // If tick 5 is missing, IndexOf gives -1 and the next line throws.
            int five = Array.IndexOf(lines, Line + "Program. ticks=5");
            Assert.Equal(Line + "TickerFilter. ticks=5", lines[five - 1]);
            // The last element is skipped because it may hold a cut-off tick line.
            Assert.DoesNotContain(lines.Take(lines.Length - 1), l => l.StartsWith(Line + "TickerFilter.") && int.Parse(l.Substring(l.IndexOf('=') + 1)) % 5 != 0);
        }

        [Fact]
        public void RunTickerEndsWhenEveryHandlerUnsubscribes()
        {
            Tiker tiker = new Tiker();
            int last = 0;
            // Set to null first so the lambda can refer to itself and unsubscribe at tick 3.
            TikerEventHandler handler = null;
            handler = (sender, e) => { last = e.Ticks; if (e.Ticks == 3) tiker.Ticks -= handler; };
            tiker.Ticks += handler;
            tiker.IsEnabled = true;
            tiker.RunTicker();
            Assert.Equal(3, last);
        }

        [Fact]
        public void WorkWithoutHandlerReturnsAtOnce()
        {
            Stopwatch watch = Stopwatch.StartNew();
            new Person("Иван", 30, new DateTime(1996, 5, 12)).Work();
            // One-second bound with no handler subscribed.
            Assert.True(watch.ElapsedMilliseconds < 1000);
        }
    }
}
