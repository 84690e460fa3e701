/*
 * Maps the bundle element read by XmlSerializer: its name and namespace come from Defs constants,
 * and each property takes the attribute of the same name, null when absent.
 */
using System.Xml.Serialization;

namespace IxtaTia.Models
{
    /// <summary>
    /// The WixBundleProperties element of BootstrapperApplicationData.xml.
    /// </summary>
    [XmlRoot(Defs.BOOTSTRAPPER_XML_BUNDLE, Namespace = Defs.BOOTSTRAPPER_XML_NAMESPACE)]
    public class XmlBundle
    {
        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string UpgradeCode { get; set; }
    }
}
