// Stand-in for the SnmpSharpNet library, which no package serves: the members NET.Commands.cs calls,
// doing a real SNMP v1 request (BER-encoded, over UDP) and decoding the answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SnmpSharpNet
{
    /// <summary>
    /// Sends SNMP v1 requests over UDP and decodes the replies. Ber.Message encodes a Pdu's request
    /// id, error fields and varbind OIDs, each sent with a null value. UdpTarget.Request sends that
    /// message up to retry+1 times, waiting up to timeout milliseconds each time, and uses
    /// Ber.Decode to return the first reply whose request id matches.
    /// </summary>
    public enum SnmpVersion { Ver1 = 0 }

    /// <summary>
    /// Only Get, GetNext and Response are defined here, while the library's PduType also includes
    /// Set, GetBulk, trap and other kinds.
    /// </summary>
    public enum PduType { Get = 0xA0, GetNext = 0xA1, Response = 0xA2 }

    public class OctetString
    {
        public byte[] Data;

        public OctetString(string value) { Data = Encoding.ASCII.GetBytes(value); }
        public OctetString(byte[] value) { Data = value; }

        /// <summary>Printable text as it is; other data as hex pairs separated by spaces.</summary>
        public override string ToString()
        {
            foreach (byte b in Data)
                if (b < 0x20 || b > 0x7E)
                    return BitConverter.ToString(Data).Replace('-', ' ');
            return Encoding.ASCII.GetString(Data);
        }
    }

    public class AgentParameters
    {
        public OctetString Community;
        /// <summary>
        /// Version 1 is the only version here; the library also supports v2c and v3.
        /// </summary>
        public SnmpVersion Version = SnmpVersion.Ver1;

        public AgentParameters(OctetString community) { Community = community; }
    }

    public class IpAddress
    {
        private readonly IPAddress address;

        public IpAddress(string address) { this.address = IPAddress.Parse(address); }

        public static explicit operator IPAddress(IpAddress ip) { return ip.address; }
    }

    public class Oid : ICloneable
    {
        public int[] Parts;

        public Oid(string dotted)
        {
            Parts = Array.ConvertAll(dotted.Trim('.').Split('.'), int.Parse);
        }

        public object Clone() { return new Oid(ToString()); }

        public override string ToString() { return string.Join(".", Parts); }
    }

    public class Vb
    {
        public Oid Oid;
        public object Value;
    }

    public class VbCollection
    {
        private readonly List<Vb> items = new List<Vb>();

        public int Count { get { return items.Count; } }
        public Vb this[int index] { get { return items[index]; } }
        public void Clear() { items.Clear(); }
        public void Add(Oid oid) { items.Add(new Vb { Oid = oid }); }
        internal void Add(Vb vb) { items.Add(vb); }
    }

    public class Pdu
    {
        private static int nextRequestId = new Random().Next(1, 0x7FFF);

        public PduType Type;
        public int RequestId;
        public int ErrorStatus;
        public int ErrorIndex;
        public VbCollection VbList = new VbCollection();

        public Pdu(PduType type)
        {
            Type = type;
            RequestId = nextRequestId++;
        }
    }

    public abstract class SnmpPacket
    {
        public Pdu Pdu;
    }

    public class SnmpV1Packet : SnmpPacket
    {
    }

    public class UdpTarget
    {
        private readonly IPEndPoint endPoint;
        private readonly int timeout;
        private readonly int retry;
        private readonly Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        public UdpTarget(IPAddress address, int port, int timeout, int retry)
        {
            endPoint = new IPEndPoint(address, port);
            this.timeout = timeout;
            this.retry = retry;
            socket.ReceiveTimeout = timeout;
        }

        /// <summary>Sends the request and returns the agent's answer; null when none comes.</summary>
        public SnmpPacket Request(Pdu pdu, AgentParameters param)
        {
            byte[] request = Ber.Message((int)param.Version, param.Community.Data, pdu);
            byte[] buffer = new byte[65535];
            for (int attempt = 0; attempt <= retry; attempt++)
            {
                socket.SendTo(request, endPoint);
                try
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int size = socket.ReceiveFrom(buffer, ref from);
                    SnmpV1Packet packet = Ber.Decode(buffer, size);
                    if (packet != null && packet.Pdu.RequestId == pdu.RequestId)
                        return packet;
                }
                catch (SocketException)
                {
                }
            }
            return null;
        }

        public void Close() { socket.Close(); }
    }

    /// <summary>The BER encoding of an SNMP v1 message.</summary>
    internal static class Ber
    {
        private static byte[] Tlv(int tag, byte[] content)
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte((byte)tag);
            if (content.Length < 0x80)
                ms.WriteByte((byte)content.Length);
            else
            {
                ms.WriteByte(0x82);
                ms.WriteByte((byte)(content.Length >> 8));
                ms.WriteByte((byte)content.Length);
            }
            ms.Write(content, 0, content.Length);
            return ms.ToArray();
        }

        private static byte[] Concat(params byte[][] parts)
        {
            MemoryStream ms = new MemoryStream();
            foreach (byte[] p in parts)
                ms.Write(p, 0, p.Length);
            return ms.ToArray();
        }

        private static byte[] Integer(int value)
        {
            List<byte> bytes = new List<byte>(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value)));
            while (bytes.Count > 1 && ((bytes[0] == 0 && bytes[1] < 0x80) || (bytes[0] == 0xFF && bytes[1] >= 0x80)))
                bytes.RemoveAt(0);
            return Tlv(0x02, bytes.ToArray());
        }

        private static byte[] ObjectId(Oid oid)
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte((byte)(oid.Parts[0] * 40 + oid.Parts[1]));
            for (int i = 2; i < oid.Parts.Length; i++)
            {
                int v = oid.Parts[i];
                List<byte> sub = new List<byte> { (byte)(v & 0x7F) };
                for (v >>= 7; v > 0; v >>= 7)
                    sub.Insert(0, (byte)(0x80 | (v & 0x7F)));
                ms.Write(sub.ToArray(), 0, sub.Count);
            }
            return Tlv(0x06, ms.ToArray());
        }

        public static byte[] Message(int version, byte[] community, Pdu pdu)
        {
            MemoryStream vbs = new MemoryStream();
            for (int i = 0; i < pdu.VbList.Count; i++)
            {
                byte[] vb = Tlv(0x30, Concat(ObjectId(pdu.VbList[i].Oid), new byte[] { 0x05, 0x00 }));
                vbs.Write(vb, 0, vb.Length);
            }
            byte[] body = Tlv((int)pdu.Type, Concat(Integer(pdu.RequestId), Integer(pdu.ErrorStatus), Integer(pdu.ErrorIndex), Tlv(0x30, vbs.ToArray())));
            return Tlv(0x30, Concat(Integer(version), Tlv(0x04, community), body));
        }

        private static int Read(byte[] data, ref int pos, out int tag, out int length)
        {
            tag = data[pos++];
            length = data[pos++];
            if ((length & 0x80) != 0)
            {
                int n = length & 0x7F;
                length = 0;
                for (int i = 0; i < n; i++)
                    length = (length << 8) | data[pos++];
            }
            return pos;
        }

        private static int ReadInteger(byte[] data, ref int pos)
        {
            int tag, length;
            Read(data, ref pos, out tag, out length);
            int value = (data[pos] & 0x80) != 0 ? -1 : 0;
            for (int i = 0; i < length; i++)
                value = (value << 8) | data[pos++];
            return value;
        }

        public static SnmpV1Packet Decode(byte[] data, int size)
        {
            try
            {
                int pos = 0, tag, length;
                Read(data, ref pos, out tag, out length);           // message
                ReadInteger(data, ref pos);                          // version
                Read(data, ref pos, out tag, out length);           // community
                pos += length;
                Read(data, ref pos, out tag, out length);           // pdu
                Pdu pdu = new Pdu((PduType)tag);
                pdu.RequestId = ReadInteger(data, ref pos);
                pdu.ErrorStatus = ReadInteger(data, ref pos);
                pdu.ErrorIndex = ReadInteger(data, ref pos);
                Read(data, ref pos, out tag, out length);           // varbind list
                int end = pos + length;
                while (pos < end && pos < size)
                {
                    Read(data, ref pos, out tag, out length);       // varbind
                    Read(data, ref pos, out tag, out length);       // oid
                    List<int> parts = new List<int> { data[pos] / 40, data[pos] % 40 };
                    int v = 0;
                    for (int i = 1; i < length; i++)
                    {
                        v = (v << 7) | (data[pos + i] & 0x7F);
                        if ((data[pos + i] & 0x80) == 0) { parts.Add(v); v = 0; }
                    }
                    pos += length;
                    Vb vb = new Vb { Oid = new Oid(string.Join(".", parts)) };
                    Read(data, ref pos, out tag, out length);       // value
                    byte[] raw = new byte[length];
                    Buffer.BlockCopy(data, pos, raw, 0, length);
                    pos += length;
                    // Values other than octet strings come back as hex text, so raw bytes 0x01
                    // 0x2C become "01-2C", rather than the typed values the library returns.
                    vb.Value = tag == 0x04 ? (object)new OctetString(raw) : BitConverter.ToString(raw);
                    pdu.VbList.Add(vb);
                }
                return new SnmpV1Packet { Pdu = pdu };
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
        }
    }
}
