/*
 * Runs Program.Main end to end against one-shot fake meters on loopback. Meter records the request
 * and sends a canned reply, WithCrc appends a Modbus CRC, and Run captures the exit code and
 * console text. Meter is started first so that its port is listening before Main connects.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using norreno;
using Xunit;

// Program writes to the console, so these run one after another in this one class.
public class ProgramTests
{
    // A meter on 127.0.0.1 that takes one request, answers `reply` and closes; gives the request.
    static Task<string> Meter(string reply, out string lj)
    {
        // Port 0 lets the system pick a free port, which is then read back to build the connection
        // string.
        TcpListener ls = new TcpListener(IPAddress.Loopback, 0);
        ls.Start();
        lj = "127.0.0.1:" + ((IPEndPoint)ls.LocalEndpoint).Port;
        return Task.Run(() =>
        {
            using TcpClient c = ls.AcceptTcpClient();
            byte[] buf = new byte[256];
            int n = c.GetStream().Read(buf, 0, buf.Length);
            c.GetStream().Write(Convert.FromHexString(reply));
            ls.Stop();
            return Convert.ToHexString(buf, 0, n);
        });
    }

    static string WithCrc(string hex)
    {
        int crc = 0xFFFF;
        foreach (byte b in Convert.FromHexString(hex))
        {
            crc ^= b;
            for (int j = 0; j < 8; j++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
        }
        // The CRC goes low byte first, as Modbus sends it.
        return hex + (crc & 0xFF).ToString("X2") + (crc >> 8).ToString("X2");
    }

    static (int, string) Run(params string[] args)
    {
        var o = new StringWriter();
        Console.SetOut(o);
        // Output is restored to a fresh auto-flushing stdout writer even if Main throws.
        try { return (Program.Main(args), o.ToString()); }
        finally { Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true }); }
    }

    // DTM710810860: 12 registers, EPs in registers 8 (low word) and 9 (high word).
    const string Regs12 = "010318" + "1388" + "55F0" + "0000000003CA1388" + "0000" + "0000" + "1234" + "0001" + "00000000";

    [Fact]
    public void Read_prints_address_reading_and_rows()
    {
        var got = Meter(WithCrc(Regs12), out string lj);
        var (rc, o) = Run("read", lj, "DTM710810860", "1", "0", "12", "40", "1");
        Assert.Equal(0, rc);
        // The request reads 0x0C = 12 registers from register 0, matching the count argument.
        Assert.Equal("01030000000C45CF", got.Result);
        Assert.Contains("地址: 001", o);
        Assert.Contains("电量: 7019.60", o);
        Assert.Contains("','200.00','Ia','A相电流'),('001','", o);
        Assert.Contains("','7019.60','EPs','有功电度')", o);
    }

    [Fact]
    public void Read_drops_dlt645_wake_up_bytes()
    {
        var got = Meter("FEFEFEFE6812345678901268910833333433785634332116", out string lj);
        var (rc, o) = Run("read", lj, "DLT645-2007", "123456789012", "0", "0");
        Assert.Equal(0, rc);
        // The request goes out without wake-up bytes, while the reply carries four FE bytes that
        // reading must skip.
        Assert.Equal("68123456789012681104333334336816", got.Result);
        Assert.Contains("地址: 123456789012", o);
        Assert.Contains("电量: 123.45", o);
    }

    [Fact]
    public void Read_refuses_a_broken_crc()
    {
        // Changing register 8 without touching the CRC makes Main return 1 and print no rows.
        Meter(WithCrc(Regs12).Replace("1234", "1235"), out string lj);
        var (rc, o) = Run("read", lj, "DTM710810860", "1", "0", "12");
        Assert.Equal(1, rc);
        Assert.DoesNotContain("EPs", o);
    }

    [Fact]
    public void Relay_prints_the_reply_or_no_answer()
    {
        var got = Meter("0105000200FF2C4A", out string lj);
        var (rc, o) = Run("relay", lj, "DTM840B-ZC", "1", "3", "1");
        Assert.Equal(0, rc);
        Assert.Equal("0105000200FF2C4A", got.Result);
        Assert.Equal("0105000200FF2C4A", o.Trim());

        // An empty reply means the meter closes without answering, so relay prints its no-answer
        // message and returns 1.
        Meter("", out lj);
        (rc, o) = Run("relay", lj, "DTM840B", "1", "2", "1");
        Assert.Equal(1, rc);
        Assert.Equal("表具无应答", o.Trim());
    }
}
