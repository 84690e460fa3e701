using System;

namespace IxtaTia.Models
{
    /// <summary>
    /// Event represents change of the application state
    /// </summary>
    public class BootstrapperStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">BootstrapperState state</param>
        public BootstrapperStateChangedEventArgs(
            Defs.BootstrapperState state)
        {
            // Carries the value that was just stored, so handlers need not read the monitor again.
            State = state;
        }

        /// <summary>
        /// State of the Bundle
        /// </summary>
        public Defs.BootstrapperState State { get; }
    }
}
