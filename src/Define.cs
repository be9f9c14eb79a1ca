namespace fae_tool
{
    /// <summary>
    /// The interface a command is sent through. List_Device stores 0 for drives on the native
    /// NVMe driver and 3 for the SCSI pass-through; main_form's bridge code stores 7 and 8.
    /// </summary>
    enum e_FW_Interface
    {
        NVME_IF_NATIVE = 0,
        SATA_IF        = 1,
        USB_Vendor_IF  = 2,
        SCSI_Vendor_IF = 3,
        NVME_IF_PCIE3  = 7,
        NVME_IF_USB    = 8,
    }

    /// <summary>
    /// The interfaces of Function_5012; List_Device probes VUC with 3 and main_form VUC_MP with 8.
    /// </summary>
    enum Interface
    {
        InBox    = 0,
        RAID     = 1,
        VUC_RAID = 2,
        VUC      = 3,
        VUC_MP   = 8,
    }

    enum e_Device_Interface
    {
        FTL_INTERFACE_USB_VENDOR = 2,
    }

    /// <summary>
    /// Check_Running_Mode sets the plain controller numbers; 7 is the unknown controller.
    /// </summary>
    enum e_Controller
    {
        Controller_Unknown = 7,
        Controller_5007    = 5007,
        Controller_5008    = 5008,
        Controller_5012    = 5012,
        Controller_5013    = 5013,
        Controller_5016    = 5016,
    }

    /// <summary>
    /// No mode is 0, which callers keep for "no command succeeded".
    /// </summary>
    enum e_Mode
    {
        Isp_Mode       = 1,
        Program_Burner = 2,
        FW_Mode        = 3,
        Unknown_Mode   = 4,
    }

    enum e_Mode_5008
    {
        SD_Boot_Mode = 5,
    }

    /// <summary>
    /// The CNS value of an identify command.
    /// </summary>
    enum e_CNS
    {
        Identify_CDB_Identify_Namespace  = 0,
        Identify_CDB_Identify_Controller = 1,
    }

    /// <summary>
    /// The secure erase setting of a format command.
    /// </summary>
    enum e_SES
    {
        User_Data_Erase = 1,
        Crypto_Erase    = 2,
    }

    enum e_Vendor_CDB_Get_Log
    {
        Nvm_CDB_Get_Log_Id = 2,
    }

    /// <summary>
    /// The commit action of a firmware commit.
    /// </summary>
    enum e_action
    {
        Start_FW_Update = 1,
    }

    enum e_Flash_Type
    {
        NONE          = 0,
        SAMSUNG_V6    = 1,
        TOSHIBA_BICS4 = 2,
        TOSHIBA_BICS5 = 3,
    }
}
