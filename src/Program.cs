/*
 * Demonstrates events in two parts. A ticker runs its loop on a separate thread for about two
 * seconds while two handlers listen, one in TickerFilter and one here, and is then stopped.
 * Afterwards a Person raises WorkEnd to a handler here.
 */
using System;

namespace podii
{
    class Program
    {
        static void Main(string[] args)
        {
           
            
            Tiker tiker = new Tiker();
            TickerFilter filter = new TickerFilter(tiker);
            // TickerFilter subscribed first in its constructor, so on each tick its handler runs
            // before this one.
            tiker.Ticks += new TikerEventHandler(tiker_Ticks);
            System.Threading.Thread thread = new System.Threading.Thread(tiker.RunTicker);
            // The flag must be set before Start, because RunTicker's loop exits at once if it is
            // false.
            tiker.IsEnabled = true;
            thread.Start();
            System.Threading.Thread.Sleep(2000);
            // Clearing the flag ends the loop at its next check, and both tick handlers run on the
            // ticker thread.
            tiker.IsEnabled = false;
            thread.Abort();
            Person person = new Person("Иван", 30, new DateTime(1996, 5, 12));
            person.WorkEnd += new EventHandler(person_WorkEnd);
            person.Work();
            Console.ReadLine();
        }
           
        
        static void tiker_Ticks(object sender, TikerEventArgs e)
        {
            Console.WriteLine("сработал обработчик событий в классе Program. ticks={0}", e.Ticks);
        }

        static void person_WorkEnd(object sender, EventArgs e)
        {
            // The cast holds because Person.Work passes itself as sender.
            Console.WriteLine("сработал обработчик событий в классе Program. {0} закончил работу", ((Person)sender).Name);
        }
    }
}
