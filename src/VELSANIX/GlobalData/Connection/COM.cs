using System;
using System.IO.Ports;

namespace VELSANIX.GlobalData.Connection
{
    /// <summary>A printer on a serial port, with the port settings it was added with.</summary>
    public class COM : IO_INTERFACE
    {
        private readonly Structure._RS232Setting setting;
        private SerialPort port;

        public COM(Structure._RS232Setting setting, ref Structure.DeviceInfo deviceInfo)
        {
            this.setting = setting;
            this.deviceInfo = deviceInfo;
        }

        public override object GetInterfaceInfo()
        {
            return setting;
        }

        public override bool OpenCommandPort()
        {
            ClosePort();
            try
            {
                port = new SerialPort(setting.comport_portnumber,
                    Parser.IsNumeric(setting.comport_baudrate) ? Convert.ToInt32(setting.comport_baudrate) : 9600,
                    (Parity)Math.Max(0, Array.IndexOf(Parser.ParityTable, setting.comport_parity)),
                    Parser.IsNumeric(setting.comport_databit) ? Convert.ToInt32(setting.comport_databit) : 8,
                    setting.comport_stopbit == "2" ? StopBits.Two : StopBits.One);
                port.WriteTimeout = Global.ConnectTimeOut;
                port.Open();
                return true;
            }
            catch (Exception)
            {
                port = null;
                currentProgress = -1;
                return false;
            }
        }

        public override bool OpenDataPort()
        {
            return OpenCommandPort();
        }

        public override bool ClosePort()
        {
            if (port == null)
                return true;
            try
            {
                port.Close();
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                port = null;
            }
            return true;
        }

        public override void ClearBuffer()
        {
            if (port != null)
                port.DiscardInBuffer();
        }

        public override int SendData(byte[] pData, uint Length)
        {
            try
            {
                port.Write(pData, 0, (int)Length);
                return (int)Length;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public override int ReadData(ref byte[] pData, uint Length)
        {
            try
            {
                if (port == null || port.BytesToRead == 0)
                    return 0;
                return port.Read(pData, 0, (int)Math.Min(Length, (uint)pData.Length));
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
