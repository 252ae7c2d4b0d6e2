using System.Collections.Generic;
using System.Threading;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Connection;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class ConnectionTests
    {
        [Fact]
        public void AddPrinterProbeFillsModelAndSerial()
        {
            using (StandIn s = new StandIn())
            {
                Structure.DeviceInfo d = s.NetDevice(probe: false);
                Assert.Equal(0, ((NET)d._io_interface).AddDeviceGetDeviceInfo(true));
                Assert.Equal("LP-4000", d._model_name);
                Assert.Equal("SN000001", d._serial);
                Assert.Equal("Ready", d._status);
                Assert.Equal("00:1B:82:00:00:01", d._eth_mac);
            }
        }

        [Fact]
        public void StatusFollowsThePrinterAndGoesOfflineWhenItStops()
        {
            Structure.DeviceInfo d;
            using (StandIn s = new StandIn())
            {
                d = s.NetDevice();
                Assert.Equal("Ready", d._status);
                s.Printer.Status = "Head Open";
                d._io_interface.GetDeviceInfo(false);
                Assert.Equal("Head Open", d._status);
            }
            Assert.Equal(1, d._io_interface.GetDeviceInfo(false));
            Assert.Equal("Offline", d._status);
        }
    }
}
