using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Devices;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Connection;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class AppScreensTests
    {
        /// <summary>
        /// The App screens' strings are hidden (the stand-in returns each name): here each hidden name
        /// is a language key that gives itself and names an empty printer list, so the screens open.
        /// </summary>
        private static void HiddenNamesResolve()
        {
            foreach (MethodInfo m in typeof(Localization.LazyStrings).GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                string name = (string)m.Invoke(null, null);
                if (!Global.language_data.Contains(name))
                    Global.language_data.Add(name, name);
                if (!Global.Device_List.Contains(name))
                    Global.Device_List.Add(name, new SortedList());
            }
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static DialogResult Choose(string radio)
        {
            return Ui.ShowDialog(new DeviceSelectDialog(), f =>
            {
                Field<RadioButton>(f, radio).Checked = true;
                f.BeginInvoke(new Action(() =>
                {
                    Field<Button>(f, "btn_OK").PerformClick();
                    if (f.DialogResult == DialogResult.None)
                        f.Close();   // the dialog stayed open: the user closes it
                }));
                return true;
            }, "OK");
        }

        [Fact]
        public void AddPrinterDialogAddsAnLptPrinterAndHandsTheScanOn()
        {
            using (new StandIn(false))
            {
                HiddenNamesResolve();
                Assert.Equal(DialogResult.OK, Choose("rbtn_Lpt"));
                Structure.DeviceInfo d = Assert.Single(Global.newDevice);
                Assert.IsType<LPT>(d._io_interface);
                Assert.Equal(d._device_key, d._io_interface_info);
                Assert.Single(Global.Device_List.Values.OfType<SortedList>(), l => l.Contains(d._device_key));

                int shown = Ui.Messages.Count;
                Assert.Equal(DialogResult.Cancel, Choose("rbtn_CommPort"));   // no printer on that port: told, none added, the dialog stays open
                Assert.Empty(Global.newDevice);
                Assert.Equal(shown + 1, Ui.Messages.Count);

                Assert.Equal(DialogResult.Retry, Choose("rbtn_Scan"));
                Assert.Empty(Global.newDevice);
            }
        }
    }
}
