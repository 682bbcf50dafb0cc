/*
 * Raises Ticks repeatedly with a rising count while enabled, passing the count in TikerEventArgs.
 */
using System;

namespace podii
{
    delegate void TikerEventHandler(object sender, TikerEventArgs e);

    class Tiker
    {
        int ticks;
        bool _isEnabled;

        public bool IsEnabled
        {
            get => _isEnabled;
            set => _isEnabled = value;
        }
        /// <summary>
        /// событие
        /// </summary>
        public event TikerEventHandler Ticks;
       
        public void RunTicker()
        {
            // The loop runs only while the flag is set and at least one handler is attached, so
            // removing every handler also stops it.
            while ((IsEnabled)&&(Ticks!=null))
            {
                // The first event carries 1, and the count keeps growing across RunTicker calls
                // because the field is never reset.
                ticks++;                 
                Ticks(this, new TikerEventArgs(ticks));
                
               
            }
        }
    }
    class TikerEventArgs : EventArgs
    {
        int _ticks;
        public int Ticks
        {
            get => _ticks;
            set => _ticks = value;
        }
        public TikerEventArgs(int value)
        {
            Ticks = value;
        }
    }

}
