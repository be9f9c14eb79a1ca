/*
 * Sends NVMe-style drive operations for the 5012 controller to either the standard command set
 * (InBox, RAID) or the vendor VUC commands, chosen by the set_interface value. Each router returns
 * the command status, where 0 means success, or -1 when no branch matches the interface.
 * Get_Log_Page_Fun and Secure_Erase call these routers and report each step through the main
 * form's Update_Info. Get_Running_Mode reads the system info block and passes its firmware version
 * text to Function_Common for the mode check. Get_Crc_5012 feeds a byte buffer to Command.Crc_Calc
 * in 512-byte blocks.
 */
using System.Text;
using System.Windows.Forms;

namespace fae_tool
{
    class Function_5012
    {
        /// <summary>
        /// Returns the status that Function_Common.Check_Running_Mode derives from the firmware
        /// version. Returns 0 when reading the system info fails. change_status is not used after
        /// the call.
        /// </summary>
        public static int Get_Running_Mode(byte device, int set_interface)
        {
            string fw_version;
            int status = 0;
            int change_status = 0;
            SYSTEM_INFO_5012 system_info = new SYSTEM_INFO_5012();
            byte[] data = new byte[4096];

            if (Command.Read_System_Info_5012(device, set_interface, data, 4096) == 0)
            {
                system_info = Common.Byte_To_Struct<SYSTEM_INFO_5012>(data);
                // Decodes only the first 8 bytes of the firmware version field as UTF-8, so any
                // later bytes in the field are ignored.
                fw_version = System.Text.Encoding.UTF8.GetString(system_info.common_info0_content.system_status_log_content.fw_version, 0, 8);
                Function_Common.Check_Running_Mode(fw_version, out status, out change_status, "");
                if (status == 5)
                    return status;
            }
            return status;
        }

        /// <summary>
        /// VUC_RAID is sent as a standard identify over the RAID interface. VUC and VUC_MP use the
        /// vendor identify with the flag pair (1, 0) and a fixed 4096-byte length, so buffer is
        /// expected to hold 4096 bytes.
        /// </summary>
        public static int Identify_Controller(byte drive, int set_interface, byte[] buffer)
        {
            if (set_interface == (int)Interface.InBox || set_interface == (int)Interface.RAID)
            {
                return Command.Identify_Controller(drive, set_interface, buffer);
            }
            else if (set_interface == (int)Interface.VUC_RAID)
            {
                return Command.Identify_Controller(drive, (int)Interface.RAID, buffer);
            }
            else if (set_interface == (int)Interface.VUC || set_interface == (int)Interface.VUC_MP)
            {
                return Command.Vuc_Identify_5012(drive, set_interface, 1, 0, buffer, 4096);
            }
            return -1;
        }
        /// <summary>
        /// Uses the same routing as Identify_Controller, except that the vendor path passes the
        /// flag pair (0, 1) instead of (1, 0).
        /// </summary>
        public static int Identify_Namespace(byte drive, int set_interface, byte[] buffer)
        {
            if (set_interface == (int)Interface.InBox || set_interface == (int)Interface.RAID)
            {
                return Command.Identify_Namespace(drive, set_interface, buffer);
            }
            else if (set_interface == (int)Interface.VUC_RAID)
            {
                return Command.Identify_Namespace(drive, (int)Interface.RAID, buffer);
            }
            else if (set_interface == (int)Interface.VUC || set_interface == (int)Interface.VUC_MP)
            {
                return Command.Vuc_Identify_5012(drive, set_interface, 0, 1, buffer, 4096);
            }
            return -1;
        }
        public static int Format_Nvm(byte drive, int set_interface,uint nsid,byte ses,byte lbaf)
        {
            if(set_interface == (int)Interface.InBox || set_interface == (int)Interface.RAID)
            {
                return Command.Format_Nvm(drive, set_interface, nsid,ses,lbaf);
            }
            else if(set_interface == (int)Interface.VUC || set_interface == (int)Interface.VUC_MP || set_interface == (int)Interface.VUC_RAID)
            {
                // Unlike the identify routers, VUC_RAID goes to the vendor format here. nsid is
                // narrowed to a byte, and the three middle arguments are always 0.
                return Command.Vuc_Format_Nvm_5012(drive, set_interface, (byte)nsid,lbaf,0,0,0,ses);
            }
            return -1;
        }
        public static int Get_Log_Page(byte drive, int set_interface,byte log_id,uint nsid,uint start_offset,byte[] data,uint length)
        {
            if (set_interface == (int)Interface.InBox || set_interface == (int)Interface.RAID)
            {
                return Command.Get_Log_Page(drive, set_interface, nsid, log_id, start_offset, 0, data, length);
            }
            else if (set_interface == (int)Interface.VUC || set_interface == (int)Interface.VUC_MP || set_interface == (int)Interface.VUC_RAID)
            {
                // start_offset is forwarded on both paths. VUC_RAID takes the vendor looped read,
                // as it does in Format_Nvm.
                return Command.Vuc_Get_Log_Page_Loop_5012(drive, set_interface, log_id, (byte)nsid,start_offset, data,length);
            }
            return -1;
        }


