/*
 * Turns the marked controls of the printer settings dialog into one PrinterConfigStruct for a
 * single numbered section, and reports through an int which groups of settings it gathered. A
 * control takes part only when its background is yellow. Its value is converted, checked and
 * stored in the struct together with a matching Flag field set to 1, so the struct carries only
 * marked values. Grouped settings, such as gap, serial port, Wi-Fi addressing or 802.1X, go out
 * whole and must all be valid once any member is marked. Enterprise Wi-Fi certificate files are
 * read and framed into shared IO_INTERFACE byte arrays, which are cleared at the start of every
 * call.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using Utils;
using Localization;
using MessageBoxExIcon = Utils.MessageBoxExLib.MessageBoxExIcon;
using System.Security.Cryptography;

namespace App.Dialogs
{
	public partial class PrinterSettingsForm : Form
	{
		/// <summary>
		/// Returns 0 when a check fails, and otherwise the result bit mask if any bit was set, or 1
		/// if none was. The bits are 8 for Bluetooth, 4 for Wi-Fi, and 2 for marked settings in
		/// sections 1, 3, 4, 5, 6 and 8 and always for section 10. For example, a marked Bluetooth
		/// name and a marked SSID in section 0 give 8 | 4 = 12. Section 2, or a number with no
		/// branch such as 7, returns 1. With showMessages false the same checks run without any
		/// message box. On a 0 return the form field keeps whatever was stored before the failing
		/// check.
		/// </summary>
		private int BuildConfiguration(int section, bool showMessages = true)
		{
			// Controls may be read only on the thread that created them. A call from another
			// thread is therefore re-run synchronously on the UI thread through Invoke, and the
			// boxed int it returns is unboxed and passed back unchanged.
			if (InvokeRequired)
			{
				return (int)Invoke(new Func<int>(() => BuildConfiguration(section, showMessages)));
			}

			// A new struct on every call means no value or flag from an earlier build survives.
			// Every field not set below keeps the struct's default, and the finished struct is
			// left in this form field.
			_config_for_setting = new VELSANIX.GlobalData.PrinterConfigStruct();

			// Unit is set before any section is read because section 4 converts lengths according
			// to it. Any comboBox_Unit index other than 0 or 1 leaves Unit at its default.
			if (comboBox_Unit.SelectedIndex == 1)
				_config_for_setting.Unit = 1;
			else if (comboBox_Unit.SelectedIndex == 0)
				_config_for_setting.Unit = 0;

			// The three certificate buffers on the shared IO interface are reset to zero-length
			// arrays before any section runs. Only the EAP branch of section 0 can fill them, so a
			// call for any other section or EAP type leaves them empty rather than holding files
			// from an earlier call.
			VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = new byte[0];

			VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = new byte[0];

			VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];

			// Bit mask of the groups touched: 8 for Bluetooth, 4 for Wi-Fi and 2 for the network
			// sections. It starts at 0 and is only combined with |=, so setting a bit twice
			// changes nothing.
			int result = 0;
			// Section 0 holds the general printer, serial, Bluetooth, Wi-Fi and command-language
			// settings. Each block below follows the same pattern: a yellow check, optional
			// validation, then the value and its Flag.
			if (section == 0)
			{
				if (EditVertical.BackColor == Color.Yellow)
				{
					// A numeric text is stored as typed, and text equal to LazyStrings.fx() is
					// sent as 0. Any other text leaves both the value and its flag unset without a
					// message. Convert.ToSingle here uses the current culture, unlike the width
					// and height below.
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditVertical.Text))
					{
						_config_for_setting.VerticalVal = Convert.ToSingle(EditVertical.Text);
						_config_for_setting.VerticalFlag = 1;
					}
					else if (EditVertical.Text.Equals(LazyStrings.fx()))
					{
						_config_for_setting.VerticalVal = 0;
						_config_for_setting.VerticalFlag = 1;
					}
				}

				if (EditSpeed.BackColor == Color.Yellow)
				{
					// A non-numeric speed is skipped without a message and does not stop the
					// build.
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditSpeed.Text))
					{
						_config_for_setting.Speed = Convert.ToSingle(EditSpeed.Text);
						_config_for_setting.SpeedFlag = 1;
					}
				}

				if (ComboBoxDensity.BackColor == Color.Yellow)
				{
					// Combo boxes in this pattern store SelectedIndex minus one, so index 0 gives
					// -1 and index 3 gives 2. No range check is made on the result.
					_config_for_setting.Density = Convert.ToInt32(ComboBoxDensity.SelectedIndex - 1);
					_config_for_setting.DensityFlag = 1;
				}

				if (EditWidth.BackColor == Color.Yellow)
				{
					// Commas are replaced with dots before both the check and the parse, and the
					// parse uses the invariant culture. As a result, 12,5 and 12.5 both store 12.5
					// under any system locale.
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditWidth.Text.Replace(',', '.')))
					{
						_config_for_setting.PaperWidth = Convert.ToSingle(EditWidth.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						_config_for_setting.PaperWidthFlag = 1;
					}
				}

				if (EditHeight.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditHeight.Text.Replace(',', '.')))
					{
						_config_for_setting.PaperHeight = Convert.ToSingle(EditHeight.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						_config_for_setting.PaperHeightFlag = 1;
					}
				}

				// The sensor mode, gap size and gap offset go out as one group. A change to any
				// one of them requires the other two to be valid, and the checks on EditGapSize and EditGapOffset
				// below repeat this rule for each starting field.
				if (ComboBoxMediaSensor.BackColor == Color.Yellow)
				{
					_config_for_setting.SensorMode = Convert.ToInt32(ComboBoxMediaSensor.SelectedIndex - 1);
					_config_for_setting.SensorModeFlag = 1;
					// The gap size is checked only after the sensor value and its flag are set. A
					// failure here returns 0 with those two fields already filled in.
					if (!VELSANIX.GlobalData.Parser.IsNumeric(EditGapSize.Text.Replace(',', '.')))
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.add()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//请正确输入 Gap Size!
						return 0;
					}
					_config_for_setting.GapSize = Convert.ToSingle(EditGapSize.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
					_config_for_setting.GapSizeFlag = 1;
					if (!VELSANIX.GlobalData.Parser.IsNumeric(EditGapOffset.Text.Replace(',', '.')))
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adE()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//请正确输入Gap Offset!
						return 0;
					}
					_config_for_setting.GapOffset = Convert.ToSingle(EditGapOffset.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
					_config_for_setting.GapOffsetFlag = 1;
				}

				if (EditGapSize.BackColor == Color.Yellow)
				{
					// When the gap size is marked but not numeric, no size is stored here and no
					// message is shown. The checks that follow then look only at the sensor
					// selection and the offset.
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditGapSize.Text.Replace(',', '.')))
					{
						_config_for_setting.GapSize = Convert.ToSingle(EditGapSize.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						_config_for_setting.GapSizeFlag = 1;
					}

					// Sensor index 0 is refused because it would map to -1. Index 1 gives sensor
					// code 0.
					if (ComboBoxMediaSensor.SelectedIndex < 1)
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.ade()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//"Please select Black Mark Gap!"
						return 0;
					}

					_config_for_setting.SensorMode = Convert.ToInt32(ComboBoxMediaSensor.SelectedIndex - 1);
					_config_for_setting.SensorModeFlag = 1;

					if (!VELSANIX.GlobalData.Parser.IsNumeric(EditGapOffset.Text.Replace(',', '.')))
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adE()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//请正确输入Gap Offset!
						return 0;
					}

					_config_for_setting.GapOffset = Convert.ToSingle(EditGapOffset.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
					_config_for_setting.GapOffsetFlag = 1;
				}

				if (EditGapOffset.BackColor == Color.Yellow)
				{
					// As with the gap size, a marked but non-numeric offset is dropped without a
					// message, while the sensor selection and the gap size are still required.
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditGapOffset.Text.Replace(',', '.')))
					{
						_config_for_setting.GapOffset = Convert.ToSingle(EditGapOffset.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						_config_for_setting.GapOffsetFlag = 1;
					}

					if (ComboBoxMediaSensor.SelectedIndex < 1)
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.ade()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//"Please select Black Mark Gap!"
						return 0;
					}

					_config_for_setting.SensorMode = Convert.ToInt32(ComboBoxMediaSensor.SelectedIndex - 1);
					_config_for_setting.SensorModeFlag = 1;

					if (!VELSANIX.GlobalData.Parser.IsNumeric(EditGapSize.Text.Replace(',', '.')))
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.add()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//请正确输入 Gap Size!
						return 0;
					}

					_config_for_setting.GapSize = Convert.ToSingle(EditGapSize.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
					_config_for_setting.GapSizeFlag = 1;
				}
				if (RE.BackColor == Color.Yellow)
				{
					// Indices 1 to 4 map to codes 0 to 3, while index 5 and above pass through
					// unchanged, so index 5 stores 5 and index 0 stores -1.
					int i = (RE.SelectedIndex >= 5) ? RE.SelectedIndex : RE.SelectedIndex - 1;
					_config_for_setting.PrintOut = i;
					_config_for_setting.PrintOutFlag = 1;
				}

				if (EditReferenceX.BackColor == Color.Yellow)
				{
					// Reference X and Y go out as a pair. Marking either one requires the other to
					// be numeric, while a marked value that is itself not numeric is dropped
					// without a message and its partner is still stored.
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditReferenceX.Text))
					{
						// Reference and offset values are whole numbers read by Convert.ToInt32 in
						// the current culture. IsNumeric is the only guard before each conversion.
						_config_for_setting.ReferenceX = Convert.ToInt32(EditReferenceX.Text);
						_config_for_setting.ReferenceXFlag = 1;
					}

					if (!VELSANIX.GlobalData.Parser.IsNumeric(EditReferenceY.Text))
					{
						//Reference y Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adF()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					_config_for_setting.ReferenceY = Convert.ToInt32(EditReferenceY.Text);
					_config_for_setting.ReferenceYFlag = 1;
				}

				if (EditReferenceY.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditReferenceY.Text))
					{
						_config_for_setting.ReferenceY = Convert.ToInt32(EditReferenceY.Text);
						_config_for_setting.ReferenceYFlag = 1;
					}

					if (!VELSANIX.GlobalData.Parser.IsNumeric(EditReferenceX.Text))
					{
						//Reference x Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adf()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					_config_for_setting.ReferenceX = Convert.ToInt32(EditReferenceX.Text);
					_config_for_setting.ReferenceXFlag = 1;
				}

				if (ComboBoxDirection.BackColor == Color.Yellow)
				{
					_config_for_setting.Direction = Convert.ToInt32(ComboBoxDirection.SelectedIndex - 1);
					_config_for_setting.DirectionFlag = 1;
				}

				if (ComboBoxMirror.BackColor == Color.Yellow)
				{
					// Mirror needs a print direction. A Direction index of 0 or below is refused,
					// and otherwise the direction is sent with the mirror even when the direction
					// itself is not marked.
					_config_for_setting.Mirror = Convert.ToInt32(ComboBoxMirror.SelectedIndex - 1);
					_config_for_setting.MirrorFlag = 1;
					if (ComboBoxDirection.SelectedIndex <= 0)
					{
						//Please Choose Print Direction!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adG()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					_config_for_setting.Direction = Convert.ToInt32(ComboBoxDirection.SelectedIndex - 1);
					_config_for_setting.DirectionFlag = 1;
				}

				if (EditOffset.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditOffset.Text))
					{
						_config_for_setting.Offset = Convert.ToInt32(EditOffset.Text);
						_config_for_setting.OffsetFlag = 1;
					}
				}

				if (EditShiftX.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditShiftX.Text))
					{
						_config_for_setting.ShiftX = Convert.ToInt32(EditShiftX.Text);
						_config_for_setting.ShiftXFlag = 1;
					}
				}

				if (EditShiftY.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditShiftY.Text))
					{
						_config_for_setting.ShiftY = Convert.ToInt32(EditShiftY.Text);
						_config_for_setting.ShiftYFlag = 1;
					}
				}

				if (ComboBoxRibbon.BackColor == Color.Yellow)
				{
					_config_for_setting.Ribbon = Convert.ToInt32(ComboBoxRibbon.SelectedIndex - 1);
					_config_for_setting.RibbonFlag = 1;
				}

				if (ComboBoxRibbonSensor.BackColor == Color.Yellow)
				{
					_config_for_setting.RibbonSensor = Convert.ToInt32(ComboBoxRibbonSensor.SelectedIndex - 1);
					_config_for_setting.RibbonSensorFlag = 1;
				}

				if (ComboBoxRibbonEncoder.BackColor == Color.Yellow)
				{
					_config_for_setting.RibbonEncoder = Convert.ToInt32(ComboBoxRibbonEncoder.SelectedIndex - 1);
					_config_for_setting.RibbonEncoderFlag = 1;
				}

				if (ComboBoxRibbonSaver.BackColor == Color.Yellow)
				{
					_config_for_setting.RibbonSaver = Convert.ToInt32(ComboBoxRibbonSaver.SelectedIndex - 1);
					_config_for_setting.RibbonSaverFlag = 1;
				}

				if (comboBoxCodepage.BackColor == Color.Yellow)
				{
					// Code page and country follow the index-minus-one rule, so the order of the
					// entries in these lists decides the codes sent.
					_config_for_setting.CodePage = Convert.ToInt32(comboBoxCodepage.SelectedIndex - 1);
					_config_for_setting.CodePageFlag = 1;
				}

				if (comboBoxCountry.BackColor == Color.Yellow)
				{
					_config_for_setting.Country = Convert.ToInt32(comboBoxCountry.SelectedIndex - 1);
					_config_for_setting.CountryFlag = 1;
				}

				if (ComboBoxHead.BackColor == Color.Yellow)
				{
					_config_for_setting.Head = Convert.ToInt32(ComboBoxHead.SelectedIndex - 1);
					_config_for_setting.HeadFlag = 1;
				}

				if (ComboBoxReprint.BackColor == Color.Yellow)
				{
					_config_for_setting.Reprint = Convert.ToInt32(ComboBoxReprint.SelectedIndex - 1);
					_config_for_setting.ReprintFlag = 1;
				}

				if (EditMaximumLength.BackColor == Color.Yellow)
				{
					// Maximum length accepts a comma as decimal separator, like the paper width.
					// The intensity values below go through Convert.ToInt32 and accept whole
					// numbers only.
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditMaximumLength.Text.Replace(',', '.')))
					{
						_config_for_setting.MaximumLength = Convert.ToSingle(EditMaximumLength.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						_config_for_setting.MaximumLengthFlag = 1;
					}
				}

				if (EditGapInten.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditGapInten.Text))
					{
						_config_for_setting.GapInten = Convert.ToInt32(EditGapInten.Text);
						_config_for_setting.GapIntenFlag = 1;
					}
				}

				if (EditBlineInten.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditBlineInten.Text))
					{
						_config_for_setting.BlineInten = Convert.ToInt32(EditBlineInten.Text);
						_config_for_setting.BlineIntenFlag = 1;
					}
				}

				if (EditContinuousInten.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditContinuousInten.Text))
					{
						_config_for_setting.ConInten = Convert.ToInt32(EditContinuousInten.Text);
						_config_for_setting.ConIntenFlag = 1;
					}
				}

				if (ComboBoxThreshold.BackColor == Color.Yellow)
				{
					_config_for_setting.AutoThreshold = Convert.ToInt32(ComboBoxThreshold.SelectedIndex - 1);
					_config_for_setting.AutoThresholdFlag = 1;
				}

				if (ComboBoxPrintQuality.BackColor == Color.Yellow)
				{
					// Only indices 1, 2 and 3 are sent, each as one of three fixed strings. Index
					// 0, or any index above 3, leaves print quality and its flag unset.
					if (ComboBoxPrintQuality.SelectedIndex >= 1 && ComboBoxPrintQuality.SelectedIndex <= 3)
					{
						_config_for_setting.PrintQuality = (ComboBoxPrintQuality.SelectedIndex == 1) ? LazyStrings.acz() : (ComboBoxPrintQuality.SelectedIndex == 2) ? LazyStrings.aDA() : LazyStrings.aDa();
						_config_for_setting.PrintQualityFlag = 1;
					}
				}

				if (EditStandByTime.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditStandByTime.Text))
					{
						_config_for_setting.StandByTime = Convert.ToInt32(EditStandByTime.Text);
						_config_for_setting.StandByTimeFlag = 1;
					}
				}

				if (EditSleepTime.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditSleepTime.Text))
					{
						_config_for_setting.SleepTime = Convert.ToInt32(EditSleepTime.Text);
						_config_for_setting.SleepTimeFlag = 1;
					}
				}

				if (ComboBoxBaudrate.BackColor == Color.Yellow || ComboBoxDatabit.BackColor == Color.Yellow || ComboBoxParity.BackColor == Color.Yellow || ComboBoxStopBit.BackColor == Color.Yellow)
				{
					// Baud rate, data bits, parity and stop bits form one group. Marking any of
					// the four requires all four to have an index above 0, and then all four are
					// sent together.
					if (ComboBoxBaudrate.SelectedIndex <= 0 || ComboBoxDatabit.SelectedIndex <= 0 || ComboBoxParity.SelectedIndex <= 0 || ComboBoxStopBit.SelectedIndex <= 0)
					{
						//Please Choose Correct Baud Rate, Date Bit, Parity, Stop Bit!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adg()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					// Baud rate is stored as the raw index, while the other three subtract one.
					// Index 1 in every box therefore gives BaudRate 1, DataBit 0, Parity 0 and
					// StopBit 0.
					_config_for_setting.BaudRate = Convert.ToInt32(ComboBoxBaudrate.SelectedIndex);
					_config_for_setting.BaudRateFlag = 1;

					_config_for_setting.DataBit = Convert.ToInt32(ComboBoxDatabit.SelectedIndex - 1);
					_config_for_setting.DataBitFlag = 1;

					_config_for_setting.Parity = Convert.ToInt32(ComboBoxParity.SelectedIndex - 1);
					_config_for_setting.ParityFlag = 1;

					_config_for_setting.StopBit = Convert.ToInt32(ComboBoxStopBit.SelectedIndex - 1);
					_config_for_setting.StopBitFlag = 1;
				}

				if (EditBTName.BackColor == Color.Yellow)
				{
					// Bluetooth texts are copied without validation, and each marked one sets bit
					// 8 of the result.
					_config_for_setting.BTName = EditBTName.Text;
					_config_for_setting.BTNameFlag = 1;
					result |= 8;
				}

				if (ComboBoxBTPairMode.BackColor == Color.Yellow)
				{
					// Pair mode is sent as the combo box's displayed text, not as an index code.
					_config_for_setting.BTPairMode = ComboBoxBTPairMode.Text;
					_config_for_setting.BTPairModeFlag = 1;
					result |= 8;
				}

				if (EditBTMode.BackColor == Color.Yellow)
				{
					_config_for_setting.BTMode = EditBTMode.Text;
					// Three display texts are translated into the values the struct expects. Any
					// other text is sent exactly as typed.
					if (_config_for_setting.BTMode.Equals(LazyStrings.adB()))
					{
						_config_for_setting.BTMode = LazyStrings.adA();
					}
					else if (_config_for_setting.BTMode.Equals(LazyStrings.adC()))
					{
						_config_for_setting.BTMode = LazyStrings.adb();
					}
					else if (_config_for_setting.BTMode.Equals(LazyStrings.adc()))
					{
						_config_for_setting.BTMode = LazyStrings.aBZ();
					}

					_config_for_setting.BTModeFlag = 1;
					result |= 8;
				}

				if (EditBTPinCode.BackColor == Color.Yellow)
				{
					_config_for_setting.BTPinCode = EditBTPinCode.Text;
					_config_for_setting.BTPinCodeFlag = 1;
					result |= 8;
				}

				if (EditBTName.BackColor == Color.Yellow || EditBTPinCode.BackColor == Color.Yellow)
				{
					// IsExBT is raised only when the name or the PIN is marked and RU is checked.
					// Pair mode or mode alone never sets it, and in every other case the struct
					// default is kept.
					if (RU.Checked)
					{
						_config_for_setting.IsExBT = 1;
					}
					result |= 8;
				}

				// When ContainKCode is set, the SSID, security and IP blocks all run even with no field
				// marked, so the whole Wi-Fi group is validated and sent.
				if (EditWiFiSSID.BackColor == Color.Yellow || ContainKCode)
				{
					// Bit 4 is set before the SSID check, but a failed check returns 0, so the bit
					// has no effect in that case.
					result |= 4;
					// An SSID equal to LazyStrings.CachedString45() is refused. Any other text is
					// sent unchanged.
					if (EditWiFiSSID.Text.Equals(LazyStrings.CachedString45()))
					{
						//SSID Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adH()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					_config_for_setting.WiFiSSID = EditWiFiSSID.Text;
					_config_for_setting.WiFiSSIDFlag = 1;
				}

				if (ComboBoxWiFiEncryption.BackColor == Color.Yellow || EditWiFiKey.BackColor == Color.Yellow || ComboBoxEAPType.BackColor == Color.Yellow || EditUsername.BackColor == Color.Yellow || EditPassword.BackColor == Color.Yellow || edtWiFiSrvCerPath.BackColor == Color.Yellow || edtWiFiClientCerPath.BackColor == Color.Yellow || edtWiFiPrivKeyPath.BackColor == Color.Yellow || ra.BackColor == Color.Yellow || ContainKCode)
				{
					// The security block runs when any encryption, key, EAP, credential or
					// certificate control is marked, or when ContainKCode is set. A change to one
					// certificate path therefore resends the encryption type with it.
					result |= 4;
					if (ComboBoxWiFiEncryption.SelectedIndex == 0)
					{
						//WiFi Encryption Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adh()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					// The encryption type is stored as the raw index, so index 6 stores 6. Index 0
					// was refused just above.
					_config_for_setting.WiFiEncryption = Convert.ToInt32(ComboBoxWiFiEncryption.SelectedIndex);
					_config_for_setting.WiFiEncryptionFlag = 1;
					// Index 6 is the enterprise EAP path, which needs a user name, a password and
					// certificates. Every other index needs only the key in EditWiFiKey.
					if (ComboBoxWiFiEncryption.SelectedIndex == 6)
					{
						if (ComboBoxEAPType.SelectedIndex == 0)
						{
							//WiFi EAP Type Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adI()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						// The EAP type is shifted into the high four bits of the value: index 2
						// stores 2 << 4 = 32, and index 3 stores 48.
						_config_for_setting.WiFiEapType = ComboBoxEAPType.SelectedIndex << 4;
						_config_for_setting.WiFiEapTypeFlag = 1;
						// EAP index 1 copies the user name and password without the required
						// checks made for the other types. The other types refuse a value equal to
						// CachedString45() only while its box is enabled, so a disabled box sends
						// whatever text it holds.
						if (ComboBoxEAPType.SelectedIndex == 1)
						{
							_config_for_setting.WiFiUsername = EditUsername.Text;
							_config_for_setting.WiFiUsernameFlag = 1;
							_config_for_setting.WiFiPasswd = EditPassword.Text;
							_config_for_setting.WiFiPasswdFlag = 1;
						}
						else
						{
							if (EditUsername.Text == LazyStrings.CachedString45() && EditUsername.Enabled)
							{
								//WiFi Username Required
								if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adi()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
								return 0;
							}
							_config_for_setting.WiFiUsername = EditUsername.Text;
							_config_for_setting.WiFiUsernameFlag = 1;
							if (EditPassword.Text == LazyStrings.CachedString45() && EditPassword.Enabled)
							{
								//WiFi Password Required
								if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adJ()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
								return 0;
							}
							_config_for_setting.WiFiPasswd = EditPassword.Text;
							_config_for_setting.WiFiPasswdFlag = 1;
						}

						// Any exception while reading a file, such as access denied or a file
						// deleted after the Exists check, stops the build. A warning is shown
						// and the method returns 0.
						try
						{
							// Scratch buffers: array holds an encoded header, and array2 through
							// array5 hold file contents or framed blocks. They start empty so that
							// a case reading nothing leaves no stale data behind.
							string text = string.Empty;
							byte[] array = new byte[0];
							byte[] array2 = new byte[0];
							byte[] array3 = new byte[0];
							byte[] array4 = new byte[0];
							byte[] array5 = new byte[0];
							// Each EAP type fills the three shared buffers in its own layout. An
							// index not listed keeps the empty buffers set at the start of the
							// method.
							switch (ComboBoxEAPType.SelectedIndex)
							{
								case 1:
									// Certificates are reloaded only when a marked path box is
									// enabled. Otherwise the buffers stay empty and only the
									// credentials go out.
									if ((edtWiFiSrvCerPath.BackColor == Color.Yellow && edtWiFiSrvCerPath.Enabled) || (edtWiFiClientCerPath.BackColor == Color.Yellow && edtWiFiClientCerPath.Enabled) || (edtWiFiPrivKeyPath.BackColor == Color.Yellow && edtWiFiPrivKeyPath.Enabled))
									{
										if ((edtWiFiSrvCerPath.Text == LazyStrings.CachedString45() && edtWiFiSrvCerPath.Enabled) || (edtWiFiClientCerPath.Text == LazyStrings.CachedString45() && edtWiFiClientCerPath.Enabled) || (edtWiFiPrivKeyPath.Text == LazyStrings.CachedString45() && edtWiFiPrivKeyPath.Enabled))
										{
											//Please fill in Client Cert CA Cert , Client Key Files Path!
											if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adj()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
											return 0;
										}

										// The existence check skips disabled boxes, but the three
										// reads below use every path. A read that throws lands in
										// the catch and returns 0.
										if ((!File.Exists(edtWiFiSrvCerPath.Text) && edtWiFiSrvCerPath.Enabled) || (!File.Exists(edtWiFiClientCerPath.Text) && edtWiFiClientCerPath.Enabled) || (!File.Exists(edtWiFiPrivKeyPath.Text) && edtWiFiPrivKeyPath.Enabled))
										{
											//Client Cert,CA Cert,Client Key File Not Found!
											if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adK()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
											return 0;
										}

										array3 = File.ReadAllBytes(edtWiFiSrvCerPath.Text);
										array4 = File.ReadAllBytes(edtWiFiClientCerPath.Text);
										array5 = File.ReadAllBytes(edtWiFiPrivKeyPath.Text);
										// Each file is framed as a text header, then its bytes,
										// then a trailing crlf. The header is LazyStrings.adk(),
										// the byte count in decimal and
										// LazyStrings.CachedString153(), encoded with the encoding
										// named by CachedString325(). A 1200-byte file gets adk()
										// + 1200 + CachedString153() in front.
										text = LazyStrings.adk() + array3.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										array3 = VELSANIX.GlobalData.Parser.byte_array_combine(array, array3, VELSANIX.GlobalData.Parser.crlf);

										text = LazyStrings.adL() + array4.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										array4 = VELSANIX.GlobalData.Parser.byte_array_combine(array, array4, VELSANIX.GlobalData.Parser.crlf);

										text = LazyStrings.adl() + array5.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										array5 = VELSANIX.GlobalData.Parser.byte_array_combine(array, array5, VELSANIX.GlobalData.Parser.crlf);

										// XPico and KCode receive the same concatenation of the
										// three framed blocks, in the order of the server, client
										// and key path boxes.
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = VELSANIX.GlobalData.Parser.byte_array_combine(array3, array4, array5);
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = VELSANIX.GlobalData.Parser.byte_array_combine(array3, array4, array5);

										// Redpine gets a separate layout. The already framed
										// blocks are joined with crlf separators, and that joined
										// buffer is then wrapped once more below under the adM()
										// header, which carries its total length.
										array2 = VELSANIX.GlobalData.Parser.byte_array_combine(array5, VELSANIX.GlobalData.Parser.crlf, array4, VELSANIX.GlobalData.Parser.crlf, array4, VELSANIX.GlobalData.Parser.crlf, array3, VELSANIX.GlobalData.Parser.crlf);

										text = LazyStrings.adM() + array2.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
									}
									break;
								case 2:
									// Type 2 uses the server path box only. XPico is cleared,
									// while KCode and Redpine hold the same file framed under two
									// different headers, adk() and adm().
									if (edtWiFiSrvCerPath.BackColor == Color.Yellow && edtWiFiSrvCerPath.Enabled)
									{
										if (edtWiFiSrvCerPath.Text == LazyStrings.CachedString45() && edtWiFiSrvCerPath.Enabled)
										{
											//Please fill in CA Cert File Path!
											if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adj()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
											return 0;
										}

										if (!File.Exists(edtWiFiSrvCerPath.Text) && edtWiFiSrvCerPath.Enabled)
										{
											//"CA Cert File NOT Found!"
											if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adK()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
											return 0;
										}

										array2 = File.ReadAllBytes(edtWiFiSrvCerPath.Text);
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(LazyStrings.adk() + array2.Length.ToString() + LazyStrings.CachedString153());
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
										text = LazyStrings.adm() + array2.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
									}
									break;
								case 4:
									if (edtWiFiSrvCerPath.BackColor == Color.Yellow && edtWiFiSrvCerPath.Enabled)
									{
										// Type 4 treats a path equal to CachedString45(), or a
										// file that does not exist, as having no certificate. All
										// three buffers are cleared and the build continues
										// without a message, unlike type 2.
										if (edtWiFiSrvCerPath.Text.Equals(LazyStrings.CachedString45()) || (!File.Exists(edtWiFiSrvCerPath.Text) && edtWiFiSrvCerPath.Enabled))
										{
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = new byte[0];
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = new byte[0];
										}
										else
										{
											array2 = File.ReadAllBytes(edtWiFiSrvCerPath.Text);
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
											array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(LazyStrings.adk() + array2.Length.ToString() + LazyStrings.CachedString153());
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
											text = LazyStrings.adm() + array2.Length.ToString() + LazyStrings.CachedString153();
											array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
										}
									}
									break;
								case 3:
									// Type 3 takes its file from ra rather than from the shared
									// path boxes. A disabled ra clears the buffers, and an enabled
									// ra whose path does not exist is refused even when ra is not
									// marked.
									if (!ra.Enabled)
									{
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = new byte[0];
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = new byte[0];
									}
									else
									{
										if (ra.Text != LazyStrings.CachedString45() && !File.Exists(ra.Text))
										{
											//"CA Cert File NOT Found!"
											if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adK()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
											return 0;
										}

										if (ra.BackColor == Color.Yellow && ra.Enabled)
										{
											if (ra.Text == LazyStrings.CachedString45())
											{
												VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
												VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = new byte[0];
												VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = new byte[0];

											}
											else
											{
												// KCode and Redpine get identical bytes here, both
												// framed under the adN() header, while XPico stays
												// empty.
												array2 = File.ReadAllBytes(ra.Text);
												VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
												text = LazyStrings.adN() + array2.Length.ToString() + LazyStrings.CachedString153();
												array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
												VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
												VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
											}
										}
									}
									break;
								default:
									break;
							}
						}
						catch (Exception)
						{
							// Any exception inside the try, not only a file error, shows this same
							// warning and returns 0. Buffers filled before the exception keep
							// their new contents.
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adK()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
					}
					else
					{
						// Every encryption index other than 6 needs only a key. The key is sent as
						// typed, with no length or format check.
						if (EditWiFiKey.Text.Equals(LazyStrings.CachedString45()))
						{
							//WiFi Key Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adn()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}

						_config_for_setting.WiFiKey = EditWiFiKey.Text;
						_config_for_setting.WiFiKeyFlag = 1;
					}
				}

				if (rG.BackColor == Color.Yellow || EditWiFiIP.BackColor == Color.Yellow || EditWiFiMask.BackColor == Color.Yellow || EditWiFiGateway.BackColor == Color.Yellow || ContainKCode)
				{
					result |= 4;
					// The addressing mode comes from rG. Index 0 is refused. Index 2 sends the
					// fixed string from LazyStrings.FL() as the IP, with no mask or gateway. Index
					// 1 sends a static address, mask and gateway, each required and each passed
					// through IPCheck.
					if (rG.SelectedIndex == 0)
					{
						//WiFi DCHP Or Static IP Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adO()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					if (rG.SelectedIndex == 2)
					{
						_config_for_setting.WiFiIPFlag = 1;
						_config_for_setting.WiFiIP = LazyStrings.FL();
					}
					else if (rG.SelectedIndex == 1)
					{
						if (EditWiFiIP.Text.Equals(LazyStrings.CachedString45()))
						{
							//WiFi IP Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.ado()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(EditWiFiIP.Text))
						{
							//Wrong Format IP!
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						// Each address is stored with its flag before the next one is checked. A
						// failed mask or gateway check therefore returns 0 with the IP already in
						// the struct.
						_config_for_setting.WiFiIP = EditWiFiIP.Text;
						_config_for_setting.WiFiIPFlag = 1;

						//WiFi Subnet Mask Required
						if (EditWiFiMask.Text.Equals(LazyStrings.CachedString45()))
						{
							//WiFi Subnet Mask Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adP()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(EditWiFiMask.Text))
						{
							//"Wrong Format IP!"
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						_config_for_setting.WiFiMask = EditWiFiMask.Text;
						_config_for_setting.WiFiMaskFlag = 1;

						if (EditWiFiGateway.Text.Equals(LazyStrings.CachedString45()))
						{
							//WiFi Default Gateway Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adp()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(EditWiFiGateway.Text))
						{
							//"Wrong Format IP!"
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						_config_for_setting.WiFiGateway = EditWiFiGateway.Text;
						_config_for_setting.WiFiGatewayFlag = 1;
					}
				}

				// Both DNS entries go out whenever either is marked, as typed and without IPCheck.
				if (EditWiFiDNS0.BackColor == Color.Yellow || EditWiFiDNS1.BackColor == Color.Yellow)
				{
					result |= 4;
					_config_for_setting.WiFiDNS0 = EditWiFiDNS0.Text;
					_config_for_setting.WiFiDNS0Flag = 1;
					_config_for_setting.WiFiDNS1 = EditWiFiDNS1.Text;
					_config_for_setting.WiFiDNS1Flag = 1;
				}

				if (EditWiFiRawPort.BackColor == Color.Yellow)
				{
					result |= 4;
					// The Wi-Fi raw port and printer name are sent as typed with no format check,
					// and each sets bit 4.
					_config_for_setting.WiFiRawPort = EditWiFiRawPort.Text;
					_config_for_setting.WiFiRawPortFlag = 1;
				}

				if (EditWiFiPrinterName.BackColor == Color.Yellow)
				{
					result |= 4;
					_config_for_setting.WiFiPrinterName = EditWiFiPrinterName.Text;
					_config_for_setting.WiFiPrinterNameFlag = 1;
				}

				if (comboBox_802_11r.BackColor == Color.Yellow)
				{
					result |= 4;
					// Index minus one, as for the other combo boxes, so index 0 stores -1.
					_config_for_setting.WiFi_802_11r = comboBox_802_11r.SelectedIndex - 1;
					_config_for_setting.WiFi_802_11rFlag = 1;
				}

				// This is stored in a form field for the caller. It is not part of _config_for_setting.
				oN = RX.Checked && RX.Enabled && RX.Visible;
				//zb ZPL Tools
				if (EditDarknessZ.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditDarknessZ.Text))
					{
						_config_for_setting.z_Darkness = Convert.ToInt32(EditDarknessZ.Text);
						_config_for_setting.z_DarknessFlag = 1;
					}
				}

				if (EditPrintSpeedZ.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditPrintSpeedZ.Text))
					{
						_config_for_setting.z_PrintSpeed = Convert.ToInt32(EditPrintSpeedZ.Text);
						_config_for_setting.z_PrintSpeedFlag = 1;
					}
				}

				if (EditTearOffZ.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditTearOffZ.Text))
					{
						_config_for_setting.z_TearOff = Convert.ToInt32(EditTearOffZ.Text);
						_config_for_setting.z_TearOffFlag = 1;
					}
				}

				if (ComboBoxPrintModeZ.BackColor == Color.Yellow)
				{
					// Unlike most combo boxes in this section, print mode, media power-up and head
					// close store the raw index with no minus one, so index 0 stores 0.
					_config_for_setting.z_PrintMode = Convert.ToInt32(ComboBoxPrintModeZ.SelectedIndex);
					_config_for_setting.z_PrintModeFlag = 1;
				}

				if (EditPrintWidthZ.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditPrintWidthZ.Text))
					{
						_config_for_setting.z_PrintWidth = Convert.ToInt32(EditPrintWidthZ.Text);
						_config_for_setting.z_PrintWidthFlag = 1;
					}
				}

				// Only the first ASCII byte is sent. An empty text sends nothing.
				// A non-ASCII character is sent as '?'.
				if (EditControlPrefixZ.BackColor == Color.Yellow && EditControlPrefixZ.Text.Length > 0)
				{
					_config_for_setting.z_ControlPrefix = Encoding.ASCII.GetBytes(EditControlPrefixZ.Text)[0];
					_config_for_setting.z_ControlPrefixFlag = 1;
				}

				if (EditFormatPrefixZ.BackColor == Color.Yellow && EditFormatPrefixZ.Text.Length > 0)
				{
					_config_for_setting.z_FormatPrefix = Encoding.ASCII.GetBytes(EditFormatPrefixZ.Text)[0];
					_config_for_setting.z_FormatPrefixFlag = 1;
				}

				if (EditDelimiterCharZ.BackColor == Color.Yellow && EditDelimiterCharZ.Text.Length > 0)
				{
					_config_for_setting.z_DelimiterChar = Encoding.ASCII.GetBytes(EditDelimiterCharZ.Text)[0];
					_config_for_setting.z_DelimiterCharFlag = 1;
				}

				if (ComboBoxMediaPowerUpZ.BackColor == Color.Yellow)
				{
					_config_for_setting.z_MediaPowerUp = Convert.ToInt32(ComboBoxMediaPowerUpZ.SelectedIndex);
					_config_for_setting.z_MediaPowerUpFlag = 1;
				}

				if (ComboBoxHeadCloseZ.BackColor == Color.Yellow)
				{
					// Head close needs a delimiter character. The delimiter text is checked, and
					// its first ASCII byte is sent along with the head-close index even when the
					// delimiter box is not marked.
					if (EditDelimiterCharZ.Text.Equals(LazyStrings.CachedString45()))
					{
						//Please enter Delimiter Char !
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adQ()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					_config_for_setting.z_DelimiterChar = Encoding.ASCII.GetBytes(EditDelimiterCharZ.Text)[0];
					_config_for_setting.z_DelimiterCharFlag = 1;
					_config_for_setting.z_HeadClose = Convert.ToInt32(ComboBoxHeadCloseZ.SelectedIndex);
					_config_for_setting.z_HeadCloseFlag = 1;
				}

				if (EditLabelTopZ.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditLabelTopZ.Text))
					{
						_config_for_setting.z_LabelTop = Convert.ToInt32(EditLabelTopZ.Text);
						_config_for_setting.z_LabelTopFlag = 1;
					}
				}

				if (EditLeftPositionZ.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditLeftPositionZ.Text))
					{
						_config_for_setting.z_LeftPosition = Convert.ToInt32(EditLeftPositionZ.Text);
						_config_for_setting.z_LeftPositionFlag = 1;
					}
				}

				//Plus-dpl
				if (EditHeatD.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditHeatD.Text))
					{
						_config_for_setting.d_Heat = Convert.ToInt32(EditHeatD.Text);
						_config_for_setting.d_HeatFlag = 1;
					}
				}

				if (EditPrintSpeedD.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditPrintSpeedD.Text))
					{
						// The DPL speed is a float parsed in the current culture, without the
						// comma replacement used for widths.
						_config_for_setting.d_PrintSpeed = Convert.ToSingle(EditPrintSpeedD.Text);
						_config_for_setting.d_PrintSpeedFlag = 1;
					}
				}

				if (EditCutByAmountD.BackColor == Color.Yellow)
				{
					// Values outside 1 to 9999 are ignored without any message, and so is a
					// number that is not an integer.
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditCutByAmountD.Text) && int.TryParse(EditCutByAmountD.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
						if (Convert.ToInt32(EditCutByAmountD.Text, CultureInfo.InvariantCulture) >= 1 && Convert.ToInt32(EditCutByAmountD.Text, CultureInfo.InvariantCulture) <= 9999)
						{
							_config_for_setting.d_CutByAmount = Convert.ToInt32(EditCutByAmountD.Text, CultureInfo.InvariantCulture);
							_config_for_setting.d_CutByAmountFlag = 1;
						}
				}

				if (ComboBoxFormatAttribD.BackColor == Color.Yellow)
				{
					_config_for_setting.d_FormatAttrib = ComboBoxFormatAttribD.SelectedIndex;
					_config_for_setting.d_FormatAttribFlag = 1;
				}

				if (EditBarcodeMagD.BackColor == Color.Yellow)
				{
					// Barcode magnification accepts whole numbers from 0 to 99. Any other value is
					// dropped without a message.
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditBarcodeMagD.Text) && int.TryParse(EditBarcodeMagD.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
						if (Convert.ToInt32(EditBarcodeMagD.Text, CultureInfo.InvariantCulture) >= 0 && Convert.ToInt32(EditBarcodeMagD.Text, CultureInfo.InvariantCulture) <= 99)
						{
							_config_for_setting.d_BarcodeMag = Convert.ToInt32(EditBarcodeMagD.Text, CultureInfo.InvariantCulture);
							_config_for_setting.d_BarcodeMagFlag = 1;
						}
				}

				if (ComboBoxDotWidthMulD.BackColor == Color.Yellow || ComboBoxDotHeightMulD.BackColor == Color.Yellow)
				{
					// The dot width and height multipliers are sent together as raw indices.
					// Marking either one requires both to be above index 0, and width is checked
					// first.
					if (ComboBoxDotWidthMulD.SelectedIndex <= 0)
					{
						//Please Choose Width Value!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adq()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					if (ComboBoxDotHeightMulD.SelectedIndex <= 0)
					{
						//Please Choose Height Value!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adR()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					_config_for_setting.d_DotWidthMul = ComboBoxDotWidthMulD.SelectedIndex;
					_config_for_setting.d_DotWidthMulFlag = 1;
					_config_for_setting.d_DotHeightMul = ComboBoxDotHeightMulD.SelectedIndex;
					_config_for_setting.d_DotHeightMulFlag = 1;
				}

				//SRP
				if (EditDarkAdjustI.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditDarkAdjustI.Text))
					{
						_config_for_setting.I_DarkAdjust = Convert.ToInt32(EditDarkAdjustI.Text);
						_config_for_setting.I_DarkAdjustFlag = 1;
					}
				}

				if (EditPrintSpeedI.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditPrintSpeedI.Text))
					{
						_config_for_setting.I_PrintSpeed = Convert.ToInt32(EditPrintSpeedI.Text);
						_config_for_setting.I_PrintSpeedFlag = 1;
					}
				}

				if (EditLabelWidthI.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditLabelWidthI.Text))
					{
						_config_for_setting.I_LabelWidth = Convert.ToInt32(EditLabelWidthI.Text);
						_config_for_setting.I_LabelWidthFlag = 1;
					}
				}

				if (Pe.BackColor == Color.Yellow)
				{
					// Only index 2 selects LazyStrings.fX(). Every other index, including 0, sends
					// LazyStrings.fx().
					if (Pe.SelectedIndex == 2)
						_config_for_setting.DotScan = LazyStrings.fX();
					else
						_config_for_setting.DotScan = LazyStrings.fx();
					_config_for_setting.DotScanFlag = 1;
				}

				if (EditBadDotNum.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditBadDotNum.Text))
					{
						// The bad-dot count is checked as numeric but stored as its original text.
						_config_for_setting.DotScanNum = EditBadDotNum.Text;
						_config_for_setting.DotScanNumFlag = 1;
					}
				}
			}
			else if (section == 1)
			{

				//dhcp checkbox, ipdata,mask ,gw
				if (SF.BackColor == Color.Yellow || Se.BackColor == Color.Yellow || EditIP.BackColor == Color.Yellow || EditMask.BackColor == Color.Yellow || EditGateWay.BackColor == Color.Yellow)
				{
					// Bit 2 is set once any addressing control is marked. A checked SF sends DHCP
					// on and nothing else, while an unchecked SF requires a static IP, mask and
					// gateway that each pass IPCheck.
					result |= 2;
					if (SF.Checked)
					{
						_config_for_setting.DHCP = true;
						_config_for_setting.DHCPFlag = 1;
					}
					else
					{
						_config_for_setting.DHCP = false;
						_config_for_setting.DHCPFlag = 1;

						// Each field is refused first when it equals CachedString45() and then
						// when IPCheck rejects it. The IP is checked before the mask, and the mask
						// before the gateway.
						if (EditIP.Text.Equals(LazyStrings.CachedString45()))
						{
							//IP Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.ado()].ToString(),
													  LazyStrings.CachedString45(),
													  VELSANIX.GlobalData.Global.MsgBoxButtons.OK,
													  MessageBoxExIcon.Warning,
													  LazyStrings.CachedString45(),
													  LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(EditIP.Text))
						{
							//Wrong Format IP!
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(),
													  LazyStrings.CachedString45(),
													  VELSANIX.GlobalData.Global.MsgBoxButtons.OK,
													  MessageBoxExIcon.Warning,
													  LazyStrings.CachedString45(),
													  LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						// The static IP, mask and gateway are stored without flag fields of their
						// own. DHCPFlag is the only flag this section sets.
						_config_for_setting.IPData = EditIP.Text;

						//Subnet Mask Required
						if (EditMask.Text.Equals(LazyStrings.CachedString45()))
						{
							//Subnet Mask Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adP()].ToString(),
													  LazyStrings.CachedString45(),
													  VELSANIX.GlobalData.Global.MsgBoxButtons.OK,
													  MessageBoxExIcon.Warning,
													  LazyStrings.CachedString45(),
													  LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(EditMask.Text))
						{
							//Wrong Format IP!
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(),
													  LazyStrings.CachedString45(),
													  VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						_config_for_setting.MaskData = EditMask.Text;

						//Gateway Required
						if (EditGateWay.Text.Equals(LazyStrings.CachedString45()))
						{
							//Gateway Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adp()].ToString(),
													  LazyStrings.CachedString45(),
													  VELSANIX.GlobalData.Global.MsgBoxButtons.OK,
													  MessageBoxExIcon.Warning,
													  LazyStrings.CachedString45(),
													  LazyStrings.CachedString45()).Show(this);
							return 0;
						}

						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(EditGateWay.Text))
						{
							//Wrong Format IP!
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(),
													  LazyStrings.CachedString45(),
													  VELSANIX.GlobalData.Global.MsgBoxButtons.OK,
													  MessageBoxExIcon.Warning,
													  LazyStrings.CachedString45(),
													  LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						_config_for_setting.GateWayData = EditGateWay.Text;
					}
				}
			}
			else if (section == 2)
			{
				// Section 2 sends the printer name as typed and sets no result bit, so a
				// successful call returns 1.
				if (EditPrinterName.BackColor == Color.Yellow)
				{
					_config_for_setting.PrinterName = EditPrinterName.Text;
					_config_for_setting.PrinterNameFlag = 1;
				}
			}
			else if (section == 3)
			{
				if (EditRawPort.BackColor == Color.Yellow)
				{
					// The raw port text is sent as typed, with no numeric or range check.
					result |= 2;
					_config_for_setting.RawPort = EditRawPort.Text;
					_config_for_setting.RawPortFlag = 1;
				}
			}
			else if (section == 4)
			{
				if (EditLabelWidthD.BackColor == Color.Yellow)
				{
					// Bit 2 is set as soon as the box is marked, even when its text is not numeric
					// and nothing is stored.
					result |= 2;
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditLabelWidthD.Text.Replace(',', '.')))
					{
						// With Unit 1 the value is multiplied by 100, so 1.25 gives 125. Otherwise
						// it is multiplied by 100 and then divided by 25.4, so 50.8 gives 5080 /
						// 25.4 = 200. Convert.ToInt32 rounds the float result to the nearest whole
						// number.
						if (_config_for_setting.Unit == 1)
						{
							_config_for_setting.d_LabelWidth = Convert.ToInt32(Convert.ToSingle(EditLabelWidthD.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100);
							_config_for_setting.d_LabelWidthFlag = 1;
						}
						else
						{
							_config_for_setting.d_LabelWidth = Convert.ToInt32(Convert.ToSingle(EditLabelWidthD.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100 / 25.4f);
							_config_for_setting.d_LabelWidthFlag = 1;
						}
					}
				}

				if (ComboBoxPresentSensorD.BackColor == Color.Yellow)
				{
					// Present sensor, cutter and control codes are stored as raw indices, and each
					// marked one sets bit 2.
					result |= 2;
					_config_for_setting.d_PresentSensor = Convert.ToInt32(ComboBoxPresentSensorD.SelectedIndex);
					_config_for_setting.d_PresentSensorFlag = 1;
				}

				if (ComboBoxCutterEquippedD.BackColor == Color.Yellow)
				{
					result |= 2;
					_config_for_setting.d_CutterEquipped = Convert.ToInt32(ComboBoxCutterEquippedD.SelectedIndex);
					_config_for_setting.d_CutterEquippedFlag = 1;
				}

				if (ComboBoxControlCodesD.BackColor == Color.Yellow)
				{
					result |= 2;
					_config_for_setting.d_ControlCodes = Convert.ToInt32(ComboBoxControlCodesD.SelectedIndex);
					_config_for_setting.d_ControlCodesFlag = 1;
				}

				if (EditColumnOffsetD.BackColor == Color.Yellow)
				{
					result |= 2;
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditColumnOffsetD.Text.Replace(',', '.')))
					{
						if (_config_for_setting.Unit == 1)
						{
							_config_for_setting.d_ColumnOffset = Convert.ToInt32(Convert.ToSingle(EditColumnOffsetD.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100);
							_config_for_setting.d_ColumnOffsetFlag = 1;
						}
						else
						{
							_config_for_setting.d_ColumnOffset = Convert.ToInt32(Convert.ToSingle(EditColumnOffsetD.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100 / 25.4f);
							_config_for_setting.d_ColumnOffsetFlag = 1;
						}
					}
				}

				if (EditRowOffsetD.BackColor == Color.Yellow)
				{
					result |= 2;
					if (VELSANIX.GlobalData.Parser.IsNumeric(EditRowOffsetD.Text.Replace(',', '.')))
					{
						if (_config_for_setting.Unit == 1)
						{
							_config_for_setting.d_RowOffset = Convert.ToInt32(Convert.ToSingle(EditRowOffsetD.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100);
							_config_for_setting.d_RowOffsetFlag = 1;
						}
						else
						{
							_config_for_setting.d_RowOffset = Convert.ToInt32(Convert.ToSingle(EditRowOffsetD.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100 / 25.4f);
							_config_for_setting.d_RowOffsetFlag = 1;
						}
					}
				}
			}
			else if (section == 5)
			{
				if (EditDNS0.BackColor == Color.Yellow || EditDNS1.BackColor == Color.Yellow)
				{
					// Both DNS servers go out together, as typed, when either one is marked.
					result |= 2;
					_config_for_setting.DNSIP0 = EditDNS0.Text;
					_config_for_setting.DNSIP0Flag = 1;
					_config_for_setting.DNSIP1 = EditDNS1.Text;
					_config_for_setting.DNSIP1Flag = 1;
				}
			}
			else if (section == 6)
			{
				if (EditSMTPServer.BackColor == Color.Yellow || RadioGroupDisable.BackColor == Color.Yellow || sj.BackColor == Color.Yellow || EditSMTPAuthUser.BackColor == Color.Yellow || EditSMTPAuthPwd.BackColor == Color.Yellow || EditSenderMail.BackColor == Color.Yellow || EditRecieverMail1.BackColor == Color.Yellow || sd.BackColor == Color.Yellow || sc.BackColor == Color.Yellow || EditNotifyMileage.BackColor == Color.Yellow)
				{
					// Every mail setting is sent whenever any mail control is marked, so the
					// struct always carries the full group.
					result |= 2;
					_config_for_setting.SMTPSRVIP = EditSMTPServer.Text;
					_config_for_setting.SMTPSRVIPFlag = 1;

					// A checked RadioGroupDisable sends CachedString197(), and an unchecked one
					// sends EJ(). The error-notice switch sc uses the same pair.
					_config_for_setting.SMTPAUTHEN = RadioGroupDisable.Checked ? LazyStrings.CachedString197() : LazyStrings.EJ();
					_config_for_setting.SMTPAUTHENFlag = 1;

					_config_for_setting.SMTPUSERNAME = EditSMTPAuthUser.Text;
					_config_for_setting.SMTPUSERNAMEFlag = 1;

					_config_for_setting.SMTPPASSWORD = EditSMTPAuthPwd.Text;
					_config_for_setting.SMTPPASSWORDFlag = 1;

					_config_for_setting.SMTPSENDERADDR = EditSenderMail.Text;
					_config_for_setting.SMTPSENDERADDRFlag = 1;

					_config_for_setting.SMTPRECVERADDR = EditRecieverMail1.Text;
					_config_for_setting.SMTPRECVERADDRFlag = 1;

					_config_for_setting.SMTPERRORNOTIF = sc.Checked ? LazyStrings.CachedString197() : LazyStrings.EJ();
					_config_for_setting.SMTPERRORNOTIFFlag = 1;

					// A numeric interval is parsed with the invariant culture and reformatted with
					// the format string from LazyStrings.jD(). Any other text sends
					// CachedString197() in its place.
					_config_for_setting.SMTPNOTIFINTERV = VELSANIX.GlobalData.Parser.IsNumeric(EditNotifyMileage.Text) ? Convert.ToDouble(EditNotifyMileage.Text, CultureInfo.InvariantCulture).ToString(LazyStrings.jD()) : LazyStrings.CachedString197();
					_config_for_setting.SMTPNOTIFINTERVFlag = 1;
				}
			}
			else if (section == 8)
			{
				if (RadioSyncClockOn.BackColor == Color.Yellow || sR.BackColor == Color.Yellow || EditSNTPServer1.BackColor == Color.Yellow || EditSNTPServer2.BackColor == Color.Yellow || EditSNTPServer3.BackColor == Color.Yellow || EditSNTPINTVHOUR.BackColor == Color.Yellow || EditSNTPINTVMIN.BackColor == Color.Yellow || ComboBoxTimeZone.BackColor == Color.Yellow)
				{
					result |= 2;
					// The on and off texts are the reverse of those in the mail section: a checked
					// RadioSyncClockOn sends the text that means off there.
					_config_for_setting.SNTPSYNC = RadioSyncClockOn.Checked ? LazyStrings.EJ() : LazyStrings.CachedString197();
					_config_for_setting.SNTPSYNCFlag = 1;

					// Server addresses and interval fields are sent as typed, without IPCheck or
					// numeric checks.
					_config_for_setting.SNTPSRVIP1 = EditSNTPServer1.Text;
					_config_for_setting.SNTPSRVIP1Flag = 1;

					_config_for_setting.SNTPSRVIP2 = EditSNTPServer2.Text;
					_config_for_setting.SNTPSRVIP2Flag = 1;

					_config_for_setting.SNTPSRVIP3 = EditSNTPServer3.Text;
					_config_for_setting.SNTPSRVIP3Flag = 1;

					_config_for_setting.SNTPINTVHOUR = EditSNTPINTVHOUR.Text;
					_config_for_setting.SNTPINTVHOURFlag = 1;

					_config_for_setting.SNTPINTVMIN = EditSNTPINTVMIN.Text;
					_config_for_setting.SNTPINTVMINFlag = 1;

					// timeZones leaves out the blank first entry, so the index is shifted by one.
					// The blank entry sends no time zone.
					if (ComboBoxTimeZone.SelectedIndex >= 1)
					{
						// The value sent is the Index property of the timeZones entry, not the
						// combo index. For example, combo index 3 reads timeZones[2].Index.
						_config_for_setting.SNTPTIMEZONE = timeZones[ComboBoxTimeZone.SelectedIndex - 1].Index.ToString();
						_config_for_setting.SNTPTIMEZONEFlag = 1;
					}
				}
			}
			else if (section == 10)
			{
				// Section 10 sets bit 2 before it looks at any control, so it never returns 1. It
				// returns 2 when nothing fails, even with nothing marked.
				result |= 2;
				if (comboBox_8021X_EAP.BackColor == Color.Yellow || textBox_8021X_Identity.BackColor == Color.Yellow || SO.BackColor == Color.Yellow || Sn.BackColor == Color.Yellow || SN.BackColor == Color.Yellow || textBox_8021X_Timeout.BackColor == Color.Yellow)
				{
					// Index 0 is refused. Indices 1 to 4 map below to 0, 25, 21 and 13.
					if (comboBox_8021X_EAP.SelectedIndex <= 0)
					{
						//Please Choose 802.1X Eap Type!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adr()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					// The check is on Sy, but the identity that is sent comes from textBox_8021X_Identity.
					if (Sy.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Username Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adS()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					if (!SO.Checked && !Sn.Checked && !SN.Checked)
					{
						//802.1X TLS Ver is Required!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.ads()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					if (Sr.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Timeout Required!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adT()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					// The timeout check is on Sr, while the value sent is parsed from textBox_8021X_Timeout, and a
					// non-numeric textBox_8021X_Timeout falls back to 0.
					if (!VELSANIX.GlobalData.Parser.IsNumeric(Sr.Text))
					{
						//802.1X Timeout is Wrong Format!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adt()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					// Index 1 and any index above 4 both store 0, so the struct holds the same
					// value for them.
					_config_for_setting._8021X_EAP = (comboBox_8021X_EAP.SelectedIndex == 1) ? 0 :
									(comboBox_8021X_EAP.SelectedIndex == 2) ? 25 :
									(comboBox_8021X_EAP.SelectedIndex == 3) ? 21 :
									(comboBox_8021X_EAP.SelectedIndex == 4) ? 13 : 0;
					_config_for_setting._8021X_EAPFlag = 1;

					_config_for_setting._8021X_Identity = textBox_8021X_Identity.Text;
					_config_for_setting._8021X_IdentityFlag = 1;
					// The TLS version follows the first checked of SO, Sn and SN, giving 0, 1 or
					// 2. The check above guarantees that one of them is checked.
					if (SO.Checked)
					{
						_config_for_setting._8021X_TLSVer = 0;
					}
					else if (Sn.Checked)
					{
						_config_for_setting._8021X_TLSVer = 1;
					}
					else if (SN.Checked)
					{
						_config_for_setting._8021X_TLSVer = 2;
					}

					_config_for_setting._8021X_TLSVerFlag = 1;
					if (VELSANIX.GlobalData.Parser.IsNumeric(textBox_8021X_Timeout.Text))
					{
						_config_for_setting._8021X_Timeout = Convert.ToInt32(textBox_8021X_Timeout.Text, CultureInfo.InvariantCulture);
					}
					else
					{
						_config_for_setting._8021X_Timeout = 0;
					}

					_config_for_setting._8021X_TimeoutFlag = 1;
				}

				if (textBox_8021X_CACert.BackColor == Color.Yellow || textBox_8021X_ClientCert.BackColor == Color.Yellow || textBox_8021X_ClientKey.BackColor == Color.Yellow || textBox_8021X_ClientKeyPwd.BackColor == Color.Yellow || checkBox_8021X_VerifyTLS_S.BackColor == Color.Yellow || checkBox_8021X_VerifyTLS_C.BackColor == Color.Yellow)
				{
					// Marking any certificate, key or TLS-verify control requires all four
					// certificate and key texts, even when only a verify box changed.
					if (textBox_8021X_CACert.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X CA Cert is Required!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adU()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					//802.1X Client Cert is Required!
					if (textBox_8021X_ClientCert.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Client Cert is Required!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adu()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					if (textBox_8021X_ClientKey.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Client Key Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adV()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					if (textBox_8021X_ClientKeyPwd.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Client Key Pwd Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adv()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					// If the EAP block above did not run, the EAP value is recomputed here with
					// the same mapping, but its flag stays 0.
					if (_config_for_setting._8021X_EAPFlag == 0)
					{
						_config_for_setting._8021X_EAP = (comboBox_8021X_EAP.SelectedIndex == 1) ? 0 :
										(comboBox_8021X_EAP.SelectedIndex == 2) ? 25 :
										(comboBox_8021X_EAP.SelectedIndex == 3) ? 21 :
										(comboBox_8021X_EAP.SelectedIndex == 4) ? 13 : 0;
					}

					// The certificate and key texts are stored without flags. Only the two verify
					// switches get flags, with 1 for checked and 0 for unchecked.
					_config_for_setting._8021X_CACert = textBox_8021X_CACert.Text;
					_config_for_setting._8021X_ClientCert = textBox_8021X_ClientCert.Text;
					_config_for_setting._8021X_ClientKey = textBox_8021X_ClientKey.Text;
					_config_for_setting._8021X_ClientKeyPwd = textBox_8021X_ClientKeyPwd.Text;

					_config_for_setting._8021X_VerifyTLS_Server = checkBox_8021X_VerifyTLS_S.Checked ? 1 : 0;
					_config_for_setting._8021X_VerifyTLS_ServerFlag = 1;

					_config_for_setting._8021X_VerifyTLS_Client = checkBox_8021X_VerifyTLS_C.Checked ? 1 : 0;
					_config_for_setting._8021X_VerifyTLS_ClientFlag = 1;
				}

				if (textBox_8021X_UserName.BackColor == Color.Yellow || textBox_8021X_UserPwd.BackColor == Color.Yellow)
				{
					// User name and password form a pair: marking either one requires both, and
					// the name is checked first.
					if (textBox_8021X_UserName.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Identity Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adW()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					if (textBox_8021X_UserPwd.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Password Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adw()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					_config_for_setting._8021X_UserName = textBox_8021X_UserName.Text;
					_config_for_setting._8021X_UserNameFlag = 1;
					_config_for_setting._8021X_UserPwd = textBox_8021X_UserPwd.Text;
					_config_for_setting._8021X_UserPwdFlag = 1;
				}
			}

			// Any set bit makes the mask itself the return value. A section that set none, such as
			// section 2, or section 0 with only printer settings marked, returns 1 to report
			// success with no bit set.
			if (result >= 2)
			{
				return result;
			}
			else
				return 1;
		}
	}
}
