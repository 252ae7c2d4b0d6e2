/*
 * Tests for the RFID settings screen, opened directly on a list of unchecked rows and read from
 * and written to the `StandIn` printer's Json keys. Get and Set are asserted right after the click
 * with no wait. The tests cover reading, values that are missing or not numbers, a set-and-reread
 * round trip, clearing the tag counters, and a printer reporting no RFID fitted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VELSANIX.ConfigFunction;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class RfidTests
    {
        /// <summary>
        /// The RFID screen as PrinterConfig's RFID button creates it, for the rows PrinterConfig
        /// holds (here a double-clicked row, not in Global.SelectedRow).
        /// </summary>
        private static Form Open(List<DataGridViewRow> rows)
        {
            // The screen takes the rows as given and does not look at `Global.SelectedRow`.
            Form f = new RFID_Configuration(rows);
            f.Show();
            return f;
        }

        private static void Click(Form f, string button)
        {
            Ui.Find<Button>(f, button).PerformClick();
        }

        private static string Text(Form f, string control)
        {
            return Ui.Find<Control>(f, control).Text;
        }

        [Fact]
        public void GetFillsTheFieldsFromThePrinter()
        {
            using (StandIn s = new StandIn())
            using (Form f = Open(new List<DataGridViewRow> { s.Row(s.NetDevice(), false) }))
            {
                Click(f, "ButtonRfidConfigGet");
                Assert.Equal("ON", Text(f, "comboBox_RFIDActive"));
                Assert.Equal("Overstrike", Text(f, "comboBox_ErrorHandling"));
                Assert.Equal("18", Text(f, "comboBox_WritePowerUsed"));
                Assert.Equal("Grey", Text(f, "comboBox_OverstrikeStyle"));
                Assert.Equal("13", Text(f, "textBox_StartPosition"));
                Assert.Equal("51", Text(f, "textBox_EndPosition"));
                Assert.Equal("50.8", Text(f, "comboBox_SpeedWhileEncode"));
                Assert.Equal("CHIP-96", Text(f, "textBox_SiliconName"));
                Assert.Equal("120", Text(f, "textBox_RFIDTagsPassed"));
                Assert.Equal("6", Text(f, "textBox_RFIDTagsFail"));
                Assert.Equal("96", Text(f, "comboBox_TestDataLength"));
            }
        }

        [Fact]
        public void ValuesThePrinterDoesNotGiveAsNumbersAreLeftBlank()
        {
            using (StandIn s = new StandIn())
            using (Form f = Open(new List<DataGridViewRow> { s.Row(s.NetDevice(), false) }))
            {
                // One key is removed and another made non-numeric before the Get, so both cases
                // are read at once.
                s.Printer.Json.Remove("RFID.RetryNum-d");
                s.Printer.Json["RFID.Cal.Test.Length-d"] = "n/a";
                Click(f, "ButtonRfidConfigGet");
                // A missing or unparsable number leaves the box at index 0. The write power still
                // shows 18, so the rest of the read goes on.
                Assert.Equal(0, Ui.Find<ComboBox>(f, "comboBox_LabelRetry").SelectedIndex);
                Assert.Equal("18", Text(f, "comboBox_WritePowerUsed"));
                Assert.Equal(0, Ui.Find<ComboBox>(f, "comboBox_TestDataLength").SelectedIndex);
                // No waiting dialog may be left open after a read with bad values.
                Assert.False(Application.OpenForms.Cast<Form>().Any(w => w is VELSANIX.Progress.TimeWaitingDialog_BGWorker));
            }
        }

        [Fact]
        public void ChangedValuesAreSetAndReadBack()
        {
            using (StandIn s = new StandIn())
            {
                // The same list is kept for both screens, so the second one reads back the same
                // printer.
                List<DataGridViewRow> rows = new List<DataGridViewRow> { s.Row(s.NetDevice(), false) };
                using (Form f = Open(rows))
                {
                    Click(f, "ButtonRfidConfigGet");
                    Ui.Find<ComboBox>(f, "comboBox_ErrorHandling").SelectedItem = "Stop";
                    Ui.Find<ComboBox>(f, "comboBox_SpeedWhileEncode").SelectedItem = "152.4";
                    // Formatting with the current culture makes the item match the box's text
                    // whatever the decimal separator is.
                    Ui.Find<ComboBox>(f, "comboBox_TagPosAdjust_Inch").SelectedItem = 0.25M.ToString("0.00");
                    Ui.Find<ComboBox>(f, "comboBox_TestDataLength").SelectedItem = "128";
                    Ui.Find<TextBox>(f, "textBox_EndPosition").Text = "40";
                    Click(f, "ButtonRfidConfigSet");
                }
                // The first screen is disposed before this check, so the Set had to finish within
                // the click.
                Assert.Equal("e152.4", s.Printer.Json["RFID.Encode.Speed"]);
                using (Form f = Open(rows))
                {
                    Click(f, "ButtonRfidConfigGet");
                    Assert.Equal("Stop", Text(f, "comboBox_ErrorHandling"));
                    Assert.Equal("152.4", Text(f, "comboBox_SpeedWhileEncode"));
                    Assert.Equal(0.25M.ToString("0.00"), Text(f, "comboBox_TagPosAdjust_Inch"));
                    Assert.Equal("128", Text(f, "comboBox_TestDataLength"));
                    // Start position and RFID active were not touched and keep their read values,
                    // so Set did not overwrite unchanged fields.
                    Assert.Equal("13", Text(f, "textBox_StartPosition"));
                    Assert.Equal("40", Text(f, "textBox_EndPosition"));
                    Assert.Equal("ON", Text(f, "comboBox_RFIDActive"));
                }
            }
        }

        [Fact]
        public void ClearTagStatisticsResetsThePrintersCounters()
        {
            using (StandIn s = new StandIn())
            using (Form f = Open(new List<DataGridViewRow> { s.Row(s.NetDevice(), false) }))
            {
                Click(f, "ButtonRfidConfigGet");
                TabControl tabs = Ui.Find<TabControl>(f, "tabControl4");
                // The button's tab page is selected first, so the button is visible when clicked.
                tabs.SelectedTab = (TabPage)Ui.Find<Button>(f, "button_ClearTagStats").Parent;
                Click(f, "button_ClearTagStats");
                foreach (string counter in new[] { "Passed", "WriteFail", "ReadFail", "LockFail" })
                    Assert.Equal("0", s.Printer.Json["RFID.Stats." + counter + "-d"]);
            }
        }

        [Fact]
        public void APrinterWithoutRfidIsNeitherReadNorWritten()
        {
            using (StandIn s = new StandIn())
            using (Form f = Open(new List<DataGridViewRow> { s.Row(s.NetDevice(), false) }))
            {
                // With RFID reported as not installed, Get leaves the active box blank and Set
                // sends no configuration item.
                s.Printer.Json["RFID Install"] = "False";
                Click(f, "ButtonRfidConfigGet");
                Assert.Equal(" ", Text(f, "comboBox_RFIDActive"));
                Click(f, "ButtonRfidConfigSet");
                Assert.DoesNotContain(s.Printer.Received, r => r.Contains("Cfg.Item"));
            }
        }
    }
}
