/*
 * Tests for the printer configuration window, each run against the `StandIn` from the fixture,
 * whose `Printer` serves the keys and records what it receives. `OpenAndGet` builds the state the
 * toolbar leaves: one checked row, the form shown and a Get already finished. The tests then drive
 * the Get, Set, Save, Load, Clear and Dump buttons. They check the fields, the printer's keys and
 * the lines it received. After each Set they wait for `Global.jobflag` to drop back to 0 before
 * reading results.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class PrinterConfigTests
    {
        /// <summary>PrinterConfig as the main window's toolbar opens it (on the checked rows), shown, after Get.</summary>
        private static PrinterConfig OpenAndGet(StandIn s)
        {
            // The row is added to `Global.SelectedRow`, so the form built right after with no
            // arguments works on this device.
            s.Row(s.NetDevice());
            PrinterConfig form = new PrinterConfig();
            form.Show();
            Ui.Find<Button>(form, "ButtonConfigGet").PerformClick();
            // The serial filled in marks the end of the Get, which runs in the background.
            // Returning before it would let a test's own edits be overwritten.
            Assert.True(Ui.WaitFor(() => Ui.Find<TextBox>(form, "EditSerial").Text == "SN000001"));
            return form;
        }

        [Fact]
        public void GetFillsTheFieldsFromThePrinter()
        {
            using (StandIn s = new StandIn())
            {
                // The assertions below tie key 201 to `EditSpeed` and key 301 to the baud rate
                // box. The values are set before the Get so that they are the ones read.
                s.Printer.Keys["201"] = "6";
                s.Printer.Keys["301"] = "19200";
                using (PrinterConfig form = OpenAndGet(s))
                {
                    Assert.Equal("6", Ui.Find<TextBox>(form, "EditSpeed").Text);
                    Assert.Equal(9, Ui.Find<ComboBox>(form, "ComboBoxDensity").SelectedIndex);   // density 8
                    Assert.Equal("19200", Ui.Find<ComboBox>(form, "ComboBoxBaudrate").Text);
                    Assert.Equal("8", Ui.Find<ComboBox>(form, "ComboBoxDatabit").Text);
                }
            }
        }

        [Fact]
        public void ChangedFieldsAreMarkedAndSetWritesThemToThePrinter()
        {
            using (StandIn s = new StandIn())
            using (PrinterConfig form = OpenAndGet(s))
            {
                TextBox speed = Ui.Find<TextBox>(form, "EditSpeed");
                // Editing a field is what turns its background yellow, the mark Set uses to pick
                // the fields to write.
                speed.Text = "3";
                ComboBox baud = Ui.Find<ComboBox>(form, "ComboBoxBaudrate");
                baud.SelectedIndex = baud.Items.IndexOf("115200");
                Ui.Find<ComboBox>(form, "comboBox_Unit").SelectedIndex = 0;   // mm
                TextBox width = Ui.Find<TextBox>(form, "EditWidth");
                width.Text = "50";
                Ui.Find<TextBox>(form, "EditOffset").Text = "1.5";   // not a whole number: passed over
                Assert.Equal(Color.Yellow, speed.BackColor);
                Ui.Find<Button>(form, "ButtonConfigSet").PerformClick();
                // Both the yellow mark cleared and `Global.jobflag` back at 0 are needed, so the
                // key asserts run only once the Set has finished.
                Assert.True(Ui.WaitFor(() => speed.BackColor == Color.White && Global.jobflag == 0));
                Assert.Equal("3", s.Printer.Keys["201"]);
                Assert.Equal("115200", s.Printer.Keys["301"]);
                Ui.Find<Button>(form, "ButtonConfigGet").PerformClick();
                // The width was entered as 50 in mm. It reads back formatted with two decimals,
                // which shows it reached the printer.
                Assert.True(Ui.WaitFor(() => width.Text == "50.00" && Global.jobflag == 0));
            }
        }

        [Fact]
        public void WiFiTlsSendsTheCertificatesAsOneFile()
        {
            using (StandIn s = new StandIn())
            {
                s.Printer.Keys["501"] = "1";   // a printer with Wi-Fi
                using (PrinterConfig form = OpenAndGet(s))
                {
                    // Each file holds its own name, so the received lines show which certificate
                    // arrived where.
                    foreach (string f in new[] { "KEY", "CLIENT", "SERVER" })
                        File.WriteAllText(Path.Combine(s.Dir, f), f);
                    Ui.Find<ComboBox>(form, "ComboBoxWiFiEncryption").SelectedIndex = 6;
                    Ui.Find<ComboBox>(form, "ComboBoxEAPType").SelectedIndex = 1;   // TLS
                    Ui.Find<TextBox>(form, "EditUsername").Text = "user";
                    Ui.Find<TextBox>(form, "edtWiFiPrivKeyPath").Text = Path.Combine(s.Dir, "KEY");
                    Ui.Find<TextBox>(form, "edtWiFiClientCerPath").Text = Path.Combine(s.Dir, "CLIENT");
                    Ui.Find<TextBox>(form, "edtWiFiSrvCerPath").Text = Path.Combine(s.Dir, "SERVER");
                    Ui.Find<Button>(form, "ButtonConfigSet").PerformClick();
                    Assert.True(Ui.WaitFor(() => s.Printer.Got("DLCERT 4,") && Global.jobflag == 0));
                    // The list is locked so it is not read while the `Printer` is still adding to
                    // it.
                    lock (s.Printer.Received)
                    {
                        int at = s.Printer.Received.FindIndex(r => r.StartsWith("DLCERT 4,"));
                        // The key's content follows the header line, and the client and server
                        // certificates come next as the following two received lines, all in one
                        // download.
                        Assert.Equal(new[] { "DLCERT 4,\"wifiuser.pem\",21,KEY", "CLIENT", "SERVER" }, s.Printer.Received.Skip(at).Take(3));
                    }
                }
            }
        }

        [Fact]
        public void SaveWritesTheConfigurationAndLoadFillsItBack()
        {
            using (StandIn s = new StandIn())
            using (PrinterConfig form = OpenAndGet(s))
            {
                string file = Path.Combine(s.Dir, "printer.dcf");
                // The save dialog is answered with the path, and any message box gets "OK".
                Ui.Run(() => Ui.Find<Button>(form, "ButtonConfigSave").PerformClick(), f => Ui.AnswerFileDialog(f, file), "OK");
                Assert.True(File.Exists(file));
                // The fields are cleared first, so the values checked after the Load can only have
                // come from the file.
                Ui.Find<Button>(form, "ButtonConfigClear").PerformClick();
                Assert.Equal("", Ui.Find<TextBox>(form, "EditSpeed").Text);
                Ui.Run(() => Ui.Find<Button>(form, "ButtonConfigLoad").PerformClick(), f => Ui.AnswerFileDialog(f, file), "OK");
                // "4" is the speed read by the Get before saving, since this test set no key 201.
                Assert.Equal("4", Ui.Find<TextBox>(form, "EditSpeed").Text);
                Assert.Equal("SN000001", Ui.Find<TextBox>(form, "EditSerial").Text);
            }
        }

        [Fact]
        public void WithTwoPrintersCheckedTheTPHCareAndBatteryPagesAreRemoved()
        {
            using (StandIn s = new StandIn())
            {
                // Two checked rows put the form into its multi-printer mode. It is built but never
                // shown, because the page removal is already done by the constructor.
                s.Row(s.NetDevice());
                s.Row(s.NetDevice(key: "second"));
                using (PrinterConfig form = new PrinterConfig())
                {
                    TabControl tabs = Ui.Find<TabControl>(form, "tabControl2");
                    Assert.Equal(new[] { "TabSheet_Config", "TabSheet_Emulation" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                    Assert.False(Ui.Find<Button>(form, "ButtonConfigGet").Enabled);
                }
            }
        }

        [Fact]
        public void DumpTextSendsTheTextToThePrinter()
        {
            using (StandIn s = new StandIn())
            using (PrinterConfig form = new PrinterConfig(s.Row(s.NetDevice(), false)))
            {
                form.Show();
                Ui.Run(() => Ui.Find<Button>(form, "ButtonDump").PerformClick(), f =>
                {
                    // Each '\r' acts as Enter, splitting the text into two lines. Returning true
                    // marks the dump window as handled.
                    Ui.Type(Ui.Find<TextBox>(f, "textBox_Text"), "TEXT LINE ONE\rTEXT LINE TWO\r");
                    Ui.Find<Button>(f, "button_Dump").PerformClick();
                    f.Close();
                    return true;
                });
                // The last typed line is awaited first, and the first is then only checked.
                Assert.True(Ui.WaitFor(() => s.Printer.Got("TEXT LINE TWO")));
                Assert.True(s.Printer.Got("TEXT LINE ONE"));
            }
        }
    }
}
