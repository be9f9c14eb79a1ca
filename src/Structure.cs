/*
 * Byte-exact layouts of the buffers the tool exchanges with drives: NVMe identify controller and
 * namespace data, the SMART / health and device self-test logs, and vendor system information,
 * SMART logs, infoblocks, image headers and status for the 5007, 5008, 5012 and 5013 controllers.
 * Each struct has sequential layout with Pack = 1, so fields sit back to back with no alignment
 * padding. Every inline array has a fixed SizeConst, so the marshaled size is the sum of the field
 * sizes and matches the buffer the struct is laid over. Command in this document builds identify,
 * SMART and self-test answers by marshaling a zeroed byte array into one of these structs, setting
 * fields and marshaling it back.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    /// <summary>
    /// One power state descriptor of the identify controller data, 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct POWER_STATE_DESCRIPTOR
    {
        /// <summary>
        /// Offsets are MP 0, Reserved0 2, ENLAT 4, Reserved1 8, RRT to RWL 12 to 15 and Reserved2
        /// 16, for 32 bytes in all. PSDx relies on that size to place its 32 descriptors.
        /// </summary>
        public UInt16 MP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Reserved0;
        public UInt32 ENLAT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved1;
        public byte RRT;
        public byte RRL;
        public byte RWT;
        public byte RWL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Reserved2;
    }

    /// <summary>
    /// The NVMe identify controller data, 4096 bytes. SN, MN and FR are one byte a character.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    struct ADMIN_IDENTIFY_CONTROLLER
    {
        public UInt16 VID;
        public UInt16 SSVID;
        /// <summary>
        /// Exactly 20 one-byte characters at offset 4, with no terminator. Any padding after the
        /// text is part of the array; the stub pads with spaces. MN follows at offset 24 and FR at
        /// 64.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] SN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] MN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] FR;
        /// <summary>
        /// Offset 72, directly after the 8 FR characters.
        /// </summary>
        public byte RAB;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] IEEE;
        public byte CMIC;
        public byte MDTS;
        public UInt16 CNTLID;
        public UInt32 VER;
        public UInt32 RTD3R;
        public UInt32 RTD3E;
        public UInt32 OAES;
        public UInt32 CTRATT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Reserved0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] FGUID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] Reserved1;
        /// <summary>
        /// Reserved1 ends at offset 256, where OACS begins. Changing any earlier SizeConst moves
        /// this field and every field after it. The stub sets bit 0x10 here when its drive has
        /// self-test.
        /// </summary>
        public UInt16 OACS;
        public byte ACL;
        public byte AERL;
        public byte FRMW;
        public byte LPA;
        public byte ELPE;
        public byte NPSS;
        public byte AVSCC;
        public byte APSTA;
        public UInt16 WCTEMP;
        public UInt16 CCTEMP;
        public UInt16 MTFA;
        public UInt32 HMPRE;
        public UInt32 HMMIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] TNVMCAP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] UNVMCAP;
        public UInt32 RPMBS;
        public UInt16 EDSTT;
        public byte DSTO;
        public byte FWUG;
        public UInt16 KAS;
        public UInt16 HCTMA;
        public UInt16 MNTMT;
        public UInt16 MXTMT;
        public UInt32 SANICAP;
        /// <summary>
        /// Running total 332 + 180 reaches offset 512, so SQES lands at 512.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 180)]
        public byte[] Reserved2;
        public byte SQES;
        public byte CQES;
        public UInt16 MAXCMD;
        /// <summary>
        /// Offset 516; the stub reports 1. ONCS at 520 and FNA at 524 carry the stub's 0x4 bits for
        /// trim and crypto erase.
        /// </summary>
        public UInt32 NN;
        public UInt16 ONCS;
        public UInt16 FUSES;
        public byte FNA;
        public byte VWC;
        public UInt16 AWUN;
        public UInt16 AWUPF;
        public byte NVSCC;
        public byte Reserved3;
        public UInt16 ACWU;
        public UInt16 Reserved4;
        public UInt32 SGLS;
        /// <summary>
        /// Covers offsets 540 to 2047, so the power state descriptors begin at 2048. Their 32 × 32
        /// bytes reach 3072, and Reserved6 fills the last 1024 bytes to 4096.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1508)]
        public byte[] Reserved5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public POWER_STATE_DESCRIPTOR[] PSDx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] Reserved6;
    }

    /// <summary>
    /// One LBA format of the identify namespace data: metadata size, LBADS (the block size as a
    /// power of two) and relative performance.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct LBA_FORMAT
    {
        /// <summary>
        /// Four bytes: MS at offset 0, LBADS at 2, RP at 3. LBADS is an exponent, so 9 means
        /// 512-byte blocks and 12 means 4096-byte blocks.
        /// </summary>
        public UInt16 MS;
        public byte LBADS;
        public byte RP;
    }

    /// <summary>
    /// The NVMe identify namespace data, 4096 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct ADMIN_IDENTIFY_NAMESPACE
    {
        /// <summary>
        /// NSZE, NCAP and NUSE count logical blocks, not bytes. The stub reports NUSE 0 once its
        /// drive is formatted.
        /// </summary>
        public UInt64 NSZE;
        public UInt64 NCAP;
        public UInt64 NUSE;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Reserved0;
        /// <summary>
        /// Offset 26. Its low four bits pick the LBAFx entry in use. For example, FLBAS 0 with
        /// LBAFx[0].LBADS 9 gives 512-byte blocks, so an NSZE of 1,000,000 is 512,000,000 bytes.
        /// </summary>
        public byte FLBAS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101)]
        public byte[] Reserved1;
        /// <summary>
        /// Starts at offset 128; 16 entries of 4 bytes end at 192, and Reserved2 runs from there to
        /// 4096.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public LBA_FORMAT[] LBAFx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3904)]
        public byte[] Reserved2;
    }

    /// <summary>
    /// The NVMe SMART / health information log, 512 bytes. The 16-byte counters are little-endian.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct STANDARD_SMART
    {
        public byte CriticalWarning;
        /// <summary>
        /// At offset 1, unaligned; Pack = 1 keeps it there instead of padding it to offset 2. The
        /// value is in kelvin, so 313 is about 40 °C.
        /// </summary>
        public UInt16 CompositeTemperature;
        public byte AvailSpare;
        public byte AvailSpareThreshold;
        public byte PercentageUsed;
        /// <summary>
        /// Covers offsets 6 to 31, so the first counter starts at 32.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public byte[] Reserved0;
        /// <summary>
        /// Each counter is a 128-bit little-endian integer held as 16 raw bytes. It fits in a
        /// UInt64 only when bytes 8 to 15 are zero. Data units count thousands of 512-byte units,
        /// so a value of 2 means 1,024,000 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] DataUnitRead;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] DataUnitWrite;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] HostRdCmds;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] HostWTCmds;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] CntlrBusyTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] PowerCycle;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] PowerOnHours;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] UnsafeShutdowns;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] MediaErr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] NumOfErrInfoLogEntries;
        /// <summary>
        /// The ten 16-byte counters end at offset 192, where these two 4-byte times begin.
        /// </summary>
        public UInt32 WarningCompositeTemperatureTimeMins;
        public UInt32 CriticalCompositeTemperatureTimeMins;
        /// <summary>
        /// The eight sensors fill offsets 200 to 215; Reserved1 then runs to 512.
        /// </summary>
        public UInt16 TemperatureSensor1;
        public UInt16 TemperatureSensor2;
        public UInt16 TemperatureSensor3;
        public UInt16 TemperatureSensor4;
        public UInt16 TemperatureSensor5;
        public UInt16 TemperatureSensor6;
        public UInt16 TemperatureSensor7;
        public UInt16 TemperatureSensor8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 296)]
        public byte[] Reserved1;
    }

    /// <summary>
    /// One result entry of the device self-test log, 28 bytes. status holds the test code in the
    /// high nibble and the result in the low one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SELF_TEST_RESULT
    {
        /// <summary>
        /// For example, 0x21 splits into test code 2 (status &gt;&gt; 4) and result 1 (status &amp;
        /// 0x0F). A result of 0xF marks an entry that holds no test.
        /// </summary>
        public byte status;
        public byte segment_number;
        /// <summary>
        /// Its low four bits say which of nsid, failing_lba, status_code_type and status_code hold
        /// data. Read those fields only when their bit is set.
        /// </summary>
        public byte valid_info;
        /// <summary>
        /// Covers offsets 3 to 11, so nsid sits at 12, failing_lba at 16 and status_code_type at
        /// 24.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] reserved0;
        public UInt32 nsid;
        public UInt64 failing_lba;
        public byte status_code_type;
        public byte status_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved1;
    }

    /// <summary>
    /// The device self-test log, 564 bytes: the running operation and its completion, then 20
    /// result entries, newest first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DEVICE_SELF_TEST_LOG
    {
        /// <summary>
        /// 0 means no test is running. When a test is running, current_completion gives its
        /// progress in percent.
        /// </summary>
        public byte current_operation;
        public byte current_completion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved;
        /// <summary>
        /// Starts at offset 4; 20 × 28 bytes reach 564, so any change to SELF_TEST_RESULT's size
        /// breaks the log length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public SELF_TEST_RESULT[] result;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DEVICE_INFO_5007
    {
        /// <summary>
        /// Offset 0 of the dump; the struct covers only these 8 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubFwRevisionAll;
    }

    /// <summary>
    /// The 5007 system information dump.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SYSTEM_INFO_5007
    {
        public DEVICE_INFO_5007 sDevInfo;
    }

    /// <summary>
    /// The 5008 system information.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SYSTEM_INFO_5008
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_version;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SYSTEM_STATUS_LOG_5012
    {
        /// <summary>
        /// COMMON_INFO0_5012 and SYSTEM_INFO_5012 wrap this without adding bytes, so fw_version
        /// sits at offset 0 of the 5012 system information.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_version;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct COMMON_INFO0_5012
    {
        public SYSTEM_STATUS_LOG_5012 system_status_log_content;
    }

    /// <summary>
    /// The 5012 system information.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SYSTEM_INFO_5012
    {
        public COMMON_INFO0_5012 common_info0_content;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SECTOR0_INFO_5013
    {
        /// <summary>
        /// ulTrueFWVersion covers bytes 0 to 7, ulFWSubVersion 8 to 11 and ubMakerCode 12. These
        /// are held as raw bytes, not integers, so no byte order is applied.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ulTrueFWVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ulFWSubVersion;
        public byte ubMakerCode;
    }

    /// <summary>
    /// The 5013 system information, read with the 5012 command.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SYSTEM_INFO_5013
    {
        public SECTOR0_INFO_5013 Sector0_Info;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SECTOR7_INFO_5013
    {
        /// <summary>
        /// These 508 bytes put ulIPB_CRC32 at bytes 508 to 511 of sector 7, which is offset 3584 +
        /// 508 = 4092 of the infoblock.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 508)]
        public byte[] Reserved;
        public UInt32 ulIPB_CRC32;
    }

    /// <summary>
    /// The 5013 infoblock, twelve 512-byte sectors (6144 bytes); sector 7 ends with its CRC.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct INFOBLOCK_5013
    {
        /// <summary>
        /// Sectors 0 to 6 cover offsets 0 to 3583, sector 7 covers 3584 to 4095, and sectors 8 to
        /// 11 cover 4096 to 6143.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7 * 512)]
        public byte[] Sector0_6;
        public SECTOR7_INFO_5013 Sector7_Info;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4 * 512)]
        public byte[] Sector8_11;
    }

    /// <summary>
    /// The 5007 vendor SMART log.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct VENDOR_SMART_5007
    {
        /// <summary>
        /// Offsets are 0 and 8 for the sector counts, 16 to 43 for the seven error and bad-block
        /// counts, and 44 for TotUserEraseCnt, which is unaligned. The struct ends at 84 bytes.
        /// </summary>
        public UInt64 FlashReadSector;
        public UInt64 FlashWriteSector;
        public UInt32 UNCError;
        public UInt32 CRCError;
        public UInt32 PhyError;
        public UInt32 EarlyBadBlockCnt;
        public UInt32 LaterBadBlockCnt;
        public UInt32 ProgLaterBBCnt;
        public UInt32 EraseLaterBBCnt;
        public UInt64 TotUserEraseCnt;
        public UInt32 UserMaxEraseCnt;
        public UInt32 UserAvgEraseCnt;
        public UInt64 AllocatedLBA;
        public UInt32 FgReadRetryCnt;
        public UInt32 InitSpareUnit;
        public UInt32 RemainSpareUnit;
        public UInt32 UsedSpareUnit;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct VENDOR_SMART_C1_5008
    {
        /// <summary>
        /// 32 bytes: max erase at 0, average at 4, total erase at 8, tot_eraly_bb_cnt at 16, later
        /// bad blocks at 20 and nand_write_in_sectors at 24.
        /// </summary>
        public UInt32 d2_d3_max_erase_cnt;
        public UInt32 avg_erase_cnt;
        public UInt64 tot_d2_d3_erase_cnt;
        public UInt32 tot_eraly_bb_cnt;
        public UInt32 tot_later_bb_cnt;
        public UInt64 nand_write_in_sectors;
    }

    /// <summary>
    /// The 5008 vendor SMART information.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct VENDOR_SMART_5008
    {
        public VENDOR_SMART_C1_5008 c1;
    }

    /// <summary>
    /// The 5012 vendor SMART log (log 0xC0).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct VENDOR_SMART_5012
    {
        /// <summary>
        /// 48 bytes, ending with phy_error_count at offset 44. All three 5012 layouts describe log
        /// 0xC0 from offset 0, so the first bytes read as nand_erase here, nand_read or
        /// flash_unc_error_count in the others. The layout must match the drive.
        /// </summary>
        public UInt64 nand_erase;
        public UInt64 nand_write;
        public UInt32 d2_d3_max_erase_count;
        public UInt32 d2_d3_average_erase_count;
        public UInt64 total_erase_count;
        public UInt32 total_bad_block_count;
        public UInt32 total_early_bad_block_count;
        public UInt32 total_later_bad_block_count;
        public UInt32 phy_error_count;
    }

    /// <summary>
    /// The 5012 vendor SMART log (log 0xC0) in the layout with temperatures and spares.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct VENDOR_SMART_Advantech_5012
    {
        /// <summary>
        /// 52 bytes; the four temperatures sit at offsets 40, 42, 44 and 46, and the spare block
        /// count at 48.
        /// </summary>
        public UInt64 nand_read;
        public UInt64 nand_write;
        public UInt32 flash_unc_error_count;
        public UInt32 phy_error_count;
        public UInt32 total_early_bad_block_count;
        public UInt32 total_later_bad_block_count;
        public UInt32 d2_d3_max_erase_count;
        public UInt32 d2_d3_average_erase_count;
        public UInt32 current_percent_spares_d3;
        public UInt16 current_temperature;
        public UInt16 lowest_temperature;
        public UInt16 highest_temperature;
        public UInt16 chip_internal_temperature;
        public UInt32 spare_blocks_available_by_drive;
    }

    /// <summary>
    /// The 5012 vendor SMART log (log 0xC0) in the layout with the error counters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct VENDOR_SMART_PELRINOR_5012
    {
        /// <summary>
        /// 12 bytes: offsets 0, 4 and 8.
        /// </summary>
        public UInt32 flash_unc_error_count;
        public UInt32 crc_error_count;
        public UInt32 spare_blocks_available_by_drive;
    }

    /// <summary>
    /// The header of a 5007 firmware image; the sizes are stored big-endian.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct BIN_HEADER_5007
    {
        /// <summary>
        /// Marshaling reads each field in host order. On a little-endian host, bytes 00 00 10 00
        /// come out as 0x00100000 rather than 0x1000 until swapped.
        /// </summary>
        public UInt32 boot2_burner_bin_size;
        public UInt32 boot2_fw_bin_size;
        public UInt32 burner_bin_size;
        public UInt32 fw_bin_size;
    }

    /// <summary>
    /// The 5007 device status: the status of the last command and the running mode.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DEVICE_STATUS_5007
    {
        /// <summary>
        /// Offset 0, followed by identify at offset 1; the struct is 2 bytes.
        /// </summary>
        public byte status;
        public byte identify;
    }
}
