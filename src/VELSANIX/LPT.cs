/*
 * Drives a parallel port as an IO_INTERFACE through Win32 calls. A port is opened with CreateFile
 * for exclusive overlapped writing, and data goes out through SendData's overlapped WriteFile with
 * a bounded wait. Status checks open the port and close it again, reporting Ready or Offline from
 * whether the open worked. Reading does nothing. Most configuration queries return empty or zeroed
 * placeholders and set Global.ProgressFinished without talking to the device.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace VELSANIX
{
    public class LPT : IO_INTERFACE
    {
        private IntPtr iHandle = IntPtr.Zero;
        private string lpt_port = string.Empty;

        /// <summary>
        /// Reports a send block size of 64 bytes to the base class.
        /// </summary>
        protected override int SEND_BLOCK
        {
            get
            {
                return 64;
            }
        }

        public LPT(string lpt_port)
        {
            this.lpt_port = lpt_port;
        }

        /// <summary>
        /// The DeviceInfo given here is the one GetDeviceInfo writes status and timestamps into.
        /// The single-argument constructor leaves deviceInfo unset.
        /// </summary>
        public LPT(string lpt_port, ref Structure.DeviceInfo deviceInfo)
        {
            this.lpt_port = lpt_port;
            this.deviceInfo = deviceInfo;
        }

        public override object GetInterfaceInfo()
        {
            return lpt_port;
        }

        public override bool OpenCommandPort()
        {
            try
            {
                // 1073741824 is GENERIC_WRITE and 3 is OPEN_EXISTING; share mode 0 means the port
                // is opened exclusively. The flags value 1073741824 requests overlapped I/O, which
                // the write waits on.
                iHandle = DLL_Import.CreateFile(lpt_port, 1073741824, 0, IntPtr.Zero, 3, 1073741824, IntPtr.Zero);
                // CreateFile returns -1 (INVALID_HANDLE_VALUE) on failure. currentProgress is set
                // to -1 to mark the failure.
                if (iHandle.ToInt32() == -1)
                {
                    currentProgress = -1;
                    return false;

                }
                
            }
            catch
            {
                currentProgress = -1;
                return false;
            }
            // ClearBuffer only forces a garbage collection; no port buffer is flushed.
            ClearBuffer();
            return true;
        }

        public override bool OpenDataPort()
        {
            // Command and data traffic share one handle, so opening the data port simply reopens
            // the same exclusive handle.
            return OpenCommandPort();
        }

        public override bool ClosePort()
        {
            
            try
            {
                DLL_Import.CloseHandle(iHandle);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public override void ClearBuffer()
        {
            System.GC.Collect();
        }

        /// <summary>
        /// Returns 0 when the port opens (Ready) and 1 when it does not (Offline). It returns 8 if
        /// an exception is thrown. _last_update_success_time advances only on the Ready path;
        /// _last_update_time advances on both Ready and Offline.
        /// </summary>
        public override int GetDeviceInfo(bool StatusOnly = false)
        {
            try
            {
                if (OpenCommandPort())//if open port OK
                {
                    ClosePort();
                    deviceInfo._status = "Ready";
                    deviceInfo._last_update_time = DateTime.Now;
                    deviceInfo._last_update_success_time = deviceInfo._last_update_time;
                    return 0;
                }
                else
                {
                    ClosePort();
                    deviceInfo._status = "Offline";
                    deviceInfo._last_update_time = DateTime.Now;

                    return 1;
                }
            }
            catch (Exception ex)
            {
                return 8;
            }
        }

        public override string GetStatus()
        {
            try
            {
                // The probe holds the port only for a moment. Because it is opened with share mode
                // 0, a port already held open elsewhere makes the open fail, and the result is
                // "Offline".
                if (OpenCommandPort())//if open port OK
                {
                    ClosePort();
                    return "Ready";
                }
                else
                {
                    ClosePort();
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

        public override void GetPrinterConfig(ref Parser._PrinterConfig _config)
        {
            // No configuration can be read over this port. DotScan is set to "-1" and
            // ProgressFinished is set at once.
            _config.DotScan = "-1";
            Global.ProgressFinished = true;
        }
        public override void GetPrinterTPHCare(ref Parser._PrinterConfig _config)
        {
            Global.ProgressFinished = true;
        }
        public override Structure._RTCArray GetRTC()
        {
            // Every clock field is zero because no clock is read from the device.
            Structure._RTCArray _tmp = new Structure._RTCArray();
            _tmp.Year = 0; _tmp.Month = 0; _tmp.Date = 0; _tmp.Hour = 0; _tmp.Minute = 0; _tmp.Second = 0;
            return _tmp;
        }

        public override Structure._SOTIArray GetSotiConfig()
        {
            Structure._SOTIArray _soti_data = new Structure._SOTIArray();
            _soti_data.SOTIMQTTServerAddr = "";
            _soti_data.SOTIMQTTServerPort = "";
            _soti_data.SOTIMQTTSecured = "";
            _soti_data.SOTIMQTTCA = "";
            _soti_data.SOTIFileStoreCA = "";
            _soti_data.SOTITenantID = "";
            _soti_data.SOTIAgentID = "";
            _soti_data.SOTISTATUS = "";
            _soti_data.SOTIMQTTCLIETCERT = "";
            _soti_data.SOTIMQTTKEY = "";
            _soti_data.SOTIMQTTKEYPASS = "";
            _soti_data.SOTIMQTTUSERNAME = "";
            _soti_data.SOTIMQTTPASSWORD = "";

            Global.ProgressFinished = true;
            return _soti_data;
        }
        public override Structure.new_DeviceConfigStruct GetDeviceConfig()
        {
            Global.ProgressFinished = true;
            // Callers must handle a null configuration from this interface.
            return null;
        }
        public override Structure._RFIDArray GetRFID()
        {
            Structure._RFIDArray _rfid_data = new Structure._RFIDArray();
            _rfid_data.RFIDActive = "";
            _rfid_data.ErrorHandling = "";
            _rfid_data.LabelRetry = "";
            _rfid_data.MaxRetryError = "";
            _rfid_data.TagPosition = "";
            _rfid_data.WritePower = "";
            _rfid_data.ReadPower = "";
            _rfid_data.TagWriteCount = "";
            _rfid_data.TagFailedCount = "";
            _rfid_data.TagReadCount = "";
            
            Global.ProgressFinished = true;
            return _rfid_data;
        }
        public override string[] GetMediaInfo()
        {
            return new string[] { "", "" };
        }
        public override string GetDeviceLife()
        {
            return "";
        }

        public override int GetSotiStatus()
        {
            // -2 is the fixed status result for this interface.
            return -2;
        }

        public override int ReadData(ref byte[] pData, uint Length)
        {
            // Nothing is read. pData is left unchanged and the count is 0.
            return 0;
        }
        /// <summary>
        /// Returns either Length or 0 and never a partial count. For example, a 64-byte write that
        /// reports 60 bytes written returns 0. Exceptions also return 0.
        /// </summary>
        public override int SendData(byte[] pData, uint Length)
        {
            try
            {
                NativeOverlapped osWrite;
                uint nBytesWritten = 0;

                // Each call uses a fresh overlapped structure whose offsets are zero, with its own
                // event. That event is closed before the normal return.
                osWrite = new NativeOverlapped();
                osWrite.EventHandle = DLL_Import.CreateEvent(IntPtr.Zero, true, false, null); // 手動リセット、初期状態非シグナル、名前無し

                if (!DLL_Import.WriteFile(iHandle, pData, Length, ref nBytesWritten, ref osWrite))
                {
                    // A false return with ERROR_IO_PENDING means the write was queued. Any other
                    // error counts as failure right away.
                    if (Marshal.GetLastWin32Error() == ERROR_IO_PENDING)
                    {
                        /*I/Oが保留されました。 I/O処理が完了するの待機待つ*/
                        uint waitResult = (uint)DLL_Import.WaitForSingleObject(osWrite.EventHandle, 65535);
                        // WaitForSingleObject takes milliseconds, so the write gets about 65.5
                        // seconds. Because the event is already signaled on success,
                        // GetOverlappedResult is called with bWait false.
                        switch (waitResult)
                        {
                            case 0:/* I/O Completed. 指定されたオブジェクトが、シグナル状態*/
                                /*エラー情報クリア*/
                                DLL_Import.SetLastError(0);
                                /*処理は、バックグラウンドで行われたます 。処理結果を求める*/
                                if (!DLL_Import.GetOverlappedResult(iHandle, ref osWrite, out nBytesWritten, false))
                                {
                                    /*エラー情報取得*/
                                    uint errcd = (uint)Marshal.GetLastWin32Error();
                                    /*処理が中止された場合は、書込バイト数として0を返す。*/
                                    if (errcd == 995)
                                    {
                                        nBytesWritten = 0;
                                    }
                                }
                                /*書込みバイト数が送信データが等しくないと異常終了判断*/
                                if (Length != nBytesWritten)
                                    nBytesWritten = 0;
                                break;
                            // A timeout or any other wait result cancels the queued write on this
                            // handle and reports 0 bytes.
                            default:
                                /*I/Oが完了されません場合キャンセルする*/
                                DLL_Import.CancelIo(iHandle);
                                nBytesWritten = 0;
                                break;
                        }
                    }
                    else
                    {
                        /*例外エラー*/
                        nBytesWritten = 0;
                    }
                }
                else
                {
                    /*書込みバイト数が送信データが等しくないと異常終了判断*/
                    if (Length != nBytesWritten)
                        nBytesWritten = 0;
                }
                /*ハンドル解除*/
                DLL_Import.CloseHandle(osWrite.EventHandle);
                // nBytesWritten is either 0 or equal to Length here. A Length above int.MaxValue
                // would make Convert.ToInt32 throw, and the catch then returns 0.
                return Convert.ToInt32(nBytesWritten);
            }
            catch
            {
                return 0;
            }
        }
    }
}
