/*
 * Checks the serial, parallel and USB interfaces at the level of the device. A socat pair of
 * linked pseudo-terminals connects the COM interface to the printer's serial side, and the test
 * reads status, model and configuration through it. LPT and USB devices that do not exist report
 * Offline.
 */
using System;
using System.Diagnostics;
using System.IO;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Connection;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class PortTests
    {
        [Fact]
        public void SerialPrinterReportsStatusAndConfiguration()
        {
            using (StandIn s = new StandIn(start: false))
            using (Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + s.Dir + "ttyA pty,raw,echo=0,link=" + s.Dir + "ttyB") { UseShellExecute = false }))
            {
                try
                {
                    // socat creates the two links asynchronously, so the test waits for both
                    // before using them.
                    Assert.True(Ui.WaitFor(() => File.Exists(s.Dir + "ttyA") && File.Exists(s.Dir + "ttyB"), 5000));
                    // The printer listens on one end and the COM interface opens the other.
                    s.Printer.StartSerial(s.Dir + "ttyB");
                    Structure.DeviceInfo d = new Structure.DeviceInfo();
                    Structure._RS232Setting rs232 = new Structure._RS232Setting { comport_portnumber = s.Dir + "ttyA", comport_baudrate = "9600", comport_databit = "8", comport_parity = "None", comport_stopbit = "1" };
                    d._io_interface = new COM(rs232, ref d);

                    // GetDeviceInfo returns 0 when the printer answers, and it fills the status
                    // and model into the DeviceInfo passed by ref.
                    Assert.Equal(0, d._io_interface.GetDeviceInfo(false));
                    Assert.Equal("Ready", d._status);
                    Assert.Equal("LP-4000", d._model_name);

                    PrinterConfigStruct c = new PrinterConfigStruct();
                    d._io_interface.GetPrinterConfig(ref c);
                    Assert.Equal(4f, c.Speed);
                    Assert.Equal(FUNC_FLAG.ON, c.SpeedFlag);
                    // The baud rate comes back as its index in Parser.BaudrateStr, not as the text
                    // "9600".
                    Assert.Equal(Array.IndexOf(Parser.BaudrateStr, "9600"), c.BaudRate);
                }
                finally
                {
                    // socat is killed even when an assertion fails, so the links do not outlive
                    // the test.
                    socat.Kill();
                }
            }
        }

        [Fact]
        public void PrintersWithoutADeviceReportOffline()
        {
            using (new StandIn(start: false))
            {
                Structure.DeviceInfo lpt = new Structure.DeviceInfo();
                lpt._io_interface = new LPT("LPT1", ref lpt);
                // GetDeviceInfo returns 1 when no device answers, and the status is set to
                // Offline.
                Assert.Equal(1, lpt._io_interface.GetDeviceInfo(false));
                Assert.Equal("Offline", lpt._status);

                Structure.DeviceInfo usb = new Structure.DeviceInfo();
                usb._io_interface = new USB(@"\\?\usb#vid_0000&pid_0000#1", ref usb);
                Assert.Equal(1, usb._io_interface.GetDeviceInfo(false));
                Assert.Equal("Offline", usb._status);
                // No supported USB printer is attached, so the search finds none.
                Assert.Empty(USB.SearchSupportedUSBDevice());
            }
        }
    }
}
