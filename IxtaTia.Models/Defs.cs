namespace IxtaTia.Models
{
    /// <summary>
    /// Class with the Bootstrapper states
    /// </summary>
    public class Defs
    {
        #region Common XML definitions and names

        /// <summary>
        /// The namespace defined in xml/BootstrapperApplicationData.xml
        /// </summary>
        public const string BOOTSTRAPPER_XML_NAMESPACE =
            "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData";

        /// <summary>
        /// Standard Bootstrapper XML bundle element name
        /// </summary>
        public const string BOOTSTRAPPER_XML_BUNDLE =
            "WixBundleProperties";

        /// <summary>
        /// Standard Bootstrapper XML prerequisite name
        /// </summary>
        public const string BOOTSTRAPPER_XML_PREREQUISITE =
            "WixMbaPrereqInformation";

        /// <summary>
        /// Standard Bootstrapper XML package name
        /// </summary>
        public const string BOOTSTRAPPER_XML_PACKAGE =
            "WixPackageProperties";

        /// <summary>
        /// Standard Bootstrapper XML feature name
        /// </summary>
        public const string BOOTSTRAPPER_XML_FEATURE =
            "WixPackageFeatureInfo";

        #endregion

        #region Enums

        /// <summary>
        /// Bootstrapper states
        /// </summary>
        public enum BootstrapperState
        {
            /// <summary>
            /// Cancelling comes before Cancelled; code that compares these values numerically
            /// depends on this order.
            /// </summary>
            Cancelling,
            Cancelled,
            Initializing,
            NoUserInterface,
            UserInterface,
            Finished
        }

        /// <summary>
        /// Installer states
        /// </summary>
        public enum InstallState
        {
            /// <summary>
            /// Each phase has an in-progress and a done value, in the order detect, plan and apply.
            /// </summary>
            Initializing,

            Detecting,
            Detected,

            Planning,
            Planned,

            Applying,
            Applied,

            /// <summary>
            /// Failed can follow any phase.
            /// </summary>
            Failed
        }
        #endregion

        public enum ProductState
        {
            /// <summary>
            /// Absent, Installed, Installed_Newer and Installed_Older describe what detection found
            /// on the machine.
            /// </summary>
            Absent,
            Installed,
            Installed_Newer,
            Installed_Older,
            /// <summary>
            /// Used before detection has set a value.
            /// </summary>
            Unknown,
        }
    }
}
