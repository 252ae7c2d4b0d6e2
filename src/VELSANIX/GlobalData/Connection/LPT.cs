/*
 * Drives a parallel-port device path through Win32 file calls so it fits the shared IO_INTERFACE
 * contract. OpenCommandPort stores a write handle in iHandle. SendData writes through that handle
 * with an overlapped write, and ClosePort releases it. Status checks open the port and close it
 * again at once, only to probe whether it is available. Reads return nothing, and the
 * configuration queries return fixed placeholder values; some of them also set
 * Global.ProgressFinished.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace VELSANIX.GlobalData.Connection
{
    public class LPT : IO_INTERFACE
    {
        /// <summary>
        /// Block size this transport reports to the base class.
        /// </summary>
        protected override int SEND_BLOCK => 64;

        /// <summary>
        /// Stays Zero until an open succeeds, and ClosePort resets it to Zero; SendData and
        /// ClosePort use whatever value it holds.
        /// </summary>
        private IntPtr iHandle = IntPtr.Zero;

        /// <summary>
        /// The device path handed to CreateFile, also returned by GetInterfaceInfo.
        /// </summary>
        private string lpt_port = string.Empty;

        public LPT(string lpt_port)
        {
            this.lpt_port = lpt_port;
        }

        /// <summary>
        /// Also keeps the device info so GetDeviceInfo can update its status and timestamps.
        /// </summary>
        public LPT(string lpt_port, ref Structure.DeviceInfo deviceInfo)
        {
            this.lpt_port = lpt_port;
            this.deviceInfo = deviceInfo;
        }

        public override object GetInterfaceInfo()
        {
            return this.lpt_port;
        }

        public override bool OpenCommandPort()
        {
            try
            {
                IntPtr handle = DLL_Import.CreateFile(lpt_port, 0x40000000, 0, IntPtr.Zero, 3, 0x40000000, IntPtr.Zero);

                // -1 is the invalid-handle value CreateFile returns when it fails.
                if (handle.ToInt32() == -1)
                {
                    // A failed open marks progress as -1 and leaves iHandle holding the handle
                    // that is already open, so a print in progress keeps its port.
                    currentProgress = -1;
                    return false;
                }
                // Only a successful open replaces iHandle.
                iHandle = handle;
            }
            catch
            {
                // An exception during the open is treated the same as a failed open.
                currentProgress = -1;
                return false;
            }

            // For this transport, ClearBuffer only forces a garbage collection.
            ClearBuffer();
            return true;
        }

        public override bool OpenDataPort()
        {
            // Commands and data share one handle, so opening the data port is the same as opening
            // the command port.
            return OpenCommandPort();
        }

        public override bool ClosePort()
        {
            try
            {
                DLL_Import.CloseHandle(iHandle);
                // Zero marks the port as closed until the next successful open.
                iHandle = IntPtr.Zero;
            }
            catch
            {
                return false;
            }

            return true;
        }

        public override void ClearBuffer()
        {
            GC.Collect();
        }

        /// <summary>
        /// Probes the port by opening and closing it. It returns 0 when ready, 1 when offline and 8
        /// on an exception. StatusOnly is ignored.
        /// </summary>
        public override int GetDeviceInfo(bool StatusOnly = false)
        {
            try
            {
                if (this.OpenCommandPort())
                {
                    this.ClosePort();
                    this.deviceInfo._status = "Ready";
                    this.deviceInfo._last_update_time = DateTime.Now;
                    // Both timestamps get the same value on success. When the port is offline,
                    // only _last_update_time moves, so the two drift apart while it stays down.
                    this.deviceInfo._last_update_success_time = this.deviceInfo._last_update_time;
                    return 0;
                }
                else
                {
                    this.deviceInfo._status = "Offline";
                    this.deviceInfo._last_update_time = DateTime.Now;
                    return 1;
                }
            }
            catch (Exception ex)
            {
                // A distinct code, so callers can tell an exception from a plain offline result
                // (1).
                return 8;
            }
        }

        /// <summary>
        /// Same open-and-close probe as GetDeviceInfo, but it returns text and leaves deviceInfo
        /// untouched.
        /// </summary>
        public override string GetStatus()
        {
            try
            {
                if (this.OpenCommandPort())
                {
                    this.ClosePort();
                    return "Ready";
                }
                else
                {
                    return "Offline";
                }
            }
            catch (Exception ex)
            {
                return "Offline";
            }
        }

        public override int GetXPicoWaitTime()
        {
            return Global.GetDefaultWaitTime();
        }

        public override void GetPrinterConfig(ref PrinterConfigStruct _config)
        {
            // Only DotScan is filled in; every other field of the passed struct is left as the
            // caller gave it.
            _config.DotScan = "-1";
            // Nothing is read from the device, so the shared progress flag is marked finished
            // straight away.
            Global.ProgressFinished = true;
        }

        public override void GetPrinterTPHCare(ref PrinterConfigStruct _config)
        {
            Global.ProgressFinished = true;
        }

        public override Structure._RTCArray GetRTC()
        {
            // Every field is zero because this transport has no clock to read.
            Structure._RTCArray _RTC = new Structure._RTCArray
            {
                Year = 0,
                Month = 0,
                Date = 0,
                Hour = 0,
                Minute = 0,
                Second = 0
            };

            return _RTC;
        }

        public override Structure._SOTIArray GetSotiConfig()
        {
            Structure._SOTIArray _RTC = new Structure._SOTIArray
            {
                SOTIMQTTServerAddr = "",
                SOTIMQTTServerPort = "",
                SOTIMQTTSecured = "",
                SOTIMQTTCA = "",
                SOTIFileStoreCA = "",
                SOTITenantID = "",
                SOTIAgentID = "",
                SOTISTATUS = "",
                SOTIMQTTCLIETCERT = "",
                SOTIMQTTKEY = "",
                SOTIMQTTKEYPASS = "",
                SOTIMQTTUSERNAME = "",
                SOTIMQTTPASSWORD = "",
                SOTIMQTTTOPICPREFIX = ""
            };
            // Marks progress finished, as the config getters above do.
            Global.ProgressFinished = true;
            return _RTC;
        }

        public override Structure.new_DeviceConfigStruct GetDeviceConfig()
        {
            Global.ProgressFinished = true;
            // Callers must cope with null here.
            return null;
        }

        public override Structure._RFIDArray GetRFID()
        {
            Structure._RFIDArray _RFID = new Structure._RFIDArray
            {
                RFIDActive = "",
                ErrorHandling = "",
                LabelRetry = "",
                MaxRetryError = "",
                TagPosition = "",
                WritePower = "",
                ReadPower = "",
                TagWriteCount = "",
                TagFailedCount = "",
                TagReadCount = ""
            };
            Global.ProgressFinished = true;
            return _RFID;
        }

        public override Structure._WiFiAdvanced GetWiFIAdvanced()
        {
            // Every flag is OFF, so the values beside them are fixed defaults, not settings read
            // from the device. Unlike the getters above, this one and the GPIO and IPv6 getters
            // leave Global.ProgressFinished unchanged.
            Structure._WiFiAdvanced _WiFiAdvanced = new Structure._WiFiAdvanced();
            _WiFiAdvanced.WiFiTrigFlag = FUNC_FLAG.OFF;
            _WiFiAdvanced.WiFiTrig = "-47";
            _WiFiAdvanced.WiFiDeltaFlag = FUNC_FLAG.OFF;
            _WiFiAdvanced.WiFiDelta = "4";
            _WiFiAdvanced.WiFiFreqSelFlag = FUNC_FLAG.OFF;
            _WiFiAdvanced.WiFiFreqSel = 0;
            _WiFiAdvanced.WiFiReJoinFlag = FUNC_FLAG.OFF;
            _WiFiAdvanced.WiFiReJoin = 0;
            return _WiFiAdvanced;
        }

        public override Structure.GpioSettings GetGPIO()
        {
            // Each value is -1 and each flag is OFF.
            Structure.GpioSettings _GPIO = new Structure.GpioSettings();
            _GPIO.ApplicatorPortFlag = FUNC_FLAG.OFF;
            _GPIO.ApplicatorPort = -1;
            _GPIO.StartPrintSIGFlag = FUNC_FLAG.OFF;
            _GPIO.StartPrintSIG = -1;
            _GPIO.ReprintModeFlag = FUNC_FLAG.OFF;
            _GPIO.ReprintMode = -1;
            _GPIO.RibbonLowModeFlag = FUNC_FLAG.OFF;
            _GPIO.RibbonLowMode = -1;
            return _GPIO;
        }

        public override Structure._IPV6 GetIPV6()
        {
            // Every IPv6 and IPv4 field is empty and each flag is OFF.
            Structure._IPV6 _IPV6 = new Structure._IPV6();
            _IPV6.IPV6ModeFlag = FUNC_FLAG.OFF;
            _IPV6.IPV6Mode = "";
            _IPV6.IPV6AddressFlag = FUNC_FLAG.OFF;
            _IPV6.IPV6Address = "";
            _IPV6.IPV6PrefixFlag = FUNC_FLAG.OFF;
            _IPV6.IPV6Prefix = "";
            _IPV6.IPV6GatewayFlag = FUNC_FLAG.OFF;
            _IPV6.IPV6Gateway = "";
            _IPV6.DNSSrv1Flag = FUNC_FLAG.OFF;
            _IPV6.DNSSrv1 = "";
            _IPV6.DNSSrv2Flag = FUNC_FLAG.OFF;
            _IPV6.DNSSrv2 = "";
            _IPV6.IPV4ModeFlag = FUNC_FLAG.OFF;
            _IPV6.IPV4Mode = "";

            return _IPV6;
        }

        public override string[] GetMediaInfo()
        {
            // Two empty entries, so callers that index 0 and 1 still find strings.
            string[] info = new string[2];

            info[0] = "";
            info[1] = "";

            return info;
        }

        public override string GetDeviceLife()
        {
            return "";
        }

        public override int GetSotiStatus()
        {
            // Returns -2, a different value from the -1 used by GetPSNEnable.
            return -2;
        }

        /// <summary>
        /// Leaves pData untouched and reports zero bytes read.
        /// </summary>
        public override int ReadData(ref byte[] pData, uint Length)
        {
            // Do nothing
            return 0;
        }

        public override int SendData(byte[] pData, uint Length)
        {
            try
            {
                // Each call builds its own overlapped struct, with a manual-reset event that
                // starts unsignaled, so that completion can be awaited below.
                NativeOverlapped NoOv = new NativeOverlapped();
                uint BytesWritten = 0;

                NoOv.OffsetLow = 0;
                NoOv.OffsetHigh = 0;
                NoOv.EventHandle = DLL_Import.CreateEvent(IntPtr.Zero, true, false, null);

                if (!DLL_Import.WriteFile(this.iHandle, pData, Length, ref BytesWritten, ref NoOv))
                {    
                    // ERROR_IO_PENDING means the write was queued rather than refused, so the code
                    // waits on the event instead of failing.
                    if (Marshal.GetLastWin32Error() == ERROR_IO_PENDING)
                    {
                        // Waits up to 65535 ms, about 65.5 seconds.
                        uint dwWait = (uint)DLL_Import.WaitForSingleObject(NoOv.EventHandle, 65535);

                        switch (dwWait)
                        {
                            case 0: // Event was signaled
                                // Clears the last error first, so an old code is not read after
                                // GetOverlappedResult.
                                DLL_Import.SetLastError(0);
                                // The event is already signaled at this point, so no further
                                // blocking wait is needed.
                                if (!DLL_Import.GetOverlappedResult(this.iHandle, ref NoOv, out BytesWritten, false)) // FALSE is very important
                                    if (Marshal.GetLastWin32Error() == 995) // Cancelled by another thread
                                        BytesWritten = 0;

                                // A partial write counts as failure. For example, if Length is 64
                                // and 40 bytes are written, the method returns 0.
                                if (Length != BytesWritten)
                                    BytesWritten = 0;
                                break;

                            default: // WaitForSingleObject failed or timed out
                                // After a timeout or a failed wait, the pending write is cancelled
                                // and the call reports 0 bytes.
                                DLL_Import.CancelIo(this.iHandle); // This will cause GetOverlappedResult to fail
                                BytesWritten = 0;
                                break;
                        }
                    }
                    else
                    {
                        BytesWritten = 0; // some other write error
                    }
                }
                else // WriteFile succeeded immediately
                {
                    if (Length != BytesWritten)
                        BytesWritten = 0; // Obviously something went wrong here
                }
                // The event belongs to this call only and is closed before returning.
                DLL_Import.CloseHandle(NoOv.EventHandle);

                // The result is either Length or 0. A count above int.MaxValue makes
                // Convert.ToInt32 throw, and the catch turns that into 0.
                return Convert.ToInt32(BytesWritten);
            }
            catch
            {
                return 0;
            }
        }

        public override int GetPSNEnable()
        {
            // Returns -1 for this transport.
            return -1;
        }
    }
}
