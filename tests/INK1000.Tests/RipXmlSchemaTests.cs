using INK1000.DriverUI.dvm;
using Xunit;

namespace INK1000.Tests
{
    public class RipXmlSchemaTests
    {
        [Fact]
        public void PropertyUnderEitherNameFindsTheSameXmlProperty()
        {
            string category = "", property = "";
            Assert.True(RipXmlSchema.FindPropSchema(RipProps.LayerCount, ref category, ref property));
            Assert.Equal(("DeviceOptions", "LayerCount"), (category, property));
            Assert.True(RipXmlSchema.FindPropSchema(RipProps.PRINT_DUPLEX, ref category, ref property));
            Assert.Equal("DualSided", property);

            category = property = "kept";
            Assert.False(RipXmlSchema.FindPropSchema(RipProps.DuplexPrinting2, ref category, ref property));
            Assert.Equal(("kept", "kept"), (category, property));
        }

        [Fact]
        public void NamesOfThePagesAndOfTheTablesAreOneValue()
        {
            string name = "";
            Assert.True(RipXmlSchema.FindNameFromEnum(ref name, RipCardType.HID_UltraCard));
            Assert.Equal("HIDUltraCard", name);
            RipCardType type = RipCardType.Error;
            Assert.True(RipXmlSchema.FindEnumFromName(ref type, "HIDTechCardPVC"));
            Assert.Equal(RipCardType.PVC, type);

            RipCardSize size = RipCardSize.None;
            Assert.True(RipXmlSchema.FindEnumFromName(ref size, "CR-80 (magnetic 180)"));
            Assert.Equal(RipCardSize.FormCR80_Blocker, size);
            Assert.True(RipXmlSchema.FindNameFromEnum(ref name, RipCardSize.FormCR80SC_ISO));
            Assert.Equal("CR-80 (smart ISO)", name);

            RipPrintMode mode = RipPrintMode.Error;
            Assert.True(RipXmlSchema.FindEnumFromName(ref mode, "High"));
            Assert.Equal(RipPrintMode.Premium, mode);
            RipPanelColor color = RipPanelColor.None;
            Assert.True(RipXmlSchema.FindEnumFromName(ref color, "Cyan"));
            Assert.Equal(RipPanelColor.CYAN, color);
        }

        [Fact]
        public void NameNotInATableReturnsFalseAndLeavesTheRefAlone()
        {
            RipCardSize size = RipCardSize.None;
            Assert.False(RipXmlSchema.FindEnumFromName(ref size, "cr-80"));
            Assert.Equal(RipCardSize.None, size);
            RipMagOption mag = RipMagOption.Size4;
            Assert.False(RipXmlSchema.FindEnumFromName(ref mag, "NONE"));
            Assert.Equal(RipMagOption.Size4, mag);

            string name = "kept";
            Assert.False(RipXmlSchema.FindNameFromEnum(ref name, RipCardType.Error));
            Assert.False(RipXmlSchema.FindNameFromEnum(ref name, RipPrintMode.PaintImage));
            Assert.Equal("kept", name);
        }
    }
}
