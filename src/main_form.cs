/*
 * Builds the main window of a drive tool: it fills a List_Device, shows up to four SSD buttons,
 * and swaps a set of 480x310 panels (summary, grid, erase, firmware update, self-test, contact)
 * that are stacked on one area of the window. Each page handler takes the shared select_index,
 * reads the address, controller and interface values for it from List_Device, and passes them to
 * Function_Common together with the form. The form's public Update_* and Get_* members expose its
 * labels and grids to that code. Erase, firmware update and self-test run on new threads that call
 * Disable_All_Button before the operation and Enable_All_Button after it. The index selected in
 * ui_lang picks the text set for the whole form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace fae_tool
{
    public partial class main_form : Form
    {
        /// <summary>
        /// Replaced by a new List_Device on every Rescan_Device; every page reads drive data from
        /// it through select_index.
        /// </summary>
        List_Device list;
        /// <summary>
        /// The protected DoubleBuffered property found by reflection; the constructor and
        /// SearchControl use it to switch buffering on for child controls, which don't expose that
        /// property publicly.
        /// </summary>
        private System.Reflection.PropertyInfo _PropertyInfo;
        /// <summary>
        /// Background for the summary page; other_background is used by every other page.
        /// </summary>
        private Bitmap summary_background;
        private Bitmap other_background;
        /// <summary>
        /// The one contact panel that Contant_Page shows. The constructor points it at
        /// ui_contant_panel, so the other three contact panels are only ever hidden, by Init_Ui.
        /// </summary>
        private Panel contant_panel;
        /// <summary>
        /// Created in the constructor and not added to any Controls collection here; Get_Grid and
        /// Get_Chart hand these objects out.
        /// </summary>
        private DataGridView result_grid;
        private CheckBox checkbox_1;
        private Label label_1;
        private Label label_2;
        private Label label_3;
        private TextBox textbox_1;
        private TextBox textbox_2;
        private ComboBox combobox_1;
        private ComboBox combobox_2;
        private Button button_1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        /// <summary>
        /// Set to 0 in the constructor; in this class they are only read back through the
        /// Get_Security_* getters.
        /// </summary>
        private int security_key;
        private int security_codesign;
        private int security_auto;
        /// <summary>
        /// -1 means no drive is selected; 0 to 3 match the SSD1 to SSD4 buttons and are indexes
        /// into list. Summary_Page checks for -1, but the other page methods pass it straight to
        /// list.
        /// </summary>
        private int select_index = -1;

        public main_form()
        {
            // Must run first, because every later step reads controls it creates: ui_lang, the
            // Controls collection and the ui_ panels.
            InitializeComponent();

            // These objects exist only so the Get_Grid, Get_Chart and Display_* members have
            // something to return or position.
            this.result_grid = new System.Windows.Forms.DataGridView();
            this.checkbox_1 = new System.Windows.Forms.CheckBox();
            this.label_1 = new System.Windows.Forms.Label();
            this.label_2 = new System.Windows.Forms.Label();
            this.label_3 = new System.Windows.Forms.Label();
            this.textbox_1 = new System.Windows.Forms.TextBox();
            this.textbox_2 = new System.Windows.Forms.TextBox();
            this.combobox_1 = new System.Windows.Forms.ComboBox();
            this.combobox_2 = new System.Windows.Forms.ComboBox();
            this.button_1 = new System.Windows.Forms.Button();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();

            //init security parameters
            this.security_key    = 0;
            this.security_codesign = 0;
            this.security_auto   = 0;

            //init ui language
            this.ui_lang.SelectedIndex = 0;

            //double buffer image for Button
            this.DoubleBuffered = true;
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer make the form paint into an
            // off-screen buffer, so the large background image is drawn in one step.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            _PropertyInfo = this.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Only top-level controls are visited here. Controls inside panels, such as the labels
            // in ui_summary_panel, are reached through SearchControl.
            foreach (Control control in this.Controls)
            {
                _PropertyInfo.SetValue(control, true, null);

                if (control.HasChildren)
                {
                    SearchControl(control);
                }
            }

            //set main form title
            this.Text = "Sample PCIe ToolBox v1.0";
            // Summary_Page and the other page methods assign these two bitmaps to BackgroundImage,
            // replacing the designer's background.
            this.summary_background = fae_tool.Properties.Resources.verbatim_summary_background;
            this.other_background = fae_tool.Properties.Resources.verbatim_other_background;
            contant_panel = ui_contant_panel;
            // Contact, firmware update, self-test and cryptographic erase start hidden;
            // Rescan_Device changes only their Enabled state, not Visible.
            ui_contact.Visible      = false;
            ui_dlmc.Visible         = false;
            ui_do_dst.Visible       = false;
            // Rescan_Device comes last, because it needs every control above: it rebuilds list,
            // sets select_index, applies the language and shows the summary page.
            ui_cryptographic_erase.Visible = false;
            //init list
            this.Rescan_Device();
        }
        /// <summary>
        /// Depth-first walk that turns on double buffering for every descendant of Ctrl, recursing
        /// only into controls that have children.
        /// </summary>
        private void SearchControl(Control Ctrl)
        {
            foreach (Control cControl in Ctrl.Controls)
            {
                _PropertyInfo.SetValue(cControl, true, null);
                if (cControl.HasChildren == false)
                {
                    continue;
                }
                SearchControl(cControl);
            }
        }

        /// <summary>
        /// Shows the summary for the current drive in the language currently picked in ui_lang.
        /// </summary>
        private void Summary_Page_Click(object sender, EventArgs e)
        {
            Summary_Page(select_index, ui_lang.SelectedIndex);
        }
        /// <summary>
        /// These handlers pass select_index unchecked. When no drive is found, Rescan_Device leaves
        /// those buttons disabled, so they cannot fire with -1.
        /// </summary>
        private void identify_Page_Click(object sender, EventArgs e)
        {
            identify_Page(select_index);
        }
        private void Smart_Page_Click(object sender, EventArgs e)
        {
            Smart_Page(select_index);
        }
        private void Secure_Page_Click(object sender, EventArgs e)
        {
            Secure_Erase_Page(select_index);
        }
        private void Dlmc_Page_Click(object sender, EventArgs e)
        {
            Dlmc_Page(select_index);
        }
        private void Do_DST_Click(object sender, EventArgs e)
        {
            Do_DST(select_index);
        }
        private void Contant_Page_Click(object sender, EventArgs e)
        {
            Contant_Page();
        }
        private void Rescan_Click(object sender, EventArgs e)
        {
            // Rescan_Device shows SSD buttons for the first time, so it runs on the UI thread, as
            // in the constructor: a control's handle belongs to the thread that creates it.
            Rescan_Device();
        }
        /// <summary>
        /// Each SSD button picks a drive and then shows its summary; every later page and operation
        /// acts on this index until another SSD button or a rescan changes it.
        /// </summary>
        private void Ssd1_Click(object sender, EventArgs e)
        {
            select_index = 0;
            Summary_Page(select_index, ui_lang.SelectedIndex);
        }
        private void Ssd2_Click(object sender, EventArgs e)
        {
            select_index = 1;
            Summary_Page(select_index, ui_lang.SelectedIndex);
        }
        private void Ssd3_Click(object sender, EventArgs e)
        {
            select_index = 2;
            Summary_Page(select_index, ui_lang.SelectedIndex);
        }
        private void Ssd4_Click(object sender, EventArgs e)
        {
            select_index = 3;
            Summary_Page(select_index, ui_lang.SelectedIndex);
        }
        private void Save_Csv_Click(object sender, EventArgs e)
        {
            // Tag is set by Smart_Page or identify_Page, and the button is visible only on those
            // pages. The file name is relative, for example "SMART.csv" or "Identify
            // Controller.csv", so it lands in the current working directory.
            string path = string.Format("{0}.csv", ui_smart_grid.Tag.ToString());
            Common.Data_Grid_To_Csv(ui_smart_grid, path);
        }

        /**************************************************************/
        // Summary
        /**************************************************************/
        void Summary_Page(int index, int type)
        {
            // Init_Ui hides every panel first, so only the summary panel is left visible.
            BackgroundImage = summary_background;
            Init_Ui();
            ui_summary_panel.Visible = true;

            // The three branches differ only in caption text. Each one first writes bare captions,
            // clears the size and hides all feature labels, so with index -1 the page shows empty
            // fields. With a drive selected, it fills the model, firmware and serial number from
            // list, shows the SMART and PM labels, and hands the language index to Get_Summary.
            // Update_Size, Update_Trim, Update_Crypto, Update_DST, Update_Poweron and
            // Update_Endurance are the public setters for the remaining fields.
            if (type == 1)      //simplified
            {
                ui_mn.Text              = "型号名称 : ";
                ui_fr.Text              = "固件版本 : ";
                ui_sn.Text              = "序号 : ";
                // Cleared so that the total from a previously viewed drive does not stay on
                // screen.
                ui_size.Text            = "";
                ui_poweron.Text         = "使用时间 : ";
                ui_endurance.Text       = "耐力 : ";
                ui_smart_feature.Visible = false;
                ui_pm_feature.Visible    = false;
                ui_trim_feature.Visible  = false;
                ui_nvme_mode.Visible     = false;

                ui_crypto_feature.Visible = false;
                ui_dst_feature.Visible    = false;

                if (index != -1)
                {
                    ui_mn.Text          = "型号名称 : " + list.Get_Model_Name(index);
                    ui_fr.Text          = "固件版本 : " + list.Get_Firmware(index);
                    ui_sn.Text          = "序号 : " + list.Get_Serial_Number(index);
                    ui_smart_feature.Visible = true;
                    ui_pm_feature.Visible    = true;
                    // The NVMe label appears only for entries whose interface value is 0.
                    if( list.Get_Interface(index) == 0 )
                    {
                        ui_nvme_mode.Visible = true;
                    }
                    Function_Common.Get_Summary(list.Get_Address(index), list.Get_Controller(index), list.Get_Interface(index), type, this);
                }
            }
            else if (type == 2) //traditional
            {
                ui_mn.Text              = "型號名稱 : ";
                ui_fr.Text              = "韌體版本 : ";
                ui_sn.Text              = "序號 : ";
                ui_size.Text            = "";
                ui_poweron.Text         = "使用時間 : ";
                ui_endurance.Text       = "耐力 : ";
                ui_smart_feature.Visible = false;
                ui_pm_feature.Visible    = false;
                ui_trim_feature.Visible  = false;
                ui_nvme_mode.Visible     = false;

                ui_crypto_feature.Visible = false;
                ui_dst_feature.Visible    = false;

                if (index != -1)
                {
                    ui_mn.Text          = "型號名稱 : " + list.Get_Model_Name(index);
                    ui_fr.Text          = "韌體版本 : " + list.Get_Firmware(index);
                    ui_sn.Text          = "序號 : " + list.Get_Serial_Number(index);
                    ui_smart_feature.Visible = true;
                    ui_pm_feature.Visible    = true;
                    if( list.Get_Interface(index) == 0 )
                    {
                        ui_nvme_mode.Visible = true;
                    }
                    Function_Common.Get_Summary(list.Get_Address(index), list.Get_Controller(index), list.Get_Interface(index), type, this);
                }
            }
            else
            {
                ui_mn.Text              = "MN : ";
                ui_fr.Text              = "FW : ";
                ui_sn.Text              = "SN : ";
                ui_size.Text            = "";
                ui_poweron.Text         = "Power-On Time : ";
                ui_endurance.Text       = "Endurance : ";
                ui_smart_feature.Visible = false;
                ui_pm_feature.Visible    = false;
                ui_trim_feature.Visible  = false;
                ui_nvme_mode.Visible     = false;

                ui_crypto_feature.Visible = false;
                ui_dst_feature.Visible    = false;

                if (index != -1)
                {
                    ui_mn.Text          = "MN : " + list.Get_Model_Name(index);
                    ui_fr.Text          = "FW : " + list.Get_Firmware(index);
                    ui_sn.Text          = "SN : " + list.Get_Serial_Number(index);
                    ui_smart_feature.Visible = true;
                    ui_pm_feature.Visible    = true;
                    if( list.Get_Interface(index) == 0 )
                    {
                        ui_nvme_mode.Visible = true;
                    }
                    Function_Common.Get_Summary(list.Get_Address(index), list.Get_Controller(index), list.Get_Interface(index), type, this);
                }
            }
        }

        /**************************************************************/
        // Identify
        /**************************************************************/
        void identify_Page(int index)
        {
            // The Identify and SMART pages share ui_smart_grid. Clearing its columns first lets
            // each page rebuild the grid layout from scratch, and Tag names the file written by
            // Save CSV.
            BackgroundImage = other_background;
            Init_Ui();
            ui_smart_panel.Visible = true;
            ui_save_csv.Visible    = true;
            ui_smart_grid.Columns.Clear();
            ui_smart_grid.Tag = "Identify Controller";
            Function_Common.Get_Identify(list.Get_Address(index), list.Get_Controller(index), list.Get_Interface(index), this);
        }

        /**************************************************************/
        //SMART
        /**************************************************************/
        void Smart_Page(int index)
        {
            BackgroundImage = other_background;
            Init_Ui();
            ui_smart_panel.Visible = true;
            ui_save_csv.Visible    = true;
            ui_smart_grid.Columns.Clear();
            // "SMART" becomes the CSV file name, as in "SMART.csv".
            ui_smart_grid.Tag = "SMART";
            Function_Common.Get_Smart(list.Get_Address(index), list.Get_Controller(index), list.Get_Interface(index),  this);
        }

        /**************************************************************/
        // Secure Erase
        /**************************************************************/
        void Secure_Erase_Page(int index)
        {
            // Only shows the panel; an erase starts only from ui_go_erase or
            // ui_cryptographic_erase.
            BackgroundImage = other_background;
            Init_Ui();
            ui_secure_panel.Visible = true;
        }

        /**************************************************************/
        // DLMC
        /**************************************************************/
        void Dlmc_Page(int index)
        {
            BackgroundImage = other_background;
            Init_Ui();
            ui_dlmc_panel.Visible = true;
        }

        /// <summary>
        /// Only shows the self-test panel; the tests start from the short, extended and abort
        /// buttons on it.
        /// </summary>
        void Do_DST(int index)
        {
            BackgroundImage = other_background;
            Init_Ui();
            ui_dst_panel.Visible = true;
        }

        /**************************************************************/
        // Contant
        /**************************************************************/
        void Contant_Page()
        {
            // Shows whichever contact panel contant_panel refers to.
            BackgroundImage = other_background;
            Init_Ui();
            contant_panel.Visible = true;
        }
        /// <summary>
        /// The firmware update starts only after Yes in the dialog. It runs on a new thread so the
        /// message loop keeps running during the operation; No does nothing.
        /// </summary>
        private void Dlmc_Click(object sender, EventArgs e)
        {
            var confirmResult = MessageBox.Show("Are you sure to update firmware device", "Warning", MessageBoxButtons.YesNo);
            if (confirmResult == System.Windows.Forms.DialogResult.Yes)
            {
                System.Threading.Thread thread = new System.Threading.Thread(Dlmc);
                thread.Start();
            }
        }

        /// <summary>
        /// Same confirm-then-thread pattern; mode 1 in Secure_Erase is the plain secure erase.
        /// </summary>
        private void Secure_Erase_Click(object sender, EventArgs e)
        {
            var confirmResult = MessageBox.Show("Are you sure to secure erase device", "Warning", MessageBoxButtons.YesNo);
            if (confirmResult == System.Windows.Forms.DialogResult.Yes)
            {
                System.Threading.Thread thread = new System.Threading.Thread(Secure_Erase);
                thread.Start();
            }
        }
        /// <summary>
        /// Same pattern; Crypto_Erase passes mode 2 to the same Function_Common.Secure_Erase call.
        /// </summary>
        private void Crypto_Erase_Click(object sender, EventArgs e)
        {
            var confirmResult = MessageBox.Show("Are you sure to crypto erase device", "Warning", MessageBoxButtons.YesNo);
            if (confirmResult == System.Windows.Forms.DialogResult.Yes)
            {
                System.Threading.Thread thread = new System.Threading.Thread(Crypto_Erase);
                thread.Start();
            }
        }
        private void DST_Abort_Click(object sender, EventArgs e)
        {
            // Runs synchronously on the UI thread. ui_abort is not in Disable_All_Button, so it
            // stays clickable while a test thread is running. Any nonzero return is reported as a
            // failure.
            UInt32 ret;
            // 15 means abort
            ret = Command.Device_Self_Test(list.Get_Address(select_index), list.Get_Interface(select_index), 15);
            if (ret != 0)
            {
                MessageBox.Show("Abort DST Fail");
            }
        }
        /// <summary>
        /// Each click starts a new thread; while it runs, Disable_All_Button keeps the test buttons
        /// from being clicked again.
        /// </summary>
        private void DST_Short_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread(DST_Short);
            thread.Start();
        }
        private void DST_Extend_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread(DST_Extend);
            thread.Start();
        }
        /// <summary>
        /// Runs on the worker thread and sets Enabled on controls from there; main_form_Load turns
        /// off the cross-thread check that would otherwise throw here. Mode 1 comes from the Short
        /// Test button, and DST_Extend passes 2 for the Extended Test button.
        /// </summary>
        private void DST_Short()
        {
            Disable_All_Button();
            Function_Common.Device_Self_Test(list.Get_Address(select_index), list.Get_Interface(select_index), 1, this);
            Enable_All_Button();
        }
        private void DST_Extend()
        {
            Disable_All_Button();
            Function_Common.Device_Self_Test(list.Get_Address(select_index), list.Get_Interface(select_index), 2, this);
            Enable_All_Button();
        }

        /// <summary>
        /// Reads select_index when the thread runs. The SSD buttons are disabled by then, so the
        /// selection cannot change until Enable_All_Button.
        /// </summary>
        private void Secure_Erase()
        {
            Disable_All_Button();
            Function_Common.Secure_Erase(list.Get_Address(select_index), list.Get_Controller(select_index), list.Get_Interface(select_index), 1, this);
            Enable_All_Button();
        }
        private void Crypto_Erase()
        {
            Disable_All_Button();
            Function_Common.Secure_Erase(list.Get_Address(select_index), list.Get_Controller(select_index), list.Get_Interface(select_index), 2, this);
            Enable_All_Button();
        }
        /// <summary>
        /// Same bracket as the erase threads; the last two arguments are passed through as given.
        /// </summary>
        private void Dlmc()
        {
            Disable_All_Button();
            Function_Common.Dlmc(list.Get_Address(select_index), list.Get_Controller(select_index), list.Get_Interface(select_index), 1, this, 0);
            Enable_All_Button();
        }

        /**************************************************************/
        // Update label by threads to split ui
        /**************************************************************/
        public void Update_Size(UInt64 value)
        {
            // The value is printed unchanged with a GB suffix, for example 500 gives "Total : 500
            // GB".
            ui_size.Text = "Total : " + value.ToString() + " GB";
        }

        /// <summary>
        /// Each of these three setters toggles one feature label's visibility. Summary_Page hides
        /// all three first, so each one stays hidden unless it is set to true after that.
        /// </summary>
        public void Update_Trim(bool value)
        {
            if(value == true)
            {
                ui_trim_feature.Visible = true;
            }
            else
            {
                ui_trim_feature.Visible = false;
            }
        }

        public void Update_Crypto(bool value)
        {
            if(value == true)
            {
                ui_crypto_feature.Visible = true;
            }
            else
            {
                ui_crypto_feature.Visible = false;
            }
        }

        public void Update_DST(bool value)
        {
            if(value == true)
            {
                ui_dst_feature.Visible = true;
            }
            else
            {
                ui_dst_feature.Visible = false;
            }
        }

        /// <summary>
        /// type follows ui_lang's index: 1 simplified, 2 traditional, anything else English. For
        /// example, value 1234 with type 0 gives "Power-On Time : 1234 (Hours)".
        /// </summary>
        public void Update_Poweron(UInt64 value, int type)
        {
            if (type == 1)
            {
                ui_poweron.Text = "使用时间 : " + value.ToString() + " (小时)";
            }
            else if (type == 2)
            {
                ui_poweron.Text = "使用時間 : " + value.ToString() + " (小時)";
            }
            else
            {
                ui_poweron.Text = "Power-On Time : " + value.ToString() + " (Hours)";
            }
        }

        /// <summary>
        /// Same type mapping; for example, value 97 with type 0 gives "Endurance : 97 (%)".
        /// </summary>
        public void Update_Endurance(UInt64 value, int type)
        {
            if (type == 1)
            {
                ui_endurance.Text = "使用寿命 : " + value.ToString() + " (百分比)";
            }
            else if (type == 2)
            {
                ui_endurance.Text = "使用壽命 : " + value.ToString() + " (百分比)";
            }
            else
            {
                ui_endurance.Text = "Endurance : " + value.ToString() + " (%)";
            }
        }

        /// <summary>
        /// These getters expose the private designer grids and label, so code outside the form can
        /// fill them.
        /// </summary>
        public DataGridView Get_Smart_Grid()
        {
            return ui_smart_grid;
        }

        public DataGridView Get_Dst_Grid()
        {
            return ui_dst_grid;
        }

        public Label Get_Dst_Progress()
        {
            return ui_dst_progress_label;
        }
        /**************************************************************/
        //Rescan device
        /**************************************************************/
        void Rescan_Device()
        {
            //clear or init device list
            //init UI

            ui_rescan.Enabled     = false;
            // All SSD buttons are hidden and all page buttons disabled before the list is rebuilt.
            // If no drive is found, they stay that way and select_index stays -1.
            ui_ssd1.Visible       = false;
            ui_ssd2.Visible       = false;
            ui_ssd3.Visible       = false;
            ui_ssd4.Visible       = false;
            ui_smart.Enabled      = false;
            ui_secure_erase.Enabled = false;
            ui_dlmc.Enabled       = false;
            ui_identify.Enabled   = false;
            ui_do_dst.Enabled     = false;
            select_index = -1;
            // The count checks below read this new instance; the old list is dropped.
            list = new List_Device();

            //power on bridge devices
            Bridge_Power_On();

            //display SSD buttons
            if (list.Get_Count() >= 1)
            {
                ui_ssd1.Visible         = true;
                ui_smart.Enabled        = true;
                ui_secure_erase.Enabled = true;
                ui_dlmc.Enabled         = true;
                ui_identify.Enabled     = true;
                ui_do_dst.Enabled       = true;

                // The first drive is selected by default, so the summary below shows real data.
                select_index = 0;
            }
            if (list.Get_Count() >= 2)
            {
                ui_ssd2.Visible = true;
            }
            if (list.Get_Count() >= 3)
            {
                ui_ssd3.Visible = true;
            }
            if (list.Get_Count() >= 4)
            {
                ui_ssd4.Visible = true;
            }

            // Change_Lange sets the button and heading captions, and Summary_Page sets the field
            // captions. Both are needed for the whole form to match the selected language.
            Change_Lange(ui_lang.SelectedIndex);
            Summary_Page(select_index, ui_lang.SelectedIndex);

            ui_rescan.Enabled = true;
            ui_lang.Enabled   = true;
        }

        void Bridge_Power_On()
        {
            // Only entries whose interface value is 7 or 8 are handled. For each of them, the
            // open-short test runs first, then power on, then the stored identity is refreshed.
            for (int i = 0; i < list.Get_Count(); i++)
            {
                if ((list.Get_Interface(i) == 7) || (list.Get_Interface(i) == 8))
                {
                    Byte p_OrderNum = list.Get_Address(i);
                    Function_Common.Bridge_OpenShortTest(p_OrderNum, this);
                    Function_Common.Bridge_Power_On(p_OrderNum, this);
                    Update_Bridge_Info(i);
                }
            }
        }

        void Update_Bridge_Info(int index)
        {
            ADMIN_IDENTIFY_CONTROLLER identify_data = new ADMIN_IDENTIFY_CONTROLLER();
            // 0x1000 is 4096 bytes, the same length passed to Read_System_Info_5012 below; both
            // attempts reuse this buffer.
            Byte[] data = new Byte[0x1000];
            Byte p_OrderNum = list.Get_Address(index);
            int controller;
            String str = "";
            //Check if LCQ available
            if (Command.Identify_Controller(p_OrderNum,7,data) == 0)
            {
                // A return of 0 from Identify_Controller counts as success. The raw bytes are then
                // mapped onto ADMIN_IDENTIFY_CONTROLLER, whose FR, MN and SN character arrays
                // become the list strings.
                identify_data = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data);
                //update firmware
                controller = Function_Common.Get_Running_Controller(p_OrderNum, 7);
                // If the running controller is one of these four values, the interface-7 result is
                // ignored and the code falls through to the interface-8 attempt. Any other value
                // keeps this result, records interface 7 and returns.
                if (controller != 5012 && controller != 5013 && controller != 5016 && controller != 5019)
                {
                    str = new String(identify_data.FR);
                    list.Update_Firmware(index, str);
                    str = new String(identify_data.MN);
                    list.Update_Model_Name(index, str);
                    str = new String(identify_data.SN);
                    list.Update_Serial_Number(index, str);
                    list.Update_Interface(index, 7);
                    list.Update_Controller(index, Function_Common.Get_Running_Controller(p_OrderNum, 7));
                    return;
                }
            }
            // Check if HCQ available or 5012 special debug mode
            // Reset LCQ before using HCQ
            Command.Force_Disable_Read_Cq(p_OrderNum);
            // Second attempt with interface 8. Function_5012.Identify_Controller refills data
            // before it is converted, and the entry is then recorded as interface 8.
            if (Command.Read_System_Info_5012(p_OrderNum, 8, data, 4096) == 0)
            {
                Function_5012.Identify_Controller(p_OrderNum, 8, data);
                identify_data = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data);
                //update firmware
                controller = Function_Common.Get_Running_Controller(p_OrderNum, 8);
                str = new String(identify_data.FR);
                list.Update_Firmware(index, str);
                str = new String(identify_data.MN);
                list.Update_Model_Name(index, str);
                str = new String(identify_data.SN);
                list.Update_Serial_Number(index, str);
                list.Update_Interface(index, 8);
                list.Update_Controller(index, controller);
                // For 5013 and 5019, Reset_Read_Cq is skipped only when Get_Running_Mode returns
                // 1. Every other exit from this branch calls Reset_Read_Cq.
                if (controller == 5013 || controller == 5019)
                {
                    //If we are in debug mode
                    if (Function_5012.Get_Running_Mode(p_OrderNum,8) == 1)
                    {
                        return;
                    }
                    //Control is normal mode, disable fw reaload mode
                    Command.Reset_Read_Cq(p_OrderNum);
                    return;
                }
                //5012, 5016 normal mode, done
                Command.Reset_Read_Cq(p_OrderNum);
                return;
            }
            else
            {
                //No avilable mode
                Command.Reset_Read_Cq(p_OrderNum);
            }
        }
        void Disable_All_Button()
        {
            // ui_abort and ui_lang are not in this list, so Abort stays clickable during a
            // self-test.
            ui_summary.Enabled = false;
            ui_smart.Enabled = false;
            ui_secure_erase.Enabled = false;
            ui_dlmc.Enabled = false;
            ui_identify.Enabled = false;
            ui_do_dst.Enabled = false;
            ui_contact.Enabled = false;
            ui_go_erase.Enabled = false;
            ui_cryptographic_erase.Enabled = false;
            ui_short_test.Enabled = false;
            ui_extend_test.Enabled = false;
            ui_go_dlmc.Enabled = false;
            ui_rescan.Enabled = false;
            ui_ssd1.Enabled = false;
            ui_ssd2.Enabled = false;
            ui_ssd3.Enabled = false;
            ui_ssd4.Enabled = false;

        }

        void Enable_All_Button()
        {
            // Only Enabled changes; Visible is left alone, so SSD buttons for missing drives and
            // the buttons hidden in the constructor stay hidden.
            ui_summary.Enabled = true;
            ui_smart.Enabled = true;
            ui_secure_erase.Enabled = true;
            ui_dlmc.Enabled = true;
            ui_contact.Enabled = true;
            ui_go_erase.Enabled = true;
            ui_cryptographic_erase.Enabled = true;
            ui_short_test.Enabled = true;
            ui_extend_test.Enabled = true;
            ui_go_dlmc.Enabled = true;
            ui_identify.Enabled = true;
            ui_do_dst.Enabled = true;

            ui_rescan.Enabled = true;
            ui_ssd1.Enabled = true;
            ui_ssd2.Enabled = true;
            ui_ssd3.Enabled = true;
            ui_ssd4.Enabled = true;
        }

        void Init_Ui()
        {
            // Every page method calls this first, so exactly one panel is visible afterwards. Save
            // CSV is hidden too; only the SMART and Identify pages show it again.
            ui_summary_panel.Visible    = false;
            ui_smart_panel.Visible      = false;
            ui_secure_panel.Visible     = false;
            ui_dlmc_panel.Visible       = false;
            ui_contant_panel.Visible         = false;
            ui_contant_panel_patriot.Visible = false;
            ui_contant_panel_brasaria.Visible = false;
            ui_contant_panel_bic.Visible = false;

            ui_save_csv.Visible         = false;
            ui_dst_panel.Visible = false;
        }

        public void Update_Progress(int value)
        {
        }
        //chart
        public System.Windows.Forms.DataVisualization.Charting.Chart Get_Chart()
        {
            // The chart and result grid are handed out as created in the constructor;
            // Display_Chart and Display_Grid only set their position and row options.
            return chart;
        }
        public void Display_Chart()
        {
            this.chart.Location = new Point(20, 20);
        }

        //data
        public DataGridView Get_Grid()
        {
            return result_grid;
        }
        public void Display_Grid()
        {
            //init grid
            this.result_grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            this.result_grid.Location = new Point(20, 20);
            this.result_grid.RowHeadersVisible = false;
        }

        public void Change_Lange(int type)
        {
            // Changes only captions and fonts, not the summary fields, which Summary_Page
            // rewrites; callers therefore call both. The Chinese sets use an 8-point font for
            // Rescan and Contact, and English restores the designer's 9.75.
            if (type == 1) //simplified
            {
                ui_summary.Text             = "硬盘扫描";
                ui_identify.Text            = "摘要";
                ui_secure_erase.Text        = "硬盘抹除";
                ui_rescan.Text              = "重新整理";
                ui_rescan.Font = new System.Drawing.Font("Consolas", 8);
                ui_cryptographic_erase.Text = "加密抹除";
                ui_go_erase.Text            = "执行硬盘抹除";

                ui_disk_summary.Text        = "Disk基本信息";
                ui_smart_summary.Text       = "S.M.A.R.T. 信息";
                ui_feature_summary.Text     = "支持功能";

                // The Chinese erase description is split across label5 and label6 with label7
                // cleared; English puts it in label5 and label7 and clears label6.
                label4.Text = "硬盘抹除";
                label5.Text = "此功能提供SSD资料清除服务，用户的资料会被完全清除";
                label6.Text = "，且无法恢复。SSD将恢复到出厂状态。";
                label7.Text = "";

                ui_contact.Text             = "联络我们";
                ui_contact.Font             = new System.Drawing.Font("Consolas", 8);
            }
            else if (type == 2) //traditional
            {
                ui_summary.Text             = "硬碟掃描";
                ui_identify.Text            = "摘要";
                ui_secure_erase.Text        = "硬碟抹除";
                ui_rescan.Text              = "重新整理";
                ui_rescan.Font = new System.Drawing.Font("Consolas", 8);
                ui_cryptographic_erase.Text = "加密抹除";
                ui_go_erase.Text            = "執行硬碟抹除";

                ui_disk_summary.Text        = "Disk基本資訊";
                ui_smart_summary.Text       = "S.M.A.R.T. 信息";
                ui_feature_summary.Text     = "支援功能";

                label4.Text = "硬碟抹除";
                label5.Text = "此功能提供SSD資料清除服務，使用者的資料會被完全清除";
                label6.Text = "，且無法恢復。SSD將恢復到出廠狀態。";
                label7.Text = "";

                ui_contact.Text             = "聯絡我們";
                ui_contact.Font             = new System.Drawing.Font("Consolas", 8);
            }
            else              //English
            {
                ui_summary.Text             = "Summary";
                ui_identify.Text            = "Identify";
                ui_secure_erase.Text        = "Secure Erase";
                ui_rescan.Text              = "Rescan";
                ui_rescan.Font = new System.Drawing.Font("Consolas", 9.75F);
                ui_cryptographic_erase.Text = "Cryptographic Erase";
                ui_go_erase.Text            = "Execute Secure Erase";

                ui_disk_summary.Text        = "Disk Summary";
                ui_smart_summary.Text       = "S.M.A.R.T. Summary";
                ui_feature_summary.Text     = "Feature Summary";

                label4.Text = "Secure Erase";
                label5.Text = "The purpose of Secure Erase is to remove disk data which can not be recovered after the operation is complete.";
                label6.Text = "";
                label7.Text = "With Secure Erase, PCIe Disk drive will be reset to its default state.";

                ui_contact.Text             = "Contact Us";
                ui_contact.Font             = new System.Drawing.Font("Consolas", 9.75F);
            }
        }

        public void Update_Info(String value, String log_path)
        {
        }

        public void Update_Info(String value)
        {
        }

        public String Get_File_Dialog_Path()
        {
            // When called from a worker thread, Invoke runs the method again on the UI thread and
            // blocks until it returns, so the captured path is set before it is returned.
            if (this.InvokeRequired)
            {
                String path = "";
                this.Invoke((MethodInvoker)delegate
                {
                    path = Get_File_Dialog_Path();
                });
                return path;
            }

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.FilterIndex = 1;

                // Canceling the dialog returns an empty string, not null.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    return ofd.FileName;
                }
                else
                {
                    return "";
                }
            }
        }
        public String Get_Folder_Path()
        {
            // Same marshalling as Get_File_Dialog_Path.
            if (this.InvokeRequired)
            {
                String path = "";
                this.Invoke((MethodInvoker)delegate
                {
                    path = Get_Folder_Path();
                });
                return path;
            }
            using (var fbd = new FolderBrowserDialog())
            {
                // The browser opens at the current working directory. Cancel, or a blank selected
                // path, falls through to the empty-string return.
                fbd.SelectedPath = Directory.GetCurrentDirectory();
                DialogResult result = fbd.ShowDialog();

                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    return fbd.SelectedPath;
                }
            }
            return "";
        }

        private void Save_Csv(Object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each button has a pair of handlers like these: Popup style while the pointer is over the
        /// button, and back to Flat when it leaves.
        /// </summary>
        private void ui_summary_MouseEnter(object sender, EventArgs e)
        {
            ui_summary.FlatStyle = FlatStyle.Popup;
        }

        private void ui_summary_MouseLeave(object sender, EventArgs e)
        {
            ui_summary.FlatStyle = FlatStyle.Flat;
        }

        private void ui_identify_MouseEnter(object sender, EventArgs e)
        {
            ui_identify.FlatStyle = FlatStyle.Popup;
        }

        private void ui_identify_MouseLeave(object sender, EventArgs e)
        {
            ui_identify.FlatStyle = FlatStyle.Flat;
        }

        private void ui_smart_MouseEnter(object sender, EventArgs e)
        {
            ui_smart.FlatStyle = FlatStyle.Popup;
        }

        private void ui_smart_MouseLeave(object sender, EventArgs e)
        {
            ui_smart.FlatStyle = FlatStyle.Flat;
        }

        private void ui_secure_erase_MouseEnter(object sender, EventArgs e)
        {
            ui_secure_erase.FlatStyle = FlatStyle.Popup;
        }

        private void ui_secure_erase_MouseLeave(object sender, EventArgs e)
        {
            ui_secure_erase.FlatStyle = FlatStyle.Flat;
        }

        private void ui_dlmc_MouseEnter(object sender, EventArgs e)
        {
            ui_dlmc.FlatStyle = FlatStyle.Popup;
        }

        private void ui_dlmc_MouseLeave(object sender, EventArgs e)
        {
            ui_dlmc.FlatStyle = FlatStyle.Flat;
        }

        private void ui_dst_MouseEnter(object sender, EventArgs e)
        {
            ui_do_dst.FlatStyle = FlatStyle.Popup;
        }

        private void ui_dst_MouseLeave(object sender, EventArgs e)
        {
            ui_do_dst.FlatStyle = FlatStyle.Flat;
        }

        private void ui_rescan_MouseEnter(object sender, EventArgs e)
        {
            ui_rescan.FlatStyle = FlatStyle.Popup;
        }

        private void ui_rescan_MouseLeave(object sender, EventArgs e)
        {
            ui_rescan.FlatStyle = FlatStyle.Flat;
        }

        private void ui_ssd1_MouseEnter(object sender, EventArgs e)
        {
            ui_ssd1.FlatStyle = FlatStyle.Popup;
        }

        private void ui_ssd1_MouseLeave(object sender, EventArgs e)
        {
            ui_ssd1.FlatStyle = FlatStyle.Flat;
        }

        private void ui_ssd2_MouseEnter(object sender, EventArgs e)
        {
            ui_ssd2.FlatStyle = FlatStyle.Popup;
        }

        private void ui_ssd2_MouseLeave(object sender, EventArgs e)
        {
            ui_ssd2.FlatStyle = FlatStyle.Flat;
        }

        private void ui_ssd3_MouseEnter(object sender, EventArgs e)
        {
            ui_ssd3.FlatStyle = FlatStyle.Popup;
        }

        private void ui_ssd3_MouseLeave(object sender, EventArgs e)
        {
            ui_ssd3.FlatStyle = FlatStyle.Flat;
        }

        private void ui_ssd4_MouseEnter(object sender, EventArgs e)
        {
            ui_ssd4.FlatStyle = FlatStyle.Popup;
        }

        private void ui_ssd4_MouseLeave(object sender, EventArgs e)
        {
            ui_ssd4.FlatStyle = FlatStyle.Flat;
        }

        private void ui_save_csv_MouseEnter(object sender, EventArgs e)
        {
            ui_save_csv.FlatStyle = FlatStyle.Popup;
        }

        private void ui_save_csv_MouseLeave(object sender, EventArgs e)
        {
            ui_save_csv.FlatStyle = FlatStyle.Flat;
        }

        private void ui_contace_MouseEnter(object sender, EventArgs e)
        {
            ui_contact.FlatStyle = FlatStyle.Popup;
        }

        private void ui_contace_MouseLeave(object sender, EventArgs e)
        {
            ui_contact.FlatStyle = FlatStyle.Flat;
        }

        private void ui_go_erase_MouseEnter(object sender, EventArgs e)
        {
            ui_go_erase.FlatStyle = FlatStyle.Popup;
        }

        private void ui_go_erase_MouseLeave(object sender, EventArgs e)
        {
            ui_go_erase.FlatStyle = FlatStyle.Flat;
        }

        private void ui_dst_abort_MouseEnter(object sender, EventArgs e)
        {
            ui_abort.FlatStyle = FlatStyle.Popup;
        }

        private void ui_dst_abort_MouseLeave(object sender, EventArgs e)
        {
            ui_abort.FlatStyle = FlatStyle.Flat;
        }

        private void ui_dst_short_MouseEnter(object sender, EventArgs e)
        {
            ui_short_test.FlatStyle = FlatStyle.Popup;
        }

        private void ui_dst_short_MouseLeave(object sender, EventArgs e)
        {
            ui_short_test.FlatStyle = FlatStyle.Flat;
        }

        private void ui_dst_extend_MouseEnter(object sender, EventArgs e)
        {
            ui_extend_test.FlatStyle = FlatStyle.Popup;
        }

        private void ui_dst_extend_MouseLeave(object sender, EventArgs e)
        {
            ui_extend_test.FlatStyle = FlatStyle.Flat;
        }

        private void ui_Crypto_erase_MouseEnter(object sender, EventArgs e)
        {
            ui_cryptographic_erase.FlatStyle = FlatStyle.Popup;
        }

        private void ui_Crypto_erase_MouseLeave(object sender, EventArgs e)
        {
            ui_cryptographic_erase.FlatStyle = FlatStyle.Flat;
        }

        private void ui_go_dlmc_MouseEnter(object sender, EventArgs e)
        {
            ui_go_dlmc.FlatStyle = FlatStyle.Popup;
        }

        private void ui_go_dlmc_MouseLeave(object sender, EventArgs e)
        {
            ui_go_dlmc.FlatStyle = FlatStyle.Flat;
        }

        private void main_form_Load(object sender, EventArgs e)
        {
            // This static setting turns off, for the whole process, the check that throws when a
            // control is used from a thread that did not create it. The worker threads above rely
            // on this when they call Disable_All_Button and Enable_All_Button. Load fires after
            // the constructor, so the constructor's Rescan_Device runs with the check still on, on
            // the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Returns the value set in the constructor; no member of this class changes any of the
        /// three security values.
        /// </summary>
        public int Get_Security_Key()
        {
            return security_key;
        }

        public int Get_Security_Codesign()
        {
            return security_codesign;
        }

        public int Get_Security_Auto()
        {
            return security_auto;
        }

        private void ui_lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires in the constructor when SelectedIndex is set to 0, before list exists.
            // This works because select_index is still -1 then, and the -1 path of Summary_Page
            // never reads list. The combo is disabled while captions and the summary are
            // rewritten.
            ui_lang.Enabled = false;
            Change_Lange(ui_lang.SelectedIndex);
            Summary_Page(select_index, ui_lang.SelectedIndex);
            ui_lang.Enabled = true;
        }
    }
}