        /// <summary>
        /// Reads the log from offset 0 into a new buffer of size bytes and writes it to
        /// log_page.bin, which resolves against the current working directory. A failed read
        /// returns before any file is written.
        /// </summary>
        public static void Get_Log_Page_Fun(byte drive, int set_interface, byte log_id, uint nsid, uint size, main_form form)
        {
            byte[] data = new byte[size];

            form.Update_Info("Get_Log_Page");
            if (Get_Log_Page(drive, set_interface, log_id, nsid, 0, data, size) != 0)
            {
                form.Update_Info("Get_Log_Page Fail");
                return;
            }
            form.Update_Info("save data to 'log_page.bin'");
            if (Common.Byte_To_File("log_page.bin", data) == false)
            {
                form.Update_Info("save data to 'log_page.bin' Fail");
            }
        }

        public static void Secure_Erase(byte device, int set_interface,byte ses,byte lbaf, main_form form)
        {
            form.Update_Info("Secure Erase");
            // Always formats namespace 1, using the caller's secure erase setting and LBA format
            // index.
            if (Format_Nvm(device,set_interface,1,ses,lbaf) != 0)
            {
                form.Update_Info("Secure_Erase Fail");
                return;
            }
            form.Update_Info("Secure Erase Success");
        }

        /// <summary>
        /// Chains the CRC across blocks: default_value seeds the first call, and each block's
        /// result seeds the next one. A length of 0 skips the loop and returns default_value
        /// unchanged.
        /// </summary>
        public static uint Get_Crc_5012(uint default_value, byte[] buffer, uint length)
        {
            uint value;
            uint crc_value;
            uint[] data = new uint[128];
            int i;
            uint remain = 0;
            uint block_length = 0;
            uint round = 0;
            crc_value = default_value;
            remain = length;
            while(remain >0){
                if (remain <= 512)
                    block_length = remain;
                else
                    block_length = 512;
                // Clearing all 128 words first means a final block shorter than 512 bytes passes
                // zeros in its unused words.
                for (i = 0; i < 512/sizeof(uint); i++)
                    data[i] = 0;
                for (i = 0; i < block_length; i += sizeof(uint))
                {
                    // Packs four bytes into each word with the lowest address as the least
                    // significant byte. round * 512 is the block's start, so a length of 1300
                    // gives blocks at 0, 512 and 1024 with lengths 512, 512 and 276.
                    value = ((uint)buffer[round * 512 + i + 3] << 24) + ((uint)buffer[round * 512 + i + 2] << 16) + ((uint)buffer[round * 512 + i + 1] << 8) + buffer[round * 512 + i + 0];
                    data[i/sizeof(uint)] = value;
                }
                // Passes the block's byte count, the running CRC, the fixed constant and the word
                // size, and Crc_Calc's result replaces crc_value.
                crc_value = Command.Crc_Calc(data, block_length, crc_value,0x04C11DB7,sizeof(uint),0);
                round++;
                remain -= block_length; 
            }
            return crc_value;
        }
    }
}
