// Stand-in for the drives and their command layer. The real class Command sends NVMe, SCSI and
// vendor commands to SSDs through the operating system's storage driver; this one simulates NVMe
// drives on the native interface, described in the JSON file that the environment variable
// FAE_TOOL_DRIVES names (stubs/drives.json is a sample). The vendor, bridge, SATA and SCSI
// commands answer as a drive without that command does. See README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace fae_tool
{
    /// <summary>
    /// One simulated drive: the values it reports, then its state while the program runs.
    /// </summary>
    [DataContract]
    class Simulated_Drive
    {
        [DataMember] public byte address { get; set; }
        [DataMember] public string model { get; set; }
        [DataMember] public string serial { get; set; }
        [DataMember] public string firmware { get; set; }
        // Namespace size in logical blocks, and the block size as a power of two.
        [DataMember] public ulong size { get; set; }
        [DataMember] public byte lbads { get; set; }
        [DataMember] public ulong power_on_hours { get; set; }
        [DataMember] public ulong power_cycles { get; set; }
        [DataMember] public ulong unsafe_shutdowns { get; set; }
        [DataMember] public ulong data_units_read { get; set; }
        [DataMember] public ulong data_units_written { get; set; }
        [DataMember] public ulong host_read_commands { get; set; }
        [DataMember] public ulong host_write_commands { get; set; }
        [DataMember] public ulong media_errors { get; set; }
        // Kelvin.
        [DataMember] public ushort temperature { get; set; }
        [DataMember] public byte available_spare { get; set; }
        [DataMember] public byte spare_threshold { get; set; }
        [DataMember] public byte percentage_used { get; set; }
        [DataMember] public byte critical_warning { get; set; }
        [DataMember] public bool trim { get; set; }
        [DataMember] public bool crypto_erase { get; set; }
        [DataMember] public bool self_test { get; set; }

        public bool formatted;
        public byte test_code;
        public int test_completion;
        public List<byte> test_results = new List<byte>();
    }

    [DataContract]
    class Simulated_Drives
    {
        [DataMember] public List<Simulated_Drive> drives { get; set; }
    }

    class Command
    {
        const int FAIL = 1;
        const uint ALL_NAMESPACES = 0xFFFFFFFF;
        const byte LOG_SMART = 2;
        const byte LOG_SELF_TEST = 6;

        static readonly object sync = new object();
        static List<Simulated_Drive> drives = new List<Simulated_Drive>();
        static string loaded_file;
        static DateTime loaded_time;

        /// <summary>
        /// The drive at this address on the native interface, or null. The file is read again when
        /// its last write time changes.
        /// </summary>
        static Simulated_Drive Find_Drive(byte address, int set_interface)
        {
            if (set_interface != (int)e_FW_Interface.NVME_IF_NATIVE)
                return null;

            lock (sync)
            {
                string file = Environment.GetEnvironmentVariable("FAE_TOOL_DRIVES");
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                {
                    drives.Clear();
                    loaded_file = null;
                    return null;
                }

                DateTime time = File.GetLastWriteTimeUtc(file);
                if (file != loaded_file || time != loaded_time)
                {
                    using (FileStream fs = File.OpenRead(file))
                    {
                        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(Simulated_Drives));
                        drives = ((Simulated_Drives)ser.ReadObject(fs)).drives ?? new List<Simulated_Drive>();
                    }
                    loaded_file = file;
                    loaded_time = time;
                }
                return drives.Find(d => d.address == address);
            }
        }

        static int Answer(byte[] data, byte[] buffer)
        {
            Array.Copy(data, buffer, Math.Min(data.Length, buffer.Length));
            return 0;
        }

        static char[] Padded(string text, int length)
        {
            return (text ?? "").PadRight(length).Substring(0, length).ToCharArray();
        }

        static byte[] Counter(ulong value)
        {
            byte[] counter = new byte[16];
            BitConverter.GetBytes(value).CopyTo(counter, 0);
            return counter;
        }

        public static int Identify_Controller(byte drive, int set_interface, byte[] buffer)
        {
            Simulated_Drive d = Find_Drive(drive, set_interface);
            if (d == null)
                return FAIL;

            ADMIN_IDENTIFY_CONTROLLER identify = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(new byte[4096]);
            identify.SN = Padded(d.serial, 20);
            identify.MN = Padded(d.model, 40);
            identify.FR = Padded(d.firmware, 8);
            identify.ONCS = (ushort)(d.trim ? 0x4 : 0);
            identify.FNA = (byte)(d.crypto_erase ? 0x4 : 0);
            identify.OACS = (ushort)(d.self_test ? 0x10 : 0);
            identify.NN = 1;
            return Answer(Common.Struct_To_Byte(identify), buffer);
        }

        public static int Identify_Namespace(byte drive, int set_interface, byte[] buffer)
        {
            Simulated_Drive d = Find_Drive(drive, set_interface);
            if (d == null)
                return FAIL;

            ADMIN_IDENTIFY_NAMESPACE identify = Common.Byte_To_Struct<ADMIN_IDENTIFY_NAMESPACE>(new byte[4096]);
            identify.NSZE = d.size;
            identify.NCAP = d.size;
            identify.NUSE = d.formatted ? 0 : d.size;
            identify.FLBAS = 0;
            identify.LBAFx[0].LBADS = d.lbads;
            return Answer(Common.Struct_To_Byte(identify), buffer);
        }

        static byte[] Smart_Log(Simulated_Drive d)
        {
            STANDARD_SMART smart = Common.Byte_To_Struct<STANDARD_SMART>(new byte[512]);
            smart.CriticalWarning = d.critical_warning;
            smart.CompositeTemperature = d.temperature;
            smart.AvailSpare = d.available_spare;
            smart.AvailSpareThreshold = d.spare_threshold;
            smart.PercentageUsed = d.percentage_used;
            smart.DataUnitRead = Counter(d.data_units_read);
            smart.DataUnitWrite = Counter(d.data_units_written);
            smart.HostRdCmds = Counter(d.host_read_commands);
            smart.HostWTCmds = Counter(d.host_write_commands);
            smart.PowerCycle = Counter(d.power_cycles);
            smart.PowerOnHours = Counter(d.power_on_hours);
            smart.UnsafeShutdowns = Counter(d.unsafe_shutdowns);
            smart.MediaErr = Counter(d.media_errors);
            return Common.Struct_To_Byte(smart);
        }

        /// <summary>
        /// Each call moves a running test on, the short one faster than the extended one; a test
        /// that reaches 100 % ends and its entry goes first in the log.
        /// </summary>
        static byte[] Self_Test_Log(Simulated_Drive d)
        {
            if (d.test_code != 0)
            {
                // Progress comes only from reads of this log: 25 points a read for a short test,
                // which ends on the fourth read, and 10 for an extended one, which ends on the
                // tenth. An NVMe drive runs its self-test on its own, whether or not the log is
                // read.
                d.test_completion += (d.test_code == 1) ? 25 : 10;
                if (d.test_completion >= 100)
                    End_Self_Test(d, 0);
            }

            DEVICE_SELF_TEST_LOG log = Common.Byte_To_Struct<DEVICE_SELF_TEST_LOG>(new byte[564]);
            log.current_operation = d.test_code;
            log.current_completion = (byte)d.test_completion;
            for (int i = 0; i < log.result.Length; i++)
                log.result[i].status = (i < d.test_results.Count) ? d.test_results[i] : (byte)0x0F;
            return Common.Struct_To_Byte(log);
        }

        static void End_Self_Test(Simulated_Drive d, byte result)
        {
            d.test_results.Insert(0, (byte)((d.test_code << 4) | result));
            d.test_code = 0;
            d.test_completion = 0;
        }

        public static int Get_Standard_Smart(byte drive, int set_interface, uint nsid, byte[] buffer)
        {
            return Get_Log_Page(drive, set_interface, nsid, LOG_SMART, 0, 0, buffer, (uint)buffer.Length);
        }

        public static int Get_Log_Page(byte drive, int set_interface, uint nsid, byte log_id, uint offset, byte log_specific, byte[] data, uint length)
        {
            Simulated_Drive d = Find_Drive(drive, set_interface);
            byte[] page;
            if (d == null)
                return FAIL;
            if (log_id == LOG_SMART && (nsid == 1 || nsid == ALL_NAMESPACES))
                page = Smart_Log(d);
            else if (log_id == LOG_SELF_TEST)
                page = Self_Test_Log(d);
            else
                return FAIL;
            if (offset >= page.Length)
                return FAIL;

            Array.Copy(page, offset, data, 0, Math.Min(Math.Min(length, (uint)data.Length), page.Length - offset));
            return 0;
        }

        public static int Format_Nvm(byte drive, int set_interface, uint nsid, byte ses, byte lbaf)
        {
            Simulated_Drive d = Find_Drive(drive, set_interface);
            if (d == null || (nsid != 1 && nsid != ALL_NAMESPACES) || lbaf != 0 || ses > (byte)e_SES.Crypto_Erase)
                return FAIL;
            if (ses == (byte)e_SES.Crypto_Erase && !d.crypto_erase)
                return FAIL;
            // Formatting here only sets a flag, so NUSE reads 0 afterwards. Size, block size and
            // counters stay as they were, whereas an NVMe format discards the namespace's data.
            d.formatted = true;
            return 0;
        }

        /// <summary>
        /// 1 starts a short test, 2 an extended one, 15 aborts the running test.
        /// </summary>
        public static uint Device_Self_Test(byte drive, int set_interface, byte self_test_code)
        {
            Simulated_Drive d = Find_Drive(drive, set_interface);
            if (d == null || !d.self_test)
                return FAIL;
            if (self_test_code == 15)
            {
                if (d.test_code != 0)
                    End_Self_Test(d, 1);
                return 0;
            }
            if ((self_test_code != 1 && self_test_code != 2) || d.test_code != 0)
                return FAIL;
            d.test_code = self_test_code;
            d.test_completion = 0;
            return 0;
        }

        public static int Get_Dst(byte drive, int set_interface, byte[] data)
        {
            return Get_Log_Page(drive, set_interface, ALL_NAMESPACES, LOG_SELF_TEST, 0, 0, data, (uint)data.Length);
        }

        /// <summary>
        /// CRC, most significant bit first, of the first length bytes of data, each word read low
        /// byte first, starting from crc; xor_out is applied to the result.
        /// </summary>
        public static uint Crc_Calc(uint[] data, uint length, uint crc, uint polynomial, int word_size, uint xor_out)
        {
            for (uint i = 0; i < length; i++)
            {
                uint value = (data[i / word_size] >> (int)(8 * (i % word_size))) & 0xFF;
                crc ^= value << 24;
                for (int bit = 0; bit < 8; bit++)
                    crc = ((crc & 0x80000000) != 0) ? (crc << 1) ^ polynomial : crc << 1;
            }
            return crc ^ xor_out;
        }

        // The commands below are ones these drives don't have: each answers as such a drive
        // does, with a failure and the buffer untouched.
        public static int SCSI_INQUIRY(byte drive, byte[] buffer) { return FAIL; }
        public static int SCSI_INQUIRY_WithLength(byte drive, byte[] buffer, int length) { return FAIL; }
        public static int SCSI_READ_CAPACITY(byte drive, byte[] buffer) { return FAIL; }
        public static int SCSI_OnePortTester_Power_On_Off(byte drive, byte power) { return FAIL; }
        public static int Scsi_Identify_Controller(byte drive, byte[] buffer) { return FAIL; }
        public static int Scsi_Get_Standard_Smart(byte drive, byte[] buffer) { return FAIL; }
        public static int Scsi_Get_Vendor_Smart(byte drive, byte[] buffer) { return FAIL; }
        public static int Scsi_Format_Nvm(byte drive) { return FAIL; }
        public static int Scsi_Firmware_Download(byte drive, byte[] image, uint length) { return FAIL; }
        public static int Scsi_Firmware_Commit(byte drive) { return FAIL; }
        public static int Ata_Identify(byte drive, int set_interface, byte[] buffer) { return FAIL; }
        public static int Ata_Standby(byte drive, int set_interface) { return FAIL; }
        public static int Bridge_Control(byte drive, byte control, byte[] buffer) { return FAIL; }
        public static int Bridge_I2c_Read(byte drive, byte slave, byte register, byte[] buffer, int length) { return FAIL; }
        public static int Bridge_I2c_Write(byte drive, byte slave, byte register, byte[] buffer, int length) { return FAIL; }
        public static int Bridge_ReadFWVersion(byte drive, byte[] buffer) { return FAIL; }
        public static int Handshake(byte drive, int set_interface, byte key, int auto, int controller) { return FAIL; }
        public static int Handshake_5008(byte drive, int set_interface, byte key, int auto, int mode) { return FAIL; }
        public static int Dump_System_Info_5007(byte drive, int set_interface, byte[] buffer) { return FAIL; }
        public static int Get_Status_5007(byte drive, int set_interface, byte[] buffer) { return FAIL; }
        public static int Isp_Jump_Boot_5007(byte drive, int set_interface) { return FAIL; }
        public static int Isp_Jump_Fw_5007(byte drive, int set_interface) { return FAIL; }
        public static int Isp_Program_Burner_5007(byte drive, int set_interface, uint offset, byte[] burner, uint length) { return FAIL; }
        public static int Read_System_Info_5008(byte drive, int set_interface, byte[] buffer, uint length) { return FAIL; }
        public static int Smart_Get_Info_5008(byte drive, int set_interface, byte[] buffer, uint length) { return FAIL; }
        public static int Read_System_Info_5012(byte drive, int set_interface, byte[] buffer, uint length) { return FAIL; }
        public static int Get_Status_5012(byte drive, int set_interface, byte[] buffer) { return FAIL; }
        public static int Read_Infoblock_5012(byte drive, int set_interface, byte[] buffer, uint length) { return FAIL; }
        public static int Write_Infoblock_5012(byte drive, int set_interface, uint offset, byte[] buffer, uint length) { return FAIL; }
        public static int Vuc_Identify_5012(byte drive, int set_interface, int cns, uint nsid, byte[] buffer, uint length) { return FAIL; }
        public static int Vuc_Get_Log_Page_Loop_5012(byte drive, int set_interface, byte log_id, byte nsid, uint offset, byte[] buffer, uint length) { return FAIL; }
        public static int Vuc_Format_Nvm_5012(byte drive, int set_interface, byte nsid, byte lbaf, byte mset, byte pi, byte pil, byte ses) { return FAIL; }
        public static int Vuc_Download_Image_Loop_5012(byte drive, int set_interface, byte[] image, uint length) { return FAIL; }
        public static int Vuc_Commit_Image_5012(byte drive, int set_interface, byte slot, byte action, byte bpid) { return FAIL; }
        public static int Firmware_Download(byte drive, int set_interface, byte[] image, uint length) { return FAIL; }
        public static int Firmware_Commit(byte drive, int set_interface, byte slot, byte action) { return FAIL; }
        public static int Force_Disable_Read_Cq(byte drive) { return FAIL; }
        public static int Reset_Read_Cq(byte drive) { return FAIL; }
    }
}
