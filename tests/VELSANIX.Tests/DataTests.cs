using System.Collections;
using System.IO;
using VELSANIX.GlobalData;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class DataTests
    {
        [Fact]
        public void StoredPrinterComesBackAfterRestartAndIsDeleted()
        {
            using (StandIn s = new StandIn())
            {
                FileIO.Init();
                Assert.True(File.Exists(s.Dir + "SOLVOFEN_CONSOLE_DB.sqlite"));
                Structure.DeviceInfo d = s.NetDevice();
                FileIO.InsertOrUpdate_device(d);
                FileIO.SaveDataset();

                Global.Device_List["NET"] = new SortedList();
                Global.newDevice.Clear();
                FileIO.Init();
                Structure.DeviceInfo back = (Structure.DeviceInfo)((SortedList)Global.Device_List["NET"])[d._device_key];
                Assert.Equal("127.0.0.1", back._io_interface_info);
                Assert.Contains(back, Global.newDevice);

                FileIO.delete_device(s.Row(back));
                FileIO.SaveDataset();
                Global.Device_List["NET"] = new SortedList();
                FileIO.Init();
                Assert.Empty((SortedList)Global.Device_List["NET"]);
            }
        }
    }
}
