namespace IxtaTia.Models
{
    /// <summary>
    /// Class represents a Bootstrapper bundle
    /// </summary>
    public class Bundle
    {
        /// <summary>
        /// Private fields
        /// </summary>
        private XmlBundle _bundleXml;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bundleXml"></param>
        public Bundle(XmlBundle bundleXml)
        {
            // Every property below reads straight from this object, so it must not be null.
            _bundleXml = bundleXml;
        }

        /// <summary>
        /// Bundle Name
        /// </summary>
        public string Name
        {
            // Returns whatever the bundle XML holds, which may be null or empty.
            get { return _bundleXml.DisplayName; }
        }

        /// <summary>
        /// Bundle Id
        /// </summary>
        public string Id
        {
            get { return _bundleXml.Id; }
        }

        /// <summary>
        /// Bundle Upgrade Code
        /// </summary>
        public string UpgradeCode
        {
            // Used to tell related bundles apart from unrelated ones that share a name.
            get { return _bundleXml.UpgradeCode; }
        }
    }
}
