using System;

namespace IxtaTia.Models
{
    /// <summary>
    /// Event represents change of the product state
    /// </summary>
    public class ProductStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">ProductState state</param>
        public ProductStateChangedEventArgs(Defs.ProductState state)
        {
            // Holds the value stored at the time of the change, even if the state changes again
            // later.
            State = state;
        }

        /// <summary>
        /// State of the Bundle
        /// </summary>
        public Defs.ProductState State { get; }
    }
}
