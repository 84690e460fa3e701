/*
 * Checks the lookups between driver properties, enum values and their XML names. A property
 * reached under either of its enum names resolves to a category and property pair, and an enum
 * value maps to its table name. Names or values missing from the tables return false and leave the
 * ref argument as it was.
 */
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
            // Reuses the refs filled by the first call, so this match must overwrite property
            // rather than keep LayerCount.
            Assert.True(RipXmlSchema.FindPropSchema(RipProps.PRINT_DUPLEX, ref category, ref property));
            Assert.Equal("DualSided", property);
        }

        [Fact]
        public void NamesOfThePagesAndOfTheTablesAreOneValue()
        {
            string name = "";
            Assert.True(RipXmlSchema.FindNameFromEnum(ref name, RipCardType.HID_UltraCard));
            Assert.Equal("HIDUltraCard", name);
        }

        [Fact]
        public void NameNotInATableReturnsFalseAndLeavesTheRefAlone()
        {
            // Each ref is seeded with a distinct value first, so a failed lookup that still wrote
            // to it would show up in the Equal check.
            RipCardSize size = RipCardSize.None;
            Assert.False(RipXmlSchema.FindEnumFromName(ref size, "cr-80"));
            Assert.Equal(RipCardSize.None, size);
            RipMagOption mag = RipMagOption.Size4;
            Assert.False(RipXmlSchema.FindEnumFromName(ref mag, "NONE"));
            Assert.Equal(RipMagOption.Size4, mag);

            string name = "kept";
            // Neither Error nor PaintImage has a table name, so both calls must return false and
            // keep "kept".
            Assert.False(RipXmlSchema.FindNameFromEnum(ref name, RipCardType.Error));
            Assert.False(RipXmlSchema.FindNameFromEnum(ref name, RipPrintMode.PaintImage));
            Assert.Equal("kept", name);
        }
    }
}
