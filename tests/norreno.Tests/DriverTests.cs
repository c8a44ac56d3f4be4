/*
 * Checks the driver's string functions against fixed hex frames: request and relay frames with
 * their checksums, model-to-protocol mapping, reply checking, value decoding and the row text for
 * each model. Regs and the DL/T645 constants supply the replies, and Row rebuilds the exact row
 * text that yb_dyzl output is matched against.
 */
using System.Text;
using norreno;
using Xunit;

public class DriverTests
{
    readonly yibiao_dirver d = new yibiao_dirver();

    // A Modbus read reply from address 01 holding `count` registers, zero but for the
    // (register, value) pairs given. No CRC: the decoders do not read it.
    static string Regs(int count, params int[] pairs)
    {
        var w = new int[count];
        for (int i = 0; i < pairs.Length; i += 2) w[pairs[i]] = pairs[i + 1];
        // The byte-count field wraps at 256, as a single byte must: Regs(176) gives 352 % 256 =
        // 96, written 60.
        var s = new StringBuilder("0103" + (count * 2 % 256).ToString("X2"));
        foreach (int v in w) s.Append(v.ToString("X4"));
        return s.ToString();
    }

    // DL/T645 replies from address 123456789012 for 123.45 (wire bytes 78 56 34 33), checksums right.
    const string R1997 = "6812345678901268810643C3785634334816";
    const string R2007 = "6812345678901268910833333433785634332116";

    static string Row(string id, string v, string code, string name) => "('" + id + "','t','" + v + "','" + code + "','" + name + "')";

    [Fact]
    public void Yb_cm_builds_requests_with_their_checksums()
    {
        Assert.Equal("010300000001840A", d.yb_cm("MODBUS", "1", "0", "1"));
        Assert.Equal("010200000001B9CA", d.yb_cm("UEM930-ZC", "1", "0", "1"));
        Assert.Equal("68AAAAAAAAAAAA68010243C3D516", d.yb_cm("DLT645-1997", "AAAAAAAAAAAA", "0", "0"));
        Assert.Equal("68AAAAAAAAAAAA68110433333433AE16", d.yb_cm("DLT645-2007", "AAAAAAAAAAAA", "0", "0"));
        // Unknown protocols such as CAN give an empty string rather than a frame.
        Assert.Equal("", d.yb_cm("CAN", "1", "0", "1"));
    }

    [Fact]
    public void Yb_kz_cm_numbers_relays_per_model()
    {
        // DTM840B relay 2 and DTM840B-ZC relay 3 give the same coil 0002 frame, so the ZC model
        // counts relays one higher; address 10 shows as 0a.
        Assert.Equal("0105000200FF2C4A", d.yb_kz_cm("DTM840B", "1", "2", "1"));
        Assert.Equal("0105000200FF2C4A", d.yb_kz_cm("DTM840B-ZC", "1", "3", "1"));
        Assert.Equal("0a05000200FF2D31", d.yb_kz_cm("DTM840B", "10", "2", "1"));
        Assert.Equal("", d.yb_kz_cm("DTM730", "1", "2", "1"));
    }

    [Fact]
    public void Yb_lxcx_maps_models_to_protocols()
    {
        Assert.Equal("MODBUS", d.yb_lxcx("DTM840B"));
        Assert.Equal("DLT645-2007", d.yb_lxcx("DLT645-2007"));
        Assert.Equal("MODBUS", d.yb_lxcx("DTM820830"));
        Assert.Equal("MODBUS", d.yb_lxcx("DTM830B"));
        Assert.Equal("", d.yb_lxcx("XYZ"));
    }

    [Fact]
    public void Yb_xy_checks_crc_and_checksums()
    {
        Assert.True(d.yb_xy("MODBUS", "01030200017984"));
        // Each false case changes one byte only: the CRC here, a data byte in the 1997 frame and
        // the checksum in the 2007 frame.
        Assert.False(d.yb_xy("MODBUS", "01030200017985"));
        Assert.True(d.yb_xy("DLT645-1997", R1997));
        Assert.False(d.yb_xy("DLT645-1997", R1997.Replace("7856", "7956")));
        Assert.True(d.yb_xy("DLT645-2007", R2007));
        Assert.False(d.yb_xy("DLT645-2007", R2007.Replace("2116", "2216")));
    }

