/*
 * Holds three independent states (product, bootstrapper, installer), each guarded by its own lock,
 * and raises a matching event on every write. Product starts Unknown and bootstrapper
 * Initializing; installer starts at the enum's default, Initializing.
 */
using IxtaTia.Models;
using System;

namespace IxtaTia.Models
{
    /// <summary>
    /// Class containing the States of the application
    /// </summary>
    public class StateMonitor
    {
        /// <summary>
        /// Private fields
        /// </summary>
        private object _productStateLock = new object();
        private object _bootstrapperStateLock = new object();
        private object _installerStateLock = new object();
        private Defs.ProductState _productState = Defs.ProductState.Unknown;
        private Defs.BootstrapperState _bootstrapperState = Defs.BootstrapperState.Initializing;
        /// <summary>
        /// Left unassigned, so it holds the first InstallState member, Initializing.
        /// </summary>
        private Defs.InstallState _installerState;

        /// <summary>
        /// Events
        /// </summary>
        public event EventHandler<ProductStateChangedEventArgs> ProductStateChanged;

        public event EventHandler<BootstrapperStateChangedEventArgs> BootstrapperStateChanged;

        public event EventHandler<InstallerStateChangedEventArgs> InstallerStateChanged;

        /// <summary>
        /// ProductState
        /// </summary>
        public Defs.ProductState ProductState
        {
            get
            {
                lock (_productStateLock)
                {
                    return _productState;
                }
            }

            // The event fires on every assignment, even when the value is unchanged, and runs on
            // the setting thread while the lock is held, so other threads reading or writing
            // ProductState wait until all handlers return.
            set
            {
                lock (_productStateLock)
                {
                    _productState = value;
                    // Handlers receive the value just written; the same thread can still read the
                    // property inside a handler because the lock is reentrant.
                    ProductStateChanged?.Invoke(
                        this,
                        new ProductStateChangedEventArgs(_productState));
                }
            }
        }

        /// <summary>
        /// BootstrapperState
        /// </summary>
        public Defs.BootstrapperState BootstrapperState
        {
            get
            {
                lock (_bootstrapperStateLock)
                {
                    return _bootstrapperState;
                }
            }

            // Same pattern as ProductState: write, then notify inside the lock.
            set
            {
                lock (_bootstrapperStateLock)
                {
                    _bootstrapperState = value;
                    BootstrapperStateChanged?.Invoke(
                        this,
                        new BootstrapperStateChangedEventArgs(_bootstrapperState));
                }
            }
        }

        /// <summary>
        /// InstallState
        /// </summary>
        public Defs.InstallState InstallerState
        {
            get
            {
                lock (_installerStateLock)
                {
                    return _installerState;
                }
            }

            // Same pattern again; the three locks are separate, so writing one state never blocks
            // on another state's handlers.
            set
            {
                lock (_installerStateLock)
                {
                    _installerState = value;
                    InstallerStateChanged?.Invoke(
                        this,
                        new InstallerStateChangedEventArgs(_installerState));
                }
            }
        }
    }
}
