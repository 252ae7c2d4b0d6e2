/*
 * Finds USB printers through SetupAPI and talks to one through a file handle on its device path.
 * SearchSupportedUSBDevice lists the paths; an instance opened on one path serves both command and
 * data use with the same handle. SendData and ReadData both go through Transfer, which issues one
 * overlapped call, waits on its own event and returns the bytes done, or 0. GetUSBDeviceInfo opens
 * a short-lived instance only long enough to ask the device for its id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace VELSANIX.GlobalData.Connection
{
    /// <summary>
    /// A printer on a USB port, reached through the Windows USB printing class: its device path is
    /// opened with CreateFile and written and read with overlapped I/O, as LPT does.
    /// </summary>
    public class USB : IO_INTERFACE
    {
        /// <summary>
        /// Not readonly because the SetupDi calls take it by ref, which C# does not allow for a
        /// readonly static outside its initializer.
        /// </summary>
        private static Guid GUID_DEVINTERFACE_USBPRINT = new Guid("28d78fad-5a12-11d1-ae5b-0000f803a8c2");
        protected override int SEND_BLOCK => 4096;

        /// <summary>
        /// -1 is INVALID_HANDLE_VALUE, the closed state; ClosePort puts it back after closing, so a
        /// second ClosePort only resets it.
        /// </summary>
        private IntPtr iHandle = new IntPtr(-1);
        private readonly string usb_path;

        public USB(string usb_path)
        {
            this.usb_path = usb_path;
        }

        public USB(string usb_path, ref Structure.DeviceInfo deviceInfo)
        {
            this.usb_path = usb_path;
            this.deviceInfo = deviceInfo;
        }

        /// <summary>The device paths of the USB printers present; none where they cannot be listed.</summary>
        public static string[] SearchSupportedUSBDevice()
        {
            List<string> paths = new List<string>();
            try
            {
                // Lists only devices present now, by their USB printer interface.
                IntPtr set = DLL_Import.SetupDiGetClassDevs(ref GUID_DEVINTERFACE_USBPRINT, IntPtr.Zero, IntPtr.Zero, DLL_Import.DIGCF_PRESENT | DLL_Import.DIGCF_DEVICEINTERFACE);
                DLL_Import.SP_DEVICE_INTERFACE_DATA data = new DLL_Import.SP_DEVICE_INTERFACE_DATA();
                data.cbSize = Marshal.SizeOf(data);
                // The loop ends at the first index for which SetupDiEnumDeviceInterfaces fails,
                // normally once no interface is left.
                for (int i = 0; DLL_Import.SetupDiEnumDeviceInterfaces(set, IntPtr.Zero, ref GUID_DEVINTERFACE_USBPRINT, i, ref data); i++)
                {
                    int size = 0;
                    // This first call, with no buffer, only learns the detail size needed; its
                    // failure is expected.
                    DLL_Import.SetupDiGetDeviceInterfaceDetail(set, ref data, IntPtr.Zero, 0, ref size, IntPtr.Zero);
                    IntPtr detail = Marshal.AllocHGlobal(size);
                    try
                    {
                        // Sets cbSize of SP_DEVICE_INTERFACE_DETAIL_DATA as SetupAPI checks it: 8
                        // in a 64-bit process, 4 plus one character (6 with Unicode) in a 32-bit
                        // one.
                        Marshal.WriteInt32(detail, IntPtr.Size == 8 ? 8 : 4 + Marshal.SystemDefaultCharSize);
                        if (DLL_Import.SetupDiGetDeviceInterfaceDetail(set, ref data, detail, size, ref size, IntPtr.Zero))
                            paths.Add(Marshal.PtrToStringAuto(new IntPtr(detail.ToInt64() + 4)));
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(detail);
                    }
                }
                DLL_Import.SetupDiDestroyDeviceInfoList(set);
            }
            catch (Exception)
            {
            }
            return paths.ToArray();
        }

        /// <summary>The printer's IEEE 1284 device id text; "" when it cannot be read.</summary>
        public static string GetUSBDeviceInfo(string usb_path)
        {
            USB usb = new USB(usb_path);
            if (!usb.OpenCommandPort())
                return "";
            try
            {
                byte[] id = new byte[1024];
                uint size;
                // The answer starts with its length in two bytes, most significant first.
                if (!DLL_Import.DeviceIoControl(usb.iHandle, DLL_Import.IOCTL_USBPRINT_GET_1284_ID, IntPtr.Zero, 0, id, (uint)id.Length, out size, IntPtr.Zero) || size <= 2)
                    return "";
                // Skips the two length bytes and decodes the rest of what the call reported: size
                // 40 gives 38 ASCII characters.
                return Encoding.ASCII.GetString(id, 2, (int)size - 2);
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                // Runs after each return above, so the handle opened for the query is closed on
                // every path.
                usb.ClosePort();
            }
        }

        public override object GetInterfaceInfo()
        {
            return usb_path;
        }

        public override bool OpenCommandPort()
        {
            try
            {
                // Read and write access, shared, existing device, overlapped I/O.
                iHandle = DLL_Import.CreateFile(usb_path, 0xC0000000, 3, IntPtr.Zero, 3, 0x40000000, IntPtr.Zero);
                if (iHandle.ToInt64() == -1)
                {
                    currentProgress = -1;
                    return false;
                }
            }
            catch (Exception)
            {
                currentProgress = -1;
                return false;
            }
            ClearBuffer();
            return true;
        }

        public override bool OpenDataPort()
        {
            // USB has one channel, so both opens make the same kind of handle on the same path.
            return OpenCommandPort();
        }

        public override bool ClosePort()
        {
            try
            {
                if (iHandle.ToInt64() != -1)
                    DLL_Import.CloseHandle(iHandle);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                iHandle = new IntPtr(-1);
            }
            return true;
        }

        public override void ClearBuffer()
        {
        }

        public override int SendData(byte[] pData, uint Length)
        {
            return Transfer(pData, Length, true);
        }

        public override int ReadData(ref byte[] pData, uint Length)
        {
            // Capping at the array length keeps ReadFile within pData.
            return Transfer(pData, Math.Min(Length, (uint)pData.Length), false);
        }

        /// <summary>One overlapped write or read; a read waits at most 50 ms, a write 65 s.</summary>
        private int Transfer(byte[] buffer, uint length, bool write)
        {
            try
            {
                NativeOverlapped ov = new NativeOverlapped();
                // Manual-reset event, initially unsignalled, that the overlapped call signals when
                // it completes; closed again below.
                ov.EventHandle = DLL_Import.CreateEvent(IntPtr.Zero, true, false, null);
                uint done = 0;
                bool ok = write ? DLL_Import.WriteFile(iHandle, buffer, length, ref done, ref ov) : DLL_Import.ReadFile(iHandle, buffer, length, ref done, ref ov);
                if (!ok)
                {
                    // A call that did not finish at once counts nothing unless the wait below sees
                    // it complete.
                    done = 0;
                    if (Marshal.GetLastWin32Error() == ERROR_IO_PENDING)
                    {
                        // 0 is WAIT_OBJECT_0, the event signalled; on timeout the I/O is cancelled
                        // and done stays 0.
                        if (DLL_Import.WaitForSingleObject(ov.EventHandle, write ? 65535u : 50u) == 0)
                            DLL_Import.GetOverlappedResult(iHandle, ref ov, out done, false);
                        else
                            DLL_Import.CancelIo(iHandle);
                    }
                }
                DLL_Import.CloseHandle(ov.EventHandle);
                // A partial write counts as 0, so callers see a write as all or nothing: 4000 of
                // 4096 bytes returns 0.
                if (write && done != length)
                    done = 0;
                return (int)done;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
