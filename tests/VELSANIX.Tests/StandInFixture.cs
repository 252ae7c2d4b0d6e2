using System;
using System.IO;
using PrinterStandIn;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Connection;

namespace VELSANIX.Tests
{
    /// <summary>A printer stand-in on 127.0.0.1 and a fresh data folder for one test.</summary>
    public class StandIn : IDisposable
    {
        public readonly Printer Printer = new Printer();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "velsanix-test-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public StandIn()
        {
            Directory.CreateDirectory(Dir);
            Global.DirPath = Dir;
            Global.DiscoveryAddress = "127.0.0.1";
            Printer.Start();
        }

        /// <summary>A printer entry as the network search creates it.</summary>
        public Structure.DeviceInfo NetDevice(bool support6101 = true)
        {
            Structure.DeviceInfo d = new Structure.DeviceInfo();
            d._io_interface = new NET("127.0.0.1", support6101, ref d);
            d._io_interface_info = "127.0.0.1";
            return d;
        }

        public void Dispose()
        {
            Printer.Stop();
        }
    }
}
