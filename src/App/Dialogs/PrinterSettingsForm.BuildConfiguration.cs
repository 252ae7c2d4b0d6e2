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
		/// Builds the change set for one settings section from controls whose BackColor is
		/// Color.Yellow, which marks a field the user changed. Returns 0 when validation fails, 1
		/// when the section was read but touches no interface, and otherwise a bit mask: 2 for the
		/// network section group, 4 for Wi-Fi and 8 for Bluetooth. With showMessages false,
		/// failures still return 0 but no warning box is shown.
		/// </summary>
		private int BuildConfiguration(int section, bool showMessages = true)
		{
			// Every control is read and message boxes are shown with this form as owner, so calls
			// from a worker thread are marshalled to the UI thread, and the result is handed back
			// through Invoke.
			if (InvokeRequired)
			{
				return (int)Invoke(new Func<int>(() => BuildConfiguration(section, showMessages)));
			}

			// A new structure is created on every call, so every Flag field starts at 0. Fields
			// from an earlier call never carry over, and only the fields set below are marked for
			// sending.
			ok = new VELSANIX.GlobalData.PrinterConfigStruct();

			// Unit is set before any section is read because section 4 converts lengths according
			// to it. Any QG index other than 0 or 1 leaves Unit at its default.
			if (QG.SelectedIndex == 1)
				ok.Unit = 1;
			else if (QG.SelectedIndex == 0)
				ok.Unit = 0;

			// All three certificate buffers are reset on every call, whatever the section, so a
			// payload from an earlier build is never sent again. Only the Wi-Fi EAP branch of
			// section 0 refills them.
			VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = new byte[0];

			VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = new byte[0];

			VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];

			// Interface bits are OR-ed in as fields are read, so one section can mark Wi-Fi and
			// Bluetooth together, for example 4 | 8 = 12.
			int result = 0;
			if (section == 0)
			{
				// The alternative to a number is one fixed text taken from LazyStrings. It is sent
				// as the value 0 with the flag still set, and any other non-numeric text sends
				// nothing.
				if (sX.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(sX.Text))
					{
						ok.VerticalVal = Convert.ToSingle(sX.Text);
						ok.VerticalFlag = 1;
					}
					else if (sX.Text.Equals(LazyStrings.fx()))
					{
						ok.VerticalVal = 0;
						ok.VerticalFlag = 1;
					}
				}

				if (qe.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qe.Text))
					{
						ok.Speed = Convert.ToSingle(qe.Text);
						ok.SpeedFlag = 1;
					}
				}

				// Most combo boxes reserve index 0 for a blank entry, so SelectedIndex - 1 is
				// sent. An untouched blank entry would give -1, which is why the yellow check
				// comes first.
				if (qX.BackColor == Color.Yellow)
				{
					ok.Density = Convert.ToInt32(qX.SelectedIndex - 1);
					ok.DensityFlag = 1;
				}

				// A comma is turned into a dot before parsing with the invariant culture, so "4,5"
				// and "4.5" both give 4.5 under any regional setting.
				if (qf.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qf.Text.Replace(',', '.')))
					{
						ok.PaperWidth = Convert.ToSingle(qf.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						ok.PaperWidthFlag = 1;
					}
				}

				if (qG.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qG.Text.Replace(',', '.')))
					{
						ok.PaperHeight = Convert.ToSingle(qG.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						ok.PaperHeightFlag = 1;
					}
				}

				// The sensor mode, gap size and gap offset go out as one group. A change to any
				// one of them requires the other two to be valid, and the checks on qH and qg
				// below repeat this rule for each starting field.
				if (RA.BackColor == Color.Yellow)
				{
					ok.SensorMode = Convert.ToInt32(RA.SelectedIndex - 1);
					ok.SensorModeFlag = 1;
					if (!VELSANIX.GlobalData.Parser.IsNumeric(qH.Text.Replace(',', '.')))
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.add()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//请正确输入 Gap Size!
						return 0;
					}
					ok.GapSize = Convert.ToSingle(qH.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
					ok.GapSizeFlag = 1;
					if (!VELSANIX.GlobalData.Parser.IsNumeric(qg.Text.Replace(',', '.')))
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adE()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//请正确输入Gap Offset!
						return 0;
					}
					ok.GapOffset = Convert.ToSingle(qg.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
					ok.GapOffsetFlag = 1;
				}

				if (qH.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qH.Text.Replace(',', '.')))
					{
						ok.GapSize = Convert.ToSingle(qH.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						ok.GapSizeFlag = 1;
					}

					// Index 0 is the blank entry, so a gap size without a chosen sensor mode is
					// refused.
					if (RA.SelectedIndex < 1)
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.ade()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//"Please select Black Mark Gap!"
						return 0;
					}

					ok.SensorMode = Convert.ToInt32(RA.SelectedIndex - 1);
					ok.SensorModeFlag = 1;

					if (!VELSANIX.GlobalData.Parser.IsNumeric(qg.Text.Replace(',', '.')))
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adE()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//请正确输入Gap Offset!
						return 0;
					}

					ok.GapOffset = Convert.ToSingle(qg.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
					ok.GapOffsetFlag = 1;
				}

				if (qg.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qg.Text.Replace(',', '.')))
					{
						ok.GapOffset = Convert.ToSingle(qg.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						ok.GapOffsetFlag = 1;
					}

					if (RA.SelectedIndex < 1)
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.ade()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//"Please select Black Mark Gap!"
						return 0;
					}

					ok.SensorMode = Convert.ToInt32(RA.SelectedIndex - 1);
					ok.SensorModeFlag = 1;

					if (!VELSANIX.GlobalData.Parser.IsNumeric(qH.Text.Replace(',', '.')))
					{
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.add()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);//请正确输入 Gap Size!
						return 0;
					}

					ok.GapSize = Convert.ToSingle(qH.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
					ok.GapSizeFlag = 1;
				}
				if (RE.BackColor == Color.Yellow)
				{
					// Indices 1 to 4 are shifted down by one, while index 5 and above are sent
					// unchanged. So index 4 gives 3, index 5 gives 5, and no value is sent as 4.
					int i = (RE.SelectedIndex >= 5) ? RE.SelectedIndex : RE.SelectedIndex - 1;
					ok.PrintOut = i;
					ok.PrintOutFlag = 1;
				}

				// Reference X and Y are sent as a pair, so changing either one requires the other
				// to be numeric.
				if (qa.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qa.Text))
					{
						ok.ReferenceX = Convert.ToInt32(qa.Text);
						ok.ReferenceXFlag = 1;
					}

					if (!VELSANIX.GlobalData.Parser.IsNumeric(qB.Text))
					{
						//Reference y Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adF()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					ok.ReferenceY = Convert.ToInt32(qB.Text);
					ok.ReferenceYFlag = 1;
				}

				if (qB.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qB.Text))
					{
						ok.ReferenceY = Convert.ToInt32(qB.Text);
						ok.ReferenceYFlag = 1;
					}

					if (!VELSANIX.GlobalData.Parser.IsNumeric(qa.Text))
					{
						//Reference x Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adf()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					ok.ReferenceX = Convert.ToInt32(qa.Text);
					ok.ReferenceXFlag = 1;
				}

				if (qU.BackColor == Color.Yellow)
				{
					ok.Direction = Convert.ToInt32(qU.SelectedIndex - 1);
					ok.DirectionFlag = 1;
				}

				// The mirror setting is sent only together with a chosen print direction, so the
				// direction is validated and sent even when only the mirror field was changed.
				if (qt.BackColor == Color.Yellow)
				{
					ok.Mirror = Convert.ToInt32(qt.SelectedIndex - 1);
					ok.MirrorFlag = 1;
					if (qU.SelectedIndex <= 0)
					{
						//Please Choose Print Direction!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adG()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					ok.Direction = Convert.ToInt32(qU.SelectedIndex - 1);
					ok.DirectionFlag = 1;
				}

				if (qC.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qC.Text))
					{
						ok.Offset = Convert.ToInt32(qC.Text);
						ok.OffsetFlag = 1;
					}
				}

				if (qd.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qd.Text))
					{
						ok.ShiftX = Convert.ToInt32(qd.Text);
						ok.ShiftXFlag = 1;
					}
				}

				if (qD.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qD.Text))
					{
						ok.ShiftY = Convert.ToInt32(qD.Text);
						ok.ShiftYFlag = 1;
					}
				}

				if (Re.BackColor == Color.Yellow)
				{
					ok.Ribbon = Convert.ToInt32(Re.SelectedIndex - 1);
					ok.RibbonFlag = 1;
				}

				if (qo.BackColor == Color.Yellow)
				{
					ok.RibbonSensor = Convert.ToInt32(qo.SelectedIndex - 1);
					ok.RibbonSensorFlag = 1;
				}

				if (qN.BackColor == Color.Yellow)
				{
					ok.RibbonEncoder = Convert.ToInt32(qN.SelectedIndex - 1);
					ok.RibbonEncoderFlag = 1;
				}

				if (qm.BackColor == Color.Yellow)
				{
					ok.RibbonSaver = Convert.ToInt32(qm.SelectedIndex - 1);
					ok.RibbonSaverFlag = 1;
				}

				if (RG.BackColor == Color.Yellow)
				{
					ok.CodePage = Convert.ToInt32(RG.SelectedIndex - 1);
					ok.CodePageFlag = 1;
				}

				if (Rf.BackColor == Color.Yellow)
				{
					ok.Country = Convert.ToInt32(Rf.SelectedIndex - 1);
					ok.CountryFlag = 1;
				}

				if (ql.BackColor == Color.Yellow)
				{
					ok.Head = Convert.ToInt32(ql.SelectedIndex - 1);
					ok.HeadFlag = 1;
				}

				if (qk.BackColor == Color.Yellow)
				{
					ok.Reprint = Convert.ToInt32(qk.SelectedIndex - 1);
					ok.ReprintFlag = 1;
				}

				if (qA.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(qA.Text.Replace(',', '.')))
					{
						ok.MaximumLength = Convert.ToSingle(qA.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
						ok.MaximumLengthFlag = 1;
					}
				}

				if (Qz.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(Qz.Text))
					{
						ok.GapInten = Convert.ToInt32(Qz.Text);
						ok.GapIntenFlag = 1;
					}
				}

				if (QZ.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(QZ.Text))
					{
						ok.BlineInten = Convert.ToInt32(QZ.Text);
						ok.BlineIntenFlag = 1;
					}
				}

				if (Qy.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(Qy.Text))
					{
						ok.ConInten = Convert.ToInt32(Qy.Text);
						ok.ConIntenFlag = 1;
					}
				}

				if (qj.BackColor == Color.Yellow)
				{
					ok.AutoThreshold = Convert.ToInt32(qj.SelectedIndex - 1);
					ok.AutoThresholdFlag = 1;
				}

				if (qi.BackColor == Color.Yellow)
				{
					// Only the three listed entries map to a quality text. Any other index sets no
					// flag.
					if (qi.SelectedIndex >= 1 && qi.SelectedIndex <= 3)
					{
						ok.PrintQuality = (qi.SelectedIndex == 1) ? LazyStrings.acz() : (qi.SelectedIndex == 2) ? LazyStrings.aDA() : LazyStrings.aDa();
						ok.PrintQualityFlag = 1;
					}
				}

				if (QY.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(QY.Text))
					{
						ok.StandByTime = Convert.ToInt32(QY.Text);
						ok.StandByTimeFlag = 1;
					}
				}

				if (Qx.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(Qx.Text))
					{
						ok.SleepTime = Convert.ToInt32(Qx.Text);
						ok.SleepTimeFlag = 1;
					}
				}

				// The four serial fields are sent as one set whenever any one of them changes. The
				// baud rate is sent as the raw index, and the other three drop the blank entry.
				if (Rk.BackColor == Color.Yellow || Rj.BackColor == Color.Yellow || Ri.BackColor == Color.Yellow || Rh.BackColor == Color.Yellow)
				{
					if (Rk.SelectedIndex <= 0 || Rj.SelectedIndex <= 0 || Ri.SelectedIndex <= 0 || Rh.SelectedIndex <= 0)
					{
						//Please Choose Correct Baud Rate, Date Bit, Parity, Stop Bit!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adg()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					ok.BaudRate = Convert.ToInt32(Rk.SelectedIndex);
					ok.BaudRateFlag = 1;

					ok.DataBit = Convert.ToInt32(Rj.SelectedIndex - 1);
					ok.DataBitFlag = 1;

					ok.Parity = Convert.ToInt32(Ri.SelectedIndex - 1);
					ok.ParityFlag = 1;

					ok.StopBit = Convert.ToInt32(Rh.SelectedIndex - 1);
					ok.StopBitFlag = 1;
				}

				// Every Bluetooth field sets bit 8 so the caller knows the Bluetooth interface
				// needs updating.
				if (Rq.BackColor == Color.Yellow)
				{
					ok.BTName = Rq.Text;
					ok.BTNameFlag = 1;
					result |= 8;
				}

				if (Ro.BackColor == Color.Yellow)
				{
					ok.BTPairMode = Ro.Text;
					ok.BTPairModeFlag = 1;
					result |= 8;
				}

				// The displayed mode text is mapped to the text the printer expects. Text that
				// matches none of the three entries is sent unchanged.
				if (sY.BackColor == Color.Yellow)
				{
					ok.BTMode = sY.Text;
					if (ok.BTMode.Equals(LazyStrings.adB()))
					{
						ok.BTMode = LazyStrings.adA();
					}
					else if (ok.BTMode.Equals(LazyStrings.adC()))
					{
						ok.BTMode = LazyStrings.adb();
					}
					else if (ok.BTMode.Equals(LazyStrings.adc()))
					{
						ok.BTMode = LazyStrings.aBZ();
					}

					ok.BTModeFlag = 1;
					result |= 8;
				}

				if (Rp.BackColor == Color.Yellow)
				{
					ok.BTPinCode = Rp.Text;
					ok.BTPinCodeFlag = 1;
					result |= 8;
				}

				// IsExBT is set only when the name or PIN changed. A checked RU box alone sends
				// nothing.
				if (Rq.BackColor == Color.Yellow || Rp.BackColor == Color.Yellow)
				{
					if (RU.Checked)
					{
						ok.IsExBT = 1;
					}
					result |= 8;
				}

				// When om is set, the SSID, security and IP blocks all run even with no field
				// marked, so the whole Wi-Fi group is validated and sent.
				if (rM.BackColor == Color.Yellow || om)
				{
					result |= 4;
					if (rM.Text.Equals(LazyStrings.CachedString45()))
					{
						//SSID Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adH()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					ok.WiFiSSID = rM.Text;
					ok.WiFiSSIDFlag = 1;
				}

				if (rH.BackColor == Color.Yellow || rL.BackColor == Color.Yellow || rt.BackColor == Color.Yellow || rA.BackColor == Color.Yellow || Rz.BackColor == Color.Yellow || rC.BackColor == Color.Yellow || rb.BackColor == Color.Yellow || rB.BackColor == Color.Yellow || ra.BackColor == Color.Yellow || om)
				{
					result |= 4;
					// The encryption index is sent without subtracting one, so 0 can only mean
					// nothing was chosen.
					if (rH.SelectedIndex == 0)
					{
						//WiFi Encryption Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adh()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					ok.WiFiEncryption = Convert.ToInt32(rH.SelectedIndex);
					ok.WiFiEncryptionFlag = 1;
					// Index 6 is the enterprise EAP path, which needs a user name, a password and
					// certificates. Every other index needs only the key in rL.
					if (rH.SelectedIndex == 6)
					{
						if (rt.SelectedIndex == 0)
						{
							//WiFi EAP Type Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adI()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						// The EAP type goes in the upper nibble. For example, index 2 is sent as 2
						// << 4 = 32.
						ok.WiFiEapType = rt.SelectedIndex << 4;
						ok.WiFiEapTypeFlag = 1;
						// EAP type 1 copies user name and password without checking them, because
						// the certificates below carry the identity. The other types require both
						// when the fields are enabled.
						if (rt.SelectedIndex == 1)
						{
							ok.WiFiUsername = rA.Text;
							ok.WiFiUsernameFlag = 1;
							ok.WiFiPasswd = Rz.Text;
							ok.WiFiPasswdFlag = 1;
						}
						else
						{
							if (rA.Text == LazyStrings.CachedString45() && rA.Enabled)
							{
								//WiFi Username Required
								if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adi()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
								return 0;
							}
							ok.WiFiUsername = rA.Text;
							ok.WiFiUsernameFlag = 1;
							if (Rz.Text == LazyStrings.CachedString45() && Rz.Enabled)
							{
								//WiFi Password Required
								if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adJ()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
								return 0;
							}
							ok.WiFiPasswd = Rz.Text;
							ok.WiFiPasswdFlag = 1;
						}

						// Any exception while reading a file, such as access denied or a file
						// deleted after the Exists check, stops the build. A warning is shown
						// and the method returns 0.
						try
						{
							string text = string.Empty;
							byte[] array = new byte[0];
							byte[] array2 = new byte[0];
							byte[] array3 = new byte[0];
							byte[] array4 = new byte[0];
							byte[] array5 = new byte[0];
							switch (rt.SelectedIndex)
							{
								// Type 1 requires all enabled certificate paths, and a change to
								// any one of them rebuilds all three buffers.
								case 1:
									if ((rC.BackColor == Color.Yellow && rC.Enabled) || (rb.BackColor == Color.Yellow && rb.Enabled) || (rB.BackColor == Color.Yellow && rB.Enabled))
									{
										if ((rC.Text == LazyStrings.CachedString45() && rC.Enabled) || (rb.Text == LazyStrings.CachedString45() && rb.Enabled) || (rB.Text == LazyStrings.CachedString45() && rB.Enabled))
										{
											//Please fill in Client Cert CA Cert , Client Key Files Path!
											if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adj()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
											return 0;
										}

										if ((!File.Exists(rC.Text) && rC.Enabled) || (!File.Exists(rb.Text) && rb.Enabled) || (!File.Exists(rB.Text) && rB.Enabled))
										{
											//Client Cert,CA Cert,Client Key File Not Found!
											if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adK()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
											return 0;
										}

										// Each file gets a header made of a prefix, the byte
										// length, a terminator text and a trailing crlf. For
										// example, a 1200-byte file is prefixed with the prefix,
										// "1200" and the terminator.
										array3 = File.ReadAllBytes(rC.Text);
										array4 = File.ReadAllBytes(rb.Text);
										array5 = File.ReadAllBytes(rB.Text);
										text = LazyStrings.adk() + array3.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										array3 = VELSANIX.GlobalData.Parser.byte_array_combine(array, array3, VELSANIX.GlobalData.Parser.crlf);

										text = LazyStrings.adL() + array4.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										array4 = VELSANIX.GlobalData.Parser.byte_array_combine(array, array4, VELSANIX.GlobalData.Parser.crlf);

										text = LazyStrings.adl() + array5.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										array5 = VELSANIX.GlobalData.Parser.byte_array_combine(array, array5, VELSANIX.GlobalData.Parser.crlf);

										// Two of the buffers receive the same three framed files,
										// concatenated in the same order.
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = VELSANIX.GlobalData.Parser.byte_array_combine(array3, array4, array5);
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = VELSANIX.GlobalData.Parser.byte_array_combine(array3, array4, array5);

										// The third buffer joins the raw files in a different
										// order, with array4 included twice, and then frames the
										// whole block once with its own total length.
										array2 = VELSANIX.GlobalData.Parser.byte_array_combine(array5, VELSANIX.GlobalData.Parser.crlf, array4, VELSANIX.GlobalData.Parser.crlf, array4, VELSANIX.GlobalData.Parser.crlf, array3, VELSANIX.GlobalData.Parser.crlf);

										text = LazyStrings.adM() + array2.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
									}
									break;
								// Types 2 and 4 send only the CA certificate. An empty buffer is
								// always set for XPico, and the other two buffers use different
								// header prefixes.
								case 2:
									if (rC.BackColor == Color.Yellow && rC.Enabled)
									{
										if (rC.Text == LazyStrings.CachedString45() && rC.Enabled)
										{
											//Please fill in CA Cert File Path!
											if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adj()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
											return 0;
										}

										if (!File.Exists(rC.Text) && rC.Enabled)
										{
											//"CA Cert File NOT Found!"
											if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adK()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
											return 0;
										}

										array2 = File.ReadAllBytes(rC.Text);
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(LazyStrings.adk() + array2.Length.ToString() + LazyStrings.CachedString153());
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
										text = LazyStrings.adm() + array2.Length.ToString() + LazyStrings.CachedString153();
										array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
										VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
									}
									break;
								// Unlike type 2, a missing or empty path here is not an error: all
								// buffers are cleared and saving continues.
								case 4:
									if (rC.BackColor == Color.Yellow && rC.Enabled)
									{
										if (rC.Text.Equals(LazyStrings.CachedString45()) || (!File.Exists(rC.Text) && rC.Enabled))
										{
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = new byte[0];
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = new byte[0];
										}
										else
										{
											array2 = File.ReadAllBytes(rC.Text);
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
											array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(LazyStrings.adk() + array2.Length.ToString() + LazyStrings.CachedString153());
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_KCode = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
											text = LazyStrings.adm() + array2.Length.ToString() + LazyStrings.CachedString153();
											array = Encoding.GetEncoding(LazyStrings.CachedString325()).GetBytes(text);
											VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_Redpine = VELSANIX.GlobalData.Parser.byte_array_combine(array, array2, VELSANIX.GlobalData.Parser.crlf);
										}
									}
									break;
								// Type 3 reads its certificate from ra. An empty path is allowed
								// and clears the buffers, but a non-empty path that does not exist
								// is refused even if ra was not changed.
								case 3:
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
												array2 = File.ReadAllBytes(ra.Text);
												VELSANIX.GlobalData.Connection.IO_INTERFACE.wifi_cert_XPico = new byte[0];
												// The same header bytes are reused for both buffers,
												// so they receive identical content.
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
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adK()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
					}
					else
					{
						if (rL.Text.Equals(LazyStrings.CachedString45()))
						{
							//WiFi Key Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adn()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}

						ok.WiFiKey = rL.Text;
						ok.WiFiKeyFlag = 1;
					}
				}

				if (rG.BackColor == Color.Yellow || rK.BackColor == Color.Yellow || rJ.BackColor == Color.Yellow || rI.BackColor == Color.Yellow || om)
				{
					result |= 4;
					if (rG.SelectedIndex == 0)
					{
						//WiFi DCHP Or Static IP Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adO()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					// Index 2 sends a fixed value in place of an address, while index 1 is a
					// static address that needs IP, mask and gateway, each checked in that order.
					if (rG.SelectedIndex == 2)
					{
						ok.WiFiIPFlag = 1;
						ok.WiFiIP = LazyStrings.FL();
					}
					else if (rG.SelectedIndex == 1)
					{
						if (rK.Text.Equals(LazyStrings.CachedString45()))
						{
							//WiFi IP Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.ado()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(rK.Text))
						{
							//Wrong Format IP!
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						ok.WiFiIP = rK.Text;
						ok.WiFiIPFlag = 1;

						//WiFi Subnet Mask Required
						if (rJ.Text.Equals(LazyStrings.CachedString45()))
						{
							//WiFi Subnet Mask Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adP()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(rJ.Text))
						{
							//"Wrong Format IP!"
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						ok.WiFiMask = rJ.Text;
						ok.WiFiMaskFlag = 1;

						if (rI.Text.Equals(LazyStrings.CachedString45()))
						{
							//WiFi Default Gateway Required
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adp()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(rI.Text))
						{
							//"Wrong Format IP!"
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						ok.WiFiGateway = rI.Text;
						ok.WiFiGatewayFlag = 1;
					}
				}

				// The two DNS entries are always sent as a pair, even if one of them is blank.
				if (Ry.BackColor == Color.Yellow || RY.BackColor == Color.Yellow)
				{
					result |= 4;
					ok.WiFiDNS0 = Ry.Text;
					ok.WiFiDNS0Flag = 1;
					ok.WiFiDNS1 = RY.Text;
					ok.WiFiDNS1Flag = 1;
				}

				if (rD.BackColor == Color.Yellow)
				{
					result |= 4;
					ok.WiFiRawPort = rD.Text;
					ok.WiFiRawPortFlag = 1;
				}

				if (rd.BackColor == Color.Yellow)
				{
					result |= 4;
					ok.WiFiPrinterName = rd.Text;
					ok.WiFiPrinterNameFlag = 1;
				}

				if (Rw.BackColor == Color.Yellow)
				{
					result |= 4;
					ok.WiFi_802_11r = Rw.SelectedIndex - 1;
					ok.WiFi_802_11rFlag = 1;
				}

				// This is stored in a form field for the caller. It is not part of ok.
				oN = RX.Checked && RX.Enabled && RX.Visible;
				//zb ZPL Tools
				if (Px.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(Px.Text))
					{
						ok.z_Darkness = Convert.ToInt32(Px.Text);
						ok.z_DarknessFlag = 1;
					}
				}

				if (PW.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(PW.Text))
					{
						ok.z_PrintSpeed = Convert.ToInt32(PW.Text);
						ok.z_PrintSpeedFlag = 1;
					}
				}

				if (PV.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(PV.Text))
					{
						ok.z_TearOff = Convert.ToInt32(PV.Text);
						ok.z_TearOffFlag = 1;
					}
				}

				if (PT.BackColor == Color.Yellow)
				{
					ok.z_PrintMode = Convert.ToInt32(PT.SelectedIndex);
					ok.z_PrintModeFlag = 1;
				}

				if (PS.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(PS.Text))
					{
						ok.z_PrintWidth = Convert.ToInt32(PS.Text);
						ok.z_PrintWidthFlag = 1;
					}
				}

				// Only the first ASCII byte is sent. An empty text sends nothing.
				// A non-ASCII character is sent as '?'.
				if (PR.BackColor == Color.Yellow && PR.Text.Length > 0)
				{
					ok.z_ControlPrefix = Encoding.ASCII.GetBytes(PR.Text)[0];
					ok.z_ControlPrefixFlag = 1;
				}

				if (PQ.BackColor == Color.Yellow && PQ.Text.Length > 0)
				{
					ok.z_FormatPrefix = Encoding.ASCII.GetBytes(PQ.Text)[0];
					ok.z_FormatPrefixFlag = 1;
				}

				if (PP.BackColor == Color.Yellow && PP.Text.Length > 0)
				{
					ok.z_DelimiterChar = Encoding.ASCII.GetBytes(PP.Text)[0];
					ok.z_DelimiterCharFlag = 1;
				}

				if (PO.BackColor == Color.Yellow)
				{
					ok.z_MediaPowerUp = Convert.ToInt32(PO.SelectedIndex);
					ok.z_MediaPowerUpFlag = 1;
				}

				// The head-close value is sent together with the delimiter, so the delimiter must
				// not be empty.
				if (PN.BackColor == Color.Yellow)
				{
					if (PP.Text.Equals(LazyStrings.CachedString45()))
					{
						//Please enter Delimiter Char !
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adQ()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					ok.z_DelimiterChar = Encoding.ASCII.GetBytes(PP.Text)[0];
					ok.z_DelimiterCharFlag = 1;
					ok.z_HeadClose = Convert.ToInt32(PN.SelectedIndex);
					ok.z_HeadCloseFlag = 1;
				}

				if (PM.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(PM.Text))
					{
						ok.z_LabelTop = Convert.ToInt32(PM.Text);
						ok.z_LabelTopFlag = 1;
					}
				}

				if (Pk.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(Pk.Text))
					{
						ok.z_LeftPosition = Convert.ToInt32(Pk.Text);
						ok.z_LeftPositionFlag = 1;
					}
				}

				//Plus-dpl
				if (Pz.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(Pz.Text))
					{
						ok.d_Heat = Convert.ToInt32(Pz.Text);
						ok.d_HeatFlag = 1;
					}
				}

				if (pB.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(pB.Text))
					{
						ok.d_PrintSpeed = Convert.ToSingle(pB.Text);
						ok.d_PrintSpeedFlag = 1;
					}
				}

				if (Qm.BackColor == Color.Yellow)
				{
					// Values outside 1 to 9999 are ignored without any message, and so is a
					// number that is not an integer.
					if (VELSANIX.GlobalData.Parser.IsNumeric(Qm.Text) && int.TryParse(Qm.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
						if (Convert.ToInt32(Qm.Text, CultureInfo.InvariantCulture) >= 1 && Convert.ToInt32(Qm.Text, CultureInfo.InvariantCulture) <= 9999)
						{
							ok.d_CutByAmount = Convert.ToInt32(Qm.Text, CultureInfo.InvariantCulture);
							ok.d_CutByAmountFlag = 1;
						}
				}

				if (Qn.BackColor == Color.Yellow)
				{
					ok.d_FormatAttrib = Qn.SelectedIndex;
					ok.d_FormatAttribFlag = 1;
				}

				if (QM.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(QM.Text) && int.TryParse(QM.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
						if (Convert.ToInt32(QM.Text, CultureInfo.InvariantCulture) >= 0 && Convert.ToInt32(QM.Text, CultureInfo.InvariantCulture) <= 99)
						{
							ok.d_BarcodeMag = Convert.ToInt32(QM.Text, CultureInfo.InvariantCulture);
							ok.d_BarcodeMagFlag = 1;
						}
				}

				// Width and height multipliers are sent as a pair of raw indices, and both must be
				// chosen.
				if (QP.BackColor == Color.Yellow || Qp.BackColor == Color.Yellow)
				{
					if (QP.SelectedIndex <= 0)
					{
						//Please Choose Width Value!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adq()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					if (Qp.SelectedIndex <= 0)
					{
						//Please Choose Height Value!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adR()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					ok.d_DotWidthMul = QP.SelectedIndex;
					ok.d_DotWidthMulFlag = 1;
					ok.d_DotHeightMul = Qp.SelectedIndex;
					ok.d_DotHeightMulFlag = 1;
				}

				//SRP
				if (Ta.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(Ta.Text))
					{
						ok.I_DarkAdjust = Convert.ToInt32(Ta.Text);
						ok.I_DarkAdjustFlag = 1;
					}
				}

				if (TA.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(TA.Text))
					{
						ok.I_PrintSpeed = Convert.ToInt32(TA.Text);
						ok.I_PrintSpeedFlag = 1;
					}
				}

				if (sz.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(sz.Text))
					{
						ok.I_LabelWidth = Convert.ToInt32(sz.Text);
						ok.I_LabelWidthFlag = 1;
					}
				}

				// Index 2 selects one fixed text. Every other index, blank included, sends the
				// text used for the vertical field above.
				if (Pe.BackColor == Color.Yellow)
				{
					if (Pe.SelectedIndex == 2)
						ok.DotScan = LazyStrings.fX();
					else
						ok.DotScan = LazyStrings.fx();
					ok.DotScanFlag = 1;
				}

				if (Pf.BackColor == Color.Yellow)
				{
					if (VELSANIX.GlobalData.Parser.IsNumeric(Pf.Text))
					{
						ok.DotScanNum = Pf.Text;
						ok.DotScanNumFlag = 1;
					}
				}
			}
			else if (section == 1)
			{

				//dhcp checkbox, ipdata,mask ,gw
				if (SF.BackColor == Color.Yellow || Se.BackColor == Color.Yellow || Sg.BackColor == Color.Yellow || Sh.BackColor == Color.Yellow || SH.BackColor == Color.Yellow)
				{
					// Section 1 sets bit 2 before validation, but a failed check still returns 0.
					// The DHCP flag is always set, and the IP, mask and gateway values are sent
					// without their own flags.
					result |= 2;
					if (SF.Checked)
					{
						ok.DHCP = true;
						ok.DHCPFlag = 1;
					}
					else
					{
						ok.DHCP = false;
						ok.DHCPFlag = 1;

						if (Sg.Text.Equals(LazyStrings.CachedString45()))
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
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(Sg.Text))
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
						ok.IPData = Sg.Text;

						//Subnet Mask Required
						if (Sh.Text.Equals(LazyStrings.CachedString45()))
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
						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(Sh.Text))
						{
							//Wrong Format IP!
							if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.fG()].ToString(),
													  LazyStrings.CachedString45(),
													  VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
							return 0;
						}
						ok.MaskData = Sh.Text;

						//Gateway Required
						if (SH.Text.Equals(LazyStrings.CachedString45()))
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

						if (!VELSANIX.GlobalData.Connection.NET.IPCheck(SH.Text))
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
						ok.GateWayData = SH.Text;
					}
				}
			}
			else if (section == 2)
			{
				if (Sc.BackColor == Color.Yellow)
				{
					ok.PrinterName = Sc.Text;
					ok.PrinterNameFlag = 1;
				}
			}
			else if (section == 3)
			{
				if (SA.BackColor == Color.Yellow)
				{
					result |= 2;
					ok.RawPort = SA.Text;
					ok.RawPortFlag = 1;
				}
			}
			else if (section == 4)
			{
				if (pe.BackColor == Color.Yellow)
				{
					result |= 2;
					if (VELSANIX.GlobalData.Parser.IsNumeric(pe.Text.Replace(',', '.')))
					{
						// The value is sent in hundredths of an inch. With Unit 1 the input is
						// treated as inches, so 2.5 gives 250. Otherwise it is treated as
						// millimetres, so 50 gives 50 * 100 / 25.4 = 196.85, rounded to 197.
						if (ok.Unit == 1)
						{
							ok.d_LabelWidth = Convert.ToInt32(Convert.ToSingle(pe.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100);
							ok.d_LabelWidthFlag = 1;
						}
						else
						{
							ok.d_LabelWidth = Convert.ToInt32(Convert.ToSingle(pe.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100 / 25.4f);
							ok.d_LabelWidthFlag = 1;
						}
					}
				}

				if (pf.BackColor == Color.Yellow)
				{
					result |= 2;
					ok.d_PresentSensor = Convert.ToInt32(pf.SelectedIndex);
					ok.d_PresentSensorFlag = 1;
				}

				if (ph.BackColor == Color.Yellow)
				{
					result |= 2;
					ok.d_CutterEquipped = Convert.ToInt32(ph.SelectedIndex);
					ok.d_CutterEquippedFlag = 1;
				}

				if (pj.BackColor == Color.Yellow)
				{
					result |= 2;
					ok.d_ControlCodes = Convert.ToInt32(pj.SelectedIndex);
					ok.d_ControlCodesFlag = 1;
				}

				if (pH.BackColor == Color.Yellow)
				{
					result |= 2;
					if (VELSANIX.GlobalData.Parser.IsNumeric(pH.Text.Replace(',', '.')))
					{
						if (ok.Unit == 1)
						{
							ok.d_ColumnOffset = Convert.ToInt32(Convert.ToSingle(pH.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100);
							ok.d_ColumnOffsetFlag = 1;
						}
						else
						{
							ok.d_ColumnOffset = Convert.ToInt32(Convert.ToSingle(pH.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100 / 25.4f);
							ok.d_ColumnOffsetFlag = 1;
						}
					}
				}

				if (pE.BackColor == Color.Yellow)
				{
					result |= 2;
					if (VELSANIX.GlobalData.Parser.IsNumeric(pE.Text.Replace(',', '.')))
					{
						if (ok.Unit == 1)
						{
							ok.d_RowOffset = Convert.ToInt32(Convert.ToSingle(pE.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100);
							ok.d_RowOffsetFlag = 1;
						}
						else
						{
							ok.d_RowOffset = Convert.ToInt32(Convert.ToSingle(pE.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100 / 25.4f);
							ok.d_RowOffsetFlag = 1;
						}
					}
				}
			}
			else if (section == 5)
			{
				if (ry.BackColor == Color.Yellow || rY.BackColor == Color.Yellow)
				{
					result |= 2;
					ok.DNSIP0 = ry.Text;
					ok.DNSIP0Flag = 1;
					ok.DNSIP1 = rY.Text;
					ok.DNSIP1Flag = 1;
				}
			}
			else if (section == 6)
			{
				// All mail settings are sent together when any one of them changes. sj is checked
				// for a change but never read.
				if (sG.BackColor == Color.Yellow || sL.BackColor == Color.Yellow || sj.BackColor == Color.Yellow || sk.BackColor == Color.Yellow || sK.BackColor == Color.Yellow || sH.BackColor == Color.Yellow || sF.BackColor == Color.Yellow || sd.BackColor == Color.Yellow || sc.BackColor == Color.Yellow || se.BackColor == Color.Yellow)
				{
					result |= 2;
					ok.SMTPSRVIP = sG.Text;
					ok.SMTPSRVIPFlag = 1;

					ok.SMTPAUTHEN = sL.Checked ? LazyStrings.CachedString197() : LazyStrings.EJ();
					ok.SMTPAUTHENFlag = 1;

					ok.SMTPUSERNAME = sk.Text;
					ok.SMTPUSERNAMEFlag = 1;

					ok.SMTPPASSWORD = sK.Text;
					ok.SMTPPASSWORDFlag = 1;

					ok.SMTPSENDERADDR = sH.Text;
					ok.SMTPSENDERADDRFlag = 1;

					ok.SMTPRECVERADDR = sF.Text;
					ok.SMTPRECVERADDRFlag = 1;

					ok.SMTPERRORNOTIF = sc.Checked ? LazyStrings.CachedString197() : LazyStrings.EJ();
					ok.SMTPERRORNOTIFFlag = 1;

					// When the interval is not numeric, the same text used for the enabled state
					// is sent as a fallback.
					ok.SMTPNOTIFINTERV = VELSANIX.GlobalData.Parser.IsNumeric(se.Text) ? Convert.ToDouble(se.Text, CultureInfo.InvariantCulture).ToString(LazyStrings.jD()) : LazyStrings.CachedString197();
					ok.SMTPNOTIFINTERVFlag = 1;
				}
			}
			else if (section == 8)
			{
				if (sV.BackColor == Color.Yellow || sR.BackColor == Color.Yellow || sv.BackColor == Color.Yellow || su.BackColor == Color.Yellow || sW.BackColor == Color.Yellow || sp.BackColor == Color.Yellow || sq.BackColor == Color.Yellow || so.BackColor == Color.Yellow)
				{
					result |= 2;
					// The on and off texts are the reverse of those in the mail section: a checked
					// sV sends the text that means off there.
					ok.SNTPSYNC = sV.Checked ? LazyStrings.EJ() : LazyStrings.CachedString197();
					ok.SNTPSYNCFlag = 1;

					ok.SNTPSRVIP1 = sv.Text;
					ok.SNTPSRVIP1Flag = 1;

					ok.SNTPSRVIP2 = su.Text;
					ok.SNTPSRVIP2Flag = 1;

					ok.SNTPSRVIP3 = sW.Text;
					ok.SNTPSRVIP3Flag = 1;

					ok.SNTPINTVHOUR = sp.Text;
					ok.SNTPINTVHOURFlag = 1;

					ok.SNTPINTVMIN = sq.Text;
					ok.SNTPINTVMINFlag = 1;

					// timeZones leaves out the blank first entry, so the index is shifted by one.
					// The blank entry sends no time zone.
					if (so.SelectedIndex >= 1)
					{
						ok.SNTPTIMEZONE = timeZones[so.SelectedIndex - 1].Index.ToString();
						ok.SNTPTIMEZONEFlag = 1;
					}
				}
			}
			else if (section == 10)
			{
				// Section 10 always reports bit 2, even when nothing was changed.
				result |= 2;
				if (SW.BackColor == Color.Yellow || Sx.BackColor == Color.Yellow || SO.BackColor == Color.Yellow || Sn.BackColor == Color.Yellow || SN.BackColor == Color.Yellow || SX.BackColor == Color.Yellow)
				{
					if (SW.SelectedIndex <= 0)
					{
						//Please Choose 802.1X Eap Type!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adr()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					// The check is on Sy, but the identity that is sent comes from Sx.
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

					// The timeout check is on Sr, while the value sent is parsed from SX, and a
					// non-numeric SX falls back to 0.
					if (!VELSANIX.GlobalData.Parser.IsNumeric(Sr.Text))
					{
						//802.1X Timeout is Wrong Format!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adt()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					// Maps the list position to the EAP method number the printer expects: 1 gives
					// 0, 2 gives 25, 3 gives 21 and 4 gives 13.
					ok._8021X_EAP = (SW.SelectedIndex == 1) ? 0 :
									(SW.SelectedIndex == 2) ? 25 :
									(SW.SelectedIndex == 3) ? 21 :
									(SW.SelectedIndex == 4) ? 13 : 0;
					ok._8021X_EAPFlag = 1;

					ok._8021X_Identity = Sx.Text;
					ok._8021X_IdentityFlag = 1;
					if (SO.Checked)
					{
						ok._8021X_TLSVer = 0;
					}
					else if (Sn.Checked)
					{
						ok._8021X_TLSVer = 1;
					}
					else if (SN.Checked)
					{
						ok._8021X_TLSVer = 2;
					}

					ok._8021X_TLSVerFlag = 1;
					if (VELSANIX.GlobalData.Parser.IsNumeric(SX.Text))
					{
						ok._8021X_Timeout = Convert.ToInt32(SX.Text, CultureInfo.InvariantCulture);
					}
					else
					{
						ok._8021X_Timeout = 0;
					}

					ok._8021X_TimeoutFlag = 1;
				}

				if (SQ.BackColor == Color.Yellow || Sp.BackColor == Color.Yellow || SP.BackColor == Color.Yellow || Sk.BackColor == Color.Yellow || Sm.BackColor == Color.Yellow || SM.BackColor == Color.Yellow)
				{
					if (SQ.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X CA Cert is Required!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adU()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					//802.1X Client Cert is Required!
					if (Sp.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Client Cert is Required!
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adu()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					if (SP.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Client Key Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adV()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					if (Sk.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Client Key Pwd Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adv()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					// A certificate change alone still needs an EAP value, so one is derived here
					// without setting its flag.
					if (ok._8021X_EAPFlag == 0)
					{
						ok._8021X_EAP = (SW.SelectedIndex == 1) ? 0 :
										(SW.SelectedIndex == 2) ? 25 :
										(SW.SelectedIndex == 3) ? 21 :
										(SW.SelectedIndex == 4) ? 13 : 0;
					}

					ok._8021X_CACert = SQ.Text;
					ok._8021X_ClientCert = Sp.Text;
					ok._8021X_ClientKey = SP.Text;
					ok._8021X_ClientKeyPwd = Sk.Text;

					ok._8021X_VerifyTLS_Server = Sm.Checked ? 1 : 0;
					ok._8021X_VerifyTLS_ServerFlag = 1;

					ok._8021X_VerifyTLS_Client = SM.Checked ? 1 : 0;
					ok._8021X_VerifyTLS_ClientFlag = 1;
				}

				if (sA.BackColor == Color.Yellow || SZ.BackColor == Color.Yellow)
				{
					if (sA.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Identity Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adW()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}

					if (SZ.Text.Equals(LazyStrings.CachedString45()))
					{
						//802.1X Password Required
						if (showMessages) VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.adw()].ToString(), LazyStrings.CachedString45(), VELSANIX.GlobalData.Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
						return 0;
					}
					ok._8021X_UserName = sA.Text;
					ok._8021X_UserNameFlag = 1;
					ok._8021X_UserPwd = SZ.Text;
					ok._8021X_UserPwdFlag = 1;
				}
			}

			// A section with no interface bits still returns 1, so the caller can tell it apart
			// from a validation failure, which returns 0.
			if (result >= 2)
			{
				return result;
			}
			else
				return 1;
		}
	}
}
