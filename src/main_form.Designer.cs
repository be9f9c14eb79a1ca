namespace fae_tool
{
    partial class main_form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main_form));
            this.ui_summary = new System.Windows.Forms.Button();
            this.ui_smart = new System.Windows.Forms.Button();
            this.ui_secure_erase = new System.Windows.Forms.Button();
            this.ui_dlmc = new System.Windows.Forms.Button();
            this.ui_contact = new System.Windows.Forms.Button();
            this.ui_rescan = new System.Windows.Forms.Button();
            this.ui_ssd1 = new System.Windows.Forms.Button();
            this.ui_ssd2 = new System.Windows.Forms.Button();
            this.ui_ssd3 = new System.Windows.Forms.Button();
            this.ui_ssd4 = new System.Windows.Forms.Button();
            this.ui_disk_summary = new System.Windows.Forms.Label();
            this.ui_smart_summary = new System.Windows.Forms.Label();
            this.ui_feature_summary = new System.Windows.Forms.Label();
            this.ui_mn = new System.Windows.Forms.Label();
            this.ui_fr = new System.Windows.Forms.Label();
            this.ui_sn = new System.Windows.Forms.Label();
            this.ui_poweron = new System.Windows.Forms.Label();
            this.ui_endurance = new System.Windows.Forms.Label();
            this.ui_smart_feature = new System.Windows.Forms.Label();
            this.ui_pm_feature = new System.Windows.Forms.Label();
            this.ui_trim_feature = new System.Windows.Forms.Label();
            this.ui_nvme_mode = new System.Windows.Forms.Label();
            this.ui_circle = new System.Windows.Forms.PictureBox();
            this.ui_size = new System.Windows.Forms.Label();
            this.ui_summary_panel = new System.Windows.Forms.Panel();
            this.ui_dst_feature = new System.Windows.Forms.Label();
            this.ui_crypto_feature = new System.Windows.Forms.Label();
            this.ui_smart_panel = new System.Windows.Forms.Panel();
            this.ui_smart_grid = new System.Windows.Forms.DataGridView();
            this.ui_save_csv = new System.Windows.Forms.Button();
            this.ui_secure_panel = new System.Windows.Forms.Panel();
            this.ui_cryptographic_erase = new System.Windows.Forms.Button();
            this.ui_go_erase = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ui_dlmc_panel = new System.Windows.Forms.Panel();
            this.ui_go_dlmc = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ui_contant_panel = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.ui_contant_panel_patriot = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.ui_contant_panel_brasaria = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.ui_contant_panel_bic = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.ui_dst_panel = new System.Windows.Forms.Panel();
            this.ui_dst_grid = new System.Windows.Forms.DataGridView();
            this.ui_abort = new System.Windows.Forms.Button();
            this.ui_short_test = new System.Windows.Forms.Button();
            this.ui_extend_test = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.ui_dst_progress_label = new System.Windows.Forms.Label();
            this.ui_identify = new System.Windows.Forms.Button();
            this.ui_do_dst = new System.Windows.Forms.Button();
            this.ui_lang = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ui_circle)).BeginInit();
            this.ui_summary_panel.SuspendLayout();
            this.ui_smart_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ui_smart_grid)).BeginInit();
            this.ui_secure_panel.SuspendLayout();
            this.ui_dlmc_panel.SuspendLayout();
            this.ui_contant_panel.SuspendLayout();
            this.ui_contant_panel_patriot.SuspendLayout();
            this.ui_contant_panel_brasaria.SuspendLayout();
            this.ui_contant_panel_bic.SuspendLayout();
            this.ui_dst_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ui_dst_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // ui_summary
            // 
            this.ui_summary.BackColor = System.Drawing.Color.Transparent;
            this.ui_summary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ui_summary.FlatAppearance.BorderSize = 0;
            this.ui_summary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_summary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_summary.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_summary.Image = global::fae_tool.Properties.Resources.summary;
            this.ui_summary.Location = new System.Drawing.Point(14, 12);
            this.ui_summary.Name = "ui_summary";
            this.ui_summary.Size = new System.Drawing.Size(84, 80);
            this.ui_summary.TabIndex = 0;
            this.ui_summary.Text = "Summary";
            this.ui_summary.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_summary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_summary.UseVisualStyleBackColor = false;
            this.ui_summary.Click += new System.EventHandler(this.Summary_Page_Click);
            this.ui_summary.MouseEnter += new System.EventHandler(this.ui_summary_MouseEnter);
            this.ui_summary.MouseLeave += new System.EventHandler(this.ui_summary_MouseLeave);
            // 
            // ui_smart
            // 
            this.ui_smart.BackColor = System.Drawing.Color.Transparent;
            this.ui_smart.FlatAppearance.BorderSize = 0;
            this.ui_smart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_smart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_smart.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_smart.Image = global::fae_tool.Properties.Resources.smart;
            this.ui_smart.Location = new System.Drawing.Point(14, 180);
            this.ui_smart.Name = "ui_smart";
            this.ui_smart.Size = new System.Drawing.Size(83, 80);
            this.ui_smart.TabIndex = 2;
            this.ui_smart.Text = "SMART";
            this.ui_smart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_smart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_smart.UseVisualStyleBackColor = false;
            this.ui_smart.Click += new System.EventHandler(this.Smart_Page_Click);
            this.ui_smart.MouseEnter += new System.EventHandler(this.ui_smart_MouseEnter);
            this.ui_smart.MouseLeave += new System.EventHandler(this.ui_smart_MouseLeave);
            // 
            // ui_secure_erase
            // 
            this.ui_secure_erase.BackColor = System.Drawing.Color.Transparent;
            this.ui_secure_erase.FlatAppearance.BorderSize = 0;
            this.ui_secure_erase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_secure_erase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_secure_erase.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_secure_erase.Image = global::fae_tool.Properties.Resources.erase;
            this.ui_secure_erase.Location = new System.Drawing.Point(12, 270);
            this.ui_secure_erase.Name = "ui_secure_erase";
            this.ui_secure_erase.Size = new System.Drawing.Size(85, 80);
            this.ui_secure_erase.TabIndex = 3;
            this.ui_secure_erase.Text = "Secure Erase";
            this.ui_secure_erase.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_secure_erase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_secure_erase.UseVisualStyleBackColor = false;
            this.ui_secure_erase.Click += new System.EventHandler(this.Secure_Page_Click);
            this.ui_secure_erase.MouseEnter += new System.EventHandler(this.ui_secure_erase_MouseEnter);
            this.ui_secure_erase.MouseLeave += new System.EventHandler(this.ui_secure_erase_MouseLeave);
            // 
            // ui_dlmc
            // 
            this.ui_dlmc.BackColor = System.Drawing.Color.Transparent;
            this.ui_dlmc.FlatAppearance.BorderSize = 0;
            this.ui_dlmc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_dlmc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_dlmc.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_dlmc.Image = global::fae_tool.Properties.Resources.dlmc;
            this.ui_dlmc.Location = new System.Drawing.Point(15, 360);
            this.ui_dlmc.Name = "ui_dlmc";
            this.ui_dlmc.Size = new System.Drawing.Size(75, 80);
            this.ui_dlmc.TabIndex = 4;
            this.ui_dlmc.Text = "Update Firmware";
            this.ui_dlmc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_dlmc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_dlmc.UseVisualStyleBackColor = false;
            this.ui_dlmc.Click += new System.EventHandler(this.Dlmc_Page_Click);
            this.ui_dlmc.MouseEnter += new System.EventHandler(this.ui_dlmc_MouseEnter);
            this.ui_dlmc.MouseLeave += new System.EventHandler(this.ui_dlmc_MouseLeave);
            // 
            // ui_contact
            // 
            this.ui_contact.BackColor = System.Drawing.Color.Transparent;
            this.ui_contact.FlatAppearance.BorderSize = 0;
            this.ui_contact.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_contact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_contact.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_contact.Image = global::fae_tool.Properties.Resources.contact;
            this.ui_contact.Location = new System.Drawing.Point(505, 9);
            this.ui_contact.Name = "ui_contact";
            this.ui_contact.Size = new System.Drawing.Size(86, 58);
            this.ui_contact.TabIndex = 5;
            this.ui_contact.Text = "Contact Us";
            this.ui_contact.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_contact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_contact.UseVisualStyleBackColor = false;
            this.ui_contact.Click += new System.EventHandler(this.Contant_Page_Click);
            this.ui_contact.MouseEnter += new System.EventHandler(this.ui_contace_MouseEnter);
            this.ui_contact.MouseLeave += new System.EventHandler(this.ui_contace_MouseLeave);
            // 
            // ui_rescan
            // 
            this.ui_rescan.BackColor = System.Drawing.Color.Transparent;
            this.ui_rescan.FlatAppearance.BorderSize = 0;
            this.ui_rescan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_rescan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_rescan.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_rescan.Image = global::fae_tool.Properties.Resources.refresh;
            this.ui_rescan.Location = new System.Drawing.Point(125, 70);
            this.ui_rescan.Name = "ui_rescan";
            this.ui_rescan.Size = new System.Drawing.Size(63, 60);
            this.ui_rescan.TabIndex = 6;
            this.ui_rescan.Text = "Rescan";
            this.ui_rescan.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_rescan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_rescan.UseVisualStyleBackColor = false;
            this.ui_rescan.Click += new System.EventHandler(this.Rescan_Click);
            this.ui_rescan.MouseEnter += new System.EventHandler(this.ui_rescan_MouseEnter);
            this.ui_rescan.MouseLeave += new System.EventHandler(this.ui_rescan_MouseLeave);
            // 
            // ui_ssd1
            // 
            this.ui_ssd1.BackColor = System.Drawing.Color.Transparent;
            this.ui_ssd1.FlatAppearance.BorderSize = 0;
            this.ui_ssd1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_ssd1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_ssd1.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_ssd1.Image = global::fae_tool.Properties.Resources.ssd;
            this.ui_ssd1.Location = new System.Drawing.Point(205, 70);
            this.ui_ssd1.Name = "ui_ssd1";
            this.ui_ssd1.Size = new System.Drawing.Size(63, 60);
            this.ui_ssd1.TabIndex = 7;
            this.ui_ssd1.Text = "SSD1";
            this.ui_ssd1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_ssd1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_ssd1.UseVisualStyleBackColor = false;
            this.ui_ssd1.Click += new System.EventHandler(this.Ssd1_Click);
            this.ui_ssd1.MouseEnter += new System.EventHandler(this.ui_ssd1_MouseEnter);
            this.ui_ssd1.MouseLeave += new System.EventHandler(this.ui_ssd1_MouseLeave);
            // 
            // ui_ssd2
            // 
            this.ui_ssd2.BackColor = System.Drawing.Color.Transparent;
            this.ui_ssd2.FlatAppearance.BorderSize = 0;
            this.ui_ssd2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_ssd2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_ssd2.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_ssd2.Image = global::fae_tool.Properties.Resources.ssd;
            this.ui_ssd2.Location = new System.Drawing.Point(285, 70);
            this.ui_ssd2.Name = "ui_ssd2";
            this.ui_ssd2.Size = new System.Drawing.Size(63, 60);
            this.ui_ssd2.TabIndex = 8;
            this.ui_ssd2.Text = "SSD2";
            this.ui_ssd2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_ssd2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_ssd2.UseVisualStyleBackColor = false;
            this.ui_ssd2.Click += new System.EventHandler(this.Ssd2_Click);
            this.ui_ssd2.MouseEnter += new System.EventHandler(this.ui_ssd2_MouseEnter);
            this.ui_ssd2.MouseLeave += new System.EventHandler(this.ui_ssd2_MouseLeave);
            // 
            // ui_ssd3
            // 
            this.ui_ssd3.BackColor = System.Drawing.Color.Transparent;
            this.ui_ssd3.FlatAppearance.BorderSize = 0;
            this.ui_ssd3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_ssd3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_ssd3.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_ssd3.Image = global::fae_tool.Properties.Resources.ssd;
            this.ui_ssd3.Location = new System.Drawing.Point(365, 70);
            this.ui_ssd3.Name = "ui_ssd3";
            this.ui_ssd3.Size = new System.Drawing.Size(63, 60);
            this.ui_ssd3.TabIndex = 9;
            this.ui_ssd3.Text = "SSD3";
            this.ui_ssd3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_ssd3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_ssd3.UseVisualStyleBackColor = false;
            this.ui_ssd3.Click += new System.EventHandler(this.Ssd3_Click);
            this.ui_ssd3.MouseEnter += new System.EventHandler(this.ui_ssd3_MouseEnter);
            this.ui_ssd3.MouseLeave += new System.EventHandler(this.ui_ssd3_MouseLeave);
            // 
            // ui_ssd4
            // 
            this.ui_ssd4.BackColor = System.Drawing.Color.Transparent;
            this.ui_ssd4.FlatAppearance.BorderSize = 0;
            this.ui_ssd4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_ssd4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_ssd4.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_ssd4.Image = global::fae_tool.Properties.Resources.ssd;
            this.ui_ssd4.Location = new System.Drawing.Point(445, 70);
            this.ui_ssd4.Name = "ui_ssd4";
            this.ui_ssd4.Size = new System.Drawing.Size(63, 60);
            this.ui_ssd4.TabIndex = 10;
            this.ui_ssd4.Text = "SSD4";
            this.ui_ssd4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_ssd4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_ssd4.UseVisualStyleBackColor = false;
            this.ui_ssd4.Click += new System.EventHandler(this.Ssd4_Click);
            this.ui_ssd4.MouseEnter += new System.EventHandler(this.ui_ssd4_MouseEnter);
            this.ui_ssd4.MouseLeave += new System.EventHandler(this.ui_ssd4_MouseLeave);
            // 
            // ui_disk_summary
            // 
            this.ui_disk_summary.AutoSize = true;
            this.ui_disk_summary.BackColor = System.Drawing.Color.Transparent;
            this.ui_disk_summary.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_disk_summary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.ui_disk_summary.Location = new System.Drawing.Point(14, 9);
            this.ui_disk_summary.Name = "ui_disk_summary";
            this.ui_disk_summary.Size = new System.Drawing.Size(91, 15);
            this.ui_disk_summary.TabIndex = 11;
            this.ui_disk_summary.Text = "Disk Summary";
            // 
            // ui_smart_summary
            // 
            this.ui_smart_summary.AutoSize = true;
            this.ui_smart_summary.BackColor = System.Drawing.Color.Transparent;
            this.ui_smart_summary.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_smart_summary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.ui_smart_summary.Location = new System.Drawing.Point(14, 124);
            this.ui_smart_summary.Name = "ui_smart_summary";
            this.ui_smart_summary.Size = new System.Drawing.Size(133, 15);
            this.ui_smart_summary.TabIndex = 12;
            this.ui_smart_summary.Text = "S.M.A.R.T. Summary";
            // 
            // ui_feature_summary
            // 
            this.ui_feature_summary.AutoSize = true;
            this.ui_feature_summary.BackColor = System.Drawing.Color.Transparent;
            this.ui_feature_summary.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_feature_summary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.ui_feature_summary.Location = new System.Drawing.Point(14, 221);
            this.ui_feature_summary.Name = "ui_feature_summary";
            this.ui_feature_summary.Size = new System.Drawing.Size(112, 15);
            this.ui_feature_summary.TabIndex = 13;
            this.ui_feature_summary.Text = "Feature Summary";
            // 
            // ui_mn
            // 
            this.ui_mn.AutoSize = true;
            this.ui_mn.BackColor = System.Drawing.Color.Transparent;
            this.ui_mn.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_mn.ForeColor = System.Drawing.Color.White;
            this.ui_mn.Location = new System.Drawing.Point(24, 38);
            this.ui_mn.Name = "ui_mn";
            this.ui_mn.Size = new System.Drawing.Size(42, 15);
            this.ui_mn.TabIndex = 14;
            this.ui_mn.Text = "MN : ";
            // 
            // ui_fr
            // 
            this.ui_fr.AutoSize = true;
            this.ui_fr.BackColor = System.Drawing.Color.Transparent;
            this.ui_fr.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_fr.ForeColor = System.Drawing.Color.White;
            this.ui_fr.Location = new System.Drawing.Point(24, 63);
            this.ui_fr.Name = "ui_fr";
            this.ui_fr.Size = new System.Drawing.Size(42, 15);
            this.ui_fr.TabIndex = 15;
            this.ui_fr.Text = "FW : ";
            // 
            // ui_sn
            // 
            this.ui_sn.AutoSize = true;
            this.ui_sn.BackColor = System.Drawing.Color.Transparent;
            this.ui_sn.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_sn.ForeColor = System.Drawing.Color.White;
            this.ui_sn.Location = new System.Drawing.Point(24, 88);
            this.ui_sn.Name = "ui_sn";
            this.ui_sn.Size = new System.Drawing.Size(42, 15);
            this.ui_sn.TabIndex = 16;
            this.ui_sn.Text = "SN : ";
            // 
            // ui_poweron
            // 
            this.ui_poweron.AutoSize = true;
            this.ui_poweron.BackColor = System.Drawing.Color.Transparent;
            this.ui_poweron.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_poweron.ForeColor = System.Drawing.Color.White;
            this.ui_poweron.Location = new System.Drawing.Point(24, 153);
            this.ui_poweron.Name = "ui_poweron";
            this.ui_poweron.Size = new System.Drawing.Size(119, 15);
            this.ui_poweron.TabIndex = 17;
            this.ui_poweron.Text = "Power-On Time : ";
            // 
            // ui_endurance
            // 
            this.ui_endurance.AutoSize = true;
            this.ui_endurance.BackColor = System.Drawing.Color.Transparent;
            this.ui_endurance.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_endurance.ForeColor = System.Drawing.Color.White;
            this.ui_endurance.Location = new System.Drawing.Point(24, 178);
            this.ui_endurance.Name = "ui_endurance";
            this.ui_endurance.Size = new System.Drawing.Size(91, 15);
            this.ui_endurance.TabIndex = 18;
            this.ui_endurance.Text = "Endurance : ";
            // 
            // ui_smart_feature
            // 
            this.ui_smart_feature.AutoSize = true;
            this.ui_smart_feature.BackColor = System.Drawing.Color.Transparent;
            this.ui_smart_feature.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_smart_feature.ForeColor = System.Drawing.Color.White;
            this.ui_smart_feature.Location = new System.Drawing.Point(24, 256);
            this.ui_smart_feature.Name = "ui_smart_feature";
            this.ui_smart_feature.Size = new System.Drawing.Size(77, 15);
            this.ui_smart_feature.TabIndex = 19;
            this.ui_smart_feature.Text = "S.M.A.R.T.";
            // 
            // ui_pm_feature
            // 
            this.ui_pm_feature.AutoSize = true;
            this.ui_pm_feature.BackColor = System.Drawing.Color.Transparent;
            this.ui_pm_feature.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_pm_feature.ForeColor = System.Drawing.Color.White;
            this.ui_pm_feature.Location = new System.Drawing.Point(24, 282);
            this.ui_pm_feature.Name = "ui_pm_feature";
            this.ui_pm_feature.Size = new System.Drawing.Size(21, 15);
            this.ui_pm_feature.TabIndex = 20;
            this.ui_pm_feature.Text = "PM";
            // 
            // ui_trim_feature
            // 
            this.ui_trim_feature.AutoSize = true;
            this.ui_trim_feature.BackColor = System.Drawing.Color.Transparent;
            this.ui_trim_feature.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_trim_feature.ForeColor = System.Drawing.Color.White;
            this.ui_trim_feature.Location = new System.Drawing.Point(138, 256);
            this.ui_trim_feature.Name = "ui_trim_feature";
            this.ui_trim_feature.Size = new System.Drawing.Size(35, 15);
            this.ui_trim_feature.TabIndex = 21;
            this.ui_trim_feature.Text = "TRIM";
            // 
            // ui_nvme_mode
            // 
            this.ui_nvme_mode.AutoSize = true;
            this.ui_nvme_mode.BackColor = System.Drawing.Color.Transparent;
            this.ui_nvme_mode.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_nvme_mode.ForeColor = System.Drawing.Color.White;
            this.ui_nvme_mode.Location = new System.Drawing.Point(138, 282);
            this.ui_nvme_mode.Name = "ui_nvme_mode";
            this.ui_nvme_mode.Size = new System.Drawing.Size(70, 15);
            this.ui_nvme_mode.TabIndex = 22;
            this.ui_nvme_mode.Text = "NVMe Mode";
            // 
            // ui_circle
            // 
            this.ui_circle.BackColor = System.Drawing.Color.Transparent;
            this.ui_circle.Image = global::fae_tool.Properties.Resources.circle;
            this.ui_circle.Location = new System.Drawing.Point(270, 19);
            this.ui_circle.Name = "ui_circle";
            this.ui_circle.Size = new System.Drawing.Size(186, 181);
            this.ui_circle.TabIndex = 24;
            this.ui_circle.TabStop = false;
            // 
            // ui_size
            // 
            this.ui_size.AutoSize = true;
            this.ui_size.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(181)))), ((int)(((byte)(115)))));
            this.ui_size.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_size.ForeColor = System.Drawing.Color.White;
            this.ui_size.Location = new System.Drawing.Point(315, 105);
            this.ui_size.Name = "ui_size";
            this.ui_size.Size = new System.Drawing.Size(105, 15);
            this.ui_size.TabIndex = 25;
            this.ui_size.Text = "Total : 500 GB";
            // 
            // ui_summary_panel
            // 
            this.ui_summary_panel.BackColor = System.Drawing.Color.Transparent;
            this.ui_summary_panel.Controls.Add(this.ui_disk_summary);
            this.ui_summary_panel.Controls.Add(this.ui_size);
            this.ui_summary_panel.Controls.Add(this.ui_smart_summary);
            this.ui_summary_panel.Controls.Add(this.ui_circle);
            this.ui_summary_panel.Controls.Add(this.ui_feature_summary);
            this.ui_summary_panel.Controls.Add(this.ui_mn);
            this.ui_summary_panel.Controls.Add(this.ui_nvme_mode);
            this.ui_summary_panel.Controls.Add(this.ui_fr);
            this.ui_summary_panel.Controls.Add(this.ui_dst_feature);
            this.ui_summary_panel.Controls.Add(this.ui_crypto_feature);
            this.ui_summary_panel.Controls.Add(this.ui_trim_feature);
            this.ui_summary_panel.Controls.Add(this.ui_sn);
            this.ui_summary_panel.Controls.Add(this.ui_pm_feature);
            this.ui_summary_panel.Controls.Add(this.ui_poweron);
            this.ui_summary_panel.Controls.Add(this.ui_smart_feature);
            this.ui_summary_panel.Controls.Add(this.ui_endurance);
            this.ui_summary_panel.Location = new System.Drawing.Point(118, 128);
            this.ui_summary_panel.Name = "ui_summary_panel";
            this.ui_summary_panel.Size = new System.Drawing.Size(480, 310);
            this.ui_summary_panel.TabIndex = 26;
            // 
            // ui_dst_feature
            // 
            this.ui_dst_feature.AutoSize = true;
            this.ui_dst_feature.BackColor = System.Drawing.Color.Transparent;
            this.ui_dst_feature.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_dst_feature.ForeColor = System.Drawing.Color.White;
            this.ui_dst_feature.Location = new System.Drawing.Point(224, 281);
            this.ui_dst_feature.Name = "ui_dst_feature";
            this.ui_dst_feature.Size = new System.Drawing.Size(28, 15);
            this.ui_dst_feature.TabIndex = 21;
            this.ui_dst_feature.Text = "DST";
            // 
            // ui_crypto_feature
            // 
            this.ui_crypto_feature.AutoSize = true;
            this.ui_crypto_feature.BackColor = System.Drawing.Color.Transparent;
            this.ui_crypto_feature.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_crypto_feature.ForeColor = System.Drawing.Color.White;
            this.ui_crypto_feature.Location = new System.Drawing.Point(225, 256);
            this.ui_crypto_feature.Name = "ui_crypto_feature";
            this.ui_crypto_feature.Size = new System.Drawing.Size(91, 15);
            this.ui_crypto_feature.TabIndex = 21;
            this.ui_crypto_feature.Text = "Crypto Erase";
            // 
            // ui_smart_panel
            // 
            this.ui_smart_panel.BackColor = System.Drawing.Color.Transparent;
            this.ui_smart_panel.Controls.Add(this.ui_smart_grid);
            this.ui_smart_panel.Location = new System.Drawing.Point(118, 128);
            this.ui_smart_panel.Name = "ui_smart_panel";
            this.ui_smart_panel.Size = new System.Drawing.Size(480, 310);
            this.ui_smart_panel.TabIndex = 27;
            // 
            // ui_smart_grid
            // 
            this.ui_smart_grid.BackgroundColor = System.Drawing.Color.White;
            this.ui_smart_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ui_smart_grid.Location = new System.Drawing.Point(3, 3);
            this.ui_smart_grid.Name = "ui_smart_grid";
            this.ui_smart_grid.RowHeadersVisible = false;
            this.ui_smart_grid.RowTemplate.Height = 24;
            this.ui_smart_grid.Size = new System.Drawing.Size(473, 310);
            this.ui_smart_grid.TabIndex = 0;
            // 
            // ui_save_csv
            // 
            this.ui_save_csv.BackColor = System.Drawing.Color.Transparent;
            this.ui_save_csv.FlatAppearance.BorderSize = 0;
            this.ui_save_csv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_save_csv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_save_csv.Location = new System.Drawing.Point(513, 98);
            this.ui_save_csv.Name = "ui_save_csv";
            this.ui_save_csv.Size = new System.Drawing.Size(75, 23);
            this.ui_save_csv.TabIndex = 1;
            this.ui_save_csv.Text = "Save CSV";
            this.ui_save_csv.UseVisualStyleBackColor = false;
            this.ui_save_csv.Click += new System.EventHandler(this.Save_Csv_Click);
            this.ui_save_csv.MouseEnter += new System.EventHandler(this.ui_save_csv_MouseEnter);
            this.ui_save_csv.MouseLeave += new System.EventHandler(this.ui_save_csv_MouseLeave);
            // 
            // ui_secure_panel
            // 
            this.ui_secure_panel.BackColor = System.Drawing.Color.Transparent;
            this.ui_secure_panel.Controls.Add(this.ui_cryptographic_erase);
            this.ui_secure_panel.Controls.Add(this.ui_go_erase);
            this.ui_secure_panel.Controls.Add(this.label7);
            this.ui_secure_panel.Controls.Add(this.label6);
            this.ui_secure_panel.Controls.Add(this.label5);
            this.ui_secure_panel.Controls.Add(this.label4);
            this.ui_secure_panel.Location = new System.Drawing.Point(118, 128);
            this.ui_secure_panel.Name = "ui_secure_panel";
            this.ui_secure_panel.Size = new System.Drawing.Size(480, 310);
            this.ui_secure_panel.TabIndex = 28;
            // 
            // ui_cryptographic_erase
            // 
            this.ui_cryptographic_erase.BackColor = System.Drawing.Color.Transparent;
            this.ui_cryptographic_erase.FlatAppearance.BorderSize = 0;
            this.ui_cryptographic_erase.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ui_cryptographic_erase.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_cryptographic_erase.ForeColor = System.Drawing.Color.White;
            this.ui_cryptographic_erase.Image = global::fae_tool.Properties.Resources.erase_go;
            this.ui_cryptographic_erase.Location = new System.Drawing.Point(235, 193);
            this.ui_cryptographic_erase.Name = "ui_cryptographic_erase";
            this.ui_cryptographic_erase.Size = new System.Drawing.Size(111, 105);
            this.ui_cryptographic_erase.TabIndex = 29;
            this.ui_cryptographic_erase.Text = "Cryptographic Erase";
            this.ui_cryptographic_erase.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_cryptographic_erase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_cryptographic_erase.UseVisualStyleBackColor = false;
            this.ui_cryptographic_erase.Click += new System.EventHandler(this.Crypto_Erase_Click);
            this.ui_cryptographic_erase.MouseEnter += new System.EventHandler(this.ui_Crypto_erase_MouseEnter);
            this.ui_cryptographic_erase.MouseLeave += new System.EventHandler(this.ui_Crypto_erase_MouseLeave);
            // 
            // ui_go_erase
            // 
            this.ui_go_erase.BackColor = System.Drawing.Color.Transparent;
            this.ui_go_erase.FlatAppearance.BorderSize = 0;
            this.ui_go_erase.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ui_go_erase.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_go_erase.ForeColor = System.Drawing.Color.White;
            this.ui_go_erase.Image = global::fae_tool.Properties.Resources.erase_go;
            this.ui_go_erase.Location = new System.Drawing.Point(352, 192);
            this.ui_go_erase.Name = "ui_go_erase";
            this.ui_go_erase.Size = new System.Drawing.Size(111, 105);
            this.ui_go_erase.TabIndex = 29;
            this.ui_go_erase.Text = "Execute Secure Erase";
            this.ui_go_erase.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_go_erase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_go_erase.UseVisualStyleBackColor = false;
            this.ui_go_erase.Click += new System.EventHandler(this.Secure_Erase_Click);
            this.ui_go_erase.MouseEnter += new System.EventHandler(this.ui_go_erase_MouseEnter);
            this.ui_go_erase.MouseLeave += new System.EventHandler(this.ui_go_erase_MouseLeave);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label7.Location = new System.Drawing.Point(15, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(448, 40);
            this.label7.TabIndex = 17;
            this.label7.Text = "With Secure Erase, PCIe Disk drive will be reset to its default state.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label6.Location = new System.Drawing.Point(15, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 15);
            this.label6.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label5.Location = new System.Drawing.Point(15, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(455, 58);
            this.label5.TabIndex = 15;
            this.label5.Text = "The purpose of Secure Erase is to remove disk data which can not be recovered afte" +
    "r the operation is complete.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label4.Location = new System.Drawing.Point(15, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "Secure Erase";
            // 
            // ui_dlmc_panel
            // 
            this.ui_dlmc_panel.BackColor = System.Drawing.Color.Transparent;
            this.ui_dlmc_panel.Controls.Add(this.ui_go_dlmc);
            this.ui_dlmc_panel.Controls.Add(this.label8);
            this.ui_dlmc_panel.Controls.Add(this.label9);
            this.ui_dlmc_panel.Controls.Add(this.label10);
            this.ui_dlmc_panel.Controls.Add(this.label11);
            this.ui_dlmc_panel.Location = new System.Drawing.Point(118, 128);
            this.ui_dlmc_panel.Name = "ui_dlmc_panel";
            this.ui_dlmc_panel.Size = new System.Drawing.Size(480, 310);
            this.ui_dlmc_panel.TabIndex = 30;
            // 
            // ui_go_dlmc
            // 
            this.ui_go_dlmc.BackColor = System.Drawing.Color.Transparent;
            this.ui_go_dlmc.FlatAppearance.BorderSize = 0;
            this.ui_go_dlmc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ui_go_dlmc.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_go_dlmc.ForeColor = System.Drawing.Color.White;
            this.ui_go_dlmc.Image = global::fae_tool.Properties.Resources.dlmc_go;
            this.ui_go_dlmc.Location = new System.Drawing.Point(352, 192);
            this.ui_go_dlmc.Name = "ui_go_dlmc";
            this.ui_go_dlmc.Size = new System.Drawing.Size(111, 105);
            this.ui_go_dlmc.TabIndex = 29;
            this.ui_go_dlmc.Text = "Update Firmware";
            this.ui_go_dlmc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_go_dlmc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_go_dlmc.UseVisualStyleBackColor = false;
            this.ui_go_dlmc.Click += new System.EventHandler(this.Dlmc_Click);
            this.ui_go_dlmc.MouseEnter += new System.EventHandler(this.ui_go_dlmc_MouseEnter);
            this.ui_go_dlmc.MouseLeave += new System.EventHandler(this.ui_go_dlmc_MouseLeave);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label8.Location = new System.Drawing.Point(15, 115);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(448, 40);
            this.label8.TabIndex = 17;
            this.label8.Text = "Please note that the firmware upgrade will become complete once you power cycle y" +
    "our computer.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label9.Location = new System.Drawing.Point(15, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 15);
            this.label9.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label10.Location = new System.Drawing.Point(15, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(455, 58);
            this.label10.TabIndex = 15;
            this.label10.Text = "PCIe Disk will be updated with the latest firmware and user data will not be affe" +
    "cted.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label11.Location = new System.Drawing.Point(15, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 15);
            this.label11.TabIndex = 14;
            this.label11.Text = "Update Firmware";
            // 
            // ui_contant_panel
            // 
            this.ui_contant_panel.BackColor = System.Drawing.Color.Transparent;
            this.ui_contant_panel.Controls.Add(this.label12);
            this.ui_contant_panel.Controls.Add(this.label17);
            this.ui_contant_panel.Controls.Add(this.label18);
            this.ui_contant_panel.Controls.Add(this.label16);
            this.ui_contant_panel.Controls.Add(this.label15);
            this.ui_contant_panel.Controls.Add(this.label13);
            this.ui_contant_panel.Controls.Add(this.label14);
            this.ui_contant_panel.Location = new System.Drawing.Point(118, 130);
            this.ui_contant_panel.Name = "ui_contant_panel";
            this.ui_contant_panel.Size = new System.Drawing.Size(480, 310);
            this.ui_contant_panel.TabIndex = 31;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label12.Location = new System.Drawing.Point(15, 130);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(343, 15);
            this.label12.TabIndex = 34;
            this.label12.Text = "Tel: +000-00-000-000        Fax: +000-00-000-001";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label17.Location = new System.Drawing.Point(15, 110);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(175, 15);
            this.label17.TabIndex = 33;
            this.label17.Text = "E-mail:  tech@vendor.example";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label18.Location = new System.Drawing.Point(15, 90);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(98, 15);
            this.label18.TabIndex = 32;
            this.label18.Text = "Tech. Support";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label16.Location = new System.Drawing.Point(15, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(343, 15);
            this.label16.TabIndex = 31;
            this.label16.Text = "Tel: +000-00-000-000        Fax: +000-00-000-001";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label15.Location = new System.Drawing.Point(15, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(434, 15);
            this.label15.TabIndex = 30;
            this.label15.Text = "Address: No.1, Sample Rd., Sample City 000";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label13.Location = new System.Drawing.Point(15, 75);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0, 15);
            this.label13.TabIndex = 16;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label14.Location = new System.Drawing.Point(15, 10);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(175, 15);
            this.label14.TabIndex = 15;
            this.label14.Text = "SAMPLE VENDOR INC.";
            // 
            // ui_contant_panel_patriot
            // 
            this.ui_contant_panel_patriot.BackColor = System.Drawing.Color.Transparent;
            this.ui_contant_panel_patriot.Controls.Add(this.label29);
            this.ui_contant_panel_patriot.Controls.Add(this.label28);
            this.ui_contant_panel_patriot.Controls.Add(this.label27);
            this.ui_contant_panel_patriot.Controls.Add(this.label26);
            this.ui_contant_panel_patriot.Controls.Add(this.label22);
            this.ui_contant_panel_patriot.Controls.Add(this.label19);
            this.ui_contant_panel_patriot.Controls.Add(this.label20);
            this.ui_contant_panel_patriot.Controls.Add(this.label21);
            this.ui_contant_panel_patriot.Controls.Add(this.label23);
            this.ui_contant_panel_patriot.Controls.Add(this.label24);
            this.ui_contant_panel_patriot.Controls.Add(this.label25);
            this.ui_contant_panel_patriot.Location = new System.Drawing.Point(118, 130);
            this.ui_contant_panel_patriot.Name = "ui_contant_panel_patriot";
            this.ui_contant_panel_patriot.Size = new System.Drawing.Size(480, 310);
            this.ui_contant_panel_patriot.TabIndex = 35;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label29.Location = new System.Drawing.Point(15, 270);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(189, 15);
            this.label29.TabIndex = 39;
            this.label29.Text = "sales@brand-a.example";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label28.Location = new System.Drawing.Point(15, 250);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(42, 15);
            this.label28.TabIndex = 38;
            this.label28.Text = "Sales";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label27.Location = new System.Drawing.Point(15, 210);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(147, 15);
            this.label27.TabIndex = 37;
            this.label27.Text = "Asia Email Contacts ";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label26.Location = new System.Drawing.Point(15, 170);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(175, 15);
            this.label26.TabIndex = 36;
            this.label26.Text = "Fax   : +000 0 0000 0001";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label22.Location = new System.Drawing.Point(15, 70);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(217, 15);
            this.label22.TabIndex = 35;
            this.label22.Text = "1F, No. 1, Sample Road";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label19.Location = new System.Drawing.Point(15, 150);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(175, 15);
            this.label19.TabIndex = 34;
            this.label19.Text = "Local : +000 0 0000 0000";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label20.Location = new System.Drawing.Point(15, 110);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(105, 15);
            this.label20.TabIndex = 33;
            this.label20.Text = "Taiwan, R.O.C.";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label21.Location = new System.Drawing.Point(15, 90);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(294, 15);
            this.label21.TabIndex = 32;
            this.label21.Text = "Sample District, Sample City, 00000";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label23.Location = new System.Drawing.Point(15, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(105, 15);
            this.label23.TabIndex = 30;
            this.label23.Text = "Brand A";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label24.Location = new System.Drawing.Point(15, 75);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(0, 15);
            this.label24.TabIndex = 16;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label25.Location = new System.Drawing.Point(15, 10);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(126, 15);
            this.label25.TabIndex = 15;
            this.label25.Text = "Asia Sales Office";
            // 
            // ui_contant_panel_brasaria
            // 
            this.ui_contant_panel_brasaria.BackColor = System.Drawing.Color.Transparent;
            this.ui_contant_panel_brasaria.Controls.Add(this.label35);
            this.ui_contant_panel_brasaria.Controls.Add(this.label34);
            this.ui_contant_panel_brasaria.Controls.Add(this.label1);
            this.ui_contant_panel_brasaria.Controls.Add(this.label30);
            this.ui_contant_panel_brasaria.Controls.Add(this.label31);
            this.ui_contant_panel_brasaria.Controls.Add(this.label32);
            this.ui_contant_panel_brasaria.Controls.Add(this.label33);
            this.ui_contant_panel_brasaria.Location = new System.Drawing.Point(118, 130);
            this.ui_contant_panel_brasaria.Name = "ui_contant_panel_brasaria";
            this.ui_contant_panel_brasaria.Size = new System.Drawing.Size(480, 310);
            this.ui_contant_panel_brasaria.TabIndex = 35;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label35.ForeColor = System.Drawing.Color.Gray;
            this.label35.Location = new System.Drawing.Point(78, 120);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(224, 15);
            this.label35.TabIndex = 36;
            this.label35.Text = "Brand B Customer Service Center";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label34.ForeColor = System.Drawing.Color.Gray;
            this.label34.Location = new System.Drawing.Point(78, 100);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(329, 15);
            this.label34.TabIndex = 35;
            this.label34.Text = "Sample Logistics Partner, ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(15, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 15);
            this.label1.TabIndex = 34;
            this.label1.Text = "Homepage: www.brand-b.example";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label30.ForeColor = System.Drawing.Color.Gray;
            this.label30.Location = new System.Drawing.Point(15, 80);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(385, 15);
            this.label30.TabIndex = 31;
            this.label30.Text = "Address: 1, Sample-ro, Sample-gu, Sample City, ";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label31.ForeColor = System.Drawing.Color.Gray;
            this.label31.Location = new System.Drawing.Point(15, 50);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(119, 15);
            this.label31.TabIndex = 30;
            this.label31.Text = "Tel: 0000 - 0000";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label32.Location = new System.Drawing.Point(15, 75);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(0, 15);
            this.label32.TabIndex = 16;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label33.ForeColor = System.Drawing.Color.Gray;
            this.label33.Location = new System.Drawing.Point(15, 10);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(224, 15);
            this.label33.TabIndex = 15;
            this.label33.Text = "Brand B Customer Service Center";
            // 
            // ui_contant_panel_bic
            // 
            this.ui_contant_panel_bic.BackColor = System.Drawing.Color.Transparent;
            this.ui_contant_panel_bic.Controls.Add(this.label2);
            this.ui_contant_panel_bic.Controls.Add(this.label36);
            this.ui_contant_panel_bic.Controls.Add(this.label37);
            this.ui_contant_panel_bic.Controls.Add(this.label38);
            this.ui_contant_panel_bic.Controls.Add(this.label39);
            this.ui_contant_panel_bic.Controls.Add(this.label40);
            this.ui_contant_panel_bic.Location = new System.Drawing.Point(118, 130);
            this.ui_contant_panel_bic.Name = "ui_contant_panel_bic";
            this.ui_contant_panel_bic.Size = new System.Drawing.Size(480, 310);
            this.ui_contant_panel_bic.TabIndex = 35;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(15, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 15);
            this.label2.TabIndex = 35;
            this.label2.Text = "Taiwan (R.O.C.)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(15, 130);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(364, 15);
            this.label36.TabIndex = 34;
            this.label36.Text = "1F., No.1, Sample Rd., Sample Dist., Sample City 000,";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label37.ForeColor = System.Drawing.Color.White;
            this.label37.Location = new System.Drawing.Point(15, 90);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(399, 15);
            this.label37.TabIndex = 31;
            this.label37.Text = "TEL: 000-0-00000000 Ext: 000-00000 | FAX: 000-0-00000001";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Location = new System.Drawing.Point(15, 50);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(259, 15);
            this.label38.TabIndex = 30;
            this.label38.Text = "Sample Group/ Sample Unit/ SWD";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label39.Location = new System.Drawing.Point(15, 75);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(0, 15);
            this.label39.TabIndex = 16;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label40.ForeColor = System.Drawing.Color.White;
            this.label40.Location = new System.Drawing.Point(15, 10);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(217, 15);
            this.label40.TabIndex = 15;
            this.label40.Text = "Brand C Holdings";
            // 
            // ui_dst_panel
            // 
            this.ui_dst_panel.BackColor = System.Drawing.Color.Transparent;
            this.ui_dst_panel.Controls.Add(this.ui_dst_grid);
            this.ui_dst_panel.Controls.Add(this.ui_abort);
            this.ui_dst_panel.Controls.Add(this.ui_short_test);
            this.ui_dst_panel.Controls.Add(this.ui_extend_test);
            this.ui_dst_panel.Controls.Add(this.label41);
            this.ui_dst_panel.Controls.Add(this.ui_dst_progress_label);
            this.ui_dst_panel.Location = new System.Drawing.Point(115, 131);
            this.ui_dst_panel.Name = "ui_dst_panel";
            this.ui_dst_panel.Size = new System.Drawing.Size(480, 310);
            this.ui_dst_panel.TabIndex = 28;
            // 
            // ui_dst_grid
            // 
            this.ui_dst_grid.BackgroundColor = System.Drawing.Color.White;
            this.ui_dst_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ui_dst_grid.Location = new System.Drawing.Point(13, 28);
            this.ui_dst_grid.Name = "ui_dst_grid";
            this.ui_dst_grid.RowHeadersVisible = false;
            this.ui_dst_grid.RowTemplate.Height = 24;
            this.ui_dst_grid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ui_dst_grid.Size = new System.Drawing.Size(460, 158);
            this.ui_dst_grid.TabIndex = 0;
            // 
            // ui_abort
            // 
            this.ui_abort.BackColor = System.Drawing.Color.Transparent;
            this.ui_abort.FlatAppearance.BorderSize = 0;
            this.ui_abort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ui_abort.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_abort.ForeColor = System.Drawing.Color.Black;
            this.ui_abort.Image = global::fae_tool.Properties.Resources.erase_white;
            this.ui_abort.Location = new System.Drawing.Point(118, 193);
            this.ui_abort.Name = "ui_abort";
            this.ui_abort.Size = new System.Drawing.Size(111, 105);
            this.ui_abort.TabIndex = 29;
            this.ui_abort.Text = "Abort";
            this.ui_abort.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_abort.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_abort.UseVisualStyleBackColor = false;
            this.ui_abort.Click += new System.EventHandler(this.DST_Abort_Click);
            this.ui_abort.MouseEnter += new System.EventHandler(this.ui_dst_abort_MouseEnter);
            this.ui_abort.MouseLeave += new System.EventHandler(this.ui_dst_abort_MouseLeave);
            // 
            // ui_short_test
            // 
            this.ui_short_test.BackColor = System.Drawing.Color.Transparent;
            this.ui_short_test.FlatAppearance.BorderSize = 0;
            this.ui_short_test.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ui_short_test.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_short_test.ForeColor = System.Drawing.Color.Black;
            this.ui_short_test.Image = global::fae_tool.Properties.Resources.short_test;
            this.ui_short_test.Location = new System.Drawing.Point(235, 193);
            this.ui_short_test.Name = "ui_short_test";
            this.ui_short_test.Size = new System.Drawing.Size(111, 105);
            this.ui_short_test.TabIndex = 29;
            this.ui_short_test.Text = "Short Test";
            this.ui_short_test.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_short_test.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_short_test.UseVisualStyleBackColor = false;
            this.ui_short_test.Click += new System.EventHandler(this.DST_Short_Click);
            this.ui_short_test.MouseEnter += new System.EventHandler(this.ui_dst_short_MouseEnter);
            this.ui_short_test.MouseLeave += new System.EventHandler(this.ui_dst_short_MouseLeave);
            // 
            // ui_extend_test
            // 
            this.ui_extend_test.BackColor = System.Drawing.Color.Transparent;
            this.ui_extend_test.FlatAppearance.BorderSize = 0;
            this.ui_extend_test.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ui_extend_test.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_extend_test.ForeColor = System.Drawing.Color.Black;
            this.ui_extend_test.Image = global::fae_tool.Properties.Resources.extend_test;
            this.ui_extend_test.Location = new System.Drawing.Point(352, 192);
            this.ui_extend_test.Name = "ui_extend_test";
            this.ui_extend_test.Size = new System.Drawing.Size(111, 105);
            this.ui_extend_test.TabIndex = 29;
            this.ui_extend_test.Text = "Extended Test";
            this.ui_extend_test.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_extend_test.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_extend_test.UseVisualStyleBackColor = false;
            this.ui_extend_test.Click += new System.EventHandler(this.DST_Extend_Click);
            this.ui_extend_test.MouseEnter += new System.EventHandler(this.ui_dst_extend_MouseEnter);
            this.ui_extend_test.MouseLeave += new System.EventHandler(this.ui_dst_extend_MouseLeave);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.label41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.label41.Location = new System.Drawing.Point(15, 75);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(0, 15);
            this.label41.TabIndex = 16;
            // 
            // ui_dst_progress_label
            // 
            this.ui_dst_progress_label.AutoSize = true;
            this.ui_dst_progress_label.BackColor = System.Drawing.Color.Transparent;
            this.ui_dst_progress_label.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold);
            this.ui_dst_progress_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(117)))), ((int)(((byte)(11)))));
            this.ui_dst_progress_label.Location = new System.Drawing.Point(15, 10);
            this.ui_dst_progress_label.Name = "ui_dst_progress_label";
            this.ui_dst_progress_label.Size = new System.Drawing.Size(196, 15);
            this.ui_dst_progress_label.TabIndex = 14;
            this.ui_dst_progress_label.Text = "Device Self-test Operations";
            // 
            // ui_identify
            // 
            this.ui_identify.BackColor = System.Drawing.Color.Transparent;
            this.ui_identify.FlatAppearance.BorderSize = 0;
            this.ui_identify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_identify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_identify.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_identify.Image = global::fae_tool.Properties.Resources.identify_ctl;
            this.ui_identify.Location = new System.Drawing.Point(14, 100);
            this.ui_identify.Name = "ui_identify";
            this.ui_identify.Size = new System.Drawing.Size(83, 80);
            this.ui_identify.TabIndex = 2;
            this.ui_identify.Text = "Identify";
            this.ui_identify.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_identify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_identify.UseVisualStyleBackColor = false;
            this.ui_identify.Click += new System.EventHandler(this.identify_Page_Click);
            this.ui_identify.MouseEnter += new System.EventHandler(this.ui_identify_MouseEnter);
            this.ui_identify.MouseLeave += new System.EventHandler(this.ui_identify_MouseLeave);
            // 
            // ui_do_dst
            // 
            this.ui_do_dst.BackColor = System.Drawing.Color.Transparent;
            this.ui_do_dst.FlatAppearance.BorderSize = 0;
            this.ui_do_dst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.ui_do_dst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ui_do_dst.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.ui_do_dst.Image = global::fae_tool.Properties.Resources.do_dst;
            this.ui_do_dst.Location = new System.Drawing.Point(13, 361);
            this.ui_do_dst.Name = "ui_do_dst";
            this.ui_do_dst.Size = new System.Drawing.Size(85, 80);
            this.ui_do_dst.TabIndex = 4;
            this.ui_do_dst.Text = "Drive Self-Test";
            this.ui_do_dst.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ui_do_dst.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ui_do_dst.UseVisualStyleBackColor = false;
            this.ui_do_dst.Visible = false;
            this.ui_do_dst.Click += new System.EventHandler(this.Do_DST_Click);
            this.ui_do_dst.MouseEnter += new System.EventHandler(this.ui_dst_MouseEnter);
            this.ui_do_dst.MouseLeave += new System.EventHandler(this.ui_dst_MouseLeave);
            // 
            // ui_lang
            // 
            this.ui_lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_lang.FormattingEnabled = true;
            this.ui_lang.Items.AddRange(new object[] {
            "English",
            "简体",
            "繁體"});
            this.ui_lang.Location = new System.Drawing.Point(512, 70);
            this.ui_lang.Name = "ui_lang";
            this.ui_lang.Size = new System.Drawing.Size(82, 22);
            this.ui_lang.TabIndex = 36;
            this.ui_lang.Visible = false;
            this.ui_lang.SelectedIndexChanged += new System.EventHandler(this.ui_lang_SelectedIndexChanged);
            // 
            // main_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::fae_tool.Properties.Resources.summary_background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(598, 449);
            this.Controls.Add(this.ui_lang);
            this.Controls.Add(this.ui_contant_panel_bic);
            this.Controls.Add(this.ui_contant_panel_brasaria);
            this.Controls.Add(this.ui_contant_panel);
            this.Controls.Add(this.ui_contant_panel_patriot);
            this.Controls.Add(this.ui_dlmc_panel);
            this.Controls.Add(this.ui_secure_panel);
            this.Controls.Add(this.ui_save_csv);
            this.Controls.Add(this.ui_smart_panel);
            this.Controls.Add(this.ui_dst_panel);
            this.Controls.Add(this.ui_summary_panel);
            this.Controls.Add(this.ui_ssd4);
            this.Controls.Add(this.ui_ssd3);
            this.Controls.Add(this.ui_ssd2);
            this.Controls.Add(this.ui_ssd1);
            this.Controls.Add(this.ui_rescan);
            this.Controls.Add(this.ui_contact);
            this.Controls.Add(this.ui_do_dst);
            this.Controls.Add(this.ui_dlmc);
            this.Controls.Add(this.ui_secure_erase);
            this.Controls.Add(this.ui_identify);
            this.Controls.Add(this.ui_smart);
            this.Controls.Add(this.ui_summary);
            this.Font = new System.Drawing.Font("Consolas", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "main_form";
            this.Load += new System.EventHandler(this.main_form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ui_circle)).EndInit();
            this.ui_summary_panel.ResumeLayout(false);
            this.ui_summary_panel.PerformLayout();
            this.ui_smart_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ui_smart_grid)).EndInit();
            this.ui_secure_panel.ResumeLayout(false);
            this.ui_secure_panel.PerformLayout();
            this.ui_dlmc_panel.ResumeLayout(false);
            this.ui_dlmc_panel.PerformLayout();
            this.ui_contant_panel.ResumeLayout(false);
            this.ui_contant_panel.PerformLayout();
            this.ui_contant_panel_patriot.ResumeLayout(false);
            this.ui_contant_panel_patriot.PerformLayout();
            this.ui_contant_panel_brasaria.ResumeLayout(false);
            this.ui_contant_panel_brasaria.PerformLayout();
            this.ui_contant_panel_bic.ResumeLayout(false);
            this.ui_contant_panel_bic.PerformLayout();
            this.ui_dst_panel.ResumeLayout(false);
            this.ui_dst_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ui_dst_grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ui_summary;
        private System.Windows.Forms.Button ui_smart;
        private System.Windows.Forms.Button ui_secure_erase;
        private System.Windows.Forms.Button ui_dlmc;
        private System.Windows.Forms.Button ui_contact;
        private System.Windows.Forms.Button ui_rescan;
        private System.Windows.Forms.Button ui_ssd1;
        private System.Windows.Forms.Button ui_ssd2;
        private System.Windows.Forms.Button ui_ssd3;
        private System.Windows.Forms.Button ui_ssd4;
        private System.Windows.Forms.Label ui_disk_summary;
        private System.Windows.Forms.Label ui_smart_summary;
        private System.Windows.Forms.Label ui_feature_summary;
        private System.Windows.Forms.Label ui_mn;
        private System.Windows.Forms.Label ui_fr;
        private System.Windows.Forms.Label ui_sn;
        private System.Windows.Forms.Label ui_poweron;
        private System.Windows.Forms.Label ui_endurance;
        private System.Windows.Forms.Label ui_smart_feature;
        private System.Windows.Forms.Label ui_pm_feature;
        private System.Windows.Forms.Label ui_trim_feature;
        private System.Windows.Forms.Label ui_nvme_mode;
        private System.Windows.Forms.PictureBox ui_circle;
        private System.Windows.Forms.Label ui_size;
        private System.Windows.Forms.Panel ui_summary_panel;
        private System.Windows.Forms.Panel ui_smart_panel;
        private System.Windows.Forms.Button ui_save_csv;
        private System.Windows.Forms.DataGridView ui_smart_grid;
        private System.Windows.Forms.Panel ui_secure_panel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button ui_go_erase;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel ui_dlmc_panel;
        private System.Windows.Forms.Button ui_go_dlmc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel ui_contant_panel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel ui_contant_panel_patriot;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel ui_contant_panel_brasaria;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel ui_contant_panel_bic;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ui_identify;
        private System.Windows.Forms.Button ui_cryptographic_erase;
        private System.Windows.Forms.Label ui_crypto_feature;
        private System.Windows.Forms.Label ui_dst_feature;
        private System.Windows.Forms.Button ui_do_dst;
        private System.Windows.Forms.Panel ui_dst_panel;
        private System.Windows.Forms.Button ui_abort;
        private System.Windows.Forms.Button ui_short_test;
        private System.Windows.Forms.Button ui_extend_test;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label ui_dst_progress_label;
        private System.Windows.Forms.DataGridView ui_dst_grid;
        private System.Windows.Forms.ComboBox ui_lang;
    }
}
