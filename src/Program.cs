/*
 * Turns meter requests and replies, held as hex text, into readings and stored rows. A caller
 * first maps a model to a protocol with yb_lxcx. It then builds a request frame with yb_cm for
 * reads or yb_kz_cm for relay writes, and tx_fs sends it and returns the reply as upper-case hex.
 * The reply goes to yb_dz for the meter address, to yb_xy for its checksum, to yb_shuju for one
 * energy figure and to yb_dyzl for SQL value tuples. Every parser reads fixed character offsets,
 * so each expects the reply layout of the model or protocol it is keyed by. Main runs this
 * sequence once per invocation.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.IO.Ports;

namespace norreno
{
    /// <summary>
    /// Keeps no fields, so every method depends only on its arguments and one instance can serve
    /// any number of meters and calls. Model and protocol strings are matched exactly, case and
    /// spacing included. A method given a key it does not list returns "", false or 0.0 rather than
    /// throwing, but malformed hex text or a reply shorter than the offsets read still throws from
    /// Convert or Substring.
    /// </summary>
    class yibiao_dirver
    {
        /// <summary>
        /// Reads the meter address out of a reply, keyed by protocol name rather than model. For
        /// "MODBUS" the first byte, the slave address, is parsed as hex and printed as three
        /// decimal digits. For both DL/T645 protocols it copies six address bytes from characters
        /// 10 to 21 in received order, with no reversal. Main calls it on the raw reply before any
        /// leading FE bytes are removed, so these offsets count from the first character tx_fs
        /// returned. Any other protocol returns "".
        /// </summary>
        public string yb_dz(string yb_xh, string ybds)
        {//通讯地址计算，MODUBS为1个字节，  DLT645-1997为6个字节
            string yb_dizhi = "";
            // The switch takes the protocol name from yb_lxcx, not the model, so every Modbus
            // model shares the single "MODBUS" branch and its one-byte address rule.
            switch (yb_xh)
            {
                case "MODBUS":
                    // Example: a reply starting "0A03..." gives Convert.ToUInt32("0A", 16) = 10,
                    // and "d3" pads it to "010"; the largest byte "FF" gives "255", so the result
                    // is always three digits.
                    yb_dizhi = Convert.ToUInt32(ybds.Substring(0, 2), 16).ToString("d3");
                    break;
                case "DLT645-1997":
                    // Character 10 is byte 5 of the text. The six two-character pieces are joined
                    // unchanged, so the result is the address exactly as the frame carries it: 12
                    // hex characters, the same form yb_cm expects as its yb_dz argument for
                    // DL/T645 requests.
                    yb_dizhi = ybds.Substring(10, 2) + ybds.Substring(12, 2) + ybds.Substring(14, 2)
                                    + ybds.Substring(16, 2) + ybds.Substring(18, 2) + ybds.Substring(20, 2);
                    break;
                case "DLT645-2007":
                    // The 2007 branch reads exactly the same characters as the 1997 branch, so the
                    // two protocols return addresses of the same form and length.
                    yb_dizhi = ybds.Substring(10, 2) + ybds.Substring(12, 2) + ybds.Substring(14, 2)
                                    + ybds.Substring(16, 2) + ybds.Substring(18, 2) + ybds.Substring(20, 2);
                    break;
            }
            return yb_dizhi;
        }
        /// <summary>
        /// Maps a usage name to a short code string. Only the four names below match, compared
        /// exactly, so any other text, including the same name with extra spaces, returns "". The
        /// fourth name maps to "TELNETO", the only code longer than two letters.
        /// </summary>
        public string yb_ytbm(string yb_yt)
        {//用途编码
            string yb_ytbm_sql = "";
            switch (yb_yt)
            {
                case "电表":
                    yb_ytbm_sql = "DB";
                    break;
                case "水表":
                    yb_ytbm_sql = "SB";
                    break;
                case "气表":
                    yb_ytbm_sql = "QB";
                    break;
                case "电气火灾":
                    yb_ytbm_sql = "TELNETO";
                    break;
            }
            return yb_ytbm_sql;
        }
        /// <summary>
        /// Builds a Modbus write-single-coil request, function code 05, for the two models below.
        /// The frame is the address byte, "05", a two-byte coil number taken from RL_bh and a
        /// two-byte value taken from cmd, followed by the CRC from crc16 as four hex digits, low
        /// byte first. The models differ only in relay numbering: "DTM840B" accepts 0 to 3 and
        /// "DTM840B-ZC" accepts 1 to 4, both giving coils 0000 to 0003. Any other model returns "",
        /// and Main then sends an empty frame.
        /// </summary>
        public string yb_kz_cm(string yb_xh, string yb_dz, string RL_bh, string cmd)
        {
            string tx_str = "";
            string KZ_add;
            // KZ_RLBH and KZ_cmd start as "", so a relay number or command that no case matches
            // leaves that field empty and the frame that many characters shorter, with the CRC
            // computed over what remains.
            string KZ_RLBH = "";
            string KZ_cmd = "";
            string DAT;
            string CRC16;
            CRC16 = "";


            // The model string itself, not the protocol name from yb_lxcx, selects the branch;
            // Main passes args[2] straight through.
            switch (yb_xh)
            {
                case "DTM840B":
                    // yb_dz is a decimal address here, unlike the hex text yb_dz returns. Trim
                    // drops surrounding spaces before Convert.ToInt32, which throws
                    // FormatException on non-numeric text.
                    int Addr = Convert.ToInt32(yb_dz.Trim());
                    // Addresses below 16 need the leading "0" because Convert.ToString(Addr, 16)
                    // then returns one digit: 5 becomes "05", while 26 already gives two digits,
                    // "1a".
                    if (Addr < 16)
                    {
                        KZ_add = "0" + Convert.ToString(Addr, 16);
                    }
                    else
                    {
                        KZ_add = Convert.ToString(Addr, 16);
                    }
                    // RL_bh is compared as text, so "0" to "3" match but "00" or " 1" do not; each
                    // maps straight to the coil number of the same value.
                    switch (RL_bh)
                    {
                        case "0":
                            KZ_RLBH = "0000";
                            break;
                        case "1":
                            KZ_RLBH = "0001";
                            break;
                        case "2":
                            KZ_RLBH = "0002";
                            break;
                        case "3":
                            KZ_RLBH = "0003";
                            break;
                    }
                    // cmd "0" puts value "0000" in the frame and "1" puts "00FF"; the two values
                    // differ only in the last byte.
                    switch (cmd)
                    {
                        case "0":
                            KZ_cmd = "0000";
                            break;
                        case "1":
                            KZ_cmd = "00FF";
                            break;
                    }
                    // Example: address "1", RL_bh "2" and cmd "1" give KZ_add "01" and DAT "05" +
                    // "0002" + "00FF", so tx_str is "0105000200FF" before the CRC.
                    DAT = "05" + KZ_RLBH + KZ_cmd;

                    tx_str = KZ_add + DAT;

                    // The text is converted to bytes only so crc16 can run; the returned frame
                    // stays hex text, and tx_fs turns it back into bytes before sending.
                    byte[] tx_str_data = strToHexByte(tx_str);
                    byte[] crc = crc16(tx_str_data);
                    // CRC16 becomes four upper-case hex digits, low CRC byte first, which is the
                    // order the two CRC bytes follow the data on the wire.
                    CRC16 = ByteToString(crc);
                    // The returned frame can mix a lower-case address with the upper-case CRC.
                    // strToHexByte parses either case.
                    tx_str = tx_str + CRC16;
                    break;

                // Same frame layout and address rule as the "DTM840B" branch; only the
                // relay-number table below is shifted by one.
                case "DTM840B-ZC":
                    int Addr_ZC = Convert.ToInt32(yb_dz.Trim());
                    if (Addr_ZC < 16)
                    {
                        KZ_add = "0" + Convert.ToString(Addr_ZC, 16);
                    }
                    else
                    {
                        KZ_add = Convert.ToString(Addr_ZC, 16);
                    }

                    // Relay numbers here are one-based: "1" becomes coil 0000 and "4" becomes
                    // 0003, while "0" matches nothing and leaves the coil field empty.
                    switch (RL_bh)
                    {
                        case "1":
                            KZ_RLBH = "0000";
                            break;
                        case "2":
                            KZ_RLBH = "0001";
                            break;
                        case "3":
                            KZ_RLBH = "0002";
                            break;
                        case "4":
                            KZ_RLBH = "0003";
                            break;
                    }
                    // The command table is identical to the "DTM840B" branch, so cmd means the
                    // same thing for both models.
                    switch (cmd)
                    {
                        case "0":
                            KZ_cmd = "0000";
                            break;
                        case "1":
                            KZ_cmd = "00FF";
                            break;
                    }
                    // Example: address "20", relay "4" and cmd "0" give "14" + "05" + "0003" +
                    // "0000" = "140500030000" before the CRC.
                    DAT = "05" + KZ_RLBH + KZ_cmd;

                    tx_str = KZ_add + DAT;

                    byte[] tx_str_data_ZC = strToHexByte(tx_str);
                    byte[] crc_ZC = crc16(tx_str_data_ZC);
                    CRC16 = ByteToString(crc_ZC);
                    tx_str = tx_str + CRC16;
                    break;
            }
            
            // tx_str was set to "" at the start, so a model matching neither case returns an empty
            // frame.
            return tx_str;
        }

        /// <summary>
        /// Builds a read request as hex text, keyed by the protocol name yb_lxcx returns. "MODBUS"
        /// builds a function 03 request from a decimal address, start register and count, and
        /// "UEM930-ZC" builds the same shape with function 02. The DL/T645 branches put a
        /// 12-hex-digit address between two 0x68 bytes, append a fixed tail, then add the sum check
        /// and the end byte 0x16. Reg_address and reg_shu are not used by the DL/T645 branches. Any
        /// other protocol returns "".
        /// </summary>
        public string yb_cm(string yb_tx_lx, string yb_dz, string Reg_address, string reg_shu)
        {//Modbus 指令和DLT645-1997指令

            string tx_add;
            string reg_add;
            string reg_count;
            string CRC16;
            string tx_str;
            byte[] data;
            byte[] crc;

            int i;



            // Both start empty so an unmatched protocol returns ""; the DL/T645 loops overwrite
            // CRC16 on every pass and keep only the last value.
            CRC16 = "";
            tx_str = "";
            switch (yb_tx_lx)
            {
                case "MODBUS":
                    // int.Parse reads decimal text and "X2" writes it as two upper-case hex
                    // digits, so address "17" becomes "11".
                    tx_add = string.Format("{0:X2}", int.Parse(yb_dz));
                    reg_add = string.Format("{0:X4}", int.Parse(Reg_address));
                    // "X4" pads to four hex digits, so start register "40" becomes "0028" and
                    // count "10" becomes "000A".
                    reg_count = string.Format("{0:X4}", int.Parse(reg_shu));

                    // Address, function 03, register address, register count. Example: yb_dz "1",
                    // Reg_address "0" and reg_shu "1" give "010300000001". With the CRC appended
                    // this becomes "010300000001840A".
                    tx_str = tx_add + "03" + reg_add + reg_count;
                    // The CRC covers exactly the six request bytes: address, function, two
                    // register-address bytes and two count bytes.
                    data = strToHexByte(tx_str);
                    crc = crc16(data);
                    CRC16 = ByteToString(crc);
                    // Appending CRC16 puts its low byte first, which is also the order yb_xy
                    // expects when it checks the reply.
                    tx_str = tx_str + CRC16;

                    break;

                // Same fields as the "MODBUS" branch with function code 02 in place of 03; the CRC
                // is computed after the code is placed, so it covers the changed byte.
                case "UEM930-ZC":
                    tx_add = string.Format("{0:X2}", int.Parse(yb_dz));
                    reg_add = string.Format("{0:X4}", int.Parse(Reg_address));
                    reg_count = string.Format("{0:X4}", int.Parse(reg_shu));

                    tx_str = tx_add + "02" + reg_add + reg_count;
                    data = strToHexByte(tx_str);
                    crc = crc16(data);
                    CRC16 = ByteToString(crc);
                    tx_str = tx_str + CRC16;

                    break;


                // The DL/T645 check byte is the sum of every byte from the first 0x68 up to the
                // last byte of the tail, kept modulo 256. The 1997 request has 12 such bytes:
                // 0x68, six address bytes, 0x68 and the four bytes that follow it in the literal.
                case "DLT645-1997":
                    i = 0;
                    int j = 0;
                    int k = 0;
                    // The loop below sums a fixed 12 bytes, so yb_dz must be exactly 12 hex digits
                    // for the sum to cover the whole frame and for the check byte to land right
                    // after the tail.
                    tx_str = "68" + yb_dz + "68010243C3";
                    while (j < 12)
                    {
                        // k steps two characters at a time, so pass j adds the byte at characters
                        // 2j and 2j+1 to the running total i.
                        i = i + Convert.ToInt32(tx_str.Substring(k, 2), 16);
                        CRC16 = Convert.ToString(i, 16);
                        // Only the last two hex digits of the total are kept and upper-cased,
                        // which is the sum modulo 256. Example: address "112233445566" gives bytes
                        // summing to 830 = 0x33E, so the check text is "3E" and the frame becomes
                        // "6811223344556668010243C33E16".
                        CRC16 = CRC16.Substring(CRC16.Length - 2, 2).ToUpper();
                        k = k + 2;
                        j++;
                    }

                    // The check byte sits between the last tail byte and "16", the DL/T645 end
                    // byte.
                    tx_str = tx_str + CRC16 + "16";
                    break;

                // The 2007 request has a six-byte tail after the second 0x68, so 14 bytes are
                // summed instead of 12.
                case "DLT645-2007":
                    int i2 = 0;
                    int j2 = 0;
                    int k2 = 0;
                    // Example: address "112233445566" makes the 14 bytes sum to 791 = 0x317, so
                    // the check text is "17" and the full frame is
                    // "68112233445566681104333334331716".
                    tx_str = "68" + yb_dz + "68110433333433";
                    while (j2 < 14)
                    {
                        // Same running sum as the 1997 branch; after the first pass the total is
                        // at least 0x68, so its hex text always has the two digits the Substring
                        // takes.
                        i2 = i2 + Convert.ToInt32(tx_str.Substring(k2, 2), 16);
                        CRC16 = Convert.ToString(i2, 16);
                        CRC16 = CRC16.Substring(CRC16.Length - 2, 2).ToUpper();
                        k2 = k2 + 2;
                        j2++;
                    }

                    tx_str = tx_str + CRC16 + "16";
                    break;
            }

            return tx_str;
        }
        /// <summary>
        /// Maps a model string to the protocol name the other methods switch on. Every Modbus model
        /// listed returns "MODBUS", and each DL/T645 name returns itself, so a caller may pass a
        /// DL/T645 name as both model and protocol. An unlisted model, "UEM930-ZC" included,
        /// returns "", which matches no branch of yb_cm, yb_dz or yb_xy.
        /// </summary>
        public string yb_lxcx(string yb_xh)
        {//根据表型号获取通讯协议
            string tx_lx = "";
            switch (yb_xh)
            {
                case "DTL2024":
                    tx_lx = "MODBUS";
                    break;
                case "DTM730":
                    tx_lx = "MODBUS";
                    break;
                case "DTM734":
                    tx_lx = "MODBUS";
                    break;
                case "DTM710810860":
                    tx_lx = "MODBUS";
                    break;
                // Stacked labels share one result, so either spelling of each pair maps to
                // "MODBUS".
                case "DTS820830":
                case "DTM820830":
                    tx_lx = "MODBUS";
                    break;
                case "DTS830B":
                case "DTM830B":
                    tx_lx = "MODBUS";
                    break;
                case "DTS863":
                    tx_lx = "MODBUS";
                    break;
                case "DTM840B":
                    tx_lx = "MODBUS";
                    break;
                case "DTM840B-ZC":
                    tx_lx = "MODBUS";
                    break;
                // Returning the input unchanged lets Main hand the same string to model-keyed
                // methods such as yb_shuju and yb_dyzl and get the DL/T645 branch there as well.
                case "DLT645-1997":
                    tx_lx = "DLT645-1997";
                    break;
                case "DLT645-2007":
                    tx_lx = "DLT645-2007";
                    break;
            }
            return tx_lx;
        }
        /// <summary>
        /// Checks a reply's checksum for the given protocol and returns true only when the received
        /// check equals the one computed. For "MODBUS" the checked length comes from the reply's
        /// byte-count field and the CRC from crc16. For DL/T645 a fixed number of bytes is summed,
        /// matching a reply with 6 data bytes for 1997 and 8 for 2007. The DL/T645 cases expect the
        /// text to begin at the first 0x68, so leading FE bytes must already be gone. An unknown
        /// protocol returns false; a reply too short for the offsets read throws from Substring.
        /// </summary>
        public bool yb_xy(string yb_lx, string ybds)
        {//数据校验
            bool result = false;
            int length = 0;
            string modbus_db = "";
            string modbus_xy = "";
            int j = 0, i = 0, k = 0;
            string DLT645_xy;
            byte[] data;
            byte[] crc;

            switch (yb_lx)
            {
                case "MODBUS":
                    // Byte 2 of a Modbus read reply is its data byte count; the checked part is
                    // address, function and count (6 characters) plus two characters per data
                    // byte. Example: count "04" gives 4 * 2 + 6 = 14 characters, and the CRC is
                    // taken from characters 14 to 17.
                    length = Convert.ToInt32(ybds.Substring(4, 2), 16) * 2 + 6;
                    // Only the counted bytes go into the CRC; any characters after the CRC are
                    // ignored, so trailing bytes do not fail the check.
                    modbus_db = ybds.Substring(0, length);
                    data = strToHexByte(modbus_db);
                    crc = crc16(data);
                    modbus_xy = ByteToString(crc);
                    // Both sides are upper-case hex: tx_fs returns upper case and ByteToString
                    // writes "X2", so equal CRCs always compare equal as text.
                    if (modbus_xy == ybds.Substring(length, 4))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case "DLT645-1997":

                    // The counters are reset inside the case so each call starts its sum from
                    // zero.
                    j = 0;
                    i = 0;
                    k = 0;
                    DLT645_xy = "";
                    // Sums the first 16 bytes: 0x68, six address bytes, 0x68, the control and
                    // length bytes and six data bytes.
                    while (j < 16)
                    {

                        // The same two-characters-per-pass walk as in yb_cm; the running total
                        // keeps only its last two hex digits as the check text.
                        i = i + Convert.ToInt32(ybds.Substring(k, 2), 16);
                        DLT645_xy = Convert.ToString(i, 16);
                        DLT645_xy = DLT645_xy.Substring(DLT645_xy.Length - 2, 2).ToUpper();
                        k = k + 2;
                        j++;
                    }
                    // The check byte follows the 16 summed bytes, at characters 32 and 33. A reply
                    // with a different data length puts other bytes here and fails even if its own
                    // sum is correct.
                    if (DLT645_xy == ybds.Substring(32, 2))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case "DLT645-2007":

                    int j2 = 0;
                    int i2 = 0;
                    int k2 = 0;
                    string DLT645_xy2 = "";
                    // The 2007 reply carries two more data bytes, so 18 bytes are summed.
                    while (j2 < 18)
                    {

                        i2 = i2 + Convert.ToInt32(ybds.Substring(k2, 2), 16);
                        DLT645_xy2 = Convert.ToString(i2, 16);
                        DLT645_xy2 = DLT645_xy2.Substring(DLT645_xy2.Length - 2, 2).ToUpper();
                        k2 = k2 + 2;
                        j2++;
                    }
                    // With 18 bytes summed, the check byte is at characters 36 and 37.
                    if (DLT645_xy2 == ybds.Substring(36, 2))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
            }
            return result;

        }
        /// <summary>
        /// Returns one energy figure from a reply that has passed yb_xy, keyed by model name. The
        /// Modbus models read a 32-bit register pair whose second register holds the high word and
        /// scale it by 0.1. The DL/T645 cases subtract 0x33 from four data bytes, reverse them and
        /// read the digits as decimal, scaled by 0.01. Neither ct nor pt is applied. A model with
        /// no case, "DTM730" for one, returns 0.0.
        /// </summary>
        public double yb_shuju(string yb_xh, string ybds)
        {//获取从表具返回的数据
            string shuju;
            // dushu starts at 0.0, so any model the switch does not list returns exactly 0.0
            // rather than throwing.
            double dushu = 0.0;
            switch (yb_xh)
            {
                case "DTM734":
                    // Modbus data begins at character 6, after address, function and count, so
                    // characters 70 to 77 are data bytes 32 to 35, registers 16 and 17. The second
                    // register is put first: text "00010000" at 70 becomes "00000001", which is 1
                    // and gives 0.1.
                    shuju = ybds.Substring(74, 2) + ybds.Substring(76, 2) + ybds.Substring(70, 2) + ybds.Substring(72, 2);
                    // Convert.ToUInt32 with base 16 reads all eight digits as unsigned, so the
                    // largest value "FFFFFFFF" gives 429496729.5.
                    dushu = Convert.ToUInt32(shuju, 16) * 0.1;
                    break;
                case "DTM710810860":
                    // The same word order at characters 38 to 45, registers 8 and 9; yb_dyzl reads
                    // its energy row for this model from these same characters.
                    shuju = ybds.Substring(42, 2) + ybds.Substring(44, 2) + ybds.Substring(38, 2) + ybds.Substring(40, 2);
                    dushu = Convert.ToUInt32(shuju, 16) * 0.1;
                    break;
                case "DTS863":
                    // Characters 126 to 133, registers 30 and 31, again with the second register
                    // as the high word.
                    shuju = ybds.Substring(130, 2) + ybds.Substring(132, 2) + ybds.Substring(126, 2) + ybds.Substring(128, 2);
                    dushu = Convert.ToUInt32(shuju, 16) * 0.1;
                    break;
                case "DTM840B":
                    // Characters 102 to 109, registers 24 and 25; yb_dyzl reads its energy row for
                    // this model from the same characters.
                    shuju = ybds.Substring(106, 2) + ybds.Substring(108, 2) + ybds.Substring(102, 2) + ybds.Substring(104, 2);
                    dushu = Convert.ToUInt32(shuju, 16) * 0.1;
                    break;
                case "DLT645-1997":
                    // Data bytes 12 to 15 are at characters 24 to 31 once leading FE bytes are
                    // gone. Each has 0x33 subtracted and they are taken last to first, so the
                    // highest byte leads. Example: text "78563433" at 24 gives 0x45, 0x23, 0x01
                    // and 0x00, joined in reverse as "00012345".
                    shuju = String.Format("{0:X2}", (Convert.ToInt32(ybds.Substring(30, 2), 16) - 0x33)) +
                            String.Format("{0:X2}", (Convert.ToInt32(ybds.Substring(28, 2), 16) - 0x33)) +
                            String.Format("{0:X2}", (Convert.ToInt32(ybds.Substring(26, 2), 16) - 0x33)) +
                            String.Format("{0:X2}", (Convert.ToInt32(ybds.Substring(24, 2), 16) - 0x33));
                    
                    // Convert.ToUInt32 without a base parses decimal, so "00012345" is 12345 and
                    // gives 123.45; a digit from A to F in any byte makes it throw
                    // FormatException.
                    dushu = Convert.ToUInt32(shuju) * 0.01;
                    break;
                case "DLT645-2007":
                    // The 2007 reply has two more identifier bytes before the data than the 1997
                    // reply, so the same decoding starts four characters later, at characters 28
                    // to 35.
                    shuju = String.Format("{0:X2}", (Convert.ToInt32(ybds.Substring(34, 2), 16) - 0x33)) +
                            String.Format("{0:X2}", (Convert.ToInt32(ybds.Substring(32, 2), 16) - 0x33)) +
                            String.Format("{0:X2}", (Convert.ToInt32(ybds.Substring(30, 2), 16) - 0x33)) +
                            String.Format("{0:X2}", (Convert.ToInt32(ybds.Substring(28, 2), 16) - 0x33));

                    // The result is scaled by 0.01 like the 1997 case, so both DL/T645 protocols
                    // return values with two decimals.
                    dushu = Convert.ToUInt32(shuju) * 0.01;
                    break;
            }
            return dushu;
        }
        //表电量
        public string yb_dyzl(string yb_xh, string ybds, string time1, string yb_id, int ct, int pt)
        {//获取从表带CT开创电流
            // Builds the rows for one reading as SQL VALUES tuples joined by commas, each
            // "('id','time','value','code','label')" with the value formatted "f2". The model
            // selects a fixed list of register offsets, each read as a 16-bit field or as a 32-bit
            // pair whose second register holds the high word. Voltages are multiplied by pt,
            // currents by ct and powers and demands by both; the other kinds use a fixed scale
            // only. An unknown model returns "". The caller gets the tuple text, with yb_id and
            // time1 placed into it as given.
            string sql_shuzu = "";

            // yb_dl holds the value text, yb_dun the short code and yb_nan the label for the row
            // being built; each row is appended right after the three are set, so they are
            // overwritten between rows.
            string yb_dl;
            string yb_dun;
            string yb_nan;
            string yb_bits;
            double eps_zhi;

            switch (yb_xh)
            {
                // Multi-channel layout. The first 24 values take one register each from character
                // 6, with ids yb_id plus "01" to "24". Three voltages follow with the plain yb_id,
                // then per-channel current, reactive and power-factor blocks, frequency, and
                // per-channel energy rows.
                case "DTL2024":
                    // Channel 1 reads characters 6 to 9, the first data register, and its id gets
                    // the fixed suffix "01" so that it lines up with the "d2" suffixes of the loop
                    // below.
                    yb_dl = (Convert.ToInt64((ybds.Substring(6, 2) + ybds.Substring(8, 2)), 16) * 0.01 * pt).ToString("f2");//Va
                    yb_dun = "Pa";
                    yb_nan = "A相有功";
                    sql_shuzu = "('" + yb_id + "01','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    // For k from 2 to 24 the field starts at 2 + 4k, four characters per register
                    // after channel 1: k = 2 reads 10 and k = 24 reads 98. "d2" pads k to two
                    // digits, so the ids run from yb_id + "02" to yb_id + "24".
                    for (int k = 2; k <= 24; k++)
                    {
                        yb_dl = (Convert.ToInt64((ybds.Substring(2 + k * 4, 2) + ybds.Substring(4 + k * 4, 2)), 16) * 0.01 * pt).ToString("f2");
                        yb_dun = "Pa";
                        yb_nan = "A相有功";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + k.ToString("d2") + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                        
                    }

                    // The voltages sit at characters 102, 106 and 110, right after channel 24,
                    // each scaled by 0.01 and pt; they use yb_id without a channel suffix.
                    yb_dl = (Convert.ToInt64((ybds.Substring(102, 2) + ybds.Substring(104, 2)), 16) * 0.01 * pt).ToString("f2");//Va
                    yb_dun = "Va";
                    yb_nan = "A相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(106, 2) + ybds.Substring(108, 2)), 16) * 0.01 * pt).ToString("f2");//Vb
                    yb_dun = "Vb";
                    yb_nan = "B相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(110, 2) + ybds.Substring(112, 2)), 16) * 0.01 * pt).ToString("f2");//Vc
                    yb_dun = "Vc";
                    yb_nan = "C相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // For each channel k from 1 to 24, three values come from three consecutive
                    // blocks of 24 registers: 110 + 4k, 206 + 4k and 302 + 4k. So k = 1 reads 114,
                    // 210 and 306, and k = 24 reads 206, 302 and 398.
                    for (int k = 1; k <= 24; k++)
                    {
                        yb_dl = (Convert.ToInt64((ybds.Substring(110 + k * 4, 2) + ybds.Substring(112 + k * 4, 2)), 16) * 0.001 * pt).ToString("f2");
                        yb_dun = "Ia";
                        yb_nan = "A相电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + k.ToString("d2") + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                        yb_dl = (Convert.ToInt64((ybds.Substring(206 + k * 4, 2) + ybds.Substring(208 + k * 4, 2)), 16) * 0.01 * pt).ToString("f2");
                        yb_dun = "Qa";
                        yb_nan = "A相无功";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + k.ToString("d2") + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                        yb_dl = (Convert.ToInt64((ybds.Substring(302 + k * 4, 2) + ybds.Substring(304 + k * 4, 2)), 16) * pt).ToString("f2");
                        yb_dun = "Pfs";
                        yb_nan = "功率因数";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + k.ToString("d2") + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }

                    // Frequency is read at characters 402 to 405, after the last field of the
                    // third block, which ends at 401.
                    yb_dl = (Convert.ToInt64((ybds.Substring(402, 2) + ybds.Substring(404, 2)), 16) * 0.01 * pt).ToString("f2");//Fr
                    yb_dun = "Fr";
                    yb_nan = "频率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The energy rows are 32-bit reads with the later register first, at 406 + 4k
                    // and 402 + 4k for "EPs" and at 598 + 4k and 594 + 4k for "EQs". Both are
                    // scaled by 0.1 only, with neither ct nor pt.
                    for (int k = 1; k <= 24; k++)
                    {
                        yb_dl = (Convert.ToUInt32((ybds.Substring(406 + k * 4, 2) + ybds.Substring(408 + k * 4, 2) + ybds.Substring(402 + k * 4, 2) + ybds.Substring(404 + k * 4, 2)), 16) * 0.1).ToString("f2");
                        yb_dun = "EPs";
                        yb_nan = "有功电度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + k.ToString("d2") + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                        yb_dl = (Convert.ToUInt32((ybds.Substring(598 + k * 4, 2) + ybds.Substring(600 + k * 4, 2) + ybds.Substring(594 + k * 4, 2) + ybds.Substring(596 + k * 4, 2)), 16) * 0.1).ToString("f2");
                        yb_dun = "EQs";
                        yb_nan = "无功电度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + k.ToString("d2") + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    
                    break;
                // Three-phase layout read one register after another from character 6: voltages,
                // currents, active and reactive power per phase, power factors, frequency, two
                // 32-bit energy counters, then line voltages, "I0" and six THD values. Every row
                // uses the plain yb_id.
                case "DTM730":
                    // Voltage rows: the four hex digits are read unsigned and scaled by 0.01 and
                    // pt, so raw 22000 with pt 1 gives 220.00.
                    yb_dl = (Convert.ToInt64((ybds.Substring(6, 2) + ybds.Substring(8, 2)), 16) * 0.01 * pt).ToString("f2");//Va
                    yb_dun = "Va";
                    yb_nan = "A相电压";
                    sql_shuzu = "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    yb_dl = (Convert.ToInt64((ybds.Substring(10, 2) + ybds.Substring(12, 2)), 16) * 0.01 * pt).ToString("f2");//Vb
                    yb_dun = "Vb";
                    yb_nan = "B相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(14, 2) + ybds.Substring(16, 2)), 16) * 0.01 * pt).ToString("f2");//Vc
                    yb_dun = "Vc";
                    yb_nan = "C相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Current rows: raw × 0.001 × ct, so raw 5000 with ct 20 gives 100.00.
                    yb_dl = (Convert.ToInt64((ybds.Substring(18, 2) + ybds.Substring(20, 2)), 16) * 0.001 * ct).ToString("f2");//Ia
                    yb_dun = "Ia";
                    yb_nan = "A相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(22, 2) + ybds.Substring(24, 2)), 16) * 0.001 * ct).ToString("f2");//Ib
                    yb_dun = "Ib";
                    yb_nan = "B相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(26, 2) + ybds.Substring(28, 2)), 16) * 0.001 * ct).ToString("f2");//Ic
                    yb_dun = "Ic";
                    yb_nan = "C相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Power fields go through Convert.ToInt16 with base 16, which reads the 16
                    // bits as two's complement: "FF9C" is -100 and, with ct 1 and pt 1, gives
                    // -10.00. "03E8" gives 1000 × 0.1 = 100.00 before the ratios.
                    yb_dl = (Convert.ToInt16((ybds.Substring(30, 2) + ybds.Substring(32, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Pa
                    yb_dun = "Pa";
                    yb_nan = "A相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(34, 2) + ybds.Substring(36, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Pb
                    yb_dun = "Pb";
                    yb_nan = "B相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(38, 2) + ybds.Substring(40, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Pc
                    yb_dun = "Pc";
                    yb_nan = "C相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Reactive power uses the same signed read and the same ct × pt scaling as
                    // active power, at characters 42, 46 and 50.
                    yb_dl = (Convert.ToInt16((ybds.Substring(42, 2) + ybds.Substring(44, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Qa
                    yb_dun = "Qa";
                    yb_nan = "A相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(46, 2) + ybds.Substring(48, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Qb
                    yb_dun = "Qb";
                    yb_nan = "B相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(50, 2) + ybds.Substring(52, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Qc
                    yb_dun = "Qc";
                    yb_nan = "C相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Power factors are signed × 0.001 with no ratio: "03E8" gives 1.00 and "FC18"
                    // (-1000) gives -1.00.
                    yb_dl = (Convert.ToInt16((ybds.Substring(54, 2) + ybds.Substring(56, 2)), 16) * 0.001).ToString("f2");//Pfa
                    yb_dun = "Pfa";
                    yb_nan = "A相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(58, 2) + ybds.Substring(60, 2)), 16) * 0.001).ToString("f2");//Pfb
                    yb_dun = "Pfb";
                    yb_nan = "B相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(62, 2) + ybds.Substring(64, 2)), 16) * 0.001).ToString("f2");//Pfc
                    yb_dun = "Pfc";
                    yb_nan = "C相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Frequency is unsigned × 0.01, so "1388" (5000) gives 50.00.
                    yb_dl = (Convert.ToUInt16((ybds.Substring(66, 2) + ybds.Substring(68, 2)), 16) * 0.01).ToString("f2");//Fr
                    yb_dun = "Fr";
                    yb_nan = "频率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Energy is a 32-bit unsigned pair with characters 74 to 77 placed first,
                    // scaled by 0.1 without ct or pt; yb_shuju reads the same characters for
                    // "DTM734".
                    yb_dl = (Convert.ToUInt32((ybds.Substring(74, 2) + ybds.Substring(76, 2) + ybds.Substring(70, 2) + ybds.Substring(72, 2)), 16) * 0.1).ToString("f2");
                    //EPS
                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The second counter, characters 78 to 85, is assembled the same way;
                    // characters 86 to 93 are not read.
                    yb_dl = (Convert.ToUInt32((ybds.Substring(82, 2) + ybds.Substring(84, 2) + ybds.Substring(78, 2) + ybds.Substring(80, 2)), 16) * 0.1).ToString("f2");
                    //EQS
                    yb_dun = "EQs";
                    yb_nan = "无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    //新增相线电压
                    yb_dl = (Convert.ToUInt64((ybds.Substring(94, 2) + ybds.Substring(96, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vab";
                    yb_nan = "A-B线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Line voltages are at characters 94, 98 and 102 (this read is the second),
                    // unsigned and scaled by 0.01 × pt like the phase voltages.
                    yb_dl = (Convert.ToUInt64((ybds.Substring(98, 2) + ybds.Substring(100, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vbc";
                    yb_nan = "B-C线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(102, 2) + ybds.Substring(104, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vca";
                    yb_nan = "C-A线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // "I0" is scaled like the phase currents, × 0.001 × ct.
                    yb_dl = (Convert.ToUInt16((ybds.Substring(106, 2) + ybds.Substring(108, 2)), 16) * 0.001 * ct).ToString("f2");//I0
                    yb_dun = "I0";
                    yb_nan = "零序电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The six THD rows, characters 110 to 133, are unsigned × 0.1 with no ratio,
                    // so raw 35 gives 3.50.
                    yb_dl = (Convert.ToUInt16((ybds.Substring(110, 2) + ybds.Substring(112, 2)), 16) * 0.1).ToString("f2");//VaTHD
                    yb_dun = "VaT";
                    yb_nan = "A相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(114, 2) + ybds.Substring(116, 2)), 16) * 0.1).ToString("f2");//VbTHD
                    yb_dun = "VbT";
                    yb_nan = "B相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(118, 2) + ybds.Substring(120, 2)), 16) * 0.1).ToString("f2");//VcTHD
                    yb_dun = "VcT";
                    yb_nan = "C相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(122, 2) + ybds.Substring(124, 2)), 16) * 0.1).ToString("f2");//IaTHD
                    yb_dun = "IaT";
                    yb_nan = "A相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(126, 2) + ybds.Substring(128, 2)), 16) * 0.1).ToString("f2");//IbTHD
                    yb_dun = "IbT";
                    yb_nan = "B相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(130, 2) + ybds.Substring(132, 2)), 16) * 0.1).ToString("f2");//IcTHD
                    yb_dun = "IcT";
                    yb_nan = "C相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    break;

                // Repeats the first 18 rows of "DTM730" at the same offsets, from "Va" at 6 to
                // "EQs" at 78. It then adds one total power-factor row from characters 118 to 125
                // instead of the line-voltage, "I0" and THD rows.
                case "DTM734":
                    yb_dl = (Convert.ToInt64((ybds.Substring(6, 2) + ybds.Substring(8, 2)), 16) * 0.01 * pt).ToString("f2");//Va
                    yb_dun = "Va";
                    yb_nan = "A相电压";
                    sql_shuzu = "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    yb_dl = (Convert.ToInt64((ybds.Substring(10, 2) + ybds.Substring(12, 2)), 16) * 0.01 * pt).ToString("f2");//Vb
                    yb_dun = "Vb";
                    yb_nan = "B相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(14, 2) + ybds.Substring(16, 2)), 16) * 0.01 * pt).ToString("f2");//Vc
                    yb_dun = "Vc";
                    yb_nan = "C相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(18, 2) + ybds.Substring(20, 2)), 16) * 0.001 * ct).ToString("f2");//Ia
                    yb_dun = "Ia";
                    yb_nan = "A相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(22, 2) + ybds.Substring(24, 2)), 16) * 0.001 * ct).ToString("f2");//Ib
                    yb_dun = "Ib";
                    yb_nan = "B相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(26, 2) + ybds.Substring(28, 2)), 16) * 0.001 * ct).ToString("f2");//Ic
                    yb_dun = "Ic";
                    yb_nan = "C相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    // As for "DTM730", the per-phase power fields are signed 16-bit and multiplied
                    // by both ct and pt, so raw 100 with ct 20 and pt 10 gives 2000.00.
                    yb_dl = (Convert.ToInt16((ybds.Substring(30, 2) + ybds.Substring(32, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Pa
                    yb_dun = "Pa";
                    yb_nan = "A相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(34, 2) + ybds.Substring(36, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Pb
                    yb_dun = "Pb";
                    yb_nan = "B相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(38, 2) + ybds.Substring(40, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Pc
                    yb_dun = "Pc";
                    yb_nan = "C相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(42, 2) + ybds.Substring(44, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Qa
                    yb_dun = "Qa";
                    yb_nan = "A相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(46, 2) + ybds.Substring(48, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Qb
                    yb_dun = "Qb";
                    yb_nan = "B相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(50, 2) + ybds.Substring(52, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Qc
                    yb_dun = "Qc";
                    yb_nan = "C相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(54, 2) + ybds.Substring(56, 2)), 16) * 0.001).ToString("f2");//Pfa
                    yb_dun = "Pfa";
                    yb_nan = "A相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(58, 2) + ybds.Substring(60, 2)), 16) * 0.001).ToString("f2");//Pfb
                    yb_dun = "Pfb";
                    yb_nan = "B相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(62, 2) + ybds.Substring(64, 2)), 16) * 0.001).ToString("f2");//Pfc
                    yb_dun = "Pfc";
                    yb_nan = "C相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(66, 2) + ybds.Substring(68, 2)), 16) * 0.01).ToString("f2");//Fr
                    yb_dun = "Fr";
                    yb_nan = "频率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The same energy pair yb_shuju returns for this model, scaled here by 0.1
                    // only and formatted with two decimals.
                    yb_dl = (Convert.ToUInt32((ybds.Substring(74, 2) + ybds.Substring(76, 2) + ybds.Substring(70, 2) + ybds.Substring(72, 2)), 16) * 0.1).ToString("f2");
                    //EPS
                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(82, 2) + ybds.Substring(84, 2) + ybds.Substring(78, 2) + ybds.Substring(80, 2)), 16) * 0.1).ToString("f2");
                    //EQS
                    yb_dun = "EQs";
                    yb_nan = "无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    //补充功率因素
                    yb_dl = (Convert.ToUInt32((ybds.Substring(122, 2) + ybds.Substring(124, 2) + ybds.Substring(118, 2) + ybds.Substring(120, 2)), 16) * 0.001).ToString("f2");
                    //PFs
                    yb_dun = "Pfs";
                    // The "Pfs" value read above is a 32-bit pair from characters 118 to 125 with
                    // 122 to 125 first, read unsigned and scaled by 0.001.
                    yb_nan = "功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    break;

                // Single-phase layout starting with current: current at 6, voltage at 10, active
                // power at 14, reactive power at 18, power factor at 22 and frequency at 26, then
                // two 32-bit energy counters at 38 and 46; characters 30 to 37 are not read.
                case "DTM710810860":
                    yb_dl = (Convert.ToInt64((ybds.Substring(6, 2) + ybds.Substring(8, 2)), 16) * 0.001 * ct).ToString("f2");//Ia
                    yb_dun = "Ia";
                    yb_nan = "A相电流";
                    sql_shuzu = "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(10, 2) + ybds.Substring(12, 2)), 16) * 0.01 * pt).ToString("f2");//Va
                    yb_dun = "Va";
                    yb_nan = "A相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Active and reactive power are signed 16-bit reads multiplied by 0.1, ct and
                    // pt, the same as in the three-phase models.
                    yb_dl = (Convert.ToInt16((ybds.Substring(14, 2) + ybds.Substring(16, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Pa
                    yb_dun = "Pa";
                    yb_nan = "A相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(18, 2) + ybds.Substring(20, 2)), 16) * 0.1 * ct * pt).ToString("f2");//Qa
                    yb_dun = "Qa";
                    yb_nan = "A相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Convert.ToInt64 reads these four digits as unsigned, so "03E8" gives 1.00
                    // and the largest field "FFFF" gives 65.54.
                    yb_dl = (Convert.ToInt64((ybds.Substring(22, 2) + ybds.Substring(24, 2)), 16) * 0.001).ToString("f2");//Pfs
                    yb_dun = "Pfs";
                    yb_nan = "功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(26, 2) + ybds.Substring(28, 2)), 16) * 0.01).ToString("f2");//Fr
                    yb_dun = "Fr";
                    yb_nan = "频率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The energy pair at characters 38 to 45 is the one yb_shuju reads for this
                    // model, with 42 to 45 placed first.
                    yb_dl = (Convert.ToUInt32((ybds.Substring(42, 2) + ybds.Substring(44, 2) + ybds.Substring(38, 2) + ybds.Substring(40, 2)), 16) * 0.1).ToString("f2");
                    //EPS
                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(50, 2) + ybds.Substring(52, 2) + ybds.Substring(46, 2) + ybds.Substring(48, 2)), 16) * 0.1).ToString("f2");
                    //EQS
                    yb_dun = "EQs";
                    yb_nan = "无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    
                    break;
                // Three-phase layout with gaps: voltages at 6, 10 and 14, currents at 30, 34 and
                // 38, a total power factor at 58, phase power factors at 110 to 121 and energy
                // counters at 126 and 134. Characters between these fields are skipped, and no
                // power rows are produced.
                case "DTS863":
                    yb_dl = (Convert.ToInt64((ybds.Substring(6, 2) + ybds.Substring(8, 2)), 16) * 0.01 * pt).ToString("f2");//Va
                    yb_dun = "Va";
                    yb_nan = "A相电压";
                    sql_shuzu = "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    yb_dl = (Convert.ToInt64((ybds.Substring(10, 2) + ybds.Substring(12, 2)), 16) * 0.01 * pt).ToString("f2");//Vb
                    yb_dun = "Vb";
                    yb_nan = "B相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(14, 2) + ybds.Substring(16, 2)), 16) * 0.01 * pt).ToString("f2");//Vc
                    yb_dun = "Vc";
                    yb_nan = "C相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Currents start at character 30, skipping characters 18 to 29 after the
                    // voltages.
                    yb_dl = (Convert.ToInt64((ybds.Substring(30, 2) + ybds.Substring(32, 2)), 16) * 0.001 * ct).ToString("f2");//Ia
                    yb_dun = "Ia";
                    yb_nan = "A相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(34, 2) + ybds.Substring(36, 2)), 16) * 0.001 * ct).ToString("f2");//Ib
                    yb_dun = "Ib";
                    yb_nan = "B相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt64((ybds.Substring(38, 2) + ybds.Substring(40, 2)), 16) * 0.001 * ct).ToString("f2");//Ic
                    yb_dun = "Ic";
                    yb_nan = "C相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(58, 2) + ybds.Substring(60, 2)), 16) * 0.001).ToString("f2");//Pfs
                    yb_dun = "Pfs";
                    yb_nan = "功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The phase power factors are read from 110, 114 and 118, well after the total
                    // at 58; all four are signed × 0.001.
                    yb_dl = (Convert.ToInt16((ybds.Substring(110, 2) + ybds.Substring(112, 2)), 16) * 0.001).ToString("f2");//Pfa
                    yb_dun = "Pfa";
                    yb_nan = "A相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(114, 2) + ybds.Substring(116, 2)), 16) * 0.001).ToString("f2");//Pfb
                    yb_dun = "Pfb";
                    yb_nan = "B相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(118, 2) + ybds.Substring(120, 2)), 16) * 0.001).ToString("f2");//Pfc
                    yb_dun = "Pfc";
                    yb_nan = "C相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The active energy pair is the one yb_shuju returns for this model; the
                    // reactive pair follows at 134 to 141 in the same word order.
                    yb_dl = (Convert.ToUInt32((ybds.Substring(130, 2) + ybds.Substring(132, 2) + ybds.Substring(126, 2) + ybds.Substring(128, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(138, 2) + ybds.Substring(140, 2) + ybds.Substring(134, 2) + ybds.Substring(136, 2)), 16) * 0.1).ToString("f2");
                    //EQS
                    yb_dun = "EQs";
                    yb_nan = "无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    break;

                // Full three-phase layout: phase and line voltages at 6 to 29, currents at 30 to
                // 41, 32-bit totals for active and reactive power at 42 and 50, then total and
                // per-phase values from 58. Frequency is at 98, six 32-bit energy counters run
                // from 102 to 149, and THD, demand, unbalance and factor rows fill 158 to 241.
                // Characters 150 to 157 are not read.
                case "DTM820830":
                    yb_dl = (Convert.ToUInt64((ybds.Substring(6, 2) + ybds.Substring(8, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Va";
                    yb_nan = "A相电压";
                    sql_shuzu = "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(10, 2) + ybds.Substring(12, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vb";
                    yb_nan = "B相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(14, 2) + ybds.Substring(16, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vc";
                    yb_nan = "C相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Line voltages here come before the currents, at 18, 22 and 26, and use the
                    // same 0.01 × pt scaling as the phase voltages.
                    yb_dl = (Convert.ToUInt64((ybds.Substring(18, 2) + ybds.Substring(20, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vab";
                    yb_nan = "A-B线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(22, 2) + ybds.Substring(24, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vbc";
                    yb_nan = "B-C线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(26, 2) + ybds.Substring(28, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vca";
                    yb_nan = "C-A线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(30, 2) + ybds.Substring(32, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ia";
                    yb_nan = "A相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(34, 2) + ybds.Substring(36, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ib";
                    yb_nan = "B相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(38, 2) + ybds.Substring(40, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ic";
                    yb_nan = "C相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Totals are 32-bit signed pairs with the second register first, via
                    // Convert.ToInt32 with base 16. Example: text "FFF6FFFF" at 42 becomes
                    // "FFFFFFF6", which is -10 and gives -1.00 with ct and pt of 1.
                    yb_dl = (Convert.ToInt32((ybds.Substring(46, 2) + ybds.Substring(48, 2) + ybds.Substring(42, 2) + ybds.Substring(44, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Ps";
                    yb_nan = "有功功率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt32((ybds.Substring(54, 2) + ybds.Substring(56, 2) + ybds.Substring(50, 2) + ybds.Substring(52, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qs";
                    yb_nan = "无功功率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The total power factor is signed × 0.001 with no ratio; the per-phase powers
                    // that follow start at 62.
                    yb_dl = (Convert.ToInt16((ybds.Substring(58, 2) + ybds.Substring(60, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfs";
                    yb_nan = "功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(62, 2) + ybds.Substring(64, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pa";
                    yb_nan = "A相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(66, 2) + ybds.Substring(68, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pb";
                    yb_nan = "B相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(70, 2) + ybds.Substring(72, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pc";
                    yb_nan = "C相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(74, 2) + ybds.Substring(76, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qa";
                    yb_nan = "A相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(78, 2) + ybds.Substring(80, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qb";
                    yb_nan = "B相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(82, 2) + ybds.Substring(84, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qc";
                    yb_nan = "C相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(86, 2) + ybds.Substring(88, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfa";
                    yb_nan = "A相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(90, 2) + ybds.Substring(92, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfb";
                    yb_nan = "B相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(94, 2) + ybds.Substring(96, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfc";
                    yb_nan = "C相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(98, 2) + ybds.Substring(100, 2)), 16) * 0.01).ToString("f2");
                    yb_dun = "Fr";
                    yb_nan = "频率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The six energy counters are unsigned 32-bit pairs, each with its second
                    // register first; characters 102 to 109 are the ones yb_shuju reads for
                    // "DTM840B".
                    yb_dl = (Convert.ToUInt32((ybds.Substring(106, 2) + ybds.Substring(108, 2) + ybds.Substring(102, 2) + ybds.Substring(104, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(114, 2) + ybds.Substring(116, 2) + ybds.Substring(110, 2) + ybds.Substring(112, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "EQs";
                    yb_nan = "无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The four directional counters at 118, 126, 134 and 142 are scaled like the
                    // totals, by 0.1 with no ratio.
                    yb_dl = (Convert.ToUInt32((ybds.Substring(122, 2) + ybds.Substring(124, 2) + ybds.Substring(118, 2) + ybds.Substring(120, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IW";
                    yb_nan = "输入有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(130, 2) + ybds.Substring(132, 2) + ybds.Substring(126, 2) + ybds.Substring(128, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "OW";
                    yb_nan = "输出有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(138, 2) + ybds.Substring(140, 2) + ybds.Substring(134, 2) + ybds.Substring(136, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IQ";
                    yb_nan = "输入无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(146, 2) + ybds.Substring(148, 2) + ybds.Substring(142, 2) + ybds.Substring(144, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "OQ";
                    yb_nan = "输出无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // THD rows start at 158 after the skipped characters 150 to 157, unsigned ×
                    // 0.1.
                    yb_dl = (Convert.ToUInt16((ybds.Substring(158, 2) + ybds.Substring(160, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VaT";
                    yb_nan = "A相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(162, 2) + ybds.Substring(164, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VbT";
                    yb_nan = "B相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(166, 2) + ybds.Substring(168, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VcT";
                    yb_nan = "C相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(170, 2) + ybds.Substring(172, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IaT";
                    yb_nan = "A相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(174, 2) + ybds.Substring(176, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IbT";
                    yb_nan = "B相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(178, 2) + ybds.Substring(180, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IcT";
                    yb_nan = "C相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // "I0" at 182 is scaled like a phase current, × 0.001 × ct.
                    yb_dl = (Convert.ToUInt16((ybds.Substring(182, 2) + ybds.Substring(184, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "I0";
                    yb_nan = "零序电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The three demand rows at 186, 190 and 194 are unsigned and scaled like
                    // power, × 0.1 × ct × pt, so raw 100 with ct 20 and pt 1 gives 200.00.
                    yb_dl = (Convert.ToUInt16((ybds.Substring(186, 2) + ybds.Substring(188, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pde";
                    yb_nan = "有功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(190, 2) + ybds.Substring(192, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qde";
                    yb_nan = "无功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(194, 2) + ybds.Substring(196, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "De";
                    yb_nan = "总需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The remaining rows from 198 to 241 are unsigned × 0.1 with no ratio; raw 15
                    // gives 1.50.
                    yb_dl = (Convert.ToUInt16((ybds.Substring(198, 2) + ybds.Substring(200, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Ubphl";
                    yb_nan = "电压不平衡率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(202, 2) + ybds.Substring(204, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Ibphl";
                    yb_nan = "电流不平衡率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(206, 2) + ybds.Substring(208, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VaBF";
                    yb_nan = "A相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(210, 2) + ybds.Substring(212, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VbBF";
                    yb_nan = "B相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(214, 2) + ybds.Substring(216, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VcBF";
                    yb_nan = "C相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(218, 2) + ybds.Substring(220, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Adhys";
                    yb_nan = "A相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(222, 2) + ybds.Substring(224, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Bdhys";
                    yb_nan = "B相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(226, 2) + ybds.Substring(228, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Cdhys";
                    yb_nan = "C相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(230, 2) + ybds.Substring(232, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IaK";
                    yb_nan = "A相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(234, 2) + ybds.Substring(236, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IbK";
                    yb_nan = "B相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(238, 2) + ybds.Substring(240, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IcK";
                    yb_nan = "C相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    break;

                // Produces the "DTM820830" rows at the same offsets, then a residual-current row
                // at 242 and three temperature rows at 246, 250 and 254.
                case "DTM830B":
                    yb_dl = (Convert.ToUInt64((ybds.Substring(6, 2) + ybds.Substring(8, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Va";
                    yb_nan = "A相电压";
                    sql_shuzu = "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(10, 2) + ybds.Substring(12, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vb";
                    yb_nan = "B相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(14, 2) + ybds.Substring(16, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vc";
                    yb_nan = "C相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(18, 2) + ybds.Substring(20, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vab";
                    yb_nan = "A-B线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(22, 2) + ybds.Substring(24, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vbc";
                    yb_nan = "B-C线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(26, 2) + ybds.Substring(28, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vca";
                    yb_nan = "C-A线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(30, 2) + ybds.Substring(32, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ia";
                    yb_nan = "A相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(34, 2) + ybds.Substring(36, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ib";
                    yb_nan = "B相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(38, 2) + ybds.Substring(40, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ic";
                    yb_nan = "C相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // As in "DTM820830", total active and reactive power are signed 32-bit pairs
                    // with the second register first, multiplied by 0.1, ct and pt.
                    yb_dl = (Convert.ToInt32((ybds.Substring(46, 2) + ybds.Substring(48, 2) + ybds.Substring(42, 2) + ybds.Substring(44, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Ps";
                    yb_nan = "有功功率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt32((ybds.Substring(54, 2) + ybds.Substring(56, 2) + ybds.Substring(50, 2) + ybds.Substring(52, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qs";
                    yb_nan = "无功功率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(58, 2) + ybds.Substring(60, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfs";
                    yb_nan = "功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(62, 2) + ybds.Substring(64, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pa";
                    yb_nan = "A相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(66, 2) + ybds.Substring(68, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pb";
                    yb_nan = "B相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(70, 2) + ybds.Substring(72, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pc";
                    yb_nan = "C相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(74, 2) + ybds.Substring(76, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qa";
                    yb_nan = "A相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(78, 2) + ybds.Substring(80, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qb";
                    yb_nan = "B相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(82, 2) + ybds.Substring(84, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qc";
                    yb_nan = "C相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(86, 2) + ybds.Substring(88, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfa";
                    yb_nan = "A相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(90, 2) + ybds.Substring(92, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfb";
                    yb_nan = "B相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(94, 2) + ybds.Substring(96, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfc";
                    yb_nan = "C相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(98, 2) + ybds.Substring(100, 2)), 16) * 0.01).ToString("f2");
                    yb_dun = "Fr";
                    yb_nan = "频率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(106, 2) + ybds.Substring(108, 2) + ybds.Substring(102, 2) + ybds.Substring(104, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(114, 2) + ybds.Substring(116, 2) + ybds.Substring(110, 2) + ybds.Substring(112, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "EQs";
                    yb_nan = "无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(122, 2) + ybds.Substring(124, 2) + ybds.Substring(118, 2) + ybds.Substring(120, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IW";
                    yb_nan = "输入有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(130, 2) + ybds.Substring(132, 2) + ybds.Substring(126, 2) + ybds.Substring(128, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "OW";
                    yb_nan = "输出有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(138, 2) + ybds.Substring(140, 2) + ybds.Substring(134, 2) + ybds.Substring(136, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IQ";
                    yb_nan = "输入无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(146, 2) + ybds.Substring(148, 2) + ybds.Substring(142, 2) + ybds.Substring(144, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "OQ";
                    yb_nan = "输出无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(158, 2) + ybds.Substring(160, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VaT";
                    yb_nan = "A相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(162, 2) + ybds.Substring(164, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VbT";
                    yb_nan = "B相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(166, 2) + ybds.Substring(168, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VcT";
                    yb_nan = "C相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(170, 2) + ybds.Substring(172, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IaT";
                    yb_nan = "A相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(174, 2) + ybds.Substring(176, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IbT";
                    yb_nan = "B相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(178, 2) + ybds.Substring(180, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IcT";
                    yb_nan = "C相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(182, 2) + ybds.Substring(184, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "I0";
                    yb_nan = "零序电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(186, 2) + ybds.Substring(188, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pde";
                    yb_nan = "有功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(190, 2) + ybds.Substring(192, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qde";
                    yb_nan = "无功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(194, 2) + ybds.Substring(196, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "De";
                    yb_nan = "总需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(198, 2) + ybds.Substring(200, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Ubphl";
                    yb_nan = "电压不平衡率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(202, 2) + ybds.Substring(204, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Ibphl";
                    yb_nan = "电流不平衡率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(206, 2) + ybds.Substring(208, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VaBF";
                    yb_nan = "A相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(210, 2) + ybds.Substring(212, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VbBF";
                    yb_nan = "B相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(214, 2) + ybds.Substring(216, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VcBF";
                    yb_nan = "C相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(218, 2) + ybds.Substring(220, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Adhys";
                    yb_nan = "A相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(222, 2) + ybds.Substring(224, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Bdhys";
                    yb_nan = "B相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(226, 2) + ybds.Substring(228, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Cdhys";
                    yb_nan = "C相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(230, 2) + ybds.Substring(232, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IaK";
                    yb_nan = "A相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(234, 2) + ybds.Substring(236, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IbK";
                    yb_nan = "B相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(238, 2) + ybds.Substring(240, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IcK";
                    yb_nan = "C相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The residual-current row is scaled by 0.001 with no ct, unlike the phase
                    // currents and "I0".
                    yb_dl = (Convert.ToUInt16((ybds.Substring(242, 2) + ybds.Substring(244, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "IR";
                    yb_nan = "剩余电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Temperatures are × 0.1: raw 253 gives 25.30. "T1" and "T2" are read
                    // unsigned.
                    yb_dl = (Convert.ToUInt16((ybds.Substring(246, 2) + ybds.Substring(248, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "T1";
                    yb_nan = "温度1";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(250, 2) + ybds.Substring(252, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "T2";
                    yb_nan = "温度2";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Only "T3" is read with Convert.ToInt16, so "FF9C" gives -10.00 for this row.
                    yb_dl = (Convert.ToInt16((ybds.Substring(254, 2) + ybds.Substring(256, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "T3";
                    yb_nan = "温度3";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    break;

                // Produces the "DTM830B" rows at the same offsets, through "T3" at 254, then six
                // demand rows from 266 to 289; characters 258 to 265 are not read.
                case "DTM840B":

                    yb_dl = (Convert.ToUInt64((ybds.Substring(6, 2) + ybds.Substring(8, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Va";
                    yb_nan = "A相电压";
                    sql_shuzu = "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(10, 2) + ybds.Substring(12, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vb";
                    yb_nan = "B相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(14, 2) + ybds.Substring(16, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vc";
                    yb_nan = "C相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(18, 2) + ybds.Substring(20, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vab";
                    yb_nan = "A-B线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(22, 2) + ybds.Substring(24, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vbc";
                    yb_nan = "B-C线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(26, 2) + ybds.Substring(28, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vca";
                    yb_nan = "C-A线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(30, 2) + ybds.Substring(32, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ia";
                    yb_nan = "A相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(34, 2) + ybds.Substring(36, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ib";
                    yb_nan = "B相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(38, 2) + ybds.Substring(40, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ic";
                    yb_nan = "C相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The 32-bit totals are signed with the second register first, the same
                    // decoding as "DTM820830" and "DTM830B".
                    yb_dl = (Convert.ToInt32((ybds.Substring(46, 2) + ybds.Substring(48, 2) + ybds.Substring(42, 2) + ybds.Substring(44, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Ps";
                    yb_nan = "有功功率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt32((ybds.Substring(54, 2) + ybds.Substring(56, 2) + ybds.Substring(50, 2) + ybds.Substring(52, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qs";
                    yb_nan = "无功功率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(58, 2) + ybds.Substring(60, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfs";
                    yb_nan = "功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(62, 2) + ybds.Substring(64, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pa";
                    yb_nan = "A相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(66, 2) + ybds.Substring(68, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pb";
                    yb_nan = "B相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(70, 2) + ybds.Substring(72, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pc";
                    yb_nan = "C相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(74, 2) + ybds.Substring(76, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qa";
                    yb_nan = "A相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(78, 2) + ybds.Substring(80, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qb";
                    yb_nan = "B相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(82, 2) + ybds.Substring(84, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qc";
                    yb_nan = "C相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(86, 2) + ybds.Substring(88, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfa";
                    yb_nan = "A相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(90, 2) + ybds.Substring(92, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfb";
                    yb_nan = "B相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(94, 2) + ybds.Substring(96, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfc";
                    yb_nan = "C相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(98, 2) + ybds.Substring(100, 2)), 16) * 0.01).ToString("f2");
                    yb_dun = "Fr";
                    yb_nan = "频率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // This pair, characters 102 to 109, is the value yb_shuju returns for
                    // "DTM840B", here formatted "f2" as row text.
                    yb_dl = (Convert.ToUInt32((ybds.Substring(106, 2) + ybds.Substring(108, 2) + ybds.Substring(102, 2) + ybds.Substring(104, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(114, 2) + ybds.Substring(116, 2) + ybds.Substring(110, 2) + ybds.Substring(112, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "EQs";
                    yb_nan = "无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(122, 2) + ybds.Substring(124, 2) + ybds.Substring(118, 2) + ybds.Substring(120, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IW";
                    yb_nan = "输入有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(130, 2) + ybds.Substring(132, 2) + ybds.Substring(126, 2) + ybds.Substring(128, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "OW";
                    yb_nan = "输出有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(138, 2) + ybds.Substring(140, 2) + ybds.Substring(134, 2) + ybds.Substring(136, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IQ";
                    yb_nan = "输入无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(146, 2) + ybds.Substring(148, 2) + ybds.Substring(142, 2) + ybds.Substring(144, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "OQ";
                    yb_nan = "输出无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(158, 2) + ybds.Substring(160, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VaT";
                    yb_nan = "A相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(162, 2) + ybds.Substring(164, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VbT";
                    yb_nan = "B相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(166, 2) + ybds.Substring(168, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VcT";
                    yb_nan = "C相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(170, 2) + ybds.Substring(172, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IaT";
                    yb_nan = "A相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(174, 2) + ybds.Substring(176, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IbT";
                    yb_nan = "B相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(178, 2) + ybds.Substring(180, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IcT";
                    yb_nan = "C相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(182, 2) + ybds.Substring(184, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "I0";
                    yb_nan = "零序电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(186, 2) + ybds.Substring(188, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pde";
                    yb_nan = "有功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(190, 2) + ybds.Substring(192, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qde";
                    yb_nan = "无功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(194, 2) + ybds.Substring(196, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "De";
                    yb_nan = "总需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(198, 2) + ybds.Substring(200, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Ubphl";
                    yb_nan = "电压不平衡率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(202, 2) + ybds.Substring(204, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Ibphl";
                    yb_nan = "电流不平衡率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(206, 2) + ybds.Substring(208, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VaBF";
                    yb_nan = "A相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(210, 2) + ybds.Substring(212, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VbBF";
                    yb_nan = "B相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(214, 2) + ybds.Substring(216, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VcBF";
                    yb_nan = "C相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(218, 2) + ybds.Substring(220, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Adhys";
                    yb_nan = "A相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(222, 2) + ybds.Substring(224, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Bdhys";
                    yb_nan = "B相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(226, 2) + ybds.Substring(228, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Cdhys";
                    yb_nan = "C相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(230, 2) + ybds.Substring(232, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IaK";
                    yb_nan = "A相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(234, 2) + ybds.Substring(236, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IbK";
                    yb_nan = "B相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(238, 2) + ybds.Substring(240, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IcK";
                    yb_nan = "C相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(242, 2) + ybds.Substring(244, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "IR";
                    yb_nan = "剩余电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(246, 2) + ybds.Substring(248, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "T1";
                    yb_nan = "温度1";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(250, 2) + ybds.Substring(252, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "T2";
                    yb_nan = "温度2";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(254, 2) + ybds.Substring(256, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "T3";
                    yb_nan = "温度3";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The six demand rows are unsigned 16-bit reads scaled like power, × 0.1 × ct
                    // × pt, so raw 100 with ct 20 and pt 1 gives 200.00.
                    yb_dl = (Convert.ToUInt16((ybds.Substring(266, 2) + ybds.Substring(268, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pxl";
                    yb_nan = "本月有功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(270, 2) + ybds.Substring(272, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qxl";
                    yb_nan = "本月无功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(274, 2) + ybds.Substring(276, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Zxl";
                    yb_nan = "本月总需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(278, 2) + ybds.Substring(280, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Psyxl";
                    yb_nan = "上月有功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(282, 2) + ybds.Substring(284, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qsyxl";
                    yb_nan = "上月无功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(286, 2) + ybds.Substring(288, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Zsyxl";
                    yb_nan = "上月总需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    break;

                // Produces the "DTM840B" rows at identical offsets, followed by up to twelve
                // optional rows for three attached slave units of four channels each. Each slave's
                // channel kinds come from one status byte, at characters 292, 296 and 300, the
                // second byte of the registers at 290, 294 and 298.
                case "DTM840B-ZC":
                    yb_dl = (Convert.ToUInt64((ybds.Substring(6, 2) + ybds.Substring(8, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Va";
                    yb_nan = "A相电压";
                    sql_shuzu = "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(10, 2) + ybds.Substring(12, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vb";
                    yb_nan = "B相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(14, 2) + ybds.Substring(16, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vc";
                    yb_nan = "C相电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(18, 2) + ybds.Substring(20, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vab";
                    yb_nan = "A-B线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(22, 2) + ybds.Substring(24, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vbc";
                    yb_nan = "B-C线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(26, 2) + ybds.Substring(28, 2)), 16) * 0.01 * pt).ToString("f2");
                    yb_dun = "Vca";
                    yb_nan = "C-A线电压";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(30, 2) + ybds.Substring(32, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ia";
                    yb_nan = "A相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(34, 2) + ybds.Substring(36, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ib";
                    yb_nan = "B相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt64((ybds.Substring(38, 2) + ybds.Substring(40, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "Ic";
                    yb_nan = "C相电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // The signed 32-bit totals and every fixed row down to "Zsyxl" are decoded
                    // exactly as in the "DTM840B" case.
                    yb_dl = (Convert.ToInt32((ybds.Substring(46, 2) + ybds.Substring(48, 2) + ybds.Substring(42, 2) + ybds.Substring(44, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Ps";
                    yb_nan = "有功功率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt32((ybds.Substring(54, 2) + ybds.Substring(56, 2) + ybds.Substring(50, 2) + ybds.Substring(52, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qs";
                    yb_nan = "无功功率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(58, 2) + ybds.Substring(60, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfs";
                    yb_nan = "功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(62, 2) + ybds.Substring(64, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pa";
                    yb_nan = "A相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(66, 2) + ybds.Substring(68, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pb";
                    yb_nan = "B相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(70, 2) + ybds.Substring(72, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pc";
                    yb_nan = "C相有功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(74, 2) + ybds.Substring(76, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qa";
                    yb_nan = "A相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(78, 2) + ybds.Substring(80, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qb";
                    yb_nan = "B相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(82, 2) + ybds.Substring(84, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qc";
                    yb_nan = "C相无功";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(86, 2) + ybds.Substring(88, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfa";
                    yb_nan = "A相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(90, 2) + ybds.Substring(92, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfb";
                    yb_nan = "B相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(94, 2) + ybds.Substring(96, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "Pfc";
                    yb_nan = "C相功率因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(98, 2) + ybds.Substring(100, 2)), 16) * 0.01).ToString("f2");
                    yb_dun = "Fr";
                    yb_nan = "频率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(106, 2) + ybds.Substring(108, 2) + ybds.Substring(102, 2) + ybds.Substring(104, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(114, 2) + ybds.Substring(116, 2) + ybds.Substring(110, 2) + ybds.Substring(112, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "EQs";
                    yb_nan = "无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(122, 2) + ybds.Substring(124, 2) + ybds.Substring(118, 2) + ybds.Substring(120, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IW";
                    yb_nan = "输入有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(130, 2) + ybds.Substring(132, 2) + ybds.Substring(126, 2) + ybds.Substring(128, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "OW";
                    yb_nan = "输出有功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(138, 2) + ybds.Substring(140, 2) + ybds.Substring(134, 2) + ybds.Substring(136, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IQ";
                    yb_nan = "输入无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt32((ybds.Substring(146, 2) + ybds.Substring(148, 2) + ybds.Substring(142, 2) + ybds.Substring(144, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "OQ";
                    yb_nan = "输出无功电度";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(158, 2) + ybds.Substring(160, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VaT";
                    yb_nan = "A相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(162, 2) + ybds.Substring(164, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VbT";
                    yb_nan = "B相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(166, 2) + ybds.Substring(168, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VcT";
                    yb_nan = "C相电压THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(170, 2) + ybds.Substring(172, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IaT";
                    yb_nan = "A相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(174, 2) + ybds.Substring(176, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IbT";
                    yb_nan = "B相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(178, 2) + ybds.Substring(180, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IcT";
                    yb_nan = "C相电流THD";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(182, 2) + ybds.Substring(184, 2)), 16) * 0.001 * ct).ToString("f2");
                    yb_dun = "I0";
                    yb_nan = "零序电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(186, 2) + ybds.Substring(188, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pde";
                    yb_nan = "有功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(190, 2) + ybds.Substring(192, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qde";
                    yb_nan = "无功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(194, 2) + ybds.Substring(196, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "De";
                    yb_nan = "总需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(198, 2) + ybds.Substring(200, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Ubphl";
                    yb_nan = "电压不平衡率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(202, 2) + ybds.Substring(204, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Ibphl";
                    yb_nan = "电流不平衡率";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(206, 2) + ybds.Substring(208, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VaBF";
                    yb_nan = "A相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(210, 2) + ybds.Substring(212, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VbBF";
                    yb_nan = "B相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(214, 2) + ybds.Substring(216, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "VcBF";
                    yb_nan = "C相电压波峰因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(218, 2) + ybds.Substring(220, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Adhys";
                    yb_nan = "A相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(222, 2) + ybds.Substring(224, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Bdhys";
                    yb_nan = "B相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(226, 2) + ybds.Substring(228, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "Cdhys";
                    yb_nan = "C相电话波形因数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(230, 2) + ybds.Substring(232, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IaK";
                    yb_nan = "A相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(234, 2) + ybds.Substring(236, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IbK";
                    yb_nan = "B相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(238, 2) + ybds.Substring(240, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "IcK";
                    yb_nan = "C相电流K系数";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(242, 2) + ybds.Substring(244, 2)), 16) * 0.001).ToString("f2");
                    yb_dun = "IR";
                    yb_nan = "剩余电流";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(246, 2) + ybds.Substring(248, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "T1";
                    yb_nan = "温度1";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(250, 2) + ybds.Substring(252, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "T2";
                    yb_nan = "温度2";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToInt16((ybds.Substring(254, 2) + ybds.Substring(256, 2)), 16) * 0.1).ToString("f2");
                    yb_dun = "T3";
                    yb_nan = "温度3";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(266, 2) + ybds.Substring(268, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Pxl";
                    yb_nan = "本月有功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(270, 2) + ybds.Substring(272, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qxl";
                    yb_nan = "本月无功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(274, 2) + ybds.Substring(276, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Zxl";
                    yb_nan = "本月总需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(278, 2) + ybds.Substring(280, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Psyxl";
                    yb_nan = "上月有功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(282, 2) + ybds.Substring(284, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Qsyxl";
                    yb_nan = "上月无功需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    yb_dl = (Convert.ToUInt16((ybds.Substring(286, 2) + ybds.Substring(288, 2)), 16) * 0.1 * ct * pt).ToString("f2");
                    yb_dun = "Zsyxl";
                    yb_nan = "上月总需量";
                    sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    // Each status byte holds four two-bit fields: channel 1 in bits 1 and 0, up to
                    // channel 4 in bits 7 and 6. yb_bits joins the higher bit, then the lower, so
                    // "01" adds a temperature row (× 0.1), "10" adds a residual-current row (×
                    // 0.001), and "00" or "11" adds nothing.
                    int RLH_byte = Convert.ToUInt16((ybds.Substring(292, 2)), 16);
                    int z_bit0 = getIntegerSomeBit(RLH_byte, 1); //取得第1位
                    int z_bit1 = getIntegerSomeBit(RLH_byte, 0); //取得第0位 
                    yb_bits = z_bit0.ToString() + z_bit1.ToString();
                    // The value for slave s, channel c is at 306 + 16(s - 1) + 4(c - 1): slave 1
                    // channel 1 at 306, slave 2 channel 1 at 322, slave 3 channel 4 at 350.
                    // Example: status 0x49 gives "01" for channel 1, "10" for channel 2, "00" for
                    // channel 3 and "01" for channel 4.
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(306, 2) + ybds.Substring(308, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "1-T1";
                        yb_nan = "从机1-1路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    // Both tests read the same two bits, so at most one of the two rows is added
                    // for a channel, and the value's scale depends on which one matches.
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(306, 2) + ybds.Substring(308, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "1-IR1";
                        yb_nan = "从机1-1路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }

                    // Channel 2 of slave 1 takes bits 3 and 2 of the same byte, with its value at
                    // characters 310 to 313.
                    int z_bit2 = getIntegerSomeBit(RLH_byte, 3);  //取得第3位
                    int z_bit3 = getIntegerSomeBit(RLH_byte, 2);  //取得第2位
                    yb_bits = z_bit2.ToString() + z_bit3.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(310, 2) + ybds.Substring(312, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "1-T2";
                        yb_nan = "从机1-2路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(310, 2) + ybds.Substring(312, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "1-IR2";
                        yb_nan = "从机1-2路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }

                    // Channel 3 of slave 1 takes bits 5 and 4, with its value at characters 314 to
                    // 317.
                    int z_bit4 = getIntegerSomeBit(RLH_byte, 5);  //取得第5位
                    int z_bit5 = getIntegerSomeBit(RLH_byte, 4);  //取得第4位
                    yb_bits = z_bit4.ToString() + z_bit5.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(314, 2) + ybds.Substring(316, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "1-T3";
                        yb_nan = "从机1-3路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(314, 2) + ybds.Substring(316, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "1-IR3";
                        yb_nan = "从机1-3路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    // Channel 4 of slave 1 takes bits 7 and 6, with its value at characters 318 to
                    // 321, the last slave 1 field.
                    int z_bit6 = getIntegerSomeBit(RLH_byte, 7);  //取得第7位
                    int z_bit7 = getIntegerSomeBit(RLH_byte, 6);  //取得第6位
                    yb_bits = z_bit6.ToString() + z_bit7.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(318, 2) + ybds.Substring(320, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "1-T4";
                        yb_nan = "从机1-4路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(318, 2) + ybds.Substring(320, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "1-IR4";
                        yb_nan = "从机1-4路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }

                    // RLH_byte is reused for slave 2. Every slave 1 check above has already read
                    // it, so overwriting it here must stay after the last slave 1 channel.
                    RLH_byte = Convert.ToUInt16((ybds.Substring(296, 2)), 16);
                    // Slave 2 repeats the slave 1 bit layout on the byte at character 296, with
                    // its four values at 322, 326, 330 and 334.
                    int z2_bit0 = getIntegerSomeBit(RLH_byte, 1); //取得第1位
                    int z2_bit1 = getIntegerSomeBit(RLH_byte, 0); //取得第0位 
                    yb_bits = z2_bit0.ToString() + z2_bit1.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(322, 2) + ybds.Substring(324, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "2-T1";
                        yb_nan = "从机2-1路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(322, 2) + ybds.Substring(324, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "2-IR1";
                        yb_nan = "从机2-1路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }

                    // Channel 2 of slave 2 takes bits 3 and 2, with its value at characters 326 to
                    // 329.
                    int z2_bit2 = getIntegerSomeBit(RLH_byte, 3);  //取得第3位
                    int z2_bit3 = getIntegerSomeBit(RLH_byte, 2);  //取得第2位
                    yb_bits = z2_bit2.ToString() + z2_bit3.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(326, 2) + ybds.Substring(328, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "2-T2";
                        yb_nan = "从机2-2路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(326, 2) + ybds.Substring(328, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "2-IR2";
                        yb_nan = "从机2-2路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }

                    // Channel 3 of slave 2 takes bits 5 and 4, with its value at characters 330 to
                    // 333.
                    int z2_bit4 = getIntegerSomeBit(RLH_byte, 5);  //取得第5位
                    int z2_bit5 = getIntegerSomeBit(RLH_byte, 4);  //取得第4位
                    yb_bits = z2_bit4.ToString() + z2_bit5.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(330, 2) + ybds.Substring(332, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "2-T3";
                        yb_nan = "从机2-3路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(330, 2) + ybds.Substring(332, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "2-IR3";
                        yb_nan = "从机2-3路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    // Channel 4 of slave 2 takes bits 7 and 6, with its value at characters 334 to
                    // 337.
                    int z2_bit6 = getIntegerSomeBit(RLH_byte, 7);  //取得第7位
                    int z2_bit7 = getIntegerSomeBit(RLH_byte, 6);  //取得第6位
                    yb_bits = z2_bit6.ToString() + z2_bit7.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(334, 2) + ybds.Substring(336, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "2-T4";
                        yb_nan = "从机2-4路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(334, 2) + ybds.Substring(336, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "2-IR4";
                        yb_nan = "从机2-4路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }

                    // RLH_byte is reused again for slave 3, after the last slave 2 check.
                    RLH_byte = Convert.ToUInt16((ybds.Substring(300, 2)), 16);
                    // Slave 3 uses the byte at character 300, with its four values at 338, 342,
                    // 346 and 350, the last characters this case reads.
                    int z3_bit0 = getIntegerSomeBit(RLH_byte, 1); //取得第1位
                    int z3_bit1 = getIntegerSomeBit(RLH_byte, 0); //取得第0位 
                    yb_bits = z3_bit0.ToString() + z3_bit1.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(338, 2) + ybds.Substring(340, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "3-T1";
                        yb_nan = "从机3-1路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(338, 2) + ybds.Substring(340, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "3-IR1";
                        yb_nan = "从机3-1路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }

                    // Channel 2 of slave 3 takes bits 3 and 2, with its value at characters 342 to
                    // 345.
                    int z3_bit2 = getIntegerSomeBit(RLH_byte, 3);  //取得第3位
                    int z3_bit3 = getIntegerSomeBit(RLH_byte, 2);  //取得第2位
                    yb_bits = z3_bit2.ToString() + z3_bit3.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(342, 2) + ybds.Substring(344, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "3-T2";
                        yb_nan = "从机3-2路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(342, 2) + ybds.Substring(344, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "3-IR2";
                        yb_nan = "从机3-2路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }

                    // Channel 3 of slave 3 takes bits 5 and 4, with its value at characters 346 to
                    // 349.
                    int z3_bit4 = getIntegerSomeBit(RLH_byte, 5);  //取得第5位
                    int z3_bit5 = getIntegerSomeBit(RLH_byte, 4);  //取得第4位
                    yb_bits = z3_bit4.ToString() + z3_bit5.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(346, 2) + ybds.Substring(348, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "3-T3";
                        yb_nan = "从机3-3路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(346, 2) + ybds.Substring(348, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "3-IR3";
                        yb_nan = "从机3-3路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    // Channel 4 of slave 3 takes bits 7 and 6, with its value at characters 350 to
                    // 353; a reply shorter than 354 characters throws here.
                    int z3_bit6 = getIntegerSomeBit(RLH_byte, 7);  //取得第7位
                    int z3_bit7 = getIntegerSomeBit(RLH_byte, 6);  //取得第6位
                    yb_bits = z3_bit6.ToString() + z3_bit7.ToString();
                    if (yb_bits == "01")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(350, 2) + ybds.Substring(352, 2)), 16) * 0.1).ToString("f2");

                        yb_dun = "3-T4";
                        yb_nan = "从机3-4路温度";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }
                    if (yb_bits == "10")
                    {
                        yb_dl = (Convert.ToUInt16((ybds.Substring(350, 2) + ybds.Substring(352, 2)), 16) * 0.001).ToString("f2");

                        yb_dun = "3-IR4";
                        yb_nan = "从机3-4路剩余电流";
                        sql_shuzu = sql_shuzu + ",('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";
                    }


                    break;
                // One active-energy row, decoded as in yb_shuju: bytes at 24 to 31, each less
                // 0x33, reversed and read as decimal. sql_shuzu is still "" here, so the result is
                // a single tuple with no leading comma.
                case "DLT645-1997":
                    yb_dl = (String.Format("{0:X2}", Convert.ToInt32(ybds.Substring(30, 2), 16) - 0x33) +
                                String.Format("{0:X2}", Convert.ToInt32(ybds.Substring(28, 2), 16) - 0x33) +
                                String.Format("{0:X2}", Convert.ToInt32(ybds.Substring(26, 2), 16) - 0x33) +
                                String.Format("{0:X2}", Convert.ToInt32(ybds.Substring(24, 2), 16) - 0x33));
                    // Example: reversed digits "00012345" give 12345 × 0.01 = 123.45, written as
                    // "123.45" by "f2"; ct and pt are not applied.
                    eps_zhi = Convert.ToUInt32(yb_dl) * 0.01;
                    yb_dl = eps_zhi.ToString("f2");

                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";


                    break;
                case "DLT645-2007":

                    // The 2007 frame has two more identifier bytes, so the same decoding reads
                    // characters 28 to 35.
                    yb_dl = (String.Format("{0:X2}", Convert.ToInt32(ybds.Substring(34, 2), 16) - 0x33) +
                                String.Format("{0:X2}", Convert.ToInt32(ybds.Substring(32, 2), 16) - 0x33) +
                                String.Format("{0:X2}", Convert.ToInt32(ybds.Substring(30, 2), 16) - 0x33) +
                                String.Format("{0:X2}", Convert.ToInt32(ybds.Substring(28, 2), 16) - 0x33));
                    // Same scaling and formatting as the 1997 case, so both protocols return one
                    // "EPs" tuple of the same shape.
                    eps_zhi = Convert.ToUInt32(yb_dl) * 0.01;
                    yb_dl = eps_zhi.ToString("f2");

                    yb_dun = "EPs";
                    yb_nan = "有功电度";
                    sql_shuzu = sql_shuzu + "('" + yb_id + "','" + time1 + "','" + yb_dl + "','" + yb_dun + "','" + yb_nan + "')";

                    break;
            }
            // Rows are joined with commas but the result has no leading or trailing comma, so it
            // can follow a VALUES keyword directly.
            return sql_shuzu;
        }
        
        /// <summary>
        /// Computes the Modbus CRC-16. The register starts at 0xFFFF, and each byte is XORed into
        /// its low end, followed by eight right shifts that XOR 0xA001 whenever the bit shifted out
        /// is 1. The result comes back as two bytes, low first, the order in which the CRC follows
        /// the data in a Modbus frame and in which yb_cm, yb_kz_cm and yb_xy write or compare it.
        /// </summary>
        private static byte[] crc16(byte[] data)
        {
            // An empty array throws an Exception carrying the message text instead of returning a
            // CRC.
            if (data.Length == 0)
                throw new Exception("调用CRC16校验算法,（低字节在前，高字节在后）时发生异常，异常信息：被校验的数组长度为0。");
            int _CRCREG = 0xFFFF;
            int _POLYNOM = 0xa001;
            for (byte i = 0; i < data.Length; i++)
            {
                // XOR at the low end, with right shifts and 0xA001, is the reflected form of the
                // Modbus polynomial, so bits are processed least significant first.
                _CRCREG ^= data[i];
                for (byte j = 0; j < 8; j++)
                {
                    byte bitout = (byte)(_CRCREG & 0x01);
                    _CRCREG >>= 1;
                    if (bitout == 1)
                        _CRCREG ^= _POLYNOM;
                }
            }
            // Masking with 0xFF and shifting right by 8 split the 16-bit register; low byte first
            // is what ByteToString then writes as the first two hex digits.
            return new byte[] { (byte)(_CRCREG & 0xFF), (byte)(_CRCREG >> 8) };
        }


        /// <summary>
        /// MODBUS byte-->byte[]
        /// 把文本格式的数据 转换到数组
        /// </summary>
        /// <param name="hexString">string</param>
        /// <returns></returns>
        private static byte[] strToHexByte(string hexString)
        {
            // Spaces are removed first, so "01 03" and "0103" produce the same bytes.
            hexString = hexString.Replace(" ", "");
            // An odd-length string gets a space appended so the length is even and the last single
            // digit forms a pair the loop below reaches.
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }
        /// <summary>
        /// byte[] ->string
        /// 字节转换为字符串
        /// </summary>
        /// <param name="InBytes">数组</param>
        /// <returns></returns>
        private static string ByteToString(byte[] InBytes)
        {
            // Each byte adds two characters, so the result is always twice the array length; an
            // empty array gives "".
            string ReturnStr = "";
            for (int i = 0; i < InBytes.Length; i++)
            {
                // "X2" writes two upper-case digits with a leading zero where needed, so { 0x0A,
                // 0xC5 } becomes "0AC5".
                ReturnStr += String.Format("{0:X2}", InBytes[i]);
            }
            return ReturnStr;
        }

        /// <summary>
        /// Returns bit number _Bit of _Resource as 0 or 1, counting from 0 at the least
        /// significant end. Example: 0x96 with _Bit 1 gives 0x96 &gt;&gt; 1 = 0x4B, then &amp; 1 =
        /// 1.
        /// </summary>
        public static int getIntegerSomeBit(int _Resource, int _Bit)
        {
            // The & 1 mask keeps only the shifted bit, so the result is always 0 or 1; yb_dyzl
            // passes bit numbers 0 to 7 of one status byte.
            return (_Resource >> _Bit) & 1;
        }
    }

    /// <summary>
    /// Starts the driver: "read" sends yb_cm's request to a meter and prints the address, the
    /// reading and the VALUES rows of its reply; "relay" sends yb_kz_cm's frame and prints the
    /// reply, or "表具无应答" when none came. A connection is host:port over TCP, or else a serial
    /// port name with an optional ",baud".
    /// </summary>
    class Program
    {
        public static int Main(string[] args)
        {
            // One driver instance serves both paths, since yibiao_dirver keeps no state between
            // calls.
            yibiao_dirver yb = new yibiao_dirver();
            // Relay mode needs exactly six arguments; read mode needs at least six, and a seventh
            // and eighth argument are taken as ct and pt.
            bool relay = args.Length == 6 && args[0] == "relay";
            // Anything else, including relay with extra arguments, prints the usage lines and
            // returns 1 without opening a connection.
            if (!relay && (args.Length < 6 || args[0] != "read"))
            {
                Console.WriteLine("用法: read <连接> <型号> <地址> <寄存器> <个数> [ct] [pt]");
                Console.WriteLine("      relay <连接> <型号> <地址> <继电器> <0|1>");
                Console.WriteLine("连接: host:port 或 串口名[,波特率]");
                return 1;
            }
            // tx_lx is computed on both paths but used only on the read path; relay mode hands the
            // model straight to yb_kz_cm.
            string tx_lx = yb.yb_lxcx(args[2]);
            // For reads args[3] to args[5] are address, start register and count; for relays they
            // are address, relay number and 0 or 1. The frame is built before the connection is
            // opened, inside tx_fs.
            string ybds = tx_fs(args[1], relay ? yb.yb_kz_cm(args[2], args[3], args[4], args[5]) : yb.yb_cm(tx_lx, args[3], args[4], args[5]));
            // tx_fs returns "" when no byte arrived before its timeouts, so an empty reply is
            // reported as no answer with exit code 1.
            if (ybds == "")
            {
                Console.WriteLine("表具无应答");
                return 1;
            }
            // The relay reply is printed as received, with no checksum check.
            if (relay)
            {
                Console.WriteLine(ybds);
                return 0;
            }
            // yb_dz reads a DL/T645 address behind the FE wake-up bytes; the other decoders read
            // the frame from its first 0x68.
            string yb_id = yb.yb_dz(tx_lx, ybds);
            // Only non-Modbus replies are stripped, since a Modbus reply from address 254 begins
            // with "FE" and would lose its address byte. Each pass removes one FE byte, however
            // many lead the reply.
            while (tx_lx != "MODBUS" && ybds.StartsWith("FE"))
                ybds = ybds.Substring(2);
            // A failed checksum prints the stripped reply and returns 1 before any value is
            // parsed.
            if (!yb.yb_xy(tx_lx, ybds))
            {
                Console.WriteLine("校验失败: " + ybds);
                return 1;
            }
            // ct and pt default to 1, so the ratio-scaled rows keep their raw scaling; int.Parse
            // accepts decimal text only and throws otherwise.
            int ct = args.Length > 6 ? int.Parse(args[6]) : 1;
            int pt = args.Length > 7 ? int.Parse(args[7]) : 1;
            // yb_id was read from the raw reply: three decimal digits for Modbus, 12 hex
            // characters for DL/T645.
            Console.WriteLine("地址: " + yb_id);
            // yb_shuju is keyed by model, not protocol; DL/T645 models still match because yb_lxcx
            // returns the same name for them.
            Console.WriteLine("电量: " + yb.yb_shuju(args[2], ybds).ToString("f2"));
            // time1 is the local time formatted "yyyy-MM-dd HH:mm:ss", and the same yb_id is used
            // as the id, or id prefix, of every row.
            Console.WriteLine(yb.yb_dyzl(args[2], ybds, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), yb_id, ct, pt));
            return 0;
        }

        /// <summary>
        /// Sends a hex frame and returns the reply as upper-case hex with no spaces: what arrives
        /// within about a second, until the line is quiet for 100 ms or closes. "" when nothing came.
        /// </summary>
        static string tx_fs(string lj, string tx_str)
        {
            // Convert.FromHexString throws on odd-length or non-hex text, so a malformed frame
            // fails before any connection is opened.
            byte[] data = Convert.FromHexString(tx_str);
            IDisposable tx_dk;
            Stream st;
            // Any colon in lj selects TCP; lj is split at colons and the first two pieces are
            // taken as host and port.
            if (lj.Contains(':'))
            {
                string[] hp = lj.Split(':');
                // The TcpClient constructor connects at once, so a refused or unknown host throws
                // here before anything is sent.
                TcpClient tcp = new TcpClient(hp[0], int.Parse(hp[1]));
                tx_dk = tcp;
                st = tcp.GetStream();
            }
            else
            {
                string[] pb = lj.Split(',');
                // Serial settings are the port name, an optional baud rate (9600 when absent), no
                // parity, 8 data bits and one stop bit.
                SerialPort sp = new SerialPort(pb[0], pb.Length > 1 ? int.Parse(pb[1]) : 9600, Parity.None, 8, StopBits.One);
                // The port is opened before BaseStream is taken, because SerialPort only provides
                // that stream while open.
                sp.Open();
                tx_dk = sp;
                st = sp.BaseStream;
            }
            // The using block disposes the TCP client or the serial port on every exit, including
            // the return inside it and any exception from Write or Read.
            using (tx_dk)
            {
                // The whole frame is written in one call before any read starts, so the reply
                // cannot be read before the request is sent.
                st.Write(data, 0, data.Length);
                MemoryStream rx = new MemoryStream();
                byte[] buf = new byte[512];
                int n;
                // The first read waits up to 1000 ms for the reply to begin.
                st.ReadTimeout = 1000;
                // A timeout ends the loop by throwing, so the catches below are the normal end of
                // a reply that does not close the connection.
                try
                {
                    // Read returns 0 only when a TCP peer closes its side; each nonzero chunk is
                    // appended to rx in arrival order.
                    while ((n = st.Read(buf, 0, buf.Length)) > 0)
                    {
                        rx.Write(buf, 0, n);
                        // After the first data the timeout drops to 100 ms, so a pause longer than
                        // that is taken as the end of the reply and whatever arrived is kept.
                        st.ReadTimeout = 100;
                    }
                }
                catch (IOException) { }
                catch (TimeoutException) { }
                // On a NetworkStream a timeout arrives as IOException and on a serial stream as
                // TimeoutException; both are caught above. Convert.ToHexString then gives upper
                // case with no separators, "" for an empty buffer.
                return Convert.ToHexString(rx.ToArray());
            }
        }
    }
}
