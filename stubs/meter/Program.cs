// Stand-in for the meters: not a real device. It listens on 127.0.0.1 and answers Modbus reads
// (function 03) from a registers file, Modbus relay writes (function 05), and DL/T645-1997/2007
// energy reads, so that the driver's program can be tried without a meter.
//   dotnet run --project stubs/meter -- <port> <registers file> [<DL/T645 address> <energy>]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace norreno
{
    class yibiao_stub
    {
        static ushort[] regs;
        static string dlt_dz;
        static string dlt_dl;
        static readonly bool[] relays = new bool[65536];

        static void Main(string[] args)
        {
            regs = Array.ConvertAll(File.ReadAllText(args[1]).Split((char[])null, StringSplitOptions.RemoveEmptyEntries),
                                    w => Convert.ToUInt16(w, 16));
            if (args.Length > 3)
            {
                dlt_dz = args[2].ToUpper();
                // Energy in hundredths as eight BCD digits.
                dlt_dl = ((long)Math.Round(double.Parse(args[3], CultureInfo.InvariantCulture) * 100)).ToString("d8");
            }
            TcpListener ls = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            ls.Start();
            Console.WriteLine("表具替身在 127.0.0.1:" + args[0] + " 监听");
            while (true)
            {
                using TcpClient c = ls.AcceptTcpClient();
                try { Serve(c.GetStream()); }
                catch (IOException) { }
            }
        }

        // Answers one request after another until the client closes.
        static void Serve(NetworkStream st)
        {
            List<byte> rx = new List<byte>();
            byte[] buf = new byte[512];
            int n;
            while ((n = st.Read(buf, 0, buf.Length)) > 0)
            {
                rx.AddRange(new ArraySegment<byte>(buf, 0, n));
                while (rx.Count > 0)
                {
                    // DL/T645: 68, address, 68, control, length L, L data bytes, checksum, 16.
                    int len = rx[0] == 0x68 ? (rx.Count >= 10 ? 12 + rx[9] : int.MaxValue) : 8;
                    if (rx.Count < len) break;
                    byte[] req = rx.GetRange(0, len).ToArray();
                    rx.RemoveRange(0, len);
                    byte[] ans = req[0] == 0x68 ? Dlt645(req) : Modbus(req);
                    if (ans != null) st.Write(ans, 0, ans.Length);
                }
            }
        }

        static byte[] Modbus(byte[] req)
        {
            if (Crc(req, 6) != (req[6] | req[7] << 8)) return null;
            int a = req[2] << 8 | req[3], v = req[4] << 8 | req[5];
            if (req[1] == 0x05)
            {
                relays[a] = v != 0;
                Console.WriteLine("继电器 " + a + (relays[a] ? " 合" : " 分"));
                return req;
            }
            if (req[1] != 0x03) return null;
            List<byte> ans = new List<byte> { req[0], 0x03, (byte)(v * 2) };
            for (int r = a; r < a + v; r++)
            {
                ushort w = r < regs.Length ? regs[r] : (ushort)0;
                ans.Add((byte)(w >> 8));
                ans.Add((byte)w);
            }
            int crc = Crc(ans.ToArray(), ans.Count);
            ans.Add((byte)crc);
            ans.Add((byte)(crc >> 8));
            return ans.ToArray();
        }

        static byte[] Dlt645(byte[] req)
        {
            string dz = Convert.ToHexString(req, 1, 6);
            if (dlt_dz == null || (dz != dlt_dz && dz != "AAAAAAAAAAAA")) return null;
            int id_len = req[9];
            List<byte> f = new List<byte> { 0x68 };
            f.AddRange(Convert.FromHexString(dlt_dz));
            f.Add(0x68);
            f.Add(id_len == 2 ? (byte)0x81 : (byte)0x91);
            f.Add((byte)(id_len + 4));
            f.AddRange(new ArraySegment<byte>(req, 10, id_len));
            // BCD bytes low first, each with 0x33 added.
            for (int i = 6; i >= 0; i -= 2)
                f.Add((byte)(Convert.ToByte(dlt_dl.Substring(i, 2), 16) + 0x33));
            int cs = 0;
            foreach (byte b in f) cs += b;
            f.Add((byte)cs);
            f.Add(0x16);
            f.InsertRange(0, new byte[] { 0xFE, 0xFE, 0xFE, 0xFE });
            return f.ToArray();
        }

        // Modbus CRC-16 (polynomial 0xA001, start 0xFFFF) over the first n bytes.
        static int Crc(byte[] d, int n)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                crc ^= d[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
