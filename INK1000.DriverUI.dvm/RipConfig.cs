/*
 * Reads and writes print-processor settings kept as an XElement tree, mapping each RipProps value
 * to a category and property element name through RipXmlSchema.FindPropSchema. Defaults is loaded
 * from an embedded resource the first time the class is used, so a missing resource makes every
 * use of RipConfig fail. Each instance edits its own Root, supplied by PrinterProperties, and
 * marks that owner dirty on every write. The enum overloads convert card type, card size and print
 * mode to and from their stored names and reuse the string methods.
 */
using System.Xml.Linq;

namespace INK1000.DriverUI.dvm
{
    /// <summary>
    /// The settings of the print processor (RIP.xml): one element per category holding one
    /// element per property, named by RipXmlSchema. Each method returns false for a property or
    /// value that the schema does not know, or that the settings do not hold.
    /// </summary>
    public class RipConfig
    {
        /// <summary>The default settings, shipped in RIP.xml.</summary>
        internal static readonly XElement Defaults =
            XElement.Load(typeof(RipConfig).Assembly.GetManifestResourceStream("INK1000.DriverUI.dvm.RIP.xml"));

        readonly PrinterProperties _owner;

        internal RipConfig(PrinterProperties owner, XElement root)
        {
            _owner = owner;
            Root = root;
        }

        internal XElement Root { get; }

        /// <summary>
        /// On false the ref value is left as the caller set it.
        /// </summary>
        public bool GetPropValue(RipProps eProp, ref string value)
        {
            return Read(Root, eProp, ref value);
        }

        public bool GetDefaultValue(RipProps eProp, ref string value)
        {
            return Read(Defaults, eProp, ref value);
        }

        public bool SetPropValue(RipProps eProp, string value)
        {
            string category = "", property = "";
            if (!RipXmlSchema.FindPropSchema(eProp, ref category, ref property))
                return false;
            // A tree lacking the category gets the element added before the value is set.
            if (Root.Element(category) == null)
                Root.Add(new XElement(category));
            // SetElementValue adds or replaces the property element; a null value removes it, yet
            // true is still returned and IsDirty set.
            Root.Element(category).SetElementValue(property, value);
            _owner.IsDirty = true;
            return true;
        }

        static bool Read(XElement root, RipProps eProp, ref string value)
        {
            string category = "", property = "";
            XElement element = null;
            if (RipXmlSchema.FindPropSchema(eProp, ref category, ref property))
                element = root.Element(category)?.Element(property);
            if (element == null)
                return false;
            value = element.Value;
            return true;
        }

        public bool GetPropValue(ref RipCardType eCardType)
        {
            string name = "";
            // && stops early, so FindEnumFromName runs only once the stored name was read.
            return GetPropValue(RipProps.CardType, ref name) && RipXmlSchema.FindEnumFromName(ref eCardType, name);
        }

        public bool SetPropValue(RipCardType eCardType)
        {
            string name = "";
            // An enum value without a name writes nothing and leaves IsDirty alone.
            return RipXmlSchema.FindNameFromEnum(ref name, eCardType) && SetPropValue(RipProps.CardType, name);
        }

        public bool GetPropValue(ref RipCardSize eCardSize)
        {
            string name = "";
            return GetPropValue(RipProps.CardSize, ref name) && RipXmlSchema.FindEnumFromName(ref eCardSize, name);
        }

        public bool SetPropValue(RipCardSize eCardSize)
        {
            string name = "";
            return RipXmlSchema.FindNameFromEnum(ref name, eCardSize) && SetPropValue(RipProps.CardSize, name);
        }

        public bool GetPropValue(ref RipPrintMode ePrintMode)
        {
            string name = "";
            return GetPropValue(RipProps.DevOptPrintMode, ref name) && RipXmlSchema.FindEnumFromName(ref ePrintMode, name);
        }

        public bool SetPropValue(RipPrintMode ePrintMode)
        {
            string name = "";
            return RipXmlSchema.FindNameFromEnum(ref name, ePrintMode) && SetPropValue(RipProps.DevOptPrintMode, name);
        }
    }
}
