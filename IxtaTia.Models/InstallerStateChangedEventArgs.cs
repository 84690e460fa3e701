using System;

namespace IxtaTia.Models
{
    /// <summary>
    /// Event represents change of the installer state
    /// </summary>
    public class InstallerStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">InstallState state</param>
        public InstallerStateChangedEventArgs(Defs.InstallState state)
        {
            // The state is fixed at construction; handlers cannot change it.
            State = state;
        }

        /// <summary>
        /// State of the Bundle
        /// </summary>
        public Defs.InstallState State { get; }
    }
}