    [Fact]
    public void Yb_shuju_reads_modbus_words_high_second_and_dlt645_bcd()
    {
        // Register 17 is the high word and 16 the low: 0x00011234 = 70196, read in tenths as
        // 7019.6.
        Assert.Equal(7019.6, d.yb_shuju("DTM734", Regs(18, 16, 0x1234, 17, 0x0001)), 6);
        Assert.Equal(123.45, d.yb_shuju("DLT645-1997", R1997), 6);
        Assert.Equal(123.45, d.yb_shuju("DLT645-2007", R2007), 6);
    }

    [Fact]
    public void Yb_dyzl_DTL2024_gives_channel_ids_two_digits()
    {
        // Register 0 = 100 gives 1.00 for channel M01, and register 24 = 22000 gives the 220.00
        // voltage row, whose id has no channel suffix.
        string rows = d.yb_dyzl("DTL2024", Regs(176, 0, 100, 24, 22000), "t", "M", 1, 1);
        Assert.StartsWith(Row("M01", "1.00", "Pa", "A相有功") + ",('M02'", rows);
        Assert.Contains("," + Row("M", "220.00", "Va", "A相电压") + ",", rows);
        Assert.EndsWith("," + Row("M24", "0.00", "EQs", "无功电度"), rows);
    }

    [Fact]
    public void Yb_dyzl_three_phase_applies_ct_and_pt()
    {
        // With CT 40 and PT 10, voltage 22000 becomes 2200.00 and current 5000 becomes 200.00, and
        // 0xFF9C is taken as signed -100 to give -4000.00; frequency and energy come out unscaled.
        string rows = d.yb_dyzl("DTM730", Regs(32, 0, 22000, 3, 5000, 6, 0xFF9C, 15, 5000, 16, 0x1234, 17, 1), "t", "M", 40, 10);
        Assert.StartsWith(Row("M", "2200.00", "Va", "A相电压"), rows);
        Assert.Contains(Row("M", "200.00", "Ia", "A相电流"), rows);
        Assert.Contains(Row("M", "-4000.00", "Pa", "A相有功"), rows);
        Assert.Contains(Row("M", "50.00", "Fr", "频率"), rows);
        Assert.Contains(Row("M", "7019.60", "EPs", "有功电度"), rows);
    }

    [Fact]
    public void Yb_dyzl_DTM840B_ZC_adds_slave_rows_by_configuration_byte()
    {
        // Register 71 holds the configuration byte 0x96, and registers 75 to 78 give the four
        // slave rows: residual currents in thousandths (1500 gives 1.50) and temperatures in
        // tenths (250 gives 25.00).
        string rows = d.yb_dyzl("DTM840B-ZC", Regs(87, 71, 0x96, 75, 1500, 76, 250, 77, 300, 78, 2000), "t", "M", 1, 1);
        Assert.EndsWith(Row("M", "0.00", "Zsyxl", "上月总需量") + "," + Row("M", "1.50", "1-IR1", "从机1-1路剩余电流")
            + "," + Row("M", "25.00", "1-T2", "从机1-2路温度") + "," + Row("M", "30.00", "1-T3", "从机1-3路温度")
            + "," + Row("M", "2.00", "1-IR4", "从机1-4路剩余电流"), rows);
    }

    [Fact]
    public void Yb_dyzl_DLT645_gives_one_row_and_unknown_model_none()
    {
        Assert.Equal(Row("M", "123.45", "EPs", "有功电度"), d.yb_dyzl("DLT645-1997", R1997, "t", "M", 1, 1));
        Assert.Equal(Row("M", "123.45", "EPs", "有功电度"), d.yb_dyzl("DLT645-2007", R2007, "t", "M", 1, 1));
        Assert.Equal("", d.yb_dyzl("XYZ", R1997, "t", "M", 1, 1));
    }

    [Fact]
    public void Yb_dz_reads_modbus_and_dlt645_addresses()
    {
        // A Modbus address byte 0x0A comes back as three decimal digits, 010, and the DL/T645
        // address is found after the FE wake-up bytes.
        Assert.Equal("010", d.yb_dz("MODBUS", "0A0302000A"));
        Assert.Equal("123456789012", d.yb_dz("DLT645-2007", "FEFEFEFE" + R2007));
    }

    [Fact]
    public void Yb_ytbm_maps_usage_names()
    {
        Assert.Equal("DB", d.yb_ytbm("电表"));
        Assert.Equal("", d.yb_ytbm("热表"));
    }
}
