/*
 * Drives main_form as a user would: each test builds a Ui over one or two drives, clicks buttons
 * by control name, and reads labels, the SMART grid, a saved file or the texts of answered message
 * boxes. Rescan and secure erase finish after Click returns, so those tests pump the UI thread
 * with Wait_For or Run_For.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace fae_tool.Tests
{
    /// <summary>
    /// One test a job, through main_form's own controls.
    /// </summary>
    public class Jobs
    {
        [Fact]
        public void Start_scans_the_drives_and_shows_the_first_one()
        {
            // With two drives in the file, only two drive buttons show, and the first drive is
            // summarised without any click.
            using (Ui ui = new Ui(Ui.First, Ui.Second))
            {
                Assert.True(ui.Find<Button>("ui_ssd1").Visible);
                Assert.True(ui.Find<Button>("ui_ssd2").Visible);
                Assert.False(ui.Find<Button>("ui_ssd3").Visible);
                Assert.False(ui.Find<Button>("ui_ssd4").Visible);
                Assert.Equal("MN : TEST DRIVE ONE", ui.Text_Of("ui_mn").TrimEnd());
                // 1953525168 sectors of 512 bytes (lbads 9) are 1000204886016 bytes, 931.51 GiB,
                // shown without the fraction.
                Assert.Equal("Total : 931 GB", ui.Text_Of("ui_size"));
            }
        }

        [Fact]
        public void Rescan_shows_a_drive_added_to_the_file()
        {
            using (Ui ui = new Ui(Ui.First, Ui.Second))
            {
                // The later write time makes the scan read the file again; the third drive sits at
                // address 9.
                ui.Write_Drives(Ui.First, Ui.Second, Ui.Drive(9, "TEST DRIVE THREE", "SN-3", "T3.00", 1000, 9, 1, 300, 1, false, false, false));
                ui.Click("ui_rescan");
                // The test waits for the third button, and for ui_rescan to be enabled again,
                // before it checks the result.
                ui.Wait_For(() => ui.Find<Button>("ui_ssd3").Visible && ui.Find<Button>("ui_rescan").Enabled, "the rescan");
                Assert.False(ui.Find<Button>("ui_ssd4").Visible);
                // The new button must belong to the test's UI thread, not to a thread the scan ran
                // on.
                Assert.False(ui.Find<Button>("ui_ssd3").InvokeRequired);
            }
        }

        [Fact]
        public void Summary_shows_the_chosen_drive()
        {
            using (Ui ui = new Ui(Ui.First, Ui.Second))
            {
                ui.Click("ui_ssd2");

                Assert.Equal("MN : TEST DRIVE TWO", ui.Text_Of("ui_mn").TrimEnd());
                Assert.Equal("FW : T2.00", ui.Text_Of("ui_fr").TrimEnd());
                Assert.Equal("SN : SN-TWO-0002", ui.Text_Of("ui_sn").TrimEnd());
                // 62514774 sectors of 4096 bytes (lbads 12) are 256060514304 bytes, about 238.47
                // GiB.
                Assert.Equal("Total : 238 GB", ui.Text_Of("ui_size"));
                Assert.Equal("Power-On Time : 5678 (Hours)", ui.Text_Of("ui_poweron"));
                Assert.Equal("Endurance : 97 (%)", ui.Text_Of("ui_endurance"));
                Assert.True(ui.Find<Label>("ui_trim_feature").Visible);
                Assert.False(ui.Find<Label>("ui_crypto_feature").Visible);
                Assert.False(ui.Find<Label>("ui_dst_feature").Visible);

                // The second drive has trim only, so going back to the first must show the crypto
                // and self test labels again.
                ui.Click("ui_ssd1");

                Assert.True(ui.Find<Label>("ui_crypto_feature").Visible);
                Assert.True(ui.Find<Label>("ui_dst_feature").Visible);
            }
        }

        [Fact]
        public void Identify_lists_the_identify_data()
        {
            using (Ui ui = new Ui(Ui.First, Ui.Second))
            {
                ui.Click("ui_ssd2");
                ui.Click("ui_identify");

                // Column 1 holds the value; TrimEnd drops any padding after the string.
                Assert.Equal("SN-TWO-0002", ui.Grid_Row("SN")[1].TrimEnd());
                Assert.Equal("TEST DRIVE TWO", ui.Grid_Row("MN")[1].TrimEnd());
                Assert.Equal("T2.00", ui.Grid_Row("FW")[1].TrimEnd());
            }
        }

        [Fact]
        public void Smart_lists_the_health_log()
        {
            using (Ui ui = new Ui(Ui.First, Ui.Second))
            {
                ui.Click("ui_ssd2");
                ui.Click("ui_smart");

                // Column 2 holds the value as written in the drives file, with no unit conversion.
                Assert.Equal("5678", ui.Grid_Row("Power On Hours")[2]);
                Assert.Equal("318", ui.Grid_Row("Composite Temperature")[2]);
                Assert.Equal("900", ui.Grid_Row("Data Units Read")[2]);

                // Even with its columns cleared, the grid must be rebuilt with the same rows by a
                // direct call for address 5.
                ui.Find<DataGridView>("ui_smart_grid").Columns.Clear();
                Function_Common.Get_Smart_Pelrinor(5, (int)e_Controller.Controller_Unknown, (int)e_FW_Interface.NVME_IF_NATIVE, ui.Form);
                Assert.Equal("5678", ui.Grid_Row("Power On Hours")[2]);
            }
        }

        [Fact]
        public void Save_csv_writes_the_table_shown()
        {
            using (Ui ui = new Ui(Ui.First))
            {
                // No drive button is clicked, so the drive selected at start supplies the table.
                ui.Click("ui_smart");
                ui.Click("ui_save_csv");

                string[] lines = File.ReadAllLines(Path.Combine(ui.Folder, "SMART.csv"));
                Assert.Equal("Id,Description,Value,Unit", lines[0]);
                // One header line and one line per grid row; the file lands in Folder, the working
                // directory.
                Assert.Equal(ui.Grid_Rows().Count + 1, lines.Length);
                Assert.Contains("0D,Power On Hours,1234,Count", lines);
            }
        }

        [Fact]
        public void Secure_erase_formats_the_drive_once_confirmed()
        {
            using (Ui ui = new Ui(Ui.First))
            {
                ui.Click("ui_secure_erase");

                // Answering No must stop the erase; Run_For gives any later step a second to show
                // a box.
                ui.Answer = "No";
                ui.Click("ui_go_erase");
                ui.Run_For(1000);
                Assert.Equal(new[] { "Are you sure to secure erase device" }, ui.Messages);

                ui.Answer = "Yes";
                ui.Click("ui_go_erase");
                // Messages keeps every box since the start: the No confirmation, the Yes
                // confirmation, then the result.
                ui.Wait_For(() => ui.Messages.Count == 3, "the erase");
                Assert.Equal("Secure Erase Success", ui.Messages[2]);
            }
        }
    }
}
