/*
 * Subscribes to a Tiker's Ticks event in its constructor and prints only every fifth tick.
 */
using System;

namespace podii
{
    class TickerFilter
    {
        Tiker tiker;
        public TickerFilter(Tiker tiker)
        {
            this.tiker = tiker;
            this.tiker.Ticks += new TikerEventHandler(tiker_Ticks);
        }
        public void tiker_Ticks(object sender, TikerEventArgs e)
        {

            // For example, ticks 5, 10 and 15 print, while 1 to 4 and 6 to 9 are skipped.
            if (e.Ticks % 5 == 0)
            {
                Console.WriteLine("сработал обработчик событий в классе TickerFilter. ticks={0}", e.Ticks);
            }

        }
    }
}
