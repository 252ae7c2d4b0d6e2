/*
 * Tests the network printer connection against the printer that StandIn serves on loopback:
 * probing a new device, polling its status, writing and reading back its settings, utility
 * commands, keyword replies, broadcast discovery, and finding a moved printer by its MAC address.
 * Each test opens a StandIn in a using block, so the printer answers only inside it. The class is
 * in the "printer" collection, so xUnit runs these tests one at a time and never alongside other
 * tests of that collection. Static state that a test changes (NET.DataPort, Global.AutoRenewIP,
 * Global.SNMP_SubnetList) is put back before the test ends, so the next test starts from the
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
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
                // With probe set to false the device is not yet probed, so the fields asserted
                // below can only have been filled by the probe call.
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
            // Once the using block has ended, the printer no longer answers: the poll returns 1
            // and the status becomes Offline.
            Assert.Equal(1, d._io_interface.GetDeviceInfo(false));
            Assert.Equal("Offline", d._status);
        }

        [Fact]
        public void StatusPollGivesUpOnRepliesThatAreNeverFramed()
        {
            // With start set to false, StandIn's own printer is not started. The listener below
            // takes its place on the data port.
            using (StandIn s = new StandIn(start: false))
            {
                // A printer that puts a stray byte before every status frame.
                TcpListener printer = new TcpListener(IPAddress.Loopback, 0);
                // Port 0 lets the system pick a free port, which is read back when NET.DataPort is
                // set.
                printer.Start();
                new Thread(() =>
                {
                    try
                    {
                        // Each read is answered with the same malformed frame. The loop ends when
                        // printer.Stop makes AcceptTcpClient throw, and the catch then lets the
                        // thread finish.
                        while (true)
                            using (TcpClient c = printer.AcceptTcpClient())
                            {
                                NetworkStream n = c.GetStream();
                                byte[] b = new byte[64];
                                while (n.Read(b, 0, b.Length) > 0)
                                    n.Write(new byte[] { 0, 2, 64, 64, 64, 64, 3, 13, 10 }, 0, 9);
                            }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                // DataPort is static, so it is saved here and restored in finally. Otherwise later
                // tests would reach this listener.
                int dataPort = NET.DataPort;
                NET.DataPort = ((IPEndPoint)printer.LocalEndpoint).Port;
                try
                {
                    Structure.DeviceInfo d = s.NetDevice(support6101: false, probe: false);
                    // Both calls run on tasks, so a call that loops forever fails its 30-second
                    // Wait instead of hanging the test run.
                    Task<string> status = Task.Run(() => d._io_interface.GetStatus());
                    Assert.True(status.Wait(30000));
                    Assert.Equal("Please Retry", status.Result);
                    Task<int> info = Task.Run(() => d._io_interface.GetDeviceInfo(false));
                    Assert.True(info.Wait(30000));
                    // GetDeviceInfo gives up with 3, and GetStatus with "Please Retry", when no
                    // reply is ever framed.
                    Assert.Equal(3, info.Result);
                }
                finally
                {
                    NET.DataPort = dataPort;
                    printer.Stop();
                }
            }
        }

        [Fact]
        public void ConfigurationReadsBackWhatWasSet()
        {
            using (StandIn s = new StandIn())
            {
                Structure.DeviceInfo d = s.NetDevice();
                PrinterConfigStruct set = new PrinterConfigStruct();
                set.Speed = 6;
                set.SpeedFlag = FUNC_FLAG.ON;
                set.Density = 11;
                set.DensityFlag = FUNC_FLAG.ON;
                set.Direction = 1;   // unlike the mirror setting, which stays 0
                set.DirectionFlag = FUNC_FLAG.ON;
                set.MirrorFlag = FUNC_FLAG.ON;
                set.RibbonSaver = 1;
                set.RibbonSaverFlag = FUNC_FLAG.ON;
                set.DHCPFlag = FUNC_FLAG.ON;   // a fixed address, then the raw port after the gateway
                set.IPData = "127.0.0.1";
                set.MaskData = "255.0.0.0";
                set.GateWayData = "127.0.0.254";
                set.RawPort = "9100";
                set.RawPortFlag = FUNC_FLAG.ON;
                set.d_CutByAmount = 5;   // sent although no other D-mode setting is
                set.d_CutByAmountFlag = FUNC_FLAG.ON;
                d._io_interface.SetPrinterConfig(set);
                // The printer may record the settings after SetPrinterConfig returns, so the test
                // polls for up to five seconds until key 201 holds the speed.
                Assert.True(Ui.WaitFor(() => s.Printer.Keys["201"] == "6", 5000));
                string[] keys = { "20D", "20E", "050", "605", "607", "809" };
                // A key the printer never received maps to null. The mismatch then shows in the
                // array comparison rather than as a KeyNotFoundException.
                Assert.Equal(new[] { "1", "0", "ON", "127.0.0.254", "9100", "0005" }, Array.ConvertAll(keys, k => s.Printer.Keys.ContainsKey(k) ? s.Printer.Keys[k] : null));

                PrinterConfigStruct got = new PrinterConfigStruct();
                // Speed is read back as a float, hence the 6f.
                d._io_interface.GetPrinterConfig(ref got);
                Assert.Equal(6f, got.Speed);
                Assert.Equal(11, got.Density);
                Assert.Equal(FUNC_FLAG.ON, got.DensityFlag);
            }
        }

        [Fact]
        public void UtilityCommandsReachThePrinter()
        {
            using (StandIn s = new StandIn())
            {
                Structure.DeviceInfo d = s.NetDevice();
                d._io_interface.ResetPrinter();
                d._io_interface.PrintTestPage();
                // The test waits until the printer has seen both the reset command and the
                // self-test output.
                Assert.True(Ui.WaitFor(() => s.Printer.Got("ESC!R") && s.Printer.Got("SELFTEST PATTERN"), 5000));
            }
        }

        [Fact]
        public void KeywordReplyIsFoundAndAMissingOneReported()
        {
            using (StandIn s = new StandIn())
            {
                Structure.DeviceInfo d = s.NetDevice();
                string value = "";
                // CheckKeyword returns 0 and fills value with the reply. Parser.Split6101Result
                // turns that reply into a map, where key 102 holds the serial number.
                Assert.Equal(0, d._io_interface.CheckKeyword(Encoding.ASCII.GetBytes("\x1B\x02R102\x03"), "\x03", ref value));
                Assert.Equal("SN000001", Parser.Split6101Result(value)["102"]);
                // A keyword the printer does not know gives 3.
                Assert.Equal(3, d._io_interface.CheckKeyword(Encoding.ASCII.GetBytes("\x1B\x02W999:1;\x03"), "\x03", ref value));
            }
        }

        [Fact]
        public void DiscoveryFindsThePrinter()
        {
            using (StandIn s = new StandIn())
                Assert.Equal(new List<string> { "127.0.0.1" }, NET.broadcast_discover());
        }

        [Fact]
        public void PrinterIsReachedAtTheAddressTheSweepFoundForItsMacOnlyWithAutoRenew()
        {
            using (StandIn s = new StandIn())
            {
                FileIO.Init();
                // The test stores an address-to-MAC pair in the mapping table, as an address sweep
                // would. The device created next takes its snmp_mac from that table.
                FileIO.SNMP_InsertUpdate(new[] { "127.0.0.1", "00 1B 82 00 00 01" });
                Structure.DeviceInfo d = s.NetDevice();
                Assert.Equal("00 1B 82 00 00 01", ((Structure._NetSetting)d._io_interface.GetInterfaceInfo()).snmp_mac);

                s.Printer.Stop();
                s.Printer.Address = "127.0.0.5";
                s.Printer.Start();
                FileIO.SNMP_InsertUpdate(new[] { "127.0.0.5", "00 1B 82 00 00 01" });   // the next sweep sees it there
                try
                {
                    // With AutoRenewIP off, the poll stays on the old address, so the device goes
                    // Offline and keeps 127.0.0.1.
                    Global.AutoRenewIP = false;
                    d._io_interface.GetDeviceInfo(false);
                    Assert.Equal("Offline", d._status);
                    Assert.Equal("127.0.0.1", d._io_interface_info);

                    Global.AutoRenewIP = true;
                    // With AutoRenewIP on, the poll looks up the printer's MAC in the table and
                    // reaches it at 127.0.0.5. The new address is written to both
                    // _io_interface_info and the stored net_ip.
                    Assert.Equal(0, d._io_interface.GetDeviceInfo(false));
                    Assert.Equal("Ready", d._status);
                    Assert.Equal("127.0.0.5", d._io_interface_info);
                    Assert.Equal("127.0.0.5", ((Structure._NetSetting)d._io_interface.GetInterfaceInfo()).net_ip);   // what is stored
                }
                finally
                {
                    // Restored to true, the value later tests expect, even when an assertion above
                    // has failed.
                    Global.AutoRenewIP = true;
                }
            }
        }

        [Fact]
        public void AddressSweepStoresThePrintersMac()
        {
            using (StandIn s = new StandIn())
            {
                FileIO.Init();
                Global.SNMP_SubnetList.Clear();
                // The sweep is limited to the loopback subnet. The asterisk stands for every value
                // of the last octet.
                Global.SNMP_SubnetList.Add("127.0.0.*");
                // Refresh_MappingTable sweeps the listed subnets and stores each MAC address that
                // answers, against its IP.
                NET.Refresh_MappingTable();
                Assert.Equal("127.0.0.1", FileIO.SNMP_GetIPbyMAC("00 1B 82 00 00 01"));
                // Cleared so that no later test sweeps this subnet.
                Global.SNMP_SubnetList.Clear();
            }
        }
    }
}
