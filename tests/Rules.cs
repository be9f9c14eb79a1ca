/*
 * Checks the rules the jobs rest on: firmware to controller mapping, conversions, CSV export, the
 * counts file, the 5012 CRC and two error paths. Most tests call static helpers on plain data; the
 * last two build a Ui so that message boxes are answered and recorded.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace fae_tool.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class Rules
    {
        /// <summary>
        /// Compares both outputs, so a right mode with a wrong controller still fails.
        /// </summary>
        static void Assert_Mode(string fw, string controller_text, e_Mode mode, int controller)
        {
            int got_mode, got_controller;
            Function_Common.Check_Running_Mode(fw, out got_mode, out got_controller, controller_text);
            Assert.Equal((int)mode, got_mode);
            Assert.Equal(controller, got_controller);
        }

        [Fact]
        public void Check_Running_Mode_maps_the_firmware_revision()
        {
            // The revision prefix decides first; in the XYZ cases the controller text decides:
            // S510 gives 5901, 5008 gives 5008, and empty text gives the unknown mode and
            // controller.
            Assert_Mode("ECFM12.3", "", e_Mode.FW_Mode, 5012);
            Assert_Mode("E79RD3A1", "", e_Mode.FW_Mode, 5013);
            Assert_Mode("STA10000", "", e_Mode.FW_Mode, 5012);
            Assert_Mode("STN10000", "", e_Mode.FW_Mode, 5016);
            Assert_Mode("TTN10000", "", e_Mode.FW_Mode, 5016);
            Assert_Mode("TTS10000", "", e_Mode.FW_Mode, 5019);
            Assert_Mode("XYZ10000", "S510", e_Mode.FW_Mode, 5901);
            Assert_Mode("XYZ10000", "5008", e_Mode.FW_Mode, 5008);
            Assert_Mode("XYZ10000", "", e_Mode.Unknown_Mode, (int)e_Controller.Controller_Unknown);
        }

        [Fact]
        public void Common_converts_times_numbers_and_strings()
        {
            // 90061001 ms is 1 day (86400000 ms) plus 3661001 ms, which is 1 h, 1 min, 1 s and 1
            // ms.
            Assert.Equal("1_01:01:01.001", Common.Time_String(90061001));
            Assert.Equal(123u, Common.String_To_Uint("123"));
            // A 0x prefix reads as hex, a plain string as decimal, and empty text gives 0.
            Assert.Equal(31u, Common.String_To_Uint("0x1F"));
            Assert.Equal(0u, Common.String_To_Uint(""));
            Assert.Equal(0x78563412u, Common.Endian_Swap(0x12345678u));
            Assert.Equal((ushort)0x3412, Common.Endian_Swap((ushort)0x1234));
            // Reads 4 bytes from offset 1, skipping the x, and swaps each pair, so ABCD becomes
            // BADC.
            Assert.Equal("BADC", Common.Ata_String(Encoding.ASCII.GetBytes("xABCD"), 1, 4));
        }

        [Fact]
        public void Data_Grid_To_Csv_keeps_each_cell_one_field()
        {
            string file = Path.GetTempFileName();
            using (DataGridView grid = new DataGridView())
            {
                grid.Columns.Add("Name", "Name");
                grid.Columns.Add("Value", "Value");
                // A comma or a line break inside a cell would split a field or a line, so each
                // becomes a space.
                grid.Rows.Add("a,b", "1");
                grid.Rows.Add("c", "x" + Environment.NewLine + "y");

                Common.Data_Grid_To_Csv(grid, file);
            }
            // The file ends without a line break after the last row.
            Assert.Equal("Name,Value" + Environment.NewLine + "a b,1" + Environment.NewLine + "c,x y", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void Count_Record_saves_the_counts_to_its_own_file()
        {
            string file = Path.GetTempFileName();
            // The file starts with one zeroed erase record, a name that Add_Pass and Add_Fail
            // accept.
            File.WriteAllText(file, "{\"record\":[{\"name\":\"erase\",\"pass\":0,\"fail\":0,\"total\":0}]}");
            Count_Record counts = new Count_Record(file);

            Assert.True(counts.Add_Pass("erase"));
            Assert.True(counts.Add_Fail("erase"));
            Assert.Equal(1, counts.Get_Pass("erase"));
            Assert.Equal(1, counts.Get_Fail("erase"));
            // Total is pass plus fail, 1 + 1; Reset puts it back to 0.
            Assert.Equal(2, counts.Get_Total("erase"));
            Assert.True(counts.Reset("erase"));
            Assert.Equal(0, counts.Get_Total("erase"));
            File.Delete(file);
        }

        /// <summary>
        /// Reference CRC one bit at a time, most significant first: when crc's top bit differs from
        /// the data bit, the shifted crc is XORed with 0x04C11DB7; no reflection, no final XOR.
        /// </summary>
        static uint Crc_Bit_By_Bit(byte[] data, uint crc)
        {
            foreach (byte b in data)
            {
                for (int bit = 7; bit >= 0; bit--)
                {
                    bool top = ((crc >> 31) ^ (uint)((b >> bit) & 1)) != 0;
                    crc = top ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
                }
            }
            return crc;
        }

        [Fact]
        public void Get_Crc_5012_carries_the_crc_across_blocks()
        {
            byte[] check = new byte[12];
            Encoding.ASCII.GetBytes("123456789").CopyTo(check, 0);
            // The buffer has three zero bytes past the 9 counted, so only the count bounds what is
            // read.
            Assert.Equal(0x0376E6E7u, Function_5012.Get_Crc_5012(0xFFFFFFFF, check, 9));

            byte[] block = new byte[1300];
            for (int i = 0; i < block.Length; i++)
                block[i] = (byte)(i * 7 + 3);
            // 1300 bytes of a varied pattern with seed 0 must match the reference, across the
            // blocks the test name mentions.
            Assert.Equal(Crc_Bit_By_Bit(block, 0), Function_5012.Get_Crc_5012(0, block, 1300));
        }

        [Fact]
        public void Crypto_erase_fails_on_a_drive_without_it()
        {
            using (Ui ui = new Ui(Ui.Second))
            {
                // The second drive lacks crypto erase; called directly, Secure_Erase shows one
                // failure box and no confirmation.
                Function_Common.Secure_Erase(5, (int)e_Controller.Controller_Unknown, (int)e_FW_Interface.NVME_IF_NATIVE, (byte)e_SES.Crypto_Erase, ui.Form);

                Assert.Equal(new[] { "Secure Erase Fail" }, ui.Messages);
            }
        }

        [Fact]
        public void No_drives_give_no_buttons_and_an_empty_summary()
        {
            // An empty drives array gives no drive buttons, a disabled identify, bare labels and
            // no box.
            using (Ui ui = new Ui())
            {
                Assert.False(ui.Find<Button>("ui_ssd1").Visible);
                Assert.False(ui.Find<Button>("ui_identify").Enabled);
                Assert.Equal("MN : ", ui.Text_Of("ui_mn"));
                Assert.Equal("", ui.Text_Of("ui_size"));
                Assert.Empty(ui.Messages);
            }
        }
    }
}
