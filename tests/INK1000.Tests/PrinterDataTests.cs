/*
 * Exercises the printer settings layer and the bidirectional channel against printers registered
 * with Printers.Add, whose argument is the status reply that printer gives (null for none).
 * PrinterProperties holds a printer's settings. RipConfig reads and writes them as typed or string
 * values, SaveToCache stores them so that a new PrinterProperties on the same printer reads them
 * back, PrinterDefaults restores the defaults, and PrinterDevmode copies them into a native
 * devmode buffer. BidiPrinter reads a printer's reply and queues raw jobs, which are written as
 * numbered files in the printer's spool folder.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using INK1000.DriverUI.dvm;
using Xunit;

namespace INK1000.Tests
{
    public class PrinterDataTests
    {
        [Fact]
        public void RipConfigReadsDefaultsAndWritesTypedAndTableValues()
        {
            // A fresh printer starts from the shipped defaults, so the first typed read gives
            // HIDUltraCard.
            var props = new PrinterProperties(Printers.Add(null));
            RipCardType type = RipCardType.Error;
            Assert.True(props.RipConfig.GetPropValue(ref type));
            Assert.Equal(RipCardType.HIDUltraCard, type);

            // Setting a typed value marks the properties dirty, and the stored string differs from
            // the enum name: Premium reads back through the string key as HIDUltraCardPremium.
            Assert.True(props.RipConfig.SetPropValue(RipCardType.Premium));
            Assert.True(props.IsDirty);
            string stored = "";
            Assert.True(props.RipConfig.GetPropValue(RipProps.CardType, ref stored));
            Assert.Equal("HIDUltraCardPremium", stored);

            // FormCR80_Perforated is written but the typed read returns CR80Perforated, so two
            // members reach one stored value.
            Assert.True(props.RipConfig.SetPropValue(RipCardSize.FormCR80_Perforated));
            RipCardSize size = RipCardSize.None;
            Assert.True(props.RipConfig.GetPropValue(ref size));
            Assert.Equal(RipCardSize.CR80Perforated, size);

            // LayerCount and DevOptLayerCount reach the same table, and writing it leaves the
            // default table, which still begins with the HIDUltraCardPremium row, unchanged.
            Assert.True(props.RipConfig.SetPropValue(RipProps.LayerCount, "HIDUltraCard,4,5,6"));
            string table = "", defaultTable = "";
            Assert.True(props.RipConfig.GetPropValue(RipProps.DevOptLayerCount, ref table));
            Assert.Equal("HIDUltraCard,4,5,6", table);
            Assert.True(props.RipConfig.GetDefaultValue(RipProps.LayerCount, ref defaultTable));
            Assert.StartsWith("HIDUltraCardPremium,4,6,8;", defaultTable);
        }

        [Fact]
        public void RipConfigRefusesWhatTheSchemaOrTheSettingsDoNotHold()
        {
            var props = new PrinterProperties(Printers.Add(null));
            // The value starts as "kept" to show that a refused read leaves the ref argument as it
            // was.
            string value = "kept";
            // DuplexPrinting2 is refused both for writing and for reading, MagTrack1Mode for
            // reading, and PaintImage as a print mode.
            Assert.False(props.RipConfig.SetPropValue(RipProps.DuplexPrinting2, "False"));
            Assert.False(props.RipConfig.GetPropValue(RipProps.DuplexPrinting2, ref value));
            Assert.False(props.RipConfig.GetPropValue(RipProps.MagTrack1Mode, ref value));
            Assert.Equal("kept", value);
            Assert.False(props.RipConfig.SetPropValue(RipPrintMode.PaintImage));

            // The string setter accepts A4 as a card size, but the typed read then finds no
            // matching RipCardSize, returns false and leaves size at None.
            Assert.True(props.RipConfig.SetPropValue(RipProps.CardSize, "A4"));
            RipCardSize size = RipCardSize.None;
            Assert.False(props.RipConfig.GetPropValue(ref size));
            Assert.Equal(RipCardSize.None, size);
        }

        [Fact]
        public void SavedPropertiesAreReadBackAndDefaultsRestored()
        {
            string printer = Printers.Add(null);
            var props = new PrinterProperties(printer);
            // A freshly loaded printer is clean, and SaveToCache must clear IsDirty again after
            // writing.
            Assert.False(props.IsDirty);
            props.PrintLandscape = true;
            props.RotateImage180[1] = true;
            props.DeviceConfig.FlipperModule = true;
            props.RipConfig.SetPropValue(RipPrintMode.Premium);
            props.SaveToCache();
            Assert.False(props.IsDirty);

            // A second PrinterProperties on the same printer reads what was cached; Premium was
            // written, but the typed read gives High.
            var read = new PrinterProperties(printer);
            RipPrintMode mode = RipPrintMode.Error;
            Assert.True(read.RipConfig.GetPropValue(ref mode));
            Assert.Equal((true, true, true, RipPrintMode.High), (read.PrintLandscape, read.RotateImage180[1], read.DeviceConfig.FlipperModule, mode));
            Assert.False(read.IsDirty);

            // With true the defaults replace the print settings but FlipperModule survives; with
            // false the device configuration is reset too.
            PrinterDefaults.GetDefaultDevmode(printer, ref read, true);
            Assert.True(read.RipConfig.GetPropValue(ref mode));
            Assert.Equal((false, false, true, RipPrintMode.Normal), (read.PrintLandscape, read.RotateImage180[1], read.DeviceConfig.FlipperModule, mode));
            PrinterDefaults.GetDefaultDevmode(printer, ref read, false);
            Assert.False(read.DeviceConfig.FlipperModule);
        }

        [Fact]
        public void PropertiesGoIntoTheDevmodeFieldsAndItsPrivatePart()
        {
            var props = new PrinterProperties(Printers.Add(null)) { PrintLandscape = true };
            props.RipConfig.SetPropValue(RipProps.DevOptCopies, "3");
            // The buffer is a 220-byte fixed part followed by 16384 bytes of driver extra space,
            // and offsets 68 and 70 receive those two sizes, which PropertiesToDevmode works from.
            const int size = 220, extra = 16384;
            IntPtr devmode = Marshal.AllocHGlobal(size + extra);
            try
            {
                // Zeroing the buffer first makes every field that the call leaves alone read as 0.
                Marshal.Copy(new byte[size + extra], 0, devmode, size + extra);
                Marshal.WriteInt16(devmode, 68, size);
                Marshal.WriteInt16(devmode, 70, extra);
                Assert.True(PrinterDevmode.PropertiesToDevmode(devmode, props));
                Assert.Equal(0x101, Marshal.ReadInt32(devmode, 72));
                // PrintLandscape = true gives 2 at offset 76, and the DevOptCopies string "3" ends
                // up as 3 at offset 86.
                Assert.Equal(2, Marshal.ReadInt16(devmode, 76));
                Assert.Equal(3, Marshal.ReadInt16(devmode, 86));
                // The private part starts right after the fixed part with an Int32 byte count,
                // followed by that many bytes of UTF-8 XML holding the settings.
                byte[] data = new byte[Marshal.ReadInt32(devmode, size)];
                Marshal.Copy(devmode + size + 4, data, 0, data.Length);
                Assert.Contains("<Copies>3</Copies>", Encoding.UTF8.GetString(data));

                // With only 8 extra bytes the private part cannot fit, so the call returns false.
                Marshal.WriteInt16(devmode, 70, 8);
                Assert.False(PrinterDevmode.PropertiesToDevmode(devmode, props));
            }
            finally
            {
                // The unmanaged buffer is freed even when an assertion fails.
                Marshal.FreeHGlobal(devmode);
            }
        }
    }

    public class BidiPrinterTests
    {
        [Fact]
        public void QueryReturnsTheReplyAndCommandsReachThePrinterWithTheDate()
        {
            string printer = Printers.Add("STATUS:0;ERR:;PH0:P,23,13,21;");
            // QueryPrinter returns the string given to Printers.Add, byte for byte.
            Assert.Equal("STATUS:0;ERR:;PH0:P,23,13,21;", Encoding.UTF8.GetString(BidiPrinter.QueryPrinter(printer)));

            // Sending a command with true first puts a SetDateTime line with today's date ahead of
            // it in the printer's command stream, and the reply is still the status text.
            byte[] reply = BidiPrinter.QueryPrinter(printer, Encoding.ASCII.GetBytes("ChangeCartridge\n"), true);
            Assert.Equal("STATUS:0;ERR:;PH0:P,23,13,21;", Encoding.UTF8.GetString(reply));
            string commands = Printers.Commands(printer);
            Assert.Contains("SetDateTime, " + DateTime.Now.ToString("yyyy-MM-dd"), commands);
            Assert.EndsWith("ChangeCartridge\n", commands);
        }

        [Fact]
        public void PrinterThatIsMissingGivesAnEmptyReplyAndTakesNoJob()
        {
            // An unknown printer yields an empty array rather than null, and SendBytesToPrinter
            // returns false.
            Assert.Empty(BidiPrinter.QueryPrinter("no such printer"));
            Assert.False(BidiPrinter.SendBytesToPrinter("no such printer", new byte[] { 1 }, 1));
        }

        [Fact]
        public void RawJobIsQueued()
        {
            string printer = Printers.Add("STATUS:1;");
            byte[] job = Encoding.ASCII.GetBytes("\x1B%-12345X@PJL JOB\n@PJL EOJ\n");
            // Jobs are numbered in order from 1, so the second of two identical sends is stored as
            // jobs/2 with exactly the bytes sent.
            Assert.True(BidiPrinter.SendBytesToPrinter(printer, job, (uint)job.Length));
            Assert.True(BidiPrinter.SendBytesToPrinter(printer, job, (uint)job.Length));
            Assert.Equal(job, File.ReadAllBytes(Path.Combine(Printers.Spool, printer, "jobs", "2")));
        }
    }
}
