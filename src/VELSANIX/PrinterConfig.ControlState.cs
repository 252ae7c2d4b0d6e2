/*
 * Tracks which printer-setting controls differ from the last values read, and enables or disables
 * controls by printer capability and user permission. Each control's Tag holds its baseline: a
 * string for text boxes, a boxed int index for combo boxes, and a bool for radio buttons. The
 * change handlers compare the current value with that Tag and paint changed controls yellow, and
 * unchanged or empty ones white or the system colour. After most changes
 * SetButtonEnableHasFunction runs before SetButtonEnablePermission, so permission-based disabling
 * wins over capability-based enabling. The progress helpers move themselves onto the UI thread
 * with BeginInvoke and disable the form while a modal TimeWaitingDialog is open.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VELSANIX
{
	public partial class PrinterConfig : Form
	{
		//Tags of User Interface
		private void InitialTag()
		{
			// Text box baselines are strings because TextBox_EnabledChanged compares
			// Text.Equals(Tag). With a baseline of "", any non-empty text shows as changed.
			EditVersion.Tag = "";
			EditSerial.Tag = "";
			EditChecksum.Tag = "";
			EditRemainingRibbon.Tag = "";
			EditLabel_quantity.Tag = "";
			EditCuttingCounter.Tag = "";
			EditResetCuttingCounter.Tag = "";
			EditMilage.Tag = "";
			EditResetMilage.Tag = "";
			EditSpeed.Tag = "";
			
			// Combo box baselines must stay boxed ints: ComboBox_EnabledChanged compares
			// SelectedIndex.Equals(Tag), which is false for a Tag of any other type.
			ComboBoxDensity.Tag = 0;
			EditDensityBase.Tag = "";
			EditWidth.Tag = "";
			EditHeight.Tag = "";
			ComboBoxMediaSensor.Tag = 0;
			EditGapSize.Tag = "";
			EditGapOffset.Tag = "";
			ComboBoxPrintOut.Tag = 0;
			EditReferenceX.Tag = "";
			EditReferenceY.Tag = "";
			ComboBoxDirection.Tag = 0;
			ComboBoxMirror.Tag = 0;
			EditOffset.Tag = "";
			EditOffsetBase.Tag = "";
			EditShiftX.Tag = "";
			EditShiftXBase.Tag = "";
			EditShiftY.Tag = "";
			EditShiftYBase.Tag = "";
			
			ComboBoxRibbon.Tag = 0;
			ComboBoxRibbonSensor.Tag = 0;
			ComboBoxRibbonEncoder.Tag = 0;
			comboBoxCodepage.Tag = 0;
			comboBoxCountry.Tag = 0;
			ComboBoxHead.Tag = 0;
			
			ComboBoxReprint.Tag = 0;
			EditMaximumLength.Tag = "";
			EditGapInten.Tag = "";
			EditBlineInten.Tag = "";
			EditContinuousInten.Tag = "";
			ComboBoxThreshold.Tag = 0;
			ComboBoxPrintQuality.Tag = 0;
			EditStandByTime.Tag = "";
			EditSleepTime.Tag = "";

			ComboBoxBaudrate.Tag = 0;
			ComboBoxDatabit.Tag = 0;
			ComboBoxParity.Tag = 0;
			ComboBoxStopBit.Tag = 0;
			EditBTName.Tag = "";
			ComboBoxBTPairMode.Tag = 0;
			EditBTPinCode.Tag = "";
			EditBTMACAddress.Tag = "";
			EditBTModule.Tag = "";

			EditWiFiSSID.Tag = "";
			ComboBoxWiFiEncryption.Tag = 0;
			ComboBoxEAPType.Tag = 0;
			EditUsername.Tag = "";
			EditPassword.Tag = "";
			EditWiFiKey.Tag = "";
			ComboBoxWiFiDHCP.Tag = 0;
			EditWiFiIP.Tag = "0.0.0.0";
			EditWiFiMask.Tag = "0.0.0.0";
			EditWiFiGateway.Tag = "0.0.0.0";
			EditWiFiDNS0.Tag = "";
			EditWiFiDNS1.Tag = "";
			EditWiFiRawPort.Tag = "";
			EditWiFiMac.Tag = "";
			EditWiFiPrinterName.Tag = "";
			EditWiFiModule.Tag = "";
			edtWiFiRSSI.Tag = "";
			edtWiFiSrvCerPath.Tag = "";
			edtWiFiClientCerPath.Tag = "";
			edtWiFiPrivKeyPath.Tag = "";
			edtWiFiPACPath.Tag = "";
			comboBox_802_11r.Tag = 0;
			
			// Radio button baselines are bools, compared with Checked.Equals(Tag) in the radio
			// handlers.
			RadioGroupDHCP1.Tag = false;
			RadioGroupDHCP2.Tag = false;
			EditIP.Tag = "";
			EditMask.Tag = "";
			EditGateWay.Tag = "";
			EditMACAddr.Tag = "";
			EditDNS0.Tag = "";
			EditDNS1.Tag = "";
			EditPrinterName.Tag = "";
			EditRawPort.Tag = "";

			comboBox_8021X_EAP.Tag = 0;
			textBox_8021X_Identity.Tag = "";
			textBox_8021X_UserName.Tag = "";
			textBox_8021X_UserPwd.Tag = "";
			textBox_8021X_CACert.Tag = "";
			textBox_8021X_ClientCert.Tag = "";
			textBox_8021X_ClientKey.Tag = "";
			textBox_8021X_ClientKeyPwd.Tag = "";
			radioButton_8021X_TLSVer10.Tag = false;
			radioButton_8021X_TLSVer11.Tag = false;
			radioButton_8021X_TLSVer12.Tag = false;
			// The two 802.1X TLS verify checkboxes start from true, unlike the radio buttons,
			// which start from false.
			checkBox_8021X_VerifyTLS_S.Tag = true;
			checkBox_8021X_VerifyTLS_C.Tag = true;
			textBox_8021X_Timeout.Tag = "";

			EditSMTPServer.Tag = "";
			RadioGroupEnable.Tag = false;
			RadioGroupDisable.Tag = false;
			EditSMTPAuthUser.Tag = "";
			EditSMTPAuthPwd.Tag = "";
			EditSenderMail.Tag = "";
			EditRecieverMail1.Tag = "";
			RadioErrNotifyOff.Tag = false;
			RadioErrNotifyOn.Tag = false;
			EditNotifyMileage.Tag = "";
			
			RadioSyncClockOff.Tag = false;
			RadioSyncClockOn.Tag = false;
			EditSNTPServer1.Tag = "";
			EditSNTPServer2.Tag = "";
			EditSNTPServer3.Tag = "";
			EditSNTPINTVHOUR.Tag = "";
			EditSNTPINTVMIN.Tag = "";
			ComboBoxTimeZone.Tag = 0;
			
			EditDarknessZ.Tag = "";
			EditPrintSpeedZ.Tag = "";
			EditTearOffZ.Tag = "";
			ComboBoxPrintModeZ.Tag = 0;
			EditPrintWidthZ.Tag = "";
			EditControlPrefixZ.Tag = "";
			EditFormatPrefixZ.Tag = "";
			EditDelimiterCharZ.Tag = "";
			ComboBoxMediaPowerUpZ.Tag = 0;
			ComboBoxHeadCloseZ.Tag = 0;
			EditLabelTopZ.Tag = "";
			EditLeftPositionZ.Tag = "";

			EditHeatD.Tag = "";
			EditPrintSpeedD.Tag = "";
			EditLabelWidthD.Tag = "";
			ComboBoxPresentSensorD.Tag = 0;
			ComboBoxCutterEquippedD.Tag = 0;
			ComboBoxControlCodesD.Tag = 0;
			EditColumnOffsetD.Tag = "";
			EditRowOffsetD.Tag = "";
			
			ComboBoxBadDotScan.Tag = 0;
			EditBadDotNum.Tag = "";
		}
		private void InitialData()
		{
		}
		//Changed of events
		private void PrinterConfig_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Forces a collection and then clears the global flag, so
			// Global.ConfigurationPageIsShow reads false once the form is closing.
			GC.Collect();
			Global.ConfigurationPageIsShow = false;
		}
		private void SetRemoveTab()
		{
			// When zero or several printers are selected, the tab pages at indexes 3 and 2 are
			// removed. Index 3 goes first because removing index 2 first would shift the old page
			// 3 down to index 2, and the second call would then remove the wrong page.
			if(SelectedRow.Count != 1)
			{
				tabControl2.TabPages.RemoveAt(3);
				tabControl2.TabPages.RemoveAt(2);
			}
		}
		private void SetButtonEnablePermission()
		{
			// A permitted user with anything other than one selected printer loses the
			// single-printer actions, two tabs (removed by key) and the static-IP radio. A user
			// without permission has every write or action button disabled, whatever the
			// selection.
			if(Global.CheckPermission())
			{
				if (SelectedRow.Count != 1)
				{
					ButtonConfigGet.Enabled = false;
					buttonGetStatus.Enabled = false;
					ButtonDump.Enabled = false;
					ButtonExtBT.Enabled = false;
					tabControl2.Controls.RemoveByKey("TabSheet_TPHCare");
					tabControl2.Controls.RemoveByKey("TabSheet_Battery");
					RadioGroupDHCP2.Enabled = false;
				}
			}
			else
			{
				ButtonConfigSet.Enabled = false;
				ButtonConfigLoad.Enabled = false;
				ButtonResetC.Enabled = false;
				ButtonResetM.Enabled = false;
				ButtonEthIPSet.Enabled = false;
				ButtonEthNameSet.Enabled = false;
				ButtonEthPortSet.Enabled = false;
				button_8021X_Set.Enabled = false;
				ButtonSMTPServerSet.Enabled = false;
				ButtonSNTPServerSet.Enabled = false;
				ButtonSensorCalibrate.Enabled = false;
				ButtonRestPrinter.Enabled = false;
				ButtonInitial.Enabled = false;
				ButtonTestPage.Enabled = false;
				ButtonSelfTest.Enabled = false;
				ButtonDump.Enabled = false;
				ButtonIgnoreAuto.Enabled = false;
				ButtonLineModeOut.Enabled = false;
				ButtonLineModeIn.Enabled = false;
				ButtonWifiInitial.Enabled = false;
				ButtonExtBT.Enabled = false;
				ButtonEnableXPicoBT.Enabled = false;
				ButtonDisableXPicoBT.Enabled = false;
				ButtonDPLSet.Enabled = false;
				ButtonConditionPlusOne.Enabled = false;
				ButtonSelftestPattern.Enabled = false;
			}
		}
		private bool CheckWLANDefaultforUSB()
		{
			// _isUSB starts true and is cleared by any selected row whose Column_Interface cell
			// Tag is not "USB". Each such Tag must be a string, because the cast result is
			// dereferenced.
			bool _isUSB = true;
			
			foreach(DataGridViewRow _row in SelectedRow)
				if(!((string)_row.Cells["Column_Interface"].Tag).Equals("USB"))
				{
					_isUSB = false;
				}

			// An empty selection leaves _isUSB true, so the Count check is what keeps zero rows
			// from passing. All three conditions must hold before the WLAN-default checkbox is
			// shown checked and true is returned.
			if(_isUSB && SelectedRow.Count != 0 && Global.OpenInitWiFiBeforeSettingFunction)
			{
				checkBox_WLANDefault.Visible = true;
				checkBox_WLANDefault.Checked = true;
				return true;
			}
			else
				return false;
		}
		private void SetButtonEnableHasFunction()
		{
			// Off the UI thread the call is queued with BeginInvoke and returns at once, so the
			// caller does not wait for the controls to update.
			if (this.InvokeRequired)
			{
				Global.CallBack_Par0 _CallBack = new Global.CallBack_Par0(SetButtonEnableHasFunction);
				this.BeginInvoke(_CallBack);
				return;
			}

			// Without Bluetooth support the pair mode is forced to LEGACY and locked. As a result
			// the PIN box is enabled exactly when radio_bt_btn2 is checked, the same condition as
			// the name box.
			if (_config.IsBT == 0)
			{
				EditBTName.Enabled = radio_bt_btn2.Checked;
				ComboBoxBTPairMode.Enabled = false;
				ComboBoxBTPairMode.Text = "LEGACY";
				EditBTPinCode.Enabled = radio_bt_btn2.Checked && ComboBoxBTPairMode.Text.Equals("LEGACY");
			}
			else
			{
				EditBTName.Enabled = true;
				ComboBoxBTPairMode.Enabled = true;
				EditBTPinCode.Enabled = ComboBoxBTPairMode.Text.Equals("LEGACY");
			}
			
			if (_config.IsWiFi == 0)
			{
				gbWirelessPortable.Enabled = false;
			}
			else
			{
				gbWirelessPortable.Enabled = true;
				// Encryption index 6 is the only one that enables the EAP type and the enterprise
				// credential fields below. The key box is enabled for every index except 0 and 6.
				ComboBoxEAPType.Enabled = ComboBoxWiFiEncryption.SelectedIndex == 6;
				EditWiFiKey.Enabled = ComboBoxWiFiEncryption.SelectedIndex != 0 && ComboBoxWiFiEncryption.SelectedIndex != 6;
				// The static address and DNS fields are editable only when the WiFi DHCP combo is
				// at index 1.
				EditWiFiIP.Enabled = ComboBoxWiFiDHCP.SelectedIndex == 1;
				EditWiFiMask.Enabled = ComboBoxWiFiDHCP.SelectedIndex == 1;
				EditWiFiGateway.Enabled = ComboBoxWiFiDHCP.SelectedIndex == 1;
				EditWiFiDNS0.Enabled = ComboBoxWiFiDHCP.SelectedIndex == 1;
				EditWiFiDNS1.Enabled = ComboBoxWiFiDHCP.SelectedIndex == 1;

				bool enUser = false;
				bool enPass = false;
				bool enCert = false;
				bool enPac = false;
				bool enCert_2 = false;
				bool enPrivateKey = false;
				bool index_Is2 = false;
				// index_Is2 is true only for non-empty module text that Parser.IsXPico accepts.
				// Combined with exactly one selected printer, it narrows EAP cases 2 to 4 to
				// username and password.
				if (!Parser.IsXPico(EditWiFiModule.Text) || EditWiFiModule.Text.Equals(""))
					index_Is2 = false;
				else index_Is2 = true;

				// Index 0 enables nothing, and index 1 enables every credential field except the
				// PAC file. In the non-narrowed branches, case 2 adds the server certificate and
				// case 3 adds the PAC file.
				switch (ComboBoxEAPType.SelectedIndex)
				{
					case 0:
						enUser = false;
						enPass = false;
						enCert = false;
						enPac = false;
						enCert_2 = false;
						enPrivateKey = false;
						break;
					case 1:
						enUser = true;
						enPass = true;
						enCert_2 = true;
						enPrivateKey = true;
						enCert = true;
						enPac = false;
						break;
					case 2:
						if(index_Is2 && SelectedRow.Count == 1)
						{
							enUser = true;
							enPass = true;
							enCert_2 = false;
							enPrivateKey = false;
							enCert = false;
							enPac = false;
						}
						else
						{
							enUser = true;
							enPass = true;
							enCert = true;
							enPac = false;
							enCert_2 = false;
							enPrivateKey = false;
						}
						break;
					case 3:
						if (index_Is2 && SelectedRow.Count == 1)
						{
							enUser = true;
							enPass = true;
							enCert_2 = false;
							enPrivateKey = false;
							enCert = false;
							enPac = false;
						}
						else
						{
							enPac = true;
							enUser = true;
							enPass = true;
							enCert = false;
							enCert_2 = false;
							enPrivateKey = false;
						}
						break;
					case 4:
						if (index_Is2 && SelectedRow.Count == 1)
						{
							enUser = true;
							enPass = true;
							enCert_2 = false;
							enPrivateKey = false;
							enPac = false;

							string[] strSplit = EditWiFiModule.Text.Split('R');
							if (strSplit.Length == 2)
							{
								if (Parser.IsNumeric(strSplit[1]))
								{
									Version nowFwVer = new Version(strSplit[0]);
									Version maxFwVer = new Version("5.2.1.0");

									if ((((nowFwVer).CompareTo(maxFwVer)) > 0) || (((nowFwVer).CompareTo(maxFwVer)) == 0 && Convert.ToInt32(strSplit[1]) >= 5))
										enCert = true;
									else
										enCert = false;
								}
								else enCert = false;
							}
							else enCert = false;
						}
						else
						{
							enUser = true;
							enPass = true;
							enCert = true;
							enCert_2 = false;
							enPrivateKey = false;
							enPac = false;
						}
						break;
				}
				// Each credential control needs both encryption index 6 and its flag from the
				// switch. An EAP index outside 0 to 4 leaves every flag false.
				EditUsername.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enUser;
				EditPassword.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enPass;
				ButtonBrowse1.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enCert;
				edtWiFiSrvCerPath.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enCert;
				ButtonBrowse2.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enCert_2;
				edtWiFiClientCerPath.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enCert_2;
				ButtonBrowse3.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enPrivateKey;
				edtWiFiPrivKeyPath.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enPrivateKey;
				ButtonBrowse4.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enPac;
				edtWiFiPACPath.Enabled = (ComboBoxWiFiEncryption.SelectedIndex == 6) & enPac;
			}
			
			if (_config.IsEthernet == 0)
			{
				groupBox_Eth_DHCP.Enabled = false;
				groupBox_Eth_DNS.Enabled = false;
				groupBox_Eth_PrinterName.Enabled = false;
				groupBox_Eth_Rawport.Enabled = false;
				groupBox_8021.Enabled = false;
			}
			else
			{
				groupBox_Eth_DHCP.Enabled = true;
				groupBox_Eth_DNS.Enabled = true;
				groupBox_Eth_PrinterName.Enabled = true;
				groupBox_Eth_Rawport.Enabled = true;
				groupBox_8021.Enabled = true;

					// DHCP1 disables the static address fields and the DNS set button, and DHCP2
					// enables them. If neither radio is checked, these fields keep whatever
					// Enabled state they already had.
					if (RadioGroupDHCP1.Checked)
					{
						EditIP.Enabled = false;
						EditMask.Enabled = false;
						EditGateWay.Enabled = false;
						EditDNS0.Enabled = false;
						EditDNS1.Enabled = false;
						ButtonEthDNSSet.Enabled = false;
					}
					else if (RadioGroupDHCP2.Checked)
					{
						EditIP.Enabled = RadioGroupDHCP2.Checked;
						EditMask.Enabled = RadioGroupDHCP2.Checked;
						EditGateWay.Enabled = RadioGroupDHCP2.Checked;
						EditDNS0.Enabled = RadioGroupDHCP2.Checked;
						EditDNS1.Enabled = RadioGroupDHCP2.Checked;
						ButtonEthDNSSet.Enabled = RadioGroupDHCP2.Checked;
					}
				
				EditPrinterName.Enabled = true;
				EditRawPort.Enabled = true;
				// An 802.1X EAP index of 0 or 1 disables every identity, certificate, key, TLS and
				// timeout control. An index of 2 or higher enables all of them together.
				if (comboBox_8021X_EAP.SelectedIndex < 2)
				{
					textBox_8021X_Identity.Enabled = false;
					textBox_8021X_UserName.Enabled = false;
					textBox_8021X_UserPwd.Enabled = false;
					textBox_8021X_CACert.Enabled = false;
					textBox_8021X_ClientCert.Enabled = false;
					textBox_8021X_ClientKey.Enabled = false;
					button_8021X_CACert.Enabled = false;
					button_8021X_ClientCert.Enabled = false;
					button_8021X_ClientKey.Enabled = false;
					textBox_8021X_ClientKeyPwd.Enabled = false;
					radioButton_8021X_TLSVer10.Enabled = false;
					radioButton_8021X_TLSVer11.Enabled = false;
					radioButton_8021X_TLSVer12.Enabled = false;
					checkBox_8021X_VerifyTLS_S.Enabled = false;
					checkBox_8021X_VerifyTLS_C.Enabled = false;
					textBox_8021X_Timeout.Enabled = false;
				}
				else
				{
					textBox_8021X_Identity.Enabled = true;
					textBox_8021X_UserName.Enabled = true;
					textBox_8021X_UserPwd.Enabled = true;
					textBox_8021X_CACert.Enabled = true;
					textBox_8021X_ClientCert.Enabled = true;
					textBox_8021X_ClientKey.Enabled = true;
					button_8021X_CACert.Enabled = true;
					button_8021X_ClientCert.Enabled = true;
					button_8021X_ClientKey.Enabled = true;
					textBox_8021X_ClientKeyPwd.Enabled = true;
					radioButton_8021X_TLSVer10.Enabled = true;
					radioButton_8021X_TLSVer11.Enabled = true;
					radioButton_8021X_TLSVer12.Enabled = true;
					checkBox_8021X_VerifyTLS_S.Enabled = true;
					checkBox_8021X_VerifyTLS_C.Enabled = true;
					textBox_8021X_Timeout.Enabled = true;
				}
			}
			
			if(_config.IsSMTP == 0)
			{
				panel_SMTP.Enabled = false;
			}
			else
			{
				panel_SMTP.Enabled = true;
				// The SMTP authentication user and password follow the enable radio, but only
				// while the SMTP panel itself is enabled.
				EditSMTPAuthUser.Enabled = RadioGroupEnable.Checked;
				EditSMTPAuthPwd.Enabled = RadioGroupEnable.Checked;
			}
			
			if(_config.IsSNTP == 0)
			{
				panel_SNTP.Enabled = false;
			}
			else
			{
				panel_SNTP.Enabled = true;
			}
			
			// Without bad-dot scan support, every TPH bad-dot control is disabled.
			if(_config.DotScanReady == 0)
			{
				ComboBoxBadDotScan.Enabled = false;
				EditBadDotNow.Enabled = false;
				EditBadDotNum.Enabled = false;
				ButtonConditionPlusOne.Enabled = false;
				ButtonGetTphBadDotInfo.Enabled = false;
				ButtonGetTphBadDotInfo.Enabled = false;
				ButtonSaveImg.Enabled = false;
				ButtonSelftestPattern.Enabled = false;
			}
			else
			{
				ComboBoxBadDotScan.Enabled = true;
				EditBadDotNow.Enabled = true;
				EditBadDotNum.Enabled = true;
				ButtonConditionPlusOne.Enabled = true;
				ButtonGetTphBadDotInfo.Enabled = true;
				ButtonGetTphBadDotInfo.Enabled = true;
				ButtonSaveImg.Enabled = true;
				// With scan support the self-test pattern button also needs permission;
				// SetButtonEnablePermission disables it again for users without permission.
				ButtonSelftestPattern.Enabled = Global.CheckPermission();
			}
		}
		private void show_progress()
		{
			if (this.InvokeRequired)
			{
				Global.CallBack_Par0 _CallBack = new Global.CallBack_Par0(show_progress);
				this.BeginInvoke(_CallBack);
				return;
			}

			// ShowDialog blocks until the wait dialog closes, and the form stays disabled until
			// then. Because the method is queued with BeginInvoke, a worker thread that calls it
			// continues without waiting.
			this.Enabled = false;
			timeWaitingDialog = new TimeWaitingDialog("2");
			timeWaitingDialog.StartPosition = FormStartPosition.CenterParent;
			timeWaitingDialog.TopMost = true;
			timeWaitingDialog.ShowDialog(this);
			this.Enabled = true;
		}
		private void show_progress_CheckWLANDefualt()
		{
			if (this.InvokeRequired)
			{
				Global.CallBack_Par0 _CallBack = new Global.CallBack_Par0(show_progress_CheckWLANDefualt);
				this.BeginInvoke(_CallBack);
				return;
			}

			this.Enabled = false;
			timeWaitingDialog = new TimeWaitingDialog("2");
			timeWaitingDialog.StartPosition = FormStartPosition.CenterParent;
			timeWaitingDialog.TopMost = true;
			timeWaitingDialog.ShowDialog(this);
			this.Enabled = true;

			// The WLAN default state is rechecked only after the wait dialog has closed.
			WLANDefault_CheckState();
		}
		private void show_progress_XPico(object Time)
		{
			if (this.InvokeRequired)
			{
				Global.CallBack_Obj_Par1 _CallBack = new Global.CallBack_Obj_Par1(show_progress_XPico);
				this.BeginInvoke(_CallBack, new object[] { Time });
				return;
			}

            this.Enabled = false;

			// Time must be a boxed int, or the cast throws. Set is called on timeWaiting_mre only
			// after the dialog closes, so anything waiting on it resumes after the wait has
			// finished.
			timeWaitingDialog = new TimeWaitingDialog((int)Time);
			timeWaitingDialog.StartPosition = FormStartPosition.CenterParent;
			timeWaitingDialog.TopMost = true;
			timeWaitingDialog.ShowDialog(this);
			timeWaiting_mre.Set();
			this.Enabled = true;
		}
		private void show_progress_WiFiReady()
		{
			if (this.InvokeRequired)
			{
				Global.CallBack_Par0 _CallBack = new Global.CallBack_Par0(show_progress_WiFiReady);
				this.BeginInvoke(_CallBack);
				return;
			}

			this.Enabled = false;
			timeWaitingDialog = new TimeWaitingDialog("4");
			timeWaitingDialog.StartPosition = FormStartPosition.CenterParent;
			timeWaitingDialog.TopMost = true;
			timeWaitingDialog.ShowDialog(this);
			this.Enabled = true;
		}
		
		private void KeyDown(object sender, KeyEventArgs e)
		{
			// Marks every key press on the attached controls as handled, so they take no typed
			// input.
			e.Handled = true;
		}
		private void KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}
		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			// Text edits reuse the enabled-state colour check, passing null for the event
			// arguments.
			TextBox_EnabledChanged(sender, null);
		}
		private void TextBox_TextChanged_WiFi(object sender, EventArgs e)
		{
			WLANDefault_CheckState();
		}
		private void TextBox_TextChanged_WiFiKey(object sender, EventArgs e)
		{
			WLANDefault_CheckState();
			// When the key box becomes empty, password masking is switched off for it.
			if (((TextBox)sender).Text.Length == 0)
				((TextBox)sender).UseSystemPasswordChar = false;
		}
		private void TextBox_TextChanged_DHCP(object sender, EventArgs e)
		{
			WLANDefault_CheckState();
		}
		private void TextBox_TextChanged_ETHDHCP(object sender, EventArgs e)
		{
			// The sender must be a TextBox; otherwise the as cast yields null and the Enabled
			// access throws.
			TextBox _tb = sender as TextBox;
			if (_tb.Enabled)
			{
					// When the static-address radio is both changed (yellow) and checked, each
					// enabled box is painted yellow whatever its text. The five address boxes also
					// get their Tag cleared to "", so their old baseline is dropped.
					if (RadioGroupDHCP2.BackColor.Equals(Color.Yellow) && RadioGroupDHCP2.Checked)
					{
						_tb.BackColor = Color.Yellow;
						if (((TextBox)sender).Equals(EditIP) ||
							((TextBox)sender).Equals(EditMask) ||
							((TextBox)sender).Equals(EditGateWay) ||
							((TextBox)sender).Equals(EditDNS0) ||
							((TextBox)sender).Equals(EditDNS1))
						{
							((TextBox)sender).Tag = "";
							return;
						}
					}
					else if (RadioGroupDHCP1.BackColor.Equals(Color.Yellow) && RadioGroupDHCP1.Checked)
					{
						if (_tb.Text.Equals(_tb.Tag))
						{
							if (!_tb.BackColor.Equals(Color.White))
							{
								_tb.BackColor = Color.White;
							}
						}
						else
						{
							if (_tb.Text.Equals(""))
							{
								_tb.BackColor = Color.White;
							}
							else if (!_tb.BackColor.Equals(Color.Yellow))
							{
								_tb.BackColor = Color.Yellow;
							}
						}
					}
					else
					{
						if (_tb.Text.Equals(_tb.Tag))
						{
							if (!_tb.BackColor.Equals(Color.White))
							{
								_tb.BackColor = Color.White;
							}
						}
						else
						{
							if (_tb.Text.Equals(""))
							{
								_tb.BackColor = Color.White;
							}
							else if (!_tb.BackColor.Equals(Color.Yellow))
							{
								_tb.BackColor = Color.Yellow;
							}
						}
					}
            }
			else
			{
				// A disabled box is always shown white, whatever its text.
				if (!_tb.BackColor.Equals(Color.White))
				{
					_tb.BackColor = Color.White;
				}
			}
		}
		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An index of -1 with items available is reset to 0, which raises SelectedIndexChanged
			// again. Afterwards the handler recolours, then applies capability and then
			// permission, in that order.
			if (((ComboBox)sender).SelectedIndex == -1 && ((ComboBox)sender).Items.Count > 0)
			{
				((ComboBox)sender).SelectedIndex = 0;
			}
			ComboBox_EnabledChanged(sender, null);
			SetButtonEnableHasFunction();
			SetButtonEnablePermission();
		}
		private void ComboBox_SelectedIndexChanged_DHCP(object sender, EventArgs e)
		{
			if (((ComboBox)sender).SelectedIndex == -1 && ((ComboBox)sender).Items.Count > 0)
			{
				((ComboBox)sender).SelectedIndex = 0;
			}
			// The DHCP and WiFi variants skip the colour check and run WLANDefault_CheckState
			// instead.
			WLANDefault_CheckState();
			SetButtonEnableHasFunction();
			SetButtonEnablePermission();
		}
		private void ComboBox_SelectedIndexChanged_WiFi(object sender, EventArgs e)
		{
			if (((ComboBox)sender).SelectedIndex == -1 && ((ComboBox)sender).Items.Count > 0)
			{
				((ComboBox)sender).SelectedIndex = 0;
			}
			WLANDefault_CheckState();
			SetButtonEnableHasFunction();
			SetButtonEnablePermission();
		}
		private void RadioGroupDHCP_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton _rb = sender as RadioButton;
			if (_rb.Enabled)
			{
				// A radio whose Checked state matches its bool Tag shows the system control
				// colour, and one that differs shows yellow. A disabled radio always shows the
				// control colour.
				if (_rb.Checked.Equals(_rb.Tag))
				{
					if (!_rb.BackColor.Equals(SystemColors.Control))
					{
						_rb.BackColor = SystemColors.Control;
					}
				}
				else
				{
					if (!_rb.BackColor.Equals(Color.Yellow))
					{
						_rb.BackColor = Color.Yellow;
					}
				}
			}
			else
			{
				if (!_rb.BackColor.Equals(SystemColors.Control))
				{
					_rb.BackColor = SystemColors.Control;
				}
			}
			SetButtonEnableHasFunction();
			SetButtonEnablePermission();
			// The five Ethernet address boxes are recoloured straight after the radio change. This
			// also applies the yellow paint and Tag clearing when the static radio is changed and
			// checked.
			TextBox_TextChanged_ETHDHCP(EditIP, null);
			TextBox_TextChanged_ETHDHCP(EditMask, null);
			TextBox_TextChanged_ETHDHCP(EditGateWay, null);
			TextBox_TextChanged_ETHDHCP(EditDNS0, null);
			TextBox_TextChanged_ETHDHCP(EditDNS1, null);
		}
		private void RadioGroup_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton _rb = sender as RadioButton;
			if (_rb.Enabled)
			{
				if (_rb.Checked.Equals(_rb.Tag))
				{
					if (!_rb.BackColor.Equals(SystemColors.Control))
					{
						_rb.BackColor = SystemColors.Control;
					}
				}
				else
				{
					if (!_rb.BackColor.Equals(Color.Yellow))
					{
						_rb.BackColor = Color.Yellow;
					}
				}
			}
			else
			{
				if (!_rb.BackColor.Equals(SystemColors.Control))
				{
					_rb.BackColor = SystemColors.Control;
				}
			}

			SetButtonEnableHasFunction();
			SetButtonEnablePermission();
		}
		private void TextBox_EnabledChanged(object sender, EventArgs e)
		{
			// Nothing is recoloured while Global.ProgressFinished is false.
			if (Global.ProgressFinished)
			{
				TextBox _tb = sender as TextBox;
				if (_tb.Enabled)
				{
					if (_tb.Text.Equals(_tb.Tag))
					{
						if (!_tb.BackColor.Equals(Color.White))
						{
							_tb.BackColor = Color.White;
						}
					}
					else
					{
						// Empty text normally shows white, but an emptied EditSMTPServer shows
						// yellow. For example, Tag "mail" with text "" turns yellow; with Tag ""
						// and text "" the first branch gives white.
						if (_tb.Text.Equals("") && !_tb.Name.Equals("EditSMTPServer"))
						{
							_tb.BackColor = Color.White;
						}
						else if (!_tb.BackColor.Equals(Color.Yellow))
						{
							_tb.BackColor = Color.Yellow;
						}
					}
				}
				else
				{
					if (!_tb.BackColor.Equals(Color.White))
					{
						_tb.BackColor = Color.White;
					}
				}
			}
		}
		private void TextBox_EnabledChanged_WiFi(object sender, EventArgs e)
		{
			WLANDefault_CheckState();
		}
		private void ComboBox_EnabledChanged(object sender, EventArgs e)
		{
			if (Global.ProgressFinished)
			{
				ComboBox _tb = sender as ComboBox;
				if (_tb.Enabled)
				{
					// Index 0 is always shown white, even when it differs from the Tag. For
					// example, with Tag 2, selecting 0 gives white and selecting 1 gives yellow.
					if (_tb.SelectedIndex.Equals(_tb.Tag))
					{
						if (!_tb.BackColor.Equals(Color.White))
						{
							_tb.BackColor = Color.White;
						}
					}
					else
					{
						if (_tb.SelectedIndex == 0)
						{
							_tb.BackColor = Color.White;
						}
						else if (!_tb.BackColor.Equals(Color.Yellow))
						{
							_tb.BackColor = Color.Yellow;
						}
					}
				}
				else
				{
					// A disabled combo box is always shown white, whatever its selection.
					if (!_tb.BackColor.Equals(Color.White))
					{
						_tb.BackColor = Color.White;
					}
				}
			}
		}
	}
}
