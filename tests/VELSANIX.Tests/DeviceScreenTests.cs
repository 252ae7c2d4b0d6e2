/*
 * Opens each device screen from the Functions and Tools menus against the printer that StandIn
 * provides, and drives its controls as a user would. Each test checks the commands the printer
 * received and the values shown after the screen reads them back. Most screens fetch from the
 * printer in the background, so every check waits with Ui.WaitFor instead of asserting at once. A
 * screen acts on the printer whose grid row was added with s.Row, and the last test covers opening
 * a screen with no checked row or with an offline printer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using Xunit;

namespace VELSANIX.Tests
{
    /// <summary>The device screens of the Functions and Tools menus, each opened as the main window opens it, on a NET printer.</summary>
    [Collection("printer")]
    public class DeviceScreenTests
    {
        [Fact]
        public void RtcSetupWaitsForThePollThenSetsTheClockAndReadsItBack()
        {
            using (StandIn s = new StandIn())
            {
                Structure.DeviceInfo d = s.NetDevice();
                s.Row(d);
                d._IsUsing = true;   // a status poll is reading the printer
                // Remembers how many commands had arrived before the screen opens, so that a later
                // wait can spot any new one.
                int received = s.Printer.Received.Count;
                RTCSetup f = new RTCSetup();
                f.Show();
                Button set = Ui.Find<Button>(f, "button_Set");
                NumericUpDown year = Ui.Find<NumericUpDown>(f, "numericUpDown_Year"), minute = Ui.Find<NumericUpDown>(f, "numericUpDown_Minute");
                // For a full second nothing is sent while the device is marked as in use.
                Assert.False(Ui.WaitFor(() => s.Printer.Received.Count > received, 1000));
                d._IsUsing = false;
                // Once the device is free, the screen reads the printer's clock and fills in the
                // current year before enabling Set.
                Assert.True(Ui.WaitFor(() => set.Enabled && year.Value == DateTime.Now.Year));
                year.Value = 2030;
                Ui.Find<NumericUpDown>(f, "numericUpDown_Month").Value = 1;
                Ui.Find<NumericUpDown>(f, "numericUpDown_Date").Value = 2;
                Ui.Find<NumericUpDown>(f, "numericUpDown_Hour").Value = 3;
                minute.Value = 4;
                Ui.Find<NumericUpDown>(f, "numericUpDown_Second").Value = 5;
                set.PerformClick();
                // The year goes out as its last two digits, 30, followed by month, date, hour,
                // minute and second.
                Assert.True(Ui.WaitFor(() => s.Printer.Got("WA01:30;A02:1;A03:2;A04:3;A05:4;A06:5")));
                // The year is changed again so the check below can only pass if the screen reads
                // the clock back from the printer after setting it.
                year.Value = 2001;
                Assert.True(Ui.WaitFor(() => set.Enabled && year.Value == 2030));
                Assert.Equal(4, minute.Value);
                // The printer's clock, through its offset, must now run within a minute after the
                // time that was set.
                Assert.InRange((DateTime.Now + s.Printer.ClockOffset - new DateTime(2030, 1, 2, 3, 4, 5)).TotalSeconds, 0, 60);
                f.Close();
            }
        }

        [Fact]
        public void CalibrateReadsTheSensorAndSetsIntensityAndThreshold()
        {
            using (StandIn s = new StandIn())
            {
                s.Row(s.NetDevice());
                Calibrate f = new Calibrate();
                f.Show();
                TextBox intensity = Ui.Find<TextBox>(f, "textBox_SensorIntensity"), threshold = Ui.Find<TextBox>(f, "textBox_Threshold");
                Label prompt = Ui.Find<Label>(f, "label_Prompt");
                Button next = Ui.Find<Button>(f, "button_Next");
                // The opening read fills intensity 3 and threshold 120, with gap mode selected.
                Assert.True(Ui.WaitFor(() => intensity.Text == "3" && threshold.Text == "120"));
                Assert.True(Ui.Find<RadioButton>(f, "radioButton_Gap").Checked);

                Ui.Find<Button>(f, "button_Start").PerformClick();
                // Start asks for the liner first, and the prompt changes without waiting on the
                // printer.
                Assert.Equal("Put Linner Please", prompt.Text);
                next.PerformClick();
                Assert.True(Ui.WaitFor(() => prompt.Text == "Put Paper Please"));
                // The first Next reads the gap value, 200.
                Assert.Equal("200", Ui.Find<TextBox>(f, "textBox_GapReading").Text);
                s.Printer.Keys["008"] = "15,25,35,190,60,70";   // the label under the sensor
                next.PerformClick();
                // Intensity 4 tells the label (60) from the gap (210) best.
                Assert.True(Ui.WaitFor(() => threshold.Text == "135"));
                Assert.Equal("4", intensity.Text);
                Assert.Equal("60", Ui.Find<TextBox>(f, "textBox_LabelReading").Text);

                Button set = Ui.Find<Button>(f, "button_Set");
                set.PerformClick();
                // Set writes the gap mode, intensity 4 and threshold 135 in one command, and the
                // button is enabled again once the write is done.
                Assert.True(Ui.WaitFor(() => s.Printer.Got("W206:0;21D:4;220:135") && set.Enabled));
                f.Close();
            }
        }

        [Fact]
        public void MqttSetupShowsTheServerAndWritesAChangedPort()
        {
            using (StandIn s = new StandIn())
            {
                s.Row(s.NetDevice());
                MQTT_Setup f = new MQTT_Setup();
                f.Show();
                TextBox port = Ui.Find<TextBox>(f, "textBox_Port");
                Button set = Ui.Find<Button>(f, "button_Set");
                DataGridView grid = Ui.Find<DataGridView>(f, "dataGridView_Printer");
                // Reading the MQTT settings can take up to 30 seconds before Set is enabled.
                Assert.True(Ui.WaitFor(() => set.Enabled && port.Text == "1883", 30000));
                Assert.Equal("mqtt.example.invalid", Ui.Find<TextBox>(f, "textBox_Host").Text);
                Assert.Equal("Disconnected", grid.Rows[0].Cells["Column_Status"].Value);

                Ui.Messages.Clear();
                // 70000 is above the largest TCP port, 65535.
                port.Text = "70000";
                Ui.Run(() => set.PerformClick());
                // The port is refused with a message, and no write to the S01 key is sent.
                Assert.Equal(new[] { "Please fill in the correct port!" }, Ui.Messages);
                Assert.False(s.Printer.Got("WS01"));

                port.Text = "8883";
                set.PerformClick();
                // After the write, the grid row is refreshed with the new port.
                Assert.True(Ui.WaitFor(() => set.Enabled && "8883".Equals(grid.Rows[0].Cells["Column_Port"].Value), 30000));
                Assert.Equal("8883", s.Printer.Keys["S02"]);
                // The unchanged host is written again together with the port.
                Assert.Equal("mqtt.example.invalid", s.Printer.Keys["S01"]);
                f.Close();
            }
        }

        [Fact]
        public void CommToolSendsACommandAndShowsTheReplyAsTextAndHex()
        {
            using (StandIn s = new StandIn())
            {
                s.Row(s.NetDevice());
                CommTool f = new CommTool();
                f.Show();
                TextBox received = Ui.Find<TextBox>(f, "textBox_Received"), hex = Ui.Find<TextBox>(f, "textBox_Hex");
                // The command ends in a carriage return, typed in as a user would.
                Ui.Type(Ui.Find<TextBox>(f, "textBox_Command"), "DIAGNOSTIC REPORT VERSION\r");
                Ui.Find<Button>(f, "button_SendCommand").PerformClick();
                Assert.True(Ui.WaitFor(() => received.Text == "{23|LP-4000 Version: V1.0.0}"));
                Ui.Find<RadioButton>(f, "radioButton_Hex").Checked = true;
                // In hex view the same reply is shown as bytes, with '{' as 7B, '2' as 32 and '3'
                // as 33.
                Assert.StartsWith("7B 32 33 7C 4C 50 2D 34", received.Text);

                Ui.Messages.Clear();
                // "1B 2" ends in a half byte, so the send is refused.
                hex.Text = "1B 2";
                Ui.Run(() => Ui.Find<Button>(f, "button_SendHex").PerformClick());
                Assert.Equal(new[] { "Invalid value!!!" }, Ui.Messages);
                hex.Text = "1B 21 53";
                Ui.Find<Button>(f, "button_SendHex").PerformClick();
                // The reply to the hex command is appended in hex.
                Assert.True(Ui.WaitFor(() => received.Text.EndsWith("02 40 40 40 40 03 0D 0A")));

                Button stop = Ui.Find<Button>(f, "button_Stop");
                stop.PerformClick();
                // Stop disables itself and clears the global job flag once the job has ended.
                Assert.True(Ui.WaitFor(() => !stop.Enabled && Global.jobflag == 0));
                f.Close();
            }
        }

        [Fact]
        public void FileManagerListsDownloadsRemovesAndFormats()
        {
            using (StandIn s = new StandIn())
            {
                s.Row(s.NetDevice());
                FileManager f = new FileManager();
                f.Show();
                ListBox files = Ui.Find<ListBox>(f, "listBox_Files");
                TextBox name = Ui.Find<TextBox>(f, "textBox_Filename");
                Button download = Ui.Find<Button>(f, "button_Download");
                // The listing read on opening already holds the printer's AUTO.BAS.
                Assert.True(Ui.WaitFor(() => files.Items.Contains("AUTO.BAS")));

                File.WriteAllBytes(s.Dir + "LOGO.PCX", new byte[] { 1, 2, 3, 4, 5 });
                name.Text = s.Dir + "LOGO.PCX";
                download.PerformClick();
                Assert.True(Ui.WaitFor(() => files.Items.Contains("LOGO.PCX")));
                // The file is stored on drive F with its bytes unchanged.
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, s.Printer.Files["F"]["LOGO.PCX"]);

                files.SelectedItem = "LOGO.PCX";
                Ui.Find<Button>(f, "button_Remove").PerformClick();
                Assert.True(Ui.WaitFor(() => !files.Items.Contains("LOGO.PCX") && download.Enabled));
                // Only the deleted file is gone, and the download button is enabled again once the
                // delete is done.
                Assert.Equal(new[] { "AUTO.BAS" }, s.Printer.Files["F"].Keys);

                Ui.Messages.Clear();
                // The name is longer than 30 bytes, so the download skips this file with a
                // message.
                File.WriteAllBytes(s.Dir + "A_NAME_LONGER_THAN_THIRTY_BYTES.PCX", new byte[1]);
                name.Text = s.Dir + "A_NAME_LONGER_THAN_THIRTY_BYTES.PCX";
                Ui.Run(() => download.PerformClick());
                // Format asks for confirmation, and the answer given here is "Yes".
                Ui.Run(() => Ui.Find<Button>(f, "button_Format").PerformClick(), null, "Yes");
                Assert.Equal(new[] { "Filename is too long (>30 bytes). This file will be ignored.", "[Question] Are you sure you want to format FLASH ?" }, Ui.Messages);
                Assert.True(Ui.WaitFor(() => files.Items.Count == 0 && download.Enabled));
                // Formatting empties drive F.
                Assert.Empty(s.Printer.Files["F"]);
                f.Close();

                s.Printer.Files["F"]["OLD.BAS"] = new byte[1];   // a printer without the keyed commands is asked in its own command
                // Calls DeleteFile directly on a device built with support6101 off.
                s.NetDevice(support6101: false, key: "plain")._io_interface.DeleteFile("OLD.BAS", "F,");
                Assert.True(Ui.WaitFor(() => s.Printer.Got("KILL F,\"OLD.BAS\"") && s.Printer.Files["F"].Count == 0));
            }
        }

        [Fact]
        public void ScreensRefuseWithoutACheckedPrinterAndCalibrateAnOfflineOne()
        {
            using (StandIn s = new StandIn(start: false))
            {
                // No grid row is checked, so each of the five screens refuses with the same
                // message.
                foreach (Form f in new Form[] { new RTCSetup(), new Calibrate(), new MQTT_Setup(), new CommTool(), new FileManager() })
                {
                    Ui.Messages.Clear();
                    Ui.ShowDialog(f, null);
                    Assert.Equal(new[] { "Please select at least one printer!" }, Ui.Messages);
                }
                // Built without probing the printer, so the Offline status stays as set.
                Structure.DeviceInfo d = s.NetDevice(probe: false);
                d._status = "Offline";
                s.Row(d);
                Ui.Messages.Clear();
                Ui.ShowDialog(new Calibrate(), null);
                // Calibrate refuses a printer whose status is Offline.
                Assert.Equal(new[] { "Printer is offline!" }, Ui.Messages);
            }
        }
    }
}
