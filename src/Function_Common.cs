/*
 * Identifies an attached storage controller and its running mode from firmware revision strings,
 * then runs diagnostics on it: identify and SMART tables, secure erase, device self-test, bridge
 * power control and a firmware update. Detection always ends in Check_Running_Mode, which maps a
 * revision prefix to a mode and a controller number; the Get_*_Running_* methods feed it strings
 * read in turn from identify data and several system-info layouts, and return at the first value
 * it recognises. The display methods read raw buffers through Command, convert them with
 * Common.Byte_To_Struct, and append rows to grids obtained from main_form. The caller adds the
 * grid's columns first and calls Display_Grid last. No fields are declared, so every call works
 * only on its arguments and local buffers; the controller and interface numbers passed in decide
 * which command family is used.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace fae_tool
{
    /// <summary>
    /// Holds only static methods and no fields, so nothing carries over between calls. The ordering
    /// rules that do exist come from the device commands, such as jumping to boot before a burner
    /// is programmed, or a handshake before a vendor read.
    /// </summary>
    class Function_Common
    {
        
        /// <summary>
        /// Maps a firmware revision string to a mode and a controller number by testing prefixes in
        /// a fixed order; the first match wins, so moving a branch can change results for strings
        /// that more than one test accepts. Most tests compare the first three characters, which
        /// behaves as a prefix test because Substring(0, 3).Contains on a three-letter pattern
        /// needs an exact match. fw shorter than three characters makes Substring throw
        /// ArgumentOutOfRangeException, and the six-character tests need six characters once they
        /// are reached. When no prefix matches, the optional strController decides.
        /// </summary>
        public static void Check_Running_Mode(string fw, out int mode, out int controller, string strController = "" )
        {
            #region
            // Set Running Mode and get Controller
            if (fw.Substring(0, 3).Contains("E7R"))
            {
                // Example: "E7R..." matches here, but "XE7R..." does not, because only the first
                // three characters are searched. Both out values are always assigned on every
                // branch, as the out parameters require.
                mode = (int)e_Mode.Isp_Mode;
                controller = 5007;
            }
            else if (fw.Substring(0, 3).Contains("E7B"))
            {
                mode = (int)e_Mode.Program_Burner;
                controller = 5007;
            }
            else if (fw.Substring(0, 3).Contains("E7F") || fw.Substring(0, 3).Contains("E7S"))
            {
                mode = (int)e_Mode.FW_Mode;
                controller = 5007;
            }
            else if (fw.Substring(0, 3).Contains("E8R") || fw.Substring(0, 3).Contains("H8R"))
            {
                mode = (int)e_Mode.Isp_Mode;
                controller = 5008;
            }
            else if (fw.Substring(0, 3).Contains("E8B") || fw.Substring(0, 3).Contains("H8B") || fw.Substring(0, 3).Contains("E8b"))
            {
                mode = (int)e_Mode.Program_Burner;
                controller = 5008;
            }
            else if (fw.Contains("E8F") || fw.Contains("H8F") || fw.Contains("E8T"))
            {
                // Unlike its neighbours, this test searches the whole string, so "E8F", "H8F" or
                // "E8T" anywhere in fw matches, provided no earlier branch has already taken the
                // string. For example, a string starting "E7F" is caught by the 5007 FW test
                // first, even if it also contains "E8F" further on.
                mode = (int)e_Mode.FW_Mode;
                controller = 5008;
            }
            else if (fw.Substring(0, 3).Contains("E8D") || fw.Substring(0, 3).Contains("E8S") || fw.Substring(0, 3).Contains("H8S"))
            {
                // SD_Boot_Mode comes from e_Mode_5008, an enum separate from e_Mode used by every
                // other branch. Callers see only its integer value, so a comparison against an
                // e_Mode member matches only if the two integers happen to be equal.
                mode = (int)e_Mode_5008.SD_Boot_Mode;
                controller = 5008;
            }
            else if (fw.Substring(0, 3).Contains("ECR"))
            {
                mode = (int)e_Mode.Isp_Mode;
                controller = 5012;
            }
            else if (fw.Substring(0, 3).Contains("ECB"))
            {
                mode = (int)e_Mode.Program_Burner;
                controller = 5012;
            }
            else if (fw.Substring(0, 3).Contains("ECF") || fw.Substring(0, 3).Contains("ECT") || fw.Substring(0, 3).Contains("ECE") || fw.Substring(0, 3).Contains("ECP") || fw.Substring(0, 3).Contains("ECS") || (fw.Substring(0, 2).Contains("ST") && !"NOST".Contains(fw.Substring(2, 1))))
            {
                // The "ST" clause takes ST-prefixed strings whose third character is none of N, O,
                // S or T, each tested as a one-character string against "NOST". For example,
                // "STA..." lands here, while "STN..." falls through to the 5016 branch and
                // "STS..." to the 5019 branch below. Reading Substring(2, 1) is only reached after
                // the three-character tests, which already needed a length of at least three.
                mode = (int)e_Mode.FW_Mode;
                controller = 5012;
            }
            else if (fw.Substring(0, 3).Contains("EDR"))
            {
                mode = (int)e_Mode.Isp_Mode;
                controller = 5013;
            }
            else if (fw.Substring(0, 3).Contains("EDB"))
            {
                mode = (int)e_Mode.Program_Burner;
                controller = 5013;
            }
            else if (fw.Substring(0, 3).Contains("EDF"))
            {
                mode = (int)e_Mode.FW_Mode;
                controller = 5013;
            }
            else if (fw.Substring(0, 6).Contains("E79RD3") || fw.Substring(0, 6).Contains("E79AG3") || fw.Substring(0, 6).Contains("E7ARD3") || fw.Substring(0, 6).Contains("E7AAG3") || fw.Substring(0, 6).Contains("E89RD3") || fw.Substring(0, 6).Contains("E89AG3") || fw.Substring(0, 6).Contains("E8ARD3") || fw.Substring(0, 6).Contains("E8AAG3"))
            {
                // These six-character tests run only after every three-character family has
                // failed. For example, "E79RD3..." is not taken earlier because its first three
                // characters, "E79", match none of them. At this point Substring(0, 6) throws when
                // fw has fewer than six characters.
                mode = (int)e_Mode.FW_Mode;
                controller = 5013;
            }
            else if (fw.Substring(0, 3).Contains("EGR"))
            {
                mode = (int)e_Mode.Isp_Mode;
                controller = 5016;
            }
            else if (fw.Substring(0, 3).Contains("EGB"))
            {
                mode = (int)e_Mode.Program_Burner;
                controller = 5016;
            }
            else if (fw.Substring(0, 3).Contains("EGF") || fw.Substring(0, 3).Contains("EGT") || fw.Substring(0, 3).Contains("EGE") || fw.Substring(0, 3).Contains("EGS"))
            {
                mode = (int)e_Mode.FW_Mode;
                controller = 5016;
            }
            else if ((fw.Substring(0, 2).Contains("ST") || fw.Substring(0, 2).Contains("TT")) && ((fw.Substring(2, 1)).Contains("N") || (fw.Substring(2, 1)).Contains("O")))
            {
                // ST or TT followed by N or O. "STN..." was skipped by the 5012 test above because
                // N is in "NOST", so it reaches this branch; "TTN..." never qualified for 5012,
                // since that test accepts only "ST".
                mode = (int)e_Mode.FW_Mode;
                controller = 5016;
            }
            else if (fw.Substring(0, 3).Contains("EJR"))
            {
                mode = (int)e_Mode.Isp_Mode;
                controller = 5019;
            }
            else if (fw.Substring(0, 3).Contains("EJB"))
            {
                mode = (int)e_Mode.Program_Burner;
                controller = 5019;
            }
            else if (fw.Substring(0, 3).Contains("EJF"))
            {
                mode = (int)e_Mode.FW_Mode;
                controller = 5019;
            }
            else if ((fw.Substring(0, 2).Contains("ST") || fw.Substring(0, 2).Contains("TT")) && ((fw.Substring(2, 1)).Contains("S") || (fw.Substring(2, 1)).Contains("T")))
            {
                // ST or TT followed by S or T, e.g. "STS..." or "TTT...". A "TT" string with any
                // other third character matches none of these branches and ends in the
                // strController fallback.
                mode = (int)e_Mode.FW_Mode;
                controller = 5019;
            }
            else if (fw.Substring(0, 6).Contains("E79RD9") || fw.Substring(0, 6).Contains("E79AG9") || fw.Substring(0, 6).Contains("E7ARD9") || fw.Substring(0, 6).Contains("E7AAG9") || fw.Substring(0, 6).Contains("E89RD9") || fw.Substring(0, 6).Contains("E89AG9") || fw.Substring(0, 6).Contains("E8ARD9") || fw.Substring(0, 6).Contains("E8AAG9"))
            {
                mode = (int)e_Mode.FW_Mode;
                controller = 5019;
            }
            else if (fw.Substring(0, 3).Contains("EdF"))
            {
                // The lower-case d separates this family from "EDF" above. String.Contains
                // compares ordinally and is case sensitive, so "EdF..." and "EDF..." never match
                // the same branch.
                mode = (int)e_Mode.FW_Mode;
                controller = 5913;
            }
            else if((strController.Contains("S310")) || (strController.Contains("S510")))
            {
                // Reached only when no firmware prefix matched. Any strController containing S310
                // or S510 gives FW mode with 5901, whatever fw holds.
                mode = (int)e_Mode.FW_Mode;
                controller = 5901;
            }
            else
            {
                // Last resort: strController is parsed as a decimal controller number, so "5012"
                // gives FW mode with controller 5012. If parsing fails, as with a model name, the
                // pair becomes Unknown_Mode and Controller_Unknown. The detection methods below
                // test for Controller_Unknown or Unknown_Mode to move on to their next source.
                mode = (int)e_Mode.FW_Mode;
                if(!int.TryParse(strController, out controller))
                {
                    mode = (int)e_Mode.Unknown_Mode;
                    controller = (int)e_Controller.Controller_Unknown;
                }
            }
            #endregion

        }

        /// <summary>
        /// Finds the controller number by reading revision strings through commands chosen by
        /// set_interface, passing each to Check_Running_Mode and returning at the first result that
        /// is not Controller_Unknown. A source is parsed only if its command returns 0, so a
        /// failing command simply moves on to the next one. If nothing is recognised, the result is
        /// 0 when no command succeeded and Controller_Unknown when at least one succeeded. Dlmc
        /// treats both values as failure. An interface value not listed here also returns 0.
        /// </summary>
        public static int Get_Running_Controller(byte device, int set_interface)
        {
            string strFW;
            int mode = 0;
            int controller = 0;
            SYSTEM_INFO_5007 system_info_5007 = new SYSTEM_INFO_5007();
            SYSTEM_INFO_5008 system_info_5008 = new SYSTEM_INFO_5008 { };
            SYSTEM_INFO_5012 system_info_5012 = new SYSTEM_INFO_5012 { };
            // The system buffer is 8192 bytes while the explicit reads below ask for 4096. The
            // 5007 dump takes no length argument. Each struct conversion reads from the start of
            // the buffer.
            byte[] data_system = new byte[8192];
            byte[] data_identify = new byte[4096];
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER { };

            #region

            // Native NVMe tries standard identify first, then the 5007, 5008 and 5012 system-info
            // layouts in that order. The order only decides which source wins when more than one
            // could be parsed, and it costs extra commands only when the earlier sources fail.
            if (set_interface == (int)e_FW_Interface.NVME_IF_NATIVE)
            {
                if (Command.Identify_Controller(device, set_interface, data_identify) == 0)
                {
                    // FR is the Identify Controller Firmware Revision field. new string(char[])
                    // keeps every character, including trailing padding, and the prefix tests in
                    // Check_Running_Mode ignore anything past the characters they compare.
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data_identify);
                    strFW = new string(admin_identify_controller.FR);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
                if (Command.Dump_System_Info_5007(device, set_interface, data_system) == 0)
                {
                    system_info_5007 = Common.Byte_To_Struct<SYSTEM_INFO_5007>(data_system);
                    // Only the first 8 bytes of the revision are decoded. NUL bytes become '\0'
                    // characters rather than ending the string, so a short revision still yields
                    // an 8-character string for the Substring calls.
                    strFW = Encoding.UTF8.GetString(system_info_5007.sDevInfo.ubFwRevisionAll, 0, 8);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
                // The same data_system buffer is reused for each layout, so the 5008 read
                // overwrites whatever the 5007 dump left. The data from a failed read is never
                // parsed, because its branch is skipped.
                if (Command.Read_System_Info_5008(device, set_interface, data_system, 4096) == 0)
                {
                    system_info_5008 = Common.Byte_To_Struct<SYSTEM_INFO_5008>(data_system);
                    strFW = Encoding.UTF8.GetString(system_info_5008.fw_version, 0, 8);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
                if (Command.Read_System_Info_5012(device, set_interface, data_system, 4096) == 0)
                {
                    system_info_5012 = Common.Byte_To_Struct<SYSTEM_INFO_5012>(data_system);
                    // In the 5012 layout the revision sits in a nested status-log member of
                    // common_info0_content, not at the top level as fw_version does in the 5008
                    // layout.
                    strFW = Encoding.UTF8.GetString(system_info_5012.common_info0_content.system_status_log_content.fw_version, 0, 8);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
            }
            else if (set_interface == (int)e_FW_Interface.SATA_IF)
            {
                // SATA uses ATA IDENTIFY DEVICE, where bytes 46 to 53 (words 23 to 26) hold the
                // firmware revision that Common.Ata_String extracts. The 5008 system-info read is
                // the only fallback on this interface.
                if (Command.Ata_Identify(device, set_interface, data_identify) == 0)
                {
                    strFW = Common.Ata_String(data_identify, 46, 8);
                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
                if (Command.Read_System_Info_5008(device, set_interface, data_system, 4096) == 0)
                {
                    system_info_5008 = Common.Byte_To_Struct<SYSTEM_INFO_5008>(data_system);
                    strFW = Encoding.UTF8.GetString(system_info_5008.fw_version, 0, 8);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
            }
            else if (set_interface == (int)e_FW_Interface.SCSI_Vendor_IF)
            {
                // On the SCSI vendor interface, the identify reply is parsed with the same
                // ADMIN_IDENTIFY_CONTROLLER layout as native NVMe, then the 5008 and 5012
                // system-info layouts follow. There is no 5007 dump on this route.
                if (Command.Scsi_Identify_Controller(device, data_identify) == 0)
                {
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data_identify);
                    strFW = new string(admin_identify_controller.FR);
                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
                if (Command.Read_System_Info_5008(device, set_interface, data_system, 4096) == 0)
                {
                    system_info_5008 = Common.Byte_To_Struct<SYSTEM_INFO_5008>(data_system);
                    strFW = Encoding.UTF8.GetString(system_info_5008.fw_version, 0, 8);
                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
                if (Command.Read_System_Info_5012(device, set_interface, data_system, 4096) == 0)
                {
                    system_info_5012 = Common.Byte_To_Struct<SYSTEM_INFO_5012>(data_system);
                    strFW = Encoding.UTF8.GetString(system_info_5012.common_info0_content.system_status_log_content.fw_version, 0, 8);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
            }
            else if (set_interface == (int)e_FW_Interface.USB_Vendor_IF)
            {
                // The 5008 read here passes e_Device_Interface.FTL_INTERFACE_USB_VENDOR instead of
                // set_interface, while the 5012 read below passes set_interface unchanged. Editing
                // one call does not affect the other.
                if (Command.Read_System_Info_5008(device, (int)e_Device_Interface.FTL_INTERFACE_USB_VENDOR, data_system, 4096) == 0)
                {
                    system_info_5008 = Common.Byte_To_Struct<SYSTEM_INFO_5008>(data_system);
                    strFW = Encoding.UTF8.GetString(system_info_5008.fw_version, 0, 8);
                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
                if (Command.Read_System_Info_5012(device, set_interface, data_system, 4096) == 0)
                {
                    system_info_5012 = Common.Byte_To_Struct<SYSTEM_INFO_5012>(data_system);
                    strFW = Encoding.UTF8.GetString(system_info_5012.common_info0_content.system_status_log_content.fw_version, 0, 8);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
            }
            else if (set_interface == (int)e_FW_Interface.NVME_IF_PCIE3 || set_interface == (int)e_FW_Interface.NVME_IF_USB)
            {
                // PCIe3 and NVMe-over-USB follow the native sequence without the 5007 dump:
                // identify first, then the 5008 and 5012 layouts.
                if (Command.Identify_Controller(device, set_interface, data_identify) == 0)
                {
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data_identify);
                    strFW = new string(admin_identify_controller.FR);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
                if (Command.Read_System_Info_5008(device, set_interface, data_system, 4096) == 0)
                {
                    system_info_5008 = Common.Byte_To_Struct<SYSTEM_INFO_5008>(data_system);
                    strFW = Encoding.UTF8.GetString(system_info_5008.fw_version, 0, 8);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
                if (Command.Read_System_Info_5012(device, set_interface, data_system, 4096) == 0)
                {
                    system_info_5012 = Common.Byte_To_Struct<SYSTEM_INFO_5012>(data_system);
                    strFW = Encoding.UTF8.GetString(system_info_5012.common_info0_content.system_status_log_content.fw_version, 0, 8);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (controller != (int)e_Controller.Controller_Unknown)
                    {
                        return controller;
                    }
                }
            }

            #endregion

            // Reached only when no source was recognised. The value is 0 if every command failed,
            // or Controller_Unknown from the last Check_Running_Mode call otherwise.
            return controller;
        }

        /// <summary>
        /// SCSI-only shortcut that uses the identify string alone. Unlike Get_Running_Controller,
        /// it maps every failure to 0, whether the command failed or the string was not recognised,
        /// so callers never see Controller_Unknown from it.
        /// </summary>
        public static int Scsi_Get_Running_Controller(byte device)
        {
            string strFW;
            int mode, controller;
            byte[] data_identify = new byte[4096];
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER { };

            if (Command.Scsi_Identify_Controller(device, data_identify) == 0)
            {
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data_identify);
                strFW = new string(admin_identify_controller.FR);
                Check_Running_Mode(strFW, out mode, out controller);
                // Check_Running_Mode reports an unrecognised string as Controller_Unknown.
                if (controller != (int)e_Controller.Controller_Unknown)
                {
                    return controller;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the running mode rather than the controller, trying native identify and then the
        /// 5007 system dump. It returns 0 when neither command succeeds, and Unknown_Mode when a
        /// read succeeded but no prefix matched. Load_Burner_5007 acts only on FW_Mode and
        /// Program_Burner, so both of these results take its no-jump path.
        /// </summary>
        public static int Nvme_Get_Running_Mode_5007(byte device)
        {
            string strFW;
            int mode = 0;
            int controller = 0;
            SYSTEM_INFO_5007 system_info_5007 = new SYSTEM_INFO_5007();
            byte[] data_system = new byte[8192];
            byte[] data_identify = new byte[4096];
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER { };

            if (Command.Identify_Controller(device, (int)e_FW_Interface.NVME_IF_NATIVE, data_identify) == 0)
            {
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data_identify);
                strFW = new string(admin_identify_controller.FR);

                Check_Running_Mode(strFW, out mode, out controller);
                // Returns as soon as any family is recognised, not only 5007. A revision string
                // from another controller family still yields that family's mode here.
                if (mode != (int)e_Mode.Unknown_Mode)
                {
                    return mode;
                }
            }
            if (Command.Dump_System_Info_5007(device, (int)e_FW_Interface.NVME_IF_NATIVE, data_system) == 0)
            {
                system_info_5007 = Common.Byte_To_Struct<SYSTEM_INFO_5007>(data_system);
                strFW = Encoding.UTF8.GetString(system_info_5007.sDevInfo.ubFwRevisionAll, 0, 8);

                Check_Running_Mode(strFW, out mode, out controller);
                if (mode != (int)e_Mode.Unknown_Mode)
                {
                    return mode;
                }
            }

            return mode;
        }

        /// <summary>
        /// Returns 0 when the SCSI identify command fails. Otherwise it returns the parsed mode
        /// unless that mode is 0. Check_Running_Mode reports an unrecognised string as
        /// Unknown_Mode, and that value is passed through as it is. Scsi_Get_Smart_Standard
        /// compares the result only with FW_Mode.
        /// </summary>
        public static int Scsi_Get_Running_Mode(byte device)
        {
            string strFW;
            int mode, controller;
            byte[] data_identify = new byte[4096];
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER { };

            if (Command.Scsi_Identify_Controller(device, data_identify) == 0)
            {
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data_identify);
                strFW = new string(admin_identify_controller.FR);
                Check_Running_Mode(strFW, out mode, out controller);
                if (mode != 0)
                {
                    return mode;
                }
            }

            return 0;
        }

        /// <summary>
        /// Mode detection that ends with the 5008 system-info read. Native NVMe, SCSI vendor and
        /// PCIe3 try Identify_Controller first, and SATA tries ATA identify. Every interface,
        /// including ones not named in the first two tests, then falls through to
        /// Read_System_Info_5008. The first recognised mode is returned; otherwise the result is 0
        /// if no read succeeded, or Unknown_Mode if one did.
        /// </summary>
        public static int Get_Running_Mode_5008(byte device, int set_interface)
        {
            string strFW;
            int mode = 0;
            int controller = 0;
            byte[] data_system = new byte[8192];
            byte[] data_identify = new byte[4096];
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER { };
            SYSTEM_INFO_5008 system_info = new SYSTEM_INFO_5008 { };

            if (set_interface == (int)e_FW_Interface.NVME_IF_NATIVE || set_interface == (int)e_FW_Interface.SCSI_Vendor_IF || set_interface == (int)e_FW_Interface.NVME_IF_PCIE3)
            {
                if (Command.Identify_Controller(device, set_interface, data_identify) == 0)
                {
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data_identify);
                    strFW = new string(admin_identify_controller.FR);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (mode != (int)e_Mode.Unknown_Mode)
                    {
                        return mode;
                    }
                }
            }
            if (set_interface == (int)e_FW_Interface.SATA_IF)
            {
                // Ata_Standby is sent before ATA IDENTIFY, and its return code is not checked, so
                // a failing standby still lets the identify go ahead.
                Command.Ata_Standby(device, set_interface);
                if (Command.Ata_Identify(device, set_interface, data_identify) == 0)
                {
                    strFW = Common.Ata_String(data_identify, 46, 8);

                    Check_Running_Mode(strFW, out mode, out controller);
                    if (mode != (int)e_Mode.Unknown_Mode)
                    {
                        return mode;
                    }
                }
            }
            // Runs for every interface when the earlier steps did not return, including SATA after
            // an unrecognised ATA identify and interfaces that had no identify step at all.
            if (Command.Read_System_Info_5008(device, set_interface, data_system, 4096) == 0)
            {
                system_info = Common.Byte_To_Struct<SYSTEM_INFO_5008>(data_system);
                strFW = Encoding.UTF8.GetString(system_info.fw_version, 0, 8);

                Check_Running_Mode(strFW, out mode, out controller);
                if (mode != (int)e_Mode.Unknown_Mode)
                {
                    return mode;
                }
            }

            return mode;
        }

        /// <summary>
        /// Brings a 5007 device into Program_Burner mode using the burner image embedded in fw_bin.
        /// The steps must run in this order: leave FW or burner mode by jumping to boot and
        /// confirming Isp_Mode, program the burner, jump to it, and confirm Program_Burner by
        /// polling status. Progress goes to form.Update_Info, and any command failure returns false
        /// at once; the only retries are the status polls. fw_bin must start with a 512-byte
        /// BIN_HEADER_5007 and be long enough for the burner slice, or Array.Copy throws.
        /// </summary>
        public static bool Load_Burner_5007(byte device, byte[] fw_bin, main_form form)
        {
            byte[] buf = new byte[512];
            byte[] burner = new byte[512];
            DEVICE_STATUS_5007 ds = new DEVICE_STATUS_5007 { };
            BIN_HEADER_5007 header = new BIN_HEADER_5007 { };
            UInt32 offset, boot_bin_size, fw_bin_size, burner_bin_size;

            Int32 running_mode = Nvme_Get_Running_Mode_5007(device);
            // Only FW and burner modes need the jump. A device already in ISP mode, or one whose
            // mode could not be read (0 or Unknown_Mode), goes straight to programming.
            if (running_mode == (int)e_Mode.FW_Mode || running_mode == (int)e_Mode.Program_Burner)
            {
                // Jump To Boot
                form.Update_Info("Jump To Boot");
                if (Command.Isp_Jump_Boot_5007(device, (int)e_FW_Interface.NVME_IF_NATIVE) != 0)
                {
                    form.Update_Info("Jump To Boot Fail");
                    return false;
                }
                form.Update_Info("Check Jump To Boot Status");
                int i;
                // Up to ten status reads, one second apart. Success needs status 0 and identify
                // equal to Isp_Mode. On the tenth read (i == 9) the method fails without sleeping,
                // so the longest wait is about nine seconds plus command time.
                for (i = 0; i < 10; i++)
                {
                    // A failing status command ends the method immediately instead of counting as
                    // another poll.
                    if (Command.Get_Status_5007(device, (int)e_FW_Interface.NVME_IF_NATIVE, buf) != 0)
                    {
                        form.Update_Info("Get Status Fail");
                        return false;
                    }
                    ds = Common.Byte_To_Struct<DEVICE_STATUS_5007>(buf);
                    if (ds.status == 0 && ds.identify == (int)e_Mode.Isp_Mode)
                        break;
                    if (i == 9)
                    {
                        form.Update_Info("Jump To Boot Fail");
                        return false;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }

            // Load Burner.bin
            Array.Copy(fw_bin, 0, burner, 0, 512);
            // Only the first 512 bytes of fw_bin are copied into burner before conversion, so
            // BIN_HEADER_5007 must fit within those 512 bytes.
            header = Common.Byte_To_Struct<BIN_HEADER_5007>(burner);

            // decode bin
            offset = 512;

            // Header sizes are stored in the opposite byte order and are swapped before use. The
            // burner image follows the header and two other images. For example, boot 0x10000 and
            // fw 0x80000 put it at 512 + 65536 + 524288 = 590336.
            boot_bin_size = Common.Endian_Swap(header.boot2_burner_bin_size);
            fw_bin_size = Common.Endian_Swap(header.boot2_fw_bin_size);
            burner_bin_size = Common.Endian_Swap(header.burner_bin_size);

            // The burner array is exactly burner_bin_size bytes and is sent with that size. No
            // padding is added here, unlike the 4096-byte rounding in Dlmc.
            byte[] burner_bin = new byte[burner_bin_size];

            Array.Copy(fw_bin, offset + boot_bin_size + fw_bin_size, burner_bin, 0, burner_bin_size);

            // Program Burner
            form.Update_Info("Program Burner");
            // The whole burner image goes out in one Isp_Program_Burner_5007 call, with a fixed
            // third argument of 0. The device must already be in ISP mode, which the jump above
            // ensures for FW and burner modes.
            if (Command.Isp_Program_Burner_5007(device, (int)e_FW_Interface.NVME_IF_NATIVE, 0, burner_bin, burner_bin_size) != 0)
            {
                form.Update_Info("Isp Program Burner Fail");
                return false;
            }

            // Jump to Burner
            form.Update_Info("Jump to Burner");
            // Isp_Jump_Fw_5007 starts the image just programmed. Success is judged by the status
            // loop below, which must see Program_Burner, not only by this call's return code.
            if (Command.Isp_Jump_Fw_5007(device, (int)e_FW_Interface.NVME_IF_NATIVE) != 0)
            {
                form.Update_Info("Jump to FW Fail");
                return false;
            }
            // Get Status
            form.Update_Info("Check Jump To Burner Status");
            // The same ten-read, one-second loop as above, now waiting for identify to equal
            // Program_Burner.
            for (int i = 0; i < 10; i++)
            {
                if (Command.Get_Status_5007(device, (int)e_FW_Interface.NVME_IF_NATIVE, buf) != 0)
                {
                    form.Update_Info("Get Status Fail");
                    return false;
                }
                ds = Common.Byte_To_Struct<DEVICE_STATUS_5007>(buf);
                if (ds.status == 0 && ds.identify == (int)e_Mode.Program_Burner)
                    break;
                if (i == 9)
                {
                    form.Update_Info("Jump to Burner Fail");
                    return false;
                }
                System.Threading.Thread.Sleep(1000);
            }

            return true;
        }

        /// <summary>
        /// Reads identify over native NVMe and shows five fields in the main grid. Columns are
        /// added without clearing, so a second call on the same grid adds a second Item/Value pair.
        /// </summary>
        public static void Nvme_Identify(byte device, main_form form)
        {
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
            byte[] data = new byte[4096];

            form.Update_Info("Identify");
            if (Command.Identify_Controller(device, (int)e_FW_Interface.NVME_IF_NATIVE, data) != 0)
            {
                form.Update_Info("Identify Fail");
                return;
            }
            admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data);
            form.Update_Info("Decode Identify");

            string strTmp;

            DataGridView grid = form.Get_Grid();
            grid.Columns.Add("Item", "Item");
            grid.Columns.Add("Value", "Value");

            // X4 pads vendor IDs to four hex digits, so 0xAB prints as 0x00AB.
            grid.Rows.Add("PCI Vendor ID", "0x" + admin_identify_controller.VID.ToString("X4"));
            grid.Rows.Add("PCI Subsystem Vendor ID", "0x" + admin_identify_controller.SSVID.ToString("X4"));
            strTmp = new string(admin_identify_controller.SN);
            grid.Rows.Add("Serial Number", strTmp);
            strTmp = new string(admin_identify_controller.MN);
            grid.Rows.Add("Model Number", strTmp);
            strTmp = new string(admin_identify_controller.FR);
            grid.Rows.Add("Firmware Revision", strTmp);

            grid.Columns[0].Width = 200;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            form.Display_Grid();
        }

        /// <summary>
        /// The same table as Nvme_Identify, with the identify data taken from the SCSI vendor
        /// command. Both replies are parsed as ADMIN_IDENTIFY_CONTROLLER, so the rows are
        /// identical.
        /// </summary>
        public static void Scsi_Identify(byte device, main_form form)
        {
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
            byte[] data = new byte[4096];

            form.Update_Info("Identify");
            if (Command.Scsi_Identify_Controller(device, data) != 0)
            {
                form.Update_Info("Identify Fail");
                return;
            }
            admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(data);
            form.Update_Info("Decode Identify");

            string strTmp;

            DataGridView grid = form.Get_Grid();
            grid.Columns.Add("Item", "Item");
            grid.Columns.Add("Value", "Value");

            grid.Rows.Add("PCI Vendor ID", "0x" + admin_identify_controller.VID.ToString("X4"));
            grid.Rows.Add("PCI Subsystem Vendor ID", "0x" + admin_identify_controller.SSVID.ToString("X4"));
            strTmp = new string(admin_identify_controller.SN);
            grid.Rows.Add("Serial Number", strTmp);
            strTmp = new string(admin_identify_controller.MN);
            grid.Rows.Add("Model Number", strTmp);
            strTmp = new string(admin_identify_controller.FR);
            grid.Rows.Add("Firmware Revision", strTmp);

            grid.Columns[0].Width = 200;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            form.Display_Grid();
        }

        /// <summary>
        /// Issues Format NVM over native NVMe with the user-data-erase setting. The last argument
        /// is 0 here, whereas Secure_Erase passes the namespace's current format index, FLBAS &amp;
        /// 0x0F. The outcome is reported only through Update_Info.
        /// </summary>
        public static void Nvme_Secure_Erase(byte device, main_form form)
        {
            form.Update_Info("Secure Erase");
            if (Command.Format_Nvm(device, (int)e_FW_Interface.NVME_IF_NATIVE, 1, (byte)e_SES.User_Data_Erase, 0) != 0)
            {
                form.Update_Info("Secure_Erase Fail");
                return;
            }
            form.Update_Info("Secure Erase Success");
        }

        /// <summary>
        /// Scsi_Format_Nvm takes only the device, so no erase type is passed on this route.
        /// Secure_Erase refuses crypto erase on the matching 5007/5008 SCSI path before reaching
        /// this command.
        /// </summary>
        public static void Scsi_Secure_Erase(byte device, main_form form)
        {
            form.Update_Info("Secure Erase");
            if (Command.Scsi_Format_Nvm(device) != 0)
            {
                form.Update_Info("Secure Erase Fail");
                return;
            }
            form.Update_Info("Secure Erase Success");
        }

        /// <summary>
        /// Shows the standard SMART table for a SCSI-attached device, but only after
        /// Scsi_Get_Running_Mode reports FW_Mode. ISP, burner or unreadable modes stop with a
        /// message before any grid change. The four columns must exist before
        /// Display_Standard_Smart, because it adds four-value rows.
        /// </summary>
        public static void Scsi_Get_Smart_Standard(byte device, main_form form)
        {
            byte[] buf = new byte[4096];
            STANDARD_SMART standard_smart = new STANDARD_SMART();

            form.Update_Info("Check FW Mode");
            if (Scsi_Get_Running_Mode(device) != (int)e_Mode.FW_Mode)
            {
                form.Update_Info("Need Run On FW mode");
                return;
            }

            form.Update_Info("Dump Standard SMART");
            if (Command.Scsi_Get_Standard_Smart(device, buf) != 0)
            {
                form.Update_Info("Dump Standard SMART Fail");
                return;
            }
            standard_smart = Common.Byte_To_Struct<STANDARD_SMART>(buf);

            form.Update_Info("Decode SMART");
            DataGridView grid = form.Get_Grid();
            grid.Columns.Add("Id", "Id");
            grid.Columns.Add("Description", "Description");
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("Unit", "Unit");

            Display_Standard_Smart(standard_smart, grid);

            // The narrow Id column holds two hex digits, Description takes the remaining space,
            // and Value and Unit get fixed widths. Every SMART view in this class uses the same
            // widths.
            grid.Columns[0].Width = 30;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 100;
            form.Display_Grid();
        }

        /// <summary>
        /// Appends the NVMe SMART/Health fields as rows of Id, Description, Value and Unit, so the
        /// grid must already have four columns. Ids are hexadecimal: item 10 is "0A" and item 26 is
        /// "1A", and item 6 has no row. Values are added as raw numbers, so temperatures stay in
        /// kelvin; 313 K is 40 °C.
        /// </summary>
        public static void Display_Standard_Smart(STANDARD_SMART standard_smart, DataGridView grid)
        {
            UInt64 temp;

            // 1
            grid.Rows.Add("01", "Critical Warning", standard_smart.CriticalWarning, "-");

            // 2
            grid.Rows.Add("02", "Composite Temperature", standard_smart.CompositeTemperature, "K");

            // 3
            grid.Rows.Add("03", "Available Spare", standard_smart.AvailSpare, "%");

            // 4
            grid.Rows.Add("04", "Available Spare Threshold", standard_smart.AvailSpareThreshold, "%");

            // 5
            grid.Rows.Add("05", "Percentage Used", standard_smart.PercentageUsed, "%");

            // 7
            temp = BitConverter.ToUInt64(standard_smart.DataUnitRead, 0x8);
            // Each 16-byte counter is folded into one UInt64 by adding the eight bytes at offset 8
            // to the eight at offset 0, both read in the platform's little-endian order by
            // BitConverter. For example, low 1000 and high 0 give 1000. The sum is unchecked, so
            // it wraps past UInt64.MaxValue.
            temp += BitConverter.ToUInt64(standard_smart.DataUnitRead, 0x0);
            // Per NVMe, one data unit is 1000 units of 512 bytes, which the unit text reflects. A
            // value of 5 therefore means 5000 sectors.
            grid.Rows.Add("07", "Data Units Read", temp, "1000 Sectors");

            // 8
            temp = BitConverter.ToUInt64(standard_smart.DataUnitWrite, 0x8);
            temp += BitConverter.ToUInt64(standard_smart.DataUnitWrite, 0x0);
            grid.Rows.Add("08", "Data Units Written", temp, "1000 Sectors");

            // 9
            temp = BitConverter.ToUInt64(standard_smart.HostRdCmds, 0x8);
            temp += BitConverter.ToUInt64(standard_smart.HostRdCmds, 0x0);
            grid.Rows.Add("09", "Host Read Commands", temp, "Count");

            // 10
            temp = BitConverter.ToUInt64(standard_smart.HostWTCmds, 0x8);
            temp += BitConverter.ToUInt64(standard_smart.HostWTCmds, 0x0);
            grid.Rows.Add("0A", "Host Write Commands", temp, "Count");

            // 11
            temp = BitConverter.ToUInt64(standard_smart.CntlrBusyTime, 0x8);
            temp += BitConverter.ToUInt64(standard_smart.CntlrBusyTime, 0x0);
            grid.Rows.Add("0B", "Controller Busy Time", temp, "Mins");

            // 12
            temp = BitConverter.ToUInt64(standard_smart.PowerCycle, 0x8);
            temp += BitConverter.ToUInt64(standard_smart.PowerCycle, 0x0);
            grid.Rows.Add("0C", "Power Cycles", temp, "Count");

            // 13
            temp = BitConverter.ToUInt64(standard_smart.PowerOnHours, 0x8);
            temp += BitConverter.ToUInt64(standard_smart.PowerOnHours, 0x0);
            grid.Rows.Add("0D", "Power On Hours", temp, "Count");

            // 14
            temp = BitConverter.ToUInt64(standard_smart.UnsafeShutdowns, 0x8);
            temp += BitConverter.ToUInt64(standard_smart.UnsafeShutdowns, 0x0);
            grid.Rows.Add("0E", "Unsafe Shutdowns", temp, "Count");

            //15
            temp = BitConverter.ToUInt64(standard_smart.MediaErr, 0x8);
            temp += BitConverter.ToUInt64(standard_smart.MediaErr, 0x0);
            grid.Rows.Add("0F", "Media Errors", temp, "Count");

            //16
            temp = BitConverter.ToUInt64(standard_smart.NumOfErrInfoLogEntries, 0x8);
            temp += BitConverter.ToUInt64(standard_smart.NumOfErrInfoLogEntries, 0x0);
            grid.Rows.Add("10", "Error Log Number", temp, "Count");

            //17
            grid.Rows.Add("11", "Warning Composite Temperature Time", standard_smart.WarningCompositeTemperatureTimeMins, "Mins");

            //18
            grid.Rows.Add("12", "Critical Composite Temperature Time", standard_smart.CriticalCompositeTemperatureTimeMins, "Mins");

            // 19
            grid.Rows.Add("13", "Temperature Sensor 1", standard_smart.TemperatureSensor1, "K");

            // 20
            grid.Rows.Add("14", "Temperature Sensor 2", standard_smart.TemperatureSensor2, "K");

            // 21
            grid.Rows.Add("15", "Temperature Sensor 3", standard_smart.TemperatureSensor3, "K");

            // 22
            grid.Rows.Add("16", "Temperature Sensor 4", standard_smart.TemperatureSensor4, "K");

            // 23
            grid.Rows.Add("17", "Temperature Sensor 5", standard_smart.TemperatureSensor5, "K");

            // 24
            grid.Rows.Add("18", "Temperature Sensor 6", standard_smart.TemperatureSensor6, "K");

            // 25
            grid.Rows.Add("19", "Temperature Sensor 7", standard_smart.TemperatureSensor7, "K");

            // 26
            grid.Rows.Add("1A", "Temperature Sensor 8", standard_smart.TemperatureSensor8, "K");

        }

        /// <summary>
        /// Classifies a flash ID buffer by byte 0 and, when byte 0 is 0x98, by bit 5 (0x20) of byte
        /// 5. For example, byte 5 = 0x21 has bit 5 set and returns the second branch's type, while
        /// 0x01 returns the first's. Any unlisted first byte returns NONE. When byte 0 is 0x98, the
        /// buffer must hold at least six bytes, or indexing throws IndexOutOfRangeException.
        /// </summary>
        public static int Get_Flash_Type(byte[] flash_id_buffer)
        {
            if ((flash_id_buffer[0] == 0x98) && ((flash_id_buffer[5] & 0x20) == 0))
            {
                // Toshiba BiCS5
                return (int)e_Flash_Type.TOSHIBA_BICS5;
            }
            else if ((flash_id_buffer[0] == 0x98) && ((flash_id_buffer[5] & 0x20) == 0x20))
            {
                // Toshiba BiCS4
                return (int)e_Flash_Type.TOSHIBA_BICS4;
            }
            else if (flash_id_buffer[0] == 0x45)
            {
                // This test looks only at byte 0, so byte 5 is not read in this case.
                return (int)e_Flash_Type.SAMSUNG_V6;
            }
            return (int)e_Flash_Type.NONE;
        }

        /// <summary>
        /// Shows standard SMART plus the 5007 vendor layout over SCSI, without the FW-mode check
        /// that Scsi_Get_Smart_Standard performs. Both buffers are read before the grid is touched,
        /// so a failure leaves it unchanged. Vendor rows start at 1C, leaving 1B unused after the
        /// standard rows end at 1A.
        /// </summary>
        public static void Scsi_Get_Smart_K(byte device, main_form form)
        {
            byte[] buf_Standard_Smart = new byte[4096];
            byte[] buf_Vendor_Smart = new byte[4096];
            STANDARD_SMART standard_smart = new STANDARD_SMART();
            VENDOR_SMART_5007 vendor_smart = new VENDOR_SMART_5007();

            form.Update_Info("Dump Standard SMART");
            if (Command.Scsi_Get_Standard_Smart(device, buf_Standard_Smart) != 0)
            {
                form.Update_Info("Dump Standard SMART Fail");
                return;
            }
            standard_smart = Common.Byte_To_Struct<STANDARD_SMART>(buf_Standard_Smart);

            form.Update_Info("Dump Vendor SMART");
            if (Command.Scsi_Get_Vendor_Smart(device, buf_Vendor_Smart) != 0)
            {
                form.Update_Info("Dump Vendor SMART Fail");
                return;
            }
            vendor_smart = Common.Byte_To_Struct<VENDOR_SMART_5007>(buf_Vendor_Smart);

            form.Update_Info("Decode SMART");
            DataGridView grid = form.Get_Grid();
            grid.Columns.Add("Id", "Id");
            grid.Columns.Add("Description", "Description");
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("Unit", "Unit");

            Display_Standard_Smart(standard_smart, grid);

            // 28
            grid.Rows.Add("1C", "Flash Write Sector", vendor_smart.FlashWriteSector, "Sector");

            // 29
            grid.Rows.Add("1D", "UNC Error", vendor_smart.UNCError, "Count");

            // 30
            grid.Rows.Add("1E", "Early Bad Block Cnt", vendor_smart.EarlyBadBlockCnt, "Block");

            // 31
            grid.Rows.Add("1F", "Later Bad Block Cnt", vendor_smart.LaterBadBlockCnt, "Block");

            // 32
            grid.Rows.Add("20", "Prog Later BB Cnt", vendor_smart.ProgLaterBBCnt, "Block");

            // 33
            grid.Rows.Add("21", "Erase Later BB Cnt", vendor_smart.EraseLaterBBCnt, "Block");

            // 34
            grid.Rows.Add("22", "User Total Erase Cnt", vendor_smart.TotUserEraseCnt, "Count");

            // 35
            grid.Rows.Add("23", "User Max Erase Cnt", vendor_smart.UserMaxEraseCnt, "Count");

            // Rows 24 to 26 continue the hex sequence. Each value is a raw struct field, with no
            // unit conversion.
            grid.Rows.Add("24", "User Avg Erase Cnt", vendor_smart.UserAvgEraseCnt, "Count");

            grid.Rows.Add("25", "Allocated LBA", vendor_smart.AllocatedLBA, "Sector");

            grid.Rows.Add("26", "Read Retry Count", vendor_smart.FgReadRetryCnt, "Count");

            grid.Columns[0].Width = 30;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 100;
            form.Display_Grid();
        }

        /// <summary>
        /// Sends Get_Status_5012 over the SCSI vendor interface and saves the 512-byte reply to a
        /// file named sr.bin through Common.Byte_To_File. A failed command stops before anything is
        /// saved.
        /// </summary>
        public static void Security_Protocol_In(byte device, main_form form)
        {
            byte[] buf = new byte[512];

            form.Update_Info("get status");
            if (Command.Get_Status_5012(device, (int)e_FW_Interface.SCSI_Vendor_IF, buf) != 0)
            {
                form.Update_Info("Security Protocol In Fail");
                return;
            }

            form.Update_Info("Save Security Protocol In Data to 'sr.bin'");
            // The file name is passed without a directory, so where the file ends up depends on
            // Byte_To_File and the process's current directory.
            if (!Common.Byte_To_File("sr.bin", buf))
            {
                form.Update_Info("Save Security Protocol In Data Fail");
            }
        }

        /// <summary>
        /// Fills the summary panel with power-on hours, available spare, three feature flags and
        /// capacity in GiB. The interface and controller choose one of three read paths: native or
        /// PCIe3 NVMe commands, SCSI passthrough for 5007 and 5008, or 5012 vendor commands for
        /// other controllers. Every read must succeed before the form is touched; the first failure
        /// shows a message box and returns with the panel unchanged. The feature flags come from
        /// identify data, which every path loads first.
        /// </summary>
        public static void Get_Summary(byte device, int controller, int device_interface, int lang_type, main_form form)
        {
            byte[] buf_Standard_Smart = new byte[4096];
            byte[] buf_IdentifyCTL = new byte[4096];
            byte[] buf_IdentifyNS = new byte[4096];
            byte[] buf_ReadCap = new byte[256];
            STANDARD_SMART standard_smart = new STANDARD_SMART();
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
            ADMIN_IDENTIFY_NAMESPACE admin_identify_namespace = new ADMIN_IDENTIFY_NAMESPACE();
            UInt32 nsid = 0;
            UInt64 controller_capacity_GB = 0;

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                if (Command.Identify_Controller(device, device_interface, buf_IdentifyCTL) != 0)
                {
                    MessageBox.Show("Identify Controller Fail");
                    return;
                }
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                // LPA bit 0 set means SMART data is available per namespace, so namespace 1 is
                // queried. Otherwise the global namespace ID 0xFFFFFFFF is used.
                if ((admin_identify_controller.LPA & 0x1) == 0x1)
                {
                    nsid = 0x1;
                }
                else
                {
                    nsid = 0xffffffff;
                }

                if (Command.Get_Standard_Smart(device, device_interface, nsid, buf_Standard_Smart) != 0)
                {
                    MessageBox.Show("Get SMART Fail");
                    return;
                }

                if (Command.Identify_Namespace(device, device_interface, buf_IdentifyNS) != 0)
                {
                    MessageBox.Show("Identify Namespace Fail");
                    return;
                }

                admin_identify_namespace = Common.Byte_To_Struct<ADMIN_IDENTIFY_NAMESPACE>(buf_IdentifyNS);
                // The block size is 2 to the power of LBADS for the current format, selected by
                // FLBAS bits 3:0. 0x2 << (LBADS - 1) equals 1 << LBADS, so LBADS 9 gives 512 and
                // 12 gives 4096.
                UInt64 block_size_NS = ((UInt64)0x2 << (admin_identify_namespace.LBAFx[admin_identify_namespace.FLBAS & 0xF].LBADS - 1));
                // NSZE counts blocks, and the byte total is divided by 1024 three times with
                // integer truncation. For example, NSZE 1,000,215,216 with 512-byte blocks is
                // 512,110,190,592 bytes, shown as 476.
                controller_capacity_GB = admin_identify_namespace.NSZE * block_size_NS / 1024 / 1024 / 1024;
            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                // 5007 and 5008 over SCSI/USB get SMART and identify through SCSI passthrough, and
                // capacity comes from READ CAPACITY instead of namespace data. No nsid is needed
                // on this route.
                if ((controller == (int)e_Controller.Controller_5007) || (controller == (int)e_Controller.Controller_5008))
                {
                    if (Command.Scsi_Get_Standard_Smart(device, buf_Standard_Smart) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }

                    if (Command.Scsi_Identify_Controller(device, buf_IdentifyCTL) != 0)
                    {
                        MessageBox.Show("Identify Fail");
                        return;
                    }
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                    if (Command.SCSI_READ_CAPACITY(device, buf_ReadCap) != 0)
                    {
                        MessageBox.Show("Read Capacity Fail");
                        return;
                    }
                    // READ CAPACITY(10) returns the last LBA and the block length big-endian at
                    // bytes 0 and 4, hence the swaps. The formula divides first and truncates at
                    // each step: 1,000,215,215 / 1024 / 1024 = 953, times 512 = 487,936, then /
                    // 1024 = 476. The arithmetic runs in 32-bit uint before widening to UInt64.
                    UInt32 last_lba = Common.Endian_Swap(BitConverter.ToUInt32(buf_ReadCap, 0));
                    UInt32 block_length = Common.Endian_Swap(BitConverter.ToUInt32(buf_ReadCap, 4));
                    controller_capacity_GB = (last_lba / 1024 / 1024) * block_length / 1024;
                }
                else
                {
                    // Other controllers on this route use the 5012 vendor identify, log and
                    // namespace commands. The capacity formula below matches the native NVMe path.
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Controller, 0, buf_IdentifyCTL, 4096) != 0)
                    {
                        MessageBox.Show("Identify Controller Fail");
                        return;
                    }
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                    if ((admin_identify_controller.LPA & 0x1) == 0x1)
                    {
                        nsid = 0x1;
                    }
                    else
                    {
                        // The vendor log command takes a byte-wide namespace, so the
                        // all-namespaces case becomes 0xFF here instead of 0xFFFFFFFF.
                        nsid = 0xff;
                    }

                    if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, (int)e_Vendor_CDB_Get_Log.Nvm_CDB_Get_Log_Id, (byte)nsid, 0, buf_Standard_Smart, 4096) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }

                    // Namespace 1 is identified directly, independent of the nsid chosen for the
                    // SMART log.
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Namespace, 0x1, buf_IdentifyNS, 4096) != 0)
                    {
                        MessageBox.Show("Identify Namespace Fail");
                        return;
                    }

                    admin_identify_namespace = Common.Byte_To_Struct<ADMIN_IDENTIFY_NAMESPACE>(buf_IdentifyNS);
                    UInt64 block_size_NS = ((UInt64)0x2 << (admin_identify_namespace.LBAFx[admin_identify_namespace.FLBAS & 0xF].LBADS - 1));
                    controller_capacity_GB = admin_identify_namespace.NSZE * block_size_NS / 1024 / 1024 / 1024;

                }
            }
            else
            {
                MessageBox.Show("Unknown Device");
                return;
            }
            // Standard Smart
            standard_smart = Common.Byte_To_Struct<STANDARD_SMART>(buf_Standard_Smart);
            // Power-on hours use the same upper-plus-lower folding as Display_Standard_Smart, so
            // the summary and the SMART table show the same number.
            UInt64 power_on_time = BitConverter.ToUInt64(standard_smart.PowerOnHours, 0x8);
            power_on_time += BitConverter.ToUInt64(standard_smart.PowerOnHours, 0x0);
            form.Update_Poweron(power_on_time, lang_type);
            // AvailSpare, a percentage, is passed to the form as the endurance value together with
            // the language setting.
            form.Update_Endurance(standard_smart.AvailSpare, lang_type);

            // Function
            if ((admin_identify_controller.ONCS & 0x4) == 0x4)
            {
                // ONCS bit 2 is Dataset Management support, shown as Trim. On the 5007/5008 SCSI
                // route, these flags come from the SCSI identify reply.
                form.Update_Trim(true);
            }
            else
            {
                form.Update_Trim(false);
            }
            if ((admin_identify_controller.FNA & 0x4) == 0x4)
            {
                // FNA bit 2 reports cryptographic erase support.
                form.Update_Crypto(true);
            }
            else
            {
                form.Update_Crypto(false);
            }
            if ((admin_identify_controller.OACS & 0x10) == 0x10)
            {
                // OACS bit 4 reports support for the Device Self-test command.
                form.Update_DST(true);
            }
            else
            {
                form.Update_DST(false);
            }

            // Capacity
            form.Update_Size(controller_capacity_GB);
        }

        /// <summary>
        /// Reads identify controller data through the same interface and controller routing as
        /// Get_Summary, then lists every field in the SMART grid. The raw buffer is handed on, and
        /// Display_IdendtifyCTL does the parsing. Any read failure shows a message box and leaves
        /// the grid unchanged.
        /// </summary>
        public static void Get_Identify(byte device, int controller, int device_interface, main_form form)
        {
            byte[] IdentifyCTL = new byte[4096];

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                if (Command.Identify_Controller(device, device_interface, IdentifyCTL) != 0)
                {
                    MessageBox.Show("Identify Controller Fail");
                    return;
                }
            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                if ((controller == (int)e_Controller.Controller_5007) || (controller == (int)e_Controller.Controller_5008))
                {
                    if (Command.Scsi_Identify_Controller(device, IdentifyCTL) != 0)
                    {
                        MessageBox.Show("Identify Fail");
                        return;
                    }
                }
                else
                {
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Controller, 0, IdentifyCTL, 4096) != 0)
                    {
                        MessageBox.Show("Identify Controller Fail");
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("Unknown Device");
                return;
            }

            // Uses Get_Smart_Grid, the grid the SMART views fill, not Get_Grid. Columns are added
            // without clearing, so an earlier table's columns would remain alongside these.
            DataGridView grid = form.Get_Smart_Grid();
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Value", "Value");

            Display_IdendtifyCTL(IdentifyCTL, grid);
            grid.Columns[0].Width = 150;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            form.Display_Grid();
        }

        /// <summary>
        /// Parses the identify buffer and appends one Name/Value row per field. Most values are
        /// formatted as unpadded hex, so 0x0A prints as 0xA. The buffer must be large enough for
        /// ADMIN_IDENTIFY_CONTROLLER; Get_Identify passes 4096 bytes.
        /// </summary>
        public static void Display_IdendtifyCTL(byte[] identify, DataGridView grid)
        {
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER { };
            admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(identify);
            string str_tmp;
            int i;
            grid.Rows.Add("VID", "0x" + admin_identify_controller.VID.ToString("X"));
            grid.Rows.Add("SSVID", "0x" + admin_identify_controller.SSVID.ToString("X"));
            str_tmp = new string(admin_identify_controller.SN);
            grid.Rows.Add("SN", str_tmp);
            str_tmp = new string(admin_identify_controller.MN);
            grid.Rows.Add("MN", str_tmp);
            str_tmp = new string(admin_identify_controller.FR);
            grid.Rows.Add("FW", str_tmp);
            grid.Rows.Add("RAB", "0x" + admin_identify_controller.RAB.ToString("X"));
            // The three IEEE OUI bytes are combined little-endian: bytes 0x11, 0x22, 0x33 give
            // 0x332211.
            int ieee = admin_identify_controller.IEEE[0] + (admin_identify_controller.IEEE[1] << 0x8) + (admin_identify_controller.IEEE[2] << 0x10);
            grid.Rows.Add("IEEE", "0x" + ieee.ToString("X"));
            grid.Rows.Add("CMIC", "0x" + admin_identify_controller.CMIC.ToString("X"));
            grid.Rows.Add("MDTS", "0x" + admin_identify_controller.MDTS.ToString("X"));
            grid.Rows.Add("CNTLID", "0x" + admin_identify_controller.CNTLID.ToString("X"));
            grid.Rows.Add("VER", "0x" + admin_identify_controller.VER.ToString("X"));
            grid.Rows.Add("RTD3R", "0x" + admin_identify_controller.RTD3R.ToString("X"));
            grid.Rows.Add("RTD3E", "0x" + admin_identify_controller.RTD3E.ToString("X"));
            grid.Rows.Add("OAES", "0x" + admin_identify_controller.OAES.ToString("X"));
            grid.Rows.Add("CTRATT", "0x" + admin_identify_controller.CTRATT.ToString("X"));
            // FGUID is a byte array, so it is formatted by Common.ByteArrayToString rather than as
            // a number.
            grid.Rows.Add("FGUID", Common.ByteArrayToString(admin_identify_controller.FGUID));
            grid.Rows.Add("OACS", "0x" + admin_identify_controller.OACS.ToString("X"));
            grid.Rows.Add("ACL", "0x" + admin_identify_controller.ACL.ToString("X"));
            grid.Rows.Add("AERL", "0x" + admin_identify_controller.AERL.ToString("X"));
            grid.Rows.Add("FRMW", "0x" + admin_identify_controller.FRMW.ToString("X"));
            grid.Rows.Add("LPA", "0x" + admin_identify_controller.LPA.ToString("X"));
            grid.Rows.Add("ELPE", "0x" + admin_identify_controller.ELPE.ToString("X"));
            grid.Rows.Add("NPSS", "0x" + admin_identify_controller.NPSS.ToString("X"));
            grid.Rows.Add("AVSCC", "0x" + admin_identify_controller.AVSCC.ToString("X"));
            grid.Rows.Add("APSTA", "0x" + admin_identify_controller.APSTA.ToString("X"));
            grid.Rows.Add("WCTEMP", "0x" + admin_identify_controller.WCTEMP.ToString("X"));
            grid.Rows.Add("CCTEMP", "0x" + admin_identify_controller.CCTEMP.ToString("X"));
            grid.Rows.Add("MTFA", "0x" + admin_identify_controller.MTFA.ToString("X"));
            grid.Rows.Add("HMPRE", "0x" + admin_identify_controller.HMPRE.ToString("X"));
            grid.Rows.Add("HMMIN", "0x" + admin_identify_controller.HMMIN.ToString("X"));
            // TNVMCAP and UNVMCAP are 16-byte values folded the same way as the SMART counters:
            // the upper eight bytes are added to the lower eight.
            ulong TNVMCAP = BitConverter.ToUInt64(admin_identify_controller.TNVMCAP, 0x8);
            TNVMCAP += BitConverter.ToUInt64(admin_identify_controller.TNVMCAP, 0x0);
            grid.Rows.Add("TNVMCAP", "0x" + TNVMCAP.ToString("X"));
            ulong UNVMCAP = BitConverter.ToUInt64(admin_identify_controller.UNVMCAP, 0x8);
            UNVMCAP += BitConverter.ToUInt64(admin_identify_controller.UNVMCAP, 0x0);
            grid.Rows.Add("UNVMCAP", "0x" + UNVMCAP.ToString("X"));
            grid.Rows.Add("RPMBS", "0x" + admin_identify_controller.RPMBS.ToString("X"));
            grid.Rows.Add("EDSTT", "0x" + admin_identify_controller.EDSTT.ToString("X"));
            grid.Rows.Add("DSTO", "0x" + admin_identify_controller.DSTO.ToString("X"));
            grid.Rows.Add("FWUG", "0x" + admin_identify_controller.FWUG.ToString("X"));
            grid.Rows.Add("KAS", "0x" + admin_identify_controller.KAS.ToString("X"));
            grid.Rows.Add("HCTMA", "0x" + admin_identify_controller.HCTMA.ToString("X"));
            grid.Rows.Add("MNTMT", "0x" + admin_identify_controller.MNTMT.ToString("X"));
            grid.Rows.Add("MXTMT", "0x" + admin_identify_controller.MXTMT.ToString("X"));
            grid.Rows.Add("SANICAP", "0x" + admin_identify_controller.SANICAP.ToString("X"));
            grid.Rows.Add("SQES", "0x" + admin_identify_controller.SQES.ToString("X"));
            grid.Rows.Add("CQES", "0x" + admin_identify_controller.CQES.ToString("X"));
            grid.Rows.Add("MAXCMD", "0x" + admin_identify_controller.MAXCMD.ToString("X"));
            grid.Rows.Add("NN", "0x" + admin_identify_controller.NN.ToString("X"));
            grid.Rows.Add("ONCS", "0x" + admin_identify_controller.ONCS.ToString("X"));
            grid.Rows.Add("FUSES", "0x" + admin_identify_controller.FUSES.ToString("X"));
            grid.Rows.Add("FNA", "0x" + admin_identify_controller.FNA.ToString("X"));
            grid.Rows.Add("VWC", "0x" + admin_identify_controller.VWC.ToString("X"));
            grid.Rows.Add("AWUN", "0x" + admin_identify_controller.AWUN.ToString("X"));
            grid.Rows.Add("AWUPF", "0x" + admin_identify_controller.AWUPF.ToString("X"));
            grid.Rows.Add("NVSCC", "0x" + admin_identify_controller.NVSCC.ToString("X"));
            grid.Rows.Add("ACWU", "0x" + admin_identify_controller.ACWU.ToString("X"));
            grid.Rows.Add("SGLS", "0x" + admin_identify_controller.SGLS.ToString("X"));
            // Exactly 32 power-state descriptors are listed, PS0 to PS31, with six rows each (192
            // rows), whatever NPSS says. PSDx must hold at least 32 entries, or indexing throws.
            for (i = 0; i < 32; i++)
            {
                grid.Rows.Add("PS" + i.ToString() + " MP", "0x" + admin_identify_controller.PSDx[i].MP.ToString("X"));
                grid.Rows.Add("PS" + i.ToString() + " ENLAT", "0x" + admin_identify_controller.PSDx[i].ENLAT.ToString("X"));
                grid.Rows.Add("PS" + i.ToString() + " RRT", "0x" + admin_identify_controller.PSDx[i].RRT.ToString("X"));
                grid.Rows.Add("PS" + i.ToString() + " RRL", "0x" + admin_identify_controller.PSDx[i].RRL.ToString("X"));
                grid.Rows.Add("PS" + i.ToString() + " RWT", "0x" + admin_identify_controller.PSDx[i].RWT.ToString("X"));
                grid.Rows.Add("PS" + i.ToString() + " RWL", "0x" + admin_identify_controller.PSDx[i].RWL.ToString("X"));
            }
        }

        /// <summary>
        /// Shows standard SMART only, using the same three routes as Get_Summary. The log namespace
        /// comes from LPA bit 0: 1 when per-namespace data is supported, otherwise the global ID,
        /// which is 0xFFFFFFFF on native NVMe and 0xFF for the byte-wide vendor command. All reads
        /// finish before the grid is changed.
        /// </summary>
        public static void Get_Smart(byte device, int controller, int device_interface, main_form form)
        {
            byte[] buf_Standard_Smart = new byte[4096];
            STANDARD_SMART standard_smart = new STANDARD_SMART();
            byte[] buf_IdentifyCTL = new byte[4096];
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
            UInt32 nsid = 0;

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                if (Command.Identify_Controller(device, device_interface, buf_IdentifyCTL) != 0)
                {
                    MessageBox.Show("Dump Identify Controller Fail");
                    return;
                }
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                if ((admin_identify_controller.LPA & 0x1) == 0x1)
                {
                    nsid = 0x1;
                }
                else
                {
                    nsid = 0xffffffff;
                }

                if (Command.Get_Standard_Smart(device, device_interface, nsid, buf_Standard_Smart) != 0)
                {
                    MessageBox.Show("Get SMART Fail");
                    return;
                }
            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                // For 5007/5008 over SCSI no identify is read, so LPA is not consulted, and the
                // SCSI SMART command takes no namespace.
                if ((controller == (int)e_Controller.Controller_5007) || (controller == (int)e_Controller.Controller_5008))
                {
                    if (Command.Scsi_Get_Standard_Smart(device, buf_Standard_Smart) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
                else
                {
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Controller, 0, buf_IdentifyCTL, 4096) != 0)
                    {
                        MessageBox.Show("Identify Controller Fail");
                        return;
                    }
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                    if ((admin_identify_controller.LPA & 0x1) == 0x1)
                    {
                        nsid = 0x1;
                    }
                    else
                    {
                        nsid = 0xff;
                    }

                    if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, (int)e_Vendor_CDB_Get_Log.Nvm_CDB_Get_Log_Id, (byte)nsid, 0, buf_Standard_Smart, 4096) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("Unknown Device");
                return;
            }
            standard_smart = Common.Byte_To_Struct<STANDARD_SMART>(buf_Standard_Smart);

            // Standard Smart
            DataGridView grid = form.Get_Smart_Grid();
            grid.Columns.Add("Id", "Id");
            grid.Columns.Add("Description", "Description");
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("Unit", "Unit");

            Display_Standard_Smart(standard_smart, grid);

            grid.Columns[0].Width = 30;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 100;
            form.Display_Grid();
        }

        /// <summary>
        /// Shows standard SMART as in Get_Smart, then runs a controller-specific vendor step: a
        /// handshake and info read for 5008, or vendor log 0xC0 for 5012. Only 5012 adds a vendor
        /// row, 1C; for other controllers the table shows only the standard rows. The vendor read
        /// comes before the grid is touched, so its failure leaves the grid as it was.
        /// </summary>
        public static void Get_Smart_Bic(byte device, int controller, int device_interface, main_form form)
        {
            byte[] buf_Standard_Smart = new byte[4096];
            byte[] buf_Vendor_Smart = new byte[4096];
            byte[] buf_IdentifyCTL = new byte[4096];
            STANDARD_SMART standard_smart = new STANDARD_SMART();
            VENDOR_SMART_5012 vendor_smart = new VENDOR_SMART_5012();
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
            UInt32 nsid = 0;

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                if (Command.Identify_Controller(device, device_interface, buf_IdentifyCTL) != 0)
                {
                    MessageBox.Show("Dump Identify Controller Fail");
                    return;
                }
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                if ((admin_identify_controller.LPA & 0x1) == 0x1)
                {
                    nsid = 0x1;
                }
                else
                {
                    nsid = 0xffffffff;
                }

                if (Command.Get_Standard_Smart(device, device_interface, nsid, buf_Standard_Smart) != 0)
                {
                    MessageBox.Show("Get SMART Fail");
                    return;
                }
            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                if ((controller == (int)e_Controller.Controller_5007) || (controller == (int)e_Controller.Controller_5008))
                {
                    if (Command.Scsi_Get_Standard_Smart(device, buf_Standard_Smart) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
                else
                {
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Controller, 0, buf_IdentifyCTL, 4096) != 0)
                    {
                        MessageBox.Show("Identify Controller Fail");
                        return;
                    }
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                    if ((admin_identify_controller.LPA & 0x1) == 0x1)
                    {
                        nsid = 0x1;
                    }
                    else
                    {
                        nsid = 0xff;
                    }

                    if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, (int)e_Vendor_CDB_Get_Log.Nvm_CDB_Get_Log_Id, (byte)nsid, 0, buf_Standard_Smart, 4096) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
            }

            standard_smart = Common.Byte_To_Struct<STANDARD_SMART>(buf_Standard_Smart);

            // Vendor Smart
            if (controller == (int)e_Controller.Controller_5008)
            {
                // Handshake
                Command.Handshake_5008(device, device_interface, 0, 0, 1);

                // Handshake_5008 must come before Smart_Get_Info_5008. Its return code is not
                // checked, so a failed handshake shows up only if the info read then fails.
                if (Command.Smart_Get_Info_5008(device, device_interface, buf_Vendor_Smart, 4096) != 0)
                {
                    MessageBox.Show("Get Vendor SMART Fail");
                    return;
                }

                Common.Byte_To_Struct<VENDOR_SMART_5008>(buf_Vendor_Smart);
            }
            else if (controller == (int)e_Controller.Controller_5012)
            {
                // On native NVMe nsid holds the full 32-bit value, and the byte cast gives 0x01 or
                // 0xFF.
                if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, 0xC0, (byte)nsid, 0, buf_Vendor_Smart, 4096) != 0)
                {
                    MessageBox.Show("Get Vendor SMART Fail");
                    return;
                }
                vendor_smart = Common.Byte_To_Struct<VENDOR_SMART_5012>(buf_Vendor_Smart);
            }

            // Standard Smart
            DataGridView grid = form.Get_Smart_Grid();
            grid.Columns.Add("Id", "Id");
            grid.Columns.Add("Description", "Description");
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("Unit", "Unit");

            Display_Standard_Smart(standard_smart, grid);

            // Vendor Smart 28
            if (controller == (int)e_Controller.Controller_5012)
            {
                // Only the nand_erase field of the 5012 log is shown here.
                grid.Rows.Add("1C", "NAND Erase", vendor_smart.nand_erase, "Sector");
            }

            grid.Columns[0].Width = 30;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 100;
            form.Display_Grid();
        }

        /// <summary>
        /// Shows standard SMART plus erase, bad-block and write totals from vendor data. For 5008
        /// the data is the info structure read after a handshake; for 5012 it is vendor log 0xC0.
        /// The vendor read precedes any grid change.
        /// </summary>
        public static void Get_Smart_Ud(byte device, int controller, int device_interface, main_form form)
        {
            byte[] buf_Standard_Smart = new byte[4096];
            byte[] buf_Vendor_Smart = new byte[4096];
            byte[] buf_IdentifyCTL = new byte[4096];
            STANDARD_SMART standard_smart = new STANDARD_SMART();
            VENDOR_SMART_5008 vendor_smart_5008 = new VENDOR_SMART_5008();
            VENDOR_SMART_5012 vendor_smart = new VENDOR_SMART_5012();
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
            UInt32 nsid = 0;

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                if (Command.Identify_Controller(device, device_interface, buf_IdentifyCTL) != 0)
                {
                    MessageBox.Show("Dump Identify Controller Fail");
                    return;
                }
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                if ((admin_identify_controller.LPA & 0x1) == 0x1)
                {
                    nsid = 0x1;
                }
                else
                {
                    nsid = 0xffffffff;
                }

                if (Command.Get_Standard_Smart(device, device_interface, nsid, buf_Standard_Smart) != 0)
                {
                    MessageBox.Show("Get SMART Fail");
                    return;
                }
            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                if ((controller == (int)e_Controller.Controller_5007) || (controller == (int)e_Controller.Controller_5008))
                {
                    if (Command.Scsi_Get_Standard_Smart(device, buf_Standard_Smart) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
                else
                {
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Controller, 0, buf_IdentifyCTL, 4096) != 0)
                    {
                        MessageBox.Show("Identify Controller Fail");
                        return;
                    }
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                    if ((admin_identify_controller.LPA & 0x1) == 0x1)
                    {
                        nsid = 0x1;
                    }
                    else
                    {
                        nsid = 0xff;
                    }

                    if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, (int)e_Vendor_CDB_Get_Log.Nvm_CDB_Get_Log_Id, (byte)nsid, 0, buf_Standard_Smart, 4096) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
            }

            standard_smart = Common.Byte_To_Struct<STANDARD_SMART>(buf_Standard_Smart);

            // Vendor Smart
            if (controller == (int)e_Controller.Controller_5008)
            {
                // Handshake
                Command.Handshake_5008(device, device_interface, 0, 0, 1);

                if (Command.Smart_Get_Info_5008(device, device_interface, buf_Vendor_Smart, 4096) != 0)
                {
                    MessageBox.Show("Get Vendor SMART Fail");
                    return;
                }

                vendor_smart_5008 = Common.Byte_To_Struct<VENDOR_SMART_5008>(buf_Vendor_Smart);
            }
            else if (controller == (int)e_Controller.Controller_5012)
            {
                if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, 0xC0, (byte)nsid, 0, buf_Vendor_Smart, 4096) != 0)
                {
                    MessageBox.Show("Get Vendor SMART Fail");
                    return;
                }
                vendor_smart = Common.Byte_To_Struct<VENDOR_SMART_5012>(buf_Vendor_Smart);
            }

            // Standard Smart
            DataGridView grid = form.Get_Smart_Grid();
            grid.Columns.Add("Id", "Id");
            grid.Columns.Add("Description", "Description");
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("Unit", "Unit");

            Display_Standard_Smart(standard_smart, grid);

            // Vendor Smart 28
            if (controller == (int)e_Controller.Controller_5008)
            {
                // The 5008 counters live in the c1 member of VENDOR_SMART_5008.
                grid.Rows.Add("1C", "Max Erase Count", vendor_smart_5008.c1.d2_d3_max_erase_cnt, "Count");
                grid.Rows.Add("1D", "Avg Erase Count", vendor_smart_5008.c1.avg_erase_cnt, "Count");
                grid.Rows.Add("1E", "Total Erase Count", vendor_smart_5008.c1.tot_d2_d3_erase_cnt, "Count");
                grid.Rows.Add("1F", "Early Bad Block Count", vendor_smart_5008.c1.tot_eraly_bb_cnt, "Count");
                grid.Rows.Add("20", "Later Bad Block Count", vendor_smart_5008.c1.tot_later_bb_cnt, "Count");
                // Converts sectors to GiB by multiplying by 512, then dividing by 1024 three times
                // with truncation. 2,097,152 sectors give 1, and any count below that shows 0. The
                // multiply runs in the field's own type before the divisions.
                grid.Rows.Add("21", "Flash Write (GB)", (vendor_smart_5008.c1.nand_write_in_sectors * 512) / 1024 / 1024 / 1024, "GB");
            }
            else if ((controller == (int)e_Controller.Controller_5012) || (controller == (int)e_Controller.Controller_5013))
            {
                grid.Rows.Add("1C", "Max Erase Count", vendor_smart.d2_d3_max_erase_count, "Count");
                grid.Rows.Add("1D", "Avg Erase Count", vendor_smart.d2_d3_average_erase_count, "Count");
                grid.Rows.Add("1E", "Total Erase Count", vendor_smart.total_erase_count, "Count");
                grid.Rows.Add("1F", "Early Bad Block Count", vendor_smart.total_early_bad_block_count, "Count");
                grid.Rows.Add("20", "Later Bad Block Count", vendor_smart.total_later_bad_block_count, "Count");
                // The same sector-to-GiB conversion, applied to the 5012 nand_write field.
                grid.Rows.Add("21", "Flash Write", (vendor_smart.nand_write * 512) / 1024 / 1024 / 1024, "GB");
                grid.Rows.Add("22", "PHY Error Count", vendor_smart.phy_error_count, "Count");

            }

            grid.Columns[0].Width = 30;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 100;
            form.Display_Grid();
        }

        /// <summary>
        /// Shows standard SMART together with vendor log 0xC0, fetched on the same route. Native
        /// NVMe uses Get_Log_Page, 5007/5008 over SCSI use Scsi_Get_Vendor_Smart, and other
        /// controllers use the 5012 vendor log command. Both buffers are read before the grid
        /// changes. The vendor layout is chosen by controller at display time: VENDOR_SMART_5007
        /// for 5007, the vendor_cydazo layout for 5008 and 5012, and no vendor rows for any other
        /// controller.
        /// </summary>
        public static void Get_Smart_Cydazo(byte device, int controller, int device_interface, main_form form)
        {
            byte[] buf_Standard_Smart = new byte[4096];
            byte[] buf_IdentifyCTL = new byte[4096];
            byte[] buf_Vendor_Smart = new byte[4096];
            STANDARD_SMART standard_smart = new STANDARD_SMART();
            VENDOR_SMART_5007 vendor_5007 = new VENDOR_SMART_5007();
            VENDOR_SMART_Advantech_5012 vendor_cydazo = new VENDOR_SMART_Advantech_5012();
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
            UInt32 nsid = 0;

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                if (Command.Identify_Controller(device, device_interface, buf_IdentifyCTL) != 0)
                {
                    MessageBox.Show("Dump Identify Controller Fail");
                    return;
                }
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                if ((admin_identify_controller.LPA & 0x1) == 0x1)
                {
                    nsid = 0x1;
                }
                else
                {
                    nsid = 0xffffffff;
                }

                if (Command.Get_Standard_Smart(device, device_interface, nsid, buf_Standard_Smart) != 0)
                {
                    MessageBox.Show("Get Standard SMART Fail");
                    return;
                }

                // The native Get_Log_Page takes the full 32-bit nsid. The log ID 0xC0 and the two
                // zero arguments after it are passed unchanged.
                if (Command.Get_Log_Page(device, device_interface, nsid, 0xC0, 0x0, 0x0, buf_Vendor_Smart, 4096) != 0)
                {
                    MessageBox.Show("Get Vendor SMART Fail");
                    return;
                }

            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                if ((controller == (int)e_Controller.Controller_5007) || (controller == (int)e_Controller.Controller_5008))
                {
                    if (Command.Scsi_Get_Standard_Smart(device, buf_Standard_Smart) != 0)
                    {
                        MessageBox.Show("Get Standard SMART Fail");
                        return;
                    }

                    if (Command.Scsi_Get_Vendor_Smart(device, buf_Vendor_Smart) != 0)
                    {
                        MessageBox.Show("Get Vendor SMART Fail");
                        return;
                    }

                }
                else
                {
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Controller, 0, buf_IdentifyCTL, 4096) != 0)
                    {
                        MessageBox.Show("Identify Controller Fail");
                        return;
                    }
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                    if ((admin_identify_controller.LPA & 0x1) == 0x1)
                    {
                        nsid = 0x1;
                    }
                    else
                    {
                        nsid = 0xff;
                    }

                    if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, (int)e_Vendor_CDB_Get_Log.Nvm_CDB_Get_Log_Id, (byte)nsid, 0, buf_Standard_Smart, 4096) != 0)
                    {
                        MessageBox.Show("Get Standard SMART Fail");
                        return;
                    }

                    if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, 0xC0, (byte)nsid, 0, buf_Vendor_Smart, 4096) != 0)
                    {
                        MessageBox.Show("Get Vendor SMART Fail");
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("Unknown Device");
                return;
            }

            standard_smart = Common.Byte_To_Struct<STANDARD_SMART>(buf_Standard_Smart);

            // Standard Smart
            DataGridView grid = form.Get_Smart_Grid();
            grid.Columns.Add("Id", "Id");
            grid.Columns.Add("Description", "Description");
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("Unit", "Unit");

            Display_Standard_Smart(standard_smart, grid);

            // Vendor Smart
            if (controller == (int)e_Controller.Controller_5007)
            {
                vendor_5007 = Common.Byte_To_Struct<VENDOR_SMART_5007>(buf_Vendor_Smart);
                grid.Rows.Add("1C", "Flash Read Sector", vendor_5007.FlashReadSector, "Sector");
                grid.Rows.Add("1D", "Flash Write Sector", vendor_5007.FlashWriteSector, "Sector");
                grid.Rows.Add("1E", "UNC Error", vendor_5007.UNCError, "Count");
                grid.Rows.Add("1F", "CRC Error", vendor_5007.CRCError, "Count");
                grid.Rows.Add("20", "Phy Error", vendor_5007.PhyError, "Count");
                grid.Rows.Add("21", "Early Bad Block", vendor_5007.EarlyBadBlockCnt, "Block");
                grid.Rows.Add("22", "Later Bad Block", vendor_5007.LaterBadBlockCnt, "Block");
                grid.Rows.Add("23", "Max Erase Count", vendor_5007.UserMaxEraseCnt, "Count");
                grid.Rows.Add("24", "Avg Erase Count", vendor_5007.UserAvgEraseCnt, "Count");
                grid.Rows.Add("25", "Init Spare Uint", vendor_5007.InitSpareUnit, "Count");
                grid.Rows.Add("26", "Remaining Spare Unit", vendor_5007.RemainSpareUnit, "Count");
                grid.Rows.Add("27", "Used Spare Unit", vendor_5007.UsedSpareUnit, "Count");
            }
            else if (controller == (int)e_Controller.Controller_5008)
            {
                // 5008 data is read with the same layout as 5012, so rows 1C to 28 match the 5012
                // list, which adds one more row, 29.
                vendor_cydazo = Common.Byte_To_Struct<VENDOR_SMART_Advantech_5012>(buf_Vendor_Smart);
                grid.Rows.Add("1C", "Flash Read Sector", vendor_cydazo.nand_read, "Sector");
                grid.Rows.Add("1D", "Flash Write Sector", vendor_cydazo.nand_write, "Sector");
                grid.Rows.Add("1E", "UNC Error", vendor_cydazo.flash_unc_error_count, "Count");
                grid.Rows.Add("1F", "Phy Error", vendor_cydazo.phy_error_count, "Count");
                grid.Rows.Add("20", "Early Bad Block", vendor_cydazo.total_early_bad_block_count, "Block");
                grid.Rows.Add("21", "Later Bad Block", vendor_cydazo.total_later_bad_block_count, "Block");
                grid.Rows.Add("22", "Max Erase Count", vendor_cydazo.d2_d3_max_erase_count, "Count");
                grid.Rows.Add("23", "Avg Erase Count", vendor_cydazo.d2_d3_average_erase_count, "Count");
                grid.Rows.Add("24", "Current Percent Spares", vendor_cydazo.current_percent_spares_d3, "Count");
                grid.Rows.Add("25", "Current Temperature", vendor_cydazo.current_temperature, "K");
                grid.Rows.Add("26", "Lowest Temperature", vendor_cydazo.lowest_temperature, "K");
                grid.Rows.Add("27", "Highest Temperature", vendor_cydazo.highest_temperature, "K");
                grid.Rows.Add("28", "Chip Internal Temperature", vendor_cydazo.chip_internal_temperature, "K");
            }
            else if (controller == (int)e_Controller.Controller_5012)
            {
                vendor_cydazo = Common.Byte_To_Struct<VENDOR_SMART_Advantech_5012>(buf_Vendor_Smart);
                // Writes the raw vendor log to a file named tt.bin on every 5012 call. The return
                // value is ignored, so a failed write does not stop the display.
                Common.Byte_To_File("tt.bin", buf_Vendor_Smart);
                grid.Rows.Add("1C", "Flash Read Sector", vendor_cydazo.nand_read, "Sector");
                grid.Rows.Add("1D", "Flash Write Sector", vendor_cydazo.nand_write, "Sector");
                grid.Rows.Add("1E", "UNC Error", vendor_cydazo.flash_unc_error_count, "Count");
                grid.Rows.Add("1F", "Phy Error", vendor_cydazo.phy_error_count, "Count");
                grid.Rows.Add("20", "Early Bad Block", vendor_cydazo.total_early_bad_block_count, "Block");
                grid.Rows.Add("21", "Later Bad Block", vendor_cydazo.total_later_bad_block_count, "Block");
                grid.Rows.Add("22", "Max Erase Count", vendor_cydazo.d2_d3_max_erase_count, "Count");
                grid.Rows.Add("23", "Avg Erase Count", vendor_cydazo.d2_d3_average_erase_count, "Count");
                grid.Rows.Add("24", "Current Percent Spares", vendor_cydazo.current_percent_spares_d3, "Count");
                grid.Rows.Add("25", "Current Temperature", vendor_cydazo.current_temperature, "K");
                grid.Rows.Add("26", "Lowest Temperature", vendor_cydazo.lowest_temperature, "K");
                grid.Rows.Add("27", "Highest Temperature", vendor_cydazo.highest_temperature, "K");
                grid.Rows.Add("28", "Chip Internal Temperature", vendor_cydazo.chip_internal_temperature, "K");
                grid.Rows.Add("29", "Spare Blocks", vendor_cydazo.spare_blocks_available_by_drive, "-");
            }

            grid.Columns[0].Width = 30;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 100;
            form.Display_Grid();
        }

        /// <summary>
        /// Shows standard SMART plus six block and erase counters from vendor log 0xC0, which is
        /// fetched only for 5012 and 5013. The vendor rows start at id 1F, leaving 1B to 1E unused.
        /// </summary>
        public static void Get_Smart_DTST(byte device, int controller, int device_interface, main_form form)
        {
            byte[] buf_Standard_Smart = new byte[4096];
            byte[] buf_Vendor_Smart = new byte[4096];
            byte[] buf_IdentifyCTL = new byte[4096];
            STANDARD_SMART standard_smart = new STANDARD_SMART();
            VENDOR_SMART_5012 vendor_smart = new VENDOR_SMART_5012();
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
            UInt32 nsid = 0;

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                if (Command.Identify_Controller(device, device_interface, buf_IdentifyCTL) != 0)
                {
                    MessageBox.Show("Dump Identify Controller Fail");
                    return;
                }
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                if ((admin_identify_controller.LPA & 0x1) == 0x1)
                {
                     nsid = 0x1;
                }
                else
                {
                    nsid = 0xffffffff;
                }

                if (Command.Get_Standard_Smart(device, device_interface, nsid, buf_Standard_Smart) != 0)
                {
                    MessageBox.Show("Get SMART Fail");
                    return;
                }
            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                if ((controller == (int)e_Controller.Controller_5007) || (controller == (int)e_Controller.Controller_5008))
                {
                    if (Command.Scsi_Get_Standard_Smart(device, buf_Standard_Smart) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
                else
                {
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Controller, 0, buf_IdentifyCTL, 4096) != 0)
                    {
                        MessageBox.Show("Identify Controller Fail");
                        return;
                    }
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                    if ((admin_identify_controller.LPA & 0x1) == 0x1)
                    {
                        nsid = 0x1;
                    }
                    else
                    {
                        nsid = 0xff;
                    }

                    if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, (int)e_Vendor_CDB_Get_Log.Nvm_CDB_Get_Log_Id, (byte)nsid, 0, buf_Standard_Smart, 4096) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
            }

            standard_smart = Common.Byte_To_Struct<STANDARD_SMART>(buf_Standard_Smart);

            // Vendor Smart
            if ((controller == (int)e_Controller.Controller_5012) || (controller == (int)e_Controller.Controller_5013))
            {
                if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, 0xC0, (byte)nsid, 0, buf_Vendor_Smart, 4096) != 0)
                {
                    MessageBox.Show("Get Vendor SMART Fail");
                    return;
                }
                vendor_smart = Common.Byte_To_Struct<VENDOR_SMART_5012>(buf_Vendor_Smart);
            }

            // Standard Smart
            DataGridView grid = form.Get_Smart_Grid();
            grid.Columns.Add("Id", "Id");
            grid.Columns.Add("Description", "Description");
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("Unit", "Unit");

            Display_Standard_Smart(standard_smart, grid);

            // Vendor Smart 28
            if ((controller == (int)e_Controller.Controller_5012) || (controller == (int)e_Controller.Controller_5013))
            {
                // The vendor rows restart the id sequence at 1F, after the standard rows end at
                // 1A.
                grid.Rows.Add("1F", "Total Bad Block Count", vendor_smart.total_bad_block_count, "Count");
                grid.Rows.Add("20", "Total Early Bad Block Count", vendor_smart.total_early_bad_block_count, "Count");
                grid.Rows.Add("21", "Total Later Bad Block Count", vendor_smart.total_later_bad_block_count, "Count");
                grid.Rows.Add("22", "Total Erase Count", vendor_smart.total_erase_count, "Count");
                grid.Rows.Add("23", "Max Erase Count", vendor_smart.d2_d3_max_erase_count, "Count");
                grid.Rows.Add("24", "Average Erase Count", vendor_smart.d2_d3_average_erase_count, "Count");
            }

            grid.Columns[0].Width = 30;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 100;
            form.Display_Grid();
        }

        /// <summary>
        /// Standard SMART, plus vendor log 0xC0 rows for controllers numbered at or above
        /// Controller_5012. The test relies on the numeric order of e_Controller.
        /// </summary>
        public static void Get_Smart_Pelrinor(byte device, int controller, int device_interface, main_form form)
        {
            byte[] buf_Standard_Smart = new byte[4096];
            byte[] buf_Vendor_Smart = new byte[4096];
            byte[] buf_IdentifyCTL = new byte[4096];
            STANDARD_SMART standard_smart = new STANDARD_SMART();
            VENDOR_SMART_PELRINOR_5012 vendor_smart = new VENDOR_SMART_PELRINOR_5012();
            ADMIN_IDENTIFY_CONTROLLER admin_identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
            UInt32 nsid = 0;

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                if (Command.Identify_Controller(device, device_interface, buf_IdentifyCTL) != 0)
                {
                    MessageBox.Show("Dump Identify Controller Fail");
                    return;
                }
                admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                if ((admin_identify_controller.LPA & 0x1) == 0x1)
                {
                    nsid = 0x1;
                }
                else
                {
                    nsid = 0xffffffff;
                }

                if (Command.Get_Standard_Smart(device, device_interface, nsid, buf_Standard_Smart) != 0)
                {
                    MessageBox.Show("Get SMART Fail");
                    return;
                }
            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                if ((controller == (int)e_Controller.Controller_5007) || (controller == (int)e_Controller.Controller_5008))
                {
                    if (Command.Scsi_Get_Standard_Smart(device, buf_Standard_Smart) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
                else
                {
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Controller, 0, buf_IdentifyCTL, 4096) != 0)
                    {
                        MessageBox.Show("Identify Controller Fail");
                        return;
                    }
                    admin_identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buf_IdentifyCTL);

                    if ((admin_identify_controller.LPA & 0x1) == 0x1)
                    {
                        nsid = 0x1;
                    }
                    else
                    {
                        nsid = 0xff;
                    }

                    if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, (int)e_Vendor_CDB_Get_Log.Nvm_CDB_Get_Log_Id, (byte)nsid, 0, buf_Standard_Smart, 4096) != 0)
                    {
                        MessageBox.Show("Get SMART Fail");
                        return;
                    }
                }
            }

            standard_smart = Common.Byte_To_Struct<STANDARD_SMART>(buf_Standard_Smart);
            DataGridView grid = form.Get_Smart_Grid();
            grid.Columns.Add("Id", "Id");
            grid.Columns.Add("Description", "Description");
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("Unit", "Unit");

            Display_Standard_Smart(standard_smart, grid);
            // Vendor Smart
            if (controller >= (int)e_Controller.Controller_5012)
            {
                // Unlike the other SMART views, this one reads the vendor log after the standard
                // rows are already in the grid. A failure here returns with those rows present but
                // without calling Display_Grid.
                if (Command.Vuc_Get_Log_Page_Loop_5012(device, device_interface, 0xC0, (byte)nsid, 0, buf_Vendor_Smart, 4096) != 0)
                {
                    MessageBox.Show("Get Vendor SMART Fail");
                    return;
                }
                vendor_smart = Common.Byte_To_Struct<VENDOR_SMART_PELRINOR_5012>(buf_Vendor_Smart);


                // Three vendor rows, ids 1F to 21, follow the standard rows, using the
                // VENDOR_SMART_PELRINOR_5012 layout.
                grid.Rows.Add("1F", "Flash UNC Error Count", vendor_smart.flash_unc_error_count, "Count");
                grid.Rows.Add("20", "CRC Error Count", vendor_smart.crc_error_count, "Count");
                grid.Rows.Add("21", "Spare Blocks Available by drive", vendor_smart.spare_blocks_available_by_drive, "Count");
            }
            grid.Columns[0].Width = 30;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[2].Width = 70;
            grid.Columns[3].Width = 100;
            form.Display_Grid();
        }

        /// <summary>
        /// Checks a card behind the bridge for a power-to-ground short, using I2C registers at
        /// address 0x48. Models whose INQUIRY text contains V1 or PU31 skip the whole test and
        /// return true. Otherwise the steps must run in this order: clear register 1, write 0x18 to
        /// register 3, check status bit 3 in register 0, set bit 2 on register 1, wait 200 ms and
        /// check bit 3 again. A clear bit 3 at either check is reported as a short and returns
        /// false.
        /// </summary>
        public static bool Bridge_OpenShortTest(byte device, main_form form)
        {
            string strModel = "";
            byte[] buf = new byte[4096];
            byte[] workbuf = new byte[512];

            form.Update_Info("Inquiry");
            if (Command.SCSI_INQUIRY(device, buf) != 0)
            {
                form.Update_Info("Inquiry Fail");
                return false;
            }
            // INQUIRY bytes 8 to 23 cover the 8-byte vendor ID and the first half of the product
            // ID, so V1 or PU31 can match in either part.
            strModel = Encoding.ASCII.GetString(buf, 8, 16);

            if (!strModel.Contains("V1") && !strModel.Contains("PU31"))
            {
                workbuf[0] = 0x00;
                form.Update_Info("Bridge I2C Write");
                if (Command.Bridge_I2c_Write(device, 0x48, 0x01, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Write Fail");
                    return false;
                }
                workbuf[0] = 0x18;
                form.Update_Info("Bridge I2C Set Configure");
                if (Command.Bridge_I2c_Write(device, 0x48, 0x03, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Write Fail");
                    return false;
                }
                form.Update_Info("Bridge I2C Read");
                if (Command.Bridge_I2c_Read(device, 0x48, 0x00, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Read Fail");
                    return false;
                }
                // Bit 3 must already be set before bit 2 is raised. If it is clear, the method
                // fails before any power change is written.
                if ((workbuf[0] & (1 << 3)) == 0)
                {
                    form.Update_Info("Detect Card have Power-Ground Short Before Detect");
                    return false;
                }

                // The value read from register 0 is reused as the register 1 value with bit 2
                // added, so 0x08 becomes 0x0C.
                workbuf[0] = (byte)((workbuf[0]) | (1 << 2));
                form.Update_Info("Bridge I2C Write");
                if (Command.Bridge_I2c_Write(device, 0x48, 0x01, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Write Fail");
                    return false;
                }

                System.Threading.Thread.Sleep(200);

                form.Update_Info("Bridge I2C Read");
                if (Command.Bridge_I2c_Read(device, 0x48, 0x00, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Read Fail");
                    // On failure after bit 2 was set, masking with 0x18 keeps only bits 3 and 4
                    // and clears bit 2 before the write-back. That write's result is not checked.
                    workbuf[0] &= 0x18;
                    Command.Bridge_I2c_Write(device, 0x48, 0x01, workbuf, 1);
                    return false;
                }
                if ((workbuf[0] & (1 << 3)) == 0)
                {
                    form.Update_Info("Detect Card have Power-Ground Short");
                    workbuf[0] &= 0x18;
                    Command.Bridge_I2c_Write(device, 0x48, 0x01, workbuf, 1);
                    return false;
                }
                // The normal path clears bit 2 with the same 0x18 mask before the final write, so
                // a read-back of 0x0C is written as 0x08.
                workbuf[0] &= 0x18;
                form.Update_Info("Bridge I2C Write");
                if (Command.Bridge_I2c_Write(device, 0x48, 0x01, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Write Fail");
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Powers the card through the bridge and waits for it to initialise. The I2C power
        /// switching at address 0x48 is skipped for V1 and PU31 models, as in Bridge_OpenShortTest,
        /// but Bridge_Control 0x04 runs for every model. Bridge_Get_Support_Init_Get_Status decides
        /// how to wait. If init status can be polled, the method checks it every 500 ms; otherwise
        /// it sleeps a fixed 10 s.
        /// </summary>
        public static bool Bridge_Power_On(byte device, main_form form)
        {
            string strModel = "";
            byte[] buf = new byte[4096];
            byte[] workbuf = new byte[512];
            int Last_Waiting_Times;
            bool bInitTime = false;
            Last_Waiting_Times = 60;

            form.Update_Info("Inquiry");
            if (Command.SCSI_INQUIRY(device, buf) != 0)
            {
                form.Update_Info("Inquiry Fail");
                return false;
            }
            strModel = Encoding.ASCII.GetString(buf, 8, 16);
            // This query runs before any I2C change. A failed version read counts as unsupported
            // and leads to the fixed wait.
            bInitTime = Bridge_Get_Support_Init_Get_Status(device, form);

            if (!strModel.Contains("V1") && !strModel.Contains("PU31"))
            {
                form.Update_Info("Bridge I2C Read");
                if (Command.Bridge_I2c_Read(device, 0x48, 0x01, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Read Fail");
                    return false;
                }
                // Register 1 is read, reduced to bits 3 and 4, and written back before the power
                // bits are set, so the switch starts from those bits alone.
                workbuf[0] &= 0x18;
                form.Update_Info("Bridge I2C Write");
                if (Command.Bridge_I2c_Write(device, 0x48, 0x01, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Write Fail");
                    return false;
                }
                // Sets bits 5, 1 and 0 on top of the masked value. For example, 0x1F read gives
                // 0x18 after masking, then 0x3B is written.
                workbuf[0] = (byte)((workbuf[0]) | (1 << 5) | (1 << 1) | (1 << 0));
                form.Update_Info("Bridge I2C Write");
                if (Command.Bridge_I2c_Write(device, 0x48, 0x01, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Write Fail");
                    return false;
                }

                form.Update_Info("Bridge I2C Read");
                if (Command.Bridge_I2c_Read(device, 0x48, 0x01, workbuf, 1) != 0)
                {
                    form.Update_Info("Bridge I2C Read Fail");
                    return false;
                }
                // Bits 0 and 1 must both read back as set; if either is clear, power-on fails.
                if ((workbuf[0] & 0x03) != 0x03)
                {
                    form.Update_Info("Bridge Power On Result Fail");
                    return false;
                }
            }

            form.Update_Info("Bridge Init");
            if (Command.Bridge_Control(device, 0x04, null) != 0)
            {
                form.Update_Info("Bridge Init Fail");
                return false;
            }

            if (bInitTime)
            {
                System.Threading.Thread.Sleep(500);
                form.Update_Info("Polling Init Status");
                // The post-decrement test lets the body run 62 times: once, then while the counter
                // steps from 60 down to 0. Each pass begins with a 500 ms sleep, so the wait is
                // about 31 s plus the initial 500 ms. Success needs four fixed bytes at buf[0..3]
                // and bit 0 of buf[4]. The Bridge_Control return code is not checked.
                do
                {
                    System.Threading.Thread.Sleep(500);
                    Command.Bridge_Control(device, 0x07, buf);
                    if (buf[0] == 0x4E && buf[1] == 0x56 && buf[2] == 0x4D && buf[3] == 0x45 && (buf[4] & 0x01) == 0x01)
                    {
                        System.Threading.Thread.Sleep(500);
                        return true;
                    }
                } while (Last_Waiting_Times-- >= 0);
                form.Update_Info("Bridge Init Polling Timeout");
                return false;
            }
            else
            {
                // Without init-status support, a fixed 10 s sleep is the only wait, and the method
                // then returns true without querying the device.
                System.Threading.Thread.Sleep(10000);
            }
            return true;
        }

        /// <summary>
        /// Reads the bridge firmware version and returns true when bytes 12 and 13 equal 0xC3 and
        /// 0x01 and byte 14 is at least 0x01. Bridge_Power_On uses the result to choose polling
        /// over the fixed wait. A failed read returns false, the same answer as an unmatched
        /// version.
        /// </summary>
        public static bool Bridge_Get_Support_Init_Get_Status(byte device, main_form form)
        {
            byte[] buf = new byte[512];

            form.Update_Info("ReadFWVersion");
            if (Command.Bridge_ReadFWVersion(device, buf) != 0)
            {
                form.Update_Info("ReadFWVersion Fail");
                return false;
            }

            if ((buf[12] == 0xC3 && buf[13] == 0x01 && buf[14] >= 0x01))
                return true;

            return false;
        }

        /// <summary>
        /// Updates device firmware. It reads the current version, picks a built-in image from the
        /// project resources, pads it to 4 KiB, downloads and commits it over the route for the
        /// interface, and for a staged update rewrites the infoblock afterwards. Only
        /// Controller_5013 passes the first check; any other controller gets the "Device is the
        /// Latest Firmware" message and false. IsProcessing and action are passed by value, so
        /// changes here affect only this call. A staged update returns false after its completion
        /// message, so true comes only from a non-staged update.
        /// </summary>
        public static bool Dlmc(byte device, int controller, int device_interface, byte action, main_form form, int IsProcessing)
        {
            byte[] fw_bin = null;
            UInt32 fw_bin_size = 0;
            byte[] fw_bin_write = null;
            UInt32 write_length = 0;
            int flash_vendor = 0;
            SYSTEM_INFO_5013 system_info_5013 = new SYSTEM_INFO_5013 { };
            INFOBLOCK_5013 infoblock_5013 = new INFOBLOCK_5013 { };
            byte[] buf = new byte[4096];
            byte[] infoblock = new byte[4096 + 2048];
            string strFW = "";
            string dlmcFW = "";

            if (controller == (int)e_Controller.Controller_5013)
            {
                // The handshake must come before the system-info read. Its key and auto flag come
                // from the form, and its return code is not checked.
                Command.Handshake(device, device_interface, (byte)form.Get_Security_Key(), form.Get_Security_Auto(), controller);
                if (Command.Read_System_Info_5012(device, device_interface, buf, 4096) != 0)
                {
                    MessageBox.Show("Read System Info Fail");
                    return false;
                }
                system_info_5013 = Common.Byte_To_Struct<SYSTEM_INFO_5013>(buf);
                // strFW joins the 8-byte version and a 2-byte sub-version, while dlmcFW uses 4
                // sub-version bytes; NUL characters are stripped from both. Only dlmcFW drives the
                // image choice below. For example, version EDFM00E3 with sub-version 2021 gives
                // "EDFM00E3-2021".
                strFW = Encoding.UTF8.GetString(system_info_5013.Sector0_Info.ulTrueFWVersion, 0, 8).Replace("\0", "");
                strFW += "-" + Encoding.UTF8.GetString(system_info_5013.Sector0_Info.ulFWSubVersion, 0, 2).Replace("\0", "");
                dlmcFW = Encoding.UTF8.GetString(system_info_5013.Sector0_Info.ulTrueFWVersion, 0, 8).Replace("\0", "");
                dlmcFW += "-" + Encoding.UTF8.GetString(system_info_5013.Sector0_Info.ulFWSubVersion, 0, 4).Replace("\0", "");
            }
            else
            {
                MessageBox.Show("Device is the Latest Firmware");
                return false;
            }


            if (controller == (int)e_Controller.Controller_5007)
            {
                byte[] fw_5007 = fae_tool.Properties.Resources.fw_5007;
                BIN_HEADER_5007 bin = new BIN_HEADER_5007 { };
                UInt32 offset, boot_bin_size, fw_bin_size_5007, burner_bin_size_5007, download_length;

                bin = Common.Byte_To_Struct<BIN_HEADER_5007>(fw_5007);
                offset = 512;

                boot_bin_size = Common.Endian_Swap(bin.boot2_burner_bin_size);
                fw_bin_size_5007 = Common.Endian_Swap(bin.boot2_fw_bin_size);
                burner_bin_size_5007 = Common.Endian_Swap(bin.burner_bin_size);
                download_length = Common.Endian_Swap(bin.fw_bin_size);

                fw_bin_write = new byte[download_length];
                write_length = download_length;
                Array.Copy(fw_5007, offset + boot_bin_size + fw_bin_size_5007 + burner_bin_size_5007, fw_bin_write, 0, download_length);
            }
            else if (controller == (int)e_Controller.Controller_5008)
            {
                fw_bin_write = fae_tool.Properties.Resources.fw_5008_bisc2_nvme;
                write_length = (uint)fw_bin_write.Length;
            }
            else if (controller == (int)e_Controller.Controller_5012)
            {
                if (flash_vendor == 2)
                {
                    fw_bin = fae_tool.Properties.Resources.e12_kioxia;
                }
                else if (flash_vendor == 6)
                {
                    fw_bin = fae_tool.Properties.Resources.e12_micron;
                }
                else
                {
                    MessageBox.Show("Device is the Latest Firmware");
                    return false;
                }
                fw_bin_size = (uint)fw_bin.Length;
            }
            else if (controller == (int)e_Controller.Controller_5016)
            {
                if (flash_vendor == 2)
                {
                    fw_bin = fae_tool.Properties.Resources.e16_kioxia;
                }
                else
                {
                    MessageBox.Show("Device is the Latest Firmware");
                    return false;
                }
                fw_bin_size = (uint)fw_bin.Length;
            }
            else if (controller == (int)e_Controller.Controller_5013)
            {
                // For 5013, the image depends on dlmcFW and on IsProcessing. On a first call (0),
                // two versions map to their own images. Two other versions select a third image
                // and turn this call into a staged update by setting IsProcessing to 1 and action
                // to Start_FW_Update. A call that starts with IsProcessing 1 accepts only those
                // two versions. Any other version or IsProcessing value shows "Firmware Not
                // Support" and returns false.
                if (IsProcessing == 0)
                {
                    if (dlmcFW == "EDFM00E3-2021")
                    {
                        fw_bin = fae_tool.Properties.Resources.e13_m1;
                    }
                    else if (dlmcFW == "EDFM00E3-2026")
                    {
                        fw_bin = fae_tool.Properties.Resources.e13_m2;
                    }
                    else if (dlmcFW == "EDFM00E3-5021" || dlmcFW == "EDFM00E3-1027")
                    {
                        fw_bin = fae_tool.Properties.Resources.e13_kioxia;
                        IsProcessing = 1;
                        action = (byte)e_action.Start_FW_Update;
                    }
                    else
                    {
                        MessageBox.Show("Firmware Not Support");
                        return false;
                    }
                }
                else if (IsProcessing == 1)
                {
                    if (dlmcFW == "EDFM00E3-5021" || dlmcFW == "EDFM00E3-1027")
                    {
                        fw_bin = fae_tool.Properties.Resources.e13_kioxia;
                        action = (byte)e_action.Start_FW_Update;
                    }
                    else
                    {
                        MessageBox.Show("Firmware Not Support");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Firmware Not Support");
                    return false;
                }

                fw_bin_size = (uint)fw_bin.Length;
            }
            else
            {
                MessageBox.Show("Device is the Latest Firmware");
                return false;
            }

            // Pads the image to a multiple of 4096 bytes. The new array is zero-filled, so the
            // tail past the image is zeros. For example, 1,000,000 bytes becomes (244 + 1) * 4096
            // = 1,003,520, while 8192 stays 8192.
            if (fw_bin_size % 4096 != 0)
            {
                write_length = (fw_bin_size / 4096 + 1) * 4096;
            }
            else
            {
                write_length = fw_bin_size;
            }

            fw_bin_write = new byte[write_length];
            Array.Copy(fw_bin, 0, fw_bin_write, 0, fw_bin_size);

            // Native and PCIe3 always commit with Start_FW_Update and a third argument of 0,
            // without using action. The SCSI/USB routes below pass action through.
            if (device_interface == (int)e_FW_Interface.NVME_IF_NATIVE || device_interface == (int)e_FW_Interface.NVME_IF_PCIE3)
            {
                if (Command.Firmware_Download(device, device_interface, fw_bin_write, write_length) != 0)
                {
                    MessageBox.Show("Firmware_Download Fail");
                    return false;
                }
                // A commit failure shows "Device is the Latest Firmware", the same text used on
                // the other routes.
                if (Command.Firmware_Commit(device, device_interface, 0, (byte)e_action.Start_FW_Update) != 0)
                {
                    MessageBox.Show("Device is the Latest Firmware");
                    return false;
                }
            }
            else if (device_interface == (int)e_FW_Interface.SCSI_Vendor_IF || device_interface == (int)e_FW_Interface.NVME_IF_USB)
            {
                if (controller == (int)e_Controller.Controller_5007)
                {
                    if (Command.Scsi_Firmware_Download(device, fw_bin_write, write_length) != 0)
                    {
                        MessageBox.Show("Firmware_Download Fail");
                        return false;
                    }
                    if (Command.Scsi_Firmware_Commit(device) != 0)
                    {
                        MessageBox.Show("Device is the Latest Firmware");
                        return false;
                    }
                }
                else if (controller == (int)e_Controller.Controller_5008)
                {
                    if (Command.Firmware_Download(device, device_interface, fw_bin_write, write_length) != 0)
                    {
                        MessageBox.Show("Firmware_Download Fail");
                        return false;
                    }
                    if (Command.Firmware_Commit(device, device_interface, 0, action) != 0)
                    {
                        MessageBox.Show("Device is the Latest Firmware");
                        return false;
                    }
                }
                else
                {
                    // Other controllers on SCSI/USB use the vendor download loop and the vendor
                    // commit, passing action, which the 5013 branch above may have set to
                    // Start_FW_Update.
                    if (Command.Vuc_Download_Image_Loop_5012(device, device_interface, fw_bin_write, write_length) != 0)
                    {
                        MessageBox.Show("Firmware_Download Fail");
                        return false;
                    }
                    if (Command.Vuc_Commit_Image_5012(device, device_interface, 0, action, 0) != 0)
                    {
                        MessageBox.Show("Device is the Latest Firmware");
                        return false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Unknown Device");
                return false;
            }

            // For 5013, the controller is detected again after the commit. Up to three
            // Get_Running_Controller attempts are made, 5 s apart, and 0 or Controller_Unknown
            // counts as not ready.
            if (controller == (int)e_Controller.Controller_5013)
            {
                controller = (int)e_Controller.Controller_Unknown;
                for (int i = 0; i < 3; i++)
                {
                    controller = Get_Running_Controller(device, device_interface);
                    if ((controller != 0) && (controller != (int)e_Controller.Controller_Unknown))
                    {
                        break;
                    }
                    // The sleep also follows the third failed attempt, so a complete failure waits
                    // about 15 s before reporting.
                    System.Threading.Thread.Sleep(5000);
                }

                if ((controller == 0) || (controller == (int)e_Controller.Controller_Unknown))
                {
                    form.Update_Info("Get Running Controller Fail");
                    return false;
                }

                // A fresh handshake with the newly detected controller number comes before the
                // infoblock read.
                Command.Handshake(device, device_interface, (byte)form.Get_Security_Key(), form.Get_Security_Auto(), controller);

                if (IsProcessing == 1)
                {
                    // The infoblock is 6144 bytes (4096 + 2048) and is read whole before patching.
                    if (Command.Read_Infoblock_5012(device, device_interface, infoblock, (4096 + 2048)) != 0)
                    {
                        MessageBox.Show("Dump Infoblock Fail");
                        return false;
                    }

                    // The patch depends on ubMakerCode from the system info read before the
                    // update. Each listed code writes its own fixed values at the same offsets,
                    // and any other code leaves these bytes unchanged. The offsets are 190 to 209
                    // (written as 93 + 97 onward, skipping 200) and 1302 to 1312, plus byte 2072.
                    if (system_info_5013.Sector0_Info.ubMakerCode == 0x98)
                    {
                        infoblock[93 + 97] = (byte)(infoblock[93 + 97] | 0x10);
                        infoblock[94 + 97] = 0x0A;
                        infoblock[95 + 97] = 0x63;
                        infoblock[96 + 97] = 0x01;
                        infoblock[97 + 97] = 0x66;
                        infoblock[98 + 97] = 0x01;
                        infoblock[99 + 97] = 0x66;
                        infoblock[100 + 97] = 0x01;
                        infoblock[101 + 97] = 0x11;
                        infoblock[102 + 97] = 0x01;
                        infoblock[104 + 97] = 0x70;
                        infoblock[105 + 97] = 0x01;
                        infoblock[106 + 97] = 0x07;
                        infoblock[107 + 97] = 0x66;
                        infoblock[108 + 97] = 0x01;
                        infoblock[109 + 97] = 0x9A;
                        infoblock[110 + 97] = 0x01;
                        infoblock[111 + 97] = 0x76;
                        infoblock[112 + 97] = 0x01;
                        // 0xFB clears only bit 2 of byte 2072 and keeps its other bits.
                        infoblock[2072] = (byte)(infoblock[2072] & 0xFB);

                        infoblock[1302] = 0x66;
                        infoblock[1303] = 0x01;
                        infoblock[1304] = 0x70;
                        infoblock[1305] = 0x01;
                        infoblock[1309] = 0x11;
                        infoblock[1310] = 0x01;
                        infoblock[1311] = 0x66;
                        infoblock[1312] = 0x01;
                    }
                    else if (system_info_5013.Sector0_Info.ubMakerCode == 0x45)
                    {
                        infoblock[93 + 97] = (byte)(infoblock[93 + 97] | 0x10);
                        infoblock[94 + 97] = 0xA;
                        infoblock[95 + 97] = 0x55;
                        infoblock[96 + 97] = 0x01;
                        infoblock[97 + 97] = 0x57;
                        infoblock[98 + 97] = 0x01;
                        infoblock[99 + 97] = 0x57;
                        infoblock[100 + 97] = 0x01;
                        infoblock[101 + 97] = 0x11;
                        infoblock[102 + 97] = 0x01;
                        infoblock[104 + 97] = 0x66;
                        infoblock[105 + 97] = 0x01;
                        infoblock[106 + 97] = 0x07;
                        infoblock[107 + 97] = 0x57;
                        infoblock[108 + 97] = 0x01;
                        infoblock[109 + 97] = 0x9A;
                        infoblock[110 + 97] = 0x01;
                        infoblock[111 + 97] = 0x76;
                        infoblock[112 + 97] = 0x01;
                        infoblock[2072] = (byte)(infoblock[2072] & 0xFB);

                        infoblock[1302] = 0x57;
                        infoblock[1303] = 0x01;
                        infoblock[1304] = 0x66;
                        infoblock[1305] = 0x01;
                        infoblock[1309] = 0x11;
                        infoblock[1310] = 0x01;
                        infoblock[1311] = 0x57;
                        infoblock[1312] = 0x01;
                    }

                    // Version-specific patches are applied after the maker-code patch. The -1027
                    // case writes only bytes 1672 and 1673, which the -5021 case also sets to the
                    // same values.
                    if (dlmcFW == "EDFM00E3-5021")
                    {
                        infoblock[1536] = 0xC2;
                        infoblock[1537] = 0x01;
                        infoblock[1568] = 0x0E;
                        infoblock[1569] = 0x01;
                        infoblock[1600] = 0xD8;
                        infoblock[1632] = 0xBC;
                        infoblock[1633] = 0x02;
                        infoblock[1636] = 0xE8;
                        infoblock[1637] = 0x03;
                        infoblock[1640] = 0xE8;
                        infoblock[1641] = 0x03;
                        infoblock[1664] = 0x14;
                        infoblock[1668] = 0x88;
                        infoblock[1669] = 0x13;
                        infoblock[1672] = 0xC8;
                        infoblock[1673] = 0xAF;
                    }
                    if (dlmcFW == "EDFM00E3-1027")
                    {
                        infoblock[1672] = 0xC8;
                        infoblock[1673] = 0xAF;
                    }

                    // The checksum steps must run in this order. First the Sector7_Info CRC field
                    // is zeroed and the struct is serialised into the buffer. Then Get_Crc_5012
                    // runs over all 6144 bytes with a first argument of 0, and the struct is
                    // serialised again carrying the result. Without the zeroing, the old stored
                    // CRC would be part of the checksummed bytes.
                    infoblock_5013 = Common.Byte_To_Struct<INFOBLOCK_5013>(infoblock);
                    infoblock_5013.Sector7_Info.ulIPB_CRC32 = 0x0;
                    Array.Copy(Common.Struct_To_Byte<INFOBLOCK_5013>(infoblock_5013), 0, infoblock, 0, 4096 + 2048);
                    infoblock_5013.Sector7_Info.ulIPB_CRC32 = Function_5012.Get_Crc_5012(0, infoblock, 4096 + 2048);
                    Array.Copy(Common.Struct_To_Byte<INFOBLOCK_5013>(infoblock_5013), 0, infoblock, 0, 4096 + 2048);

                    // A failed infoblock write shows a message but does not return, so the
                    // completion message below still appears.
                    if (Command.Write_Infoblock_5012(device, device_interface, 0, infoblock, 4096 + 2048) != 0)
                    {
                        MessageBox.Show("Write Infoblock Fail");
                    }
                }
            }

            // A staged update ends here: the user is asked to power-cycle, and false is returned.
            if (IsProcessing == 1)
            {
                MessageBox.Show("FW update is completed, Please power off/on your PC");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Erases the device with the erase setting ses while keeping the current LBA format.
        /// Native and PCIe3 NVMe read Identify Namespace and send Format NVM. 5007/5008 over
        /// SCSI/USB use the SCSI format command, and other controllers use Function_5012.Format_Nvm
        /// with vendor namespace data. Results are reported only through message boxes.
        /// </summary>
        public static void Secure_Erase(byte device, int controller, int device_interface, byte ses, main_form form)
        {
            byte[] data = new byte[4096];
            ADMIN_IDENTIFY_NAMESPACE admin_identify_namespace = new ADMIN_IDENTIFY_NAMESPACE();

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                if (Command.Identify_Namespace(device, device_interface, data) != 0)
                {
                    MessageBox.Show("Dump Identify Namespace Fail");
                    return;
                }
            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                // The 5007/5008 SCSI route reads no namespace data. The zeroed buffer is still
                // parsed below, but its FLBAS is not used on that route.
                if ((controller != (int)e_Controller.Controller_5007) && (controller != (int)e_Controller.Controller_5008))
                {
                    if (Command.Vuc_Identify_5012(device, device_interface, (int)e_CNS.Identify_CDB_Identify_Namespace, 0x1, data, 4096) != 0)
                    {
                        MessageBox.Show("Identify Namespace Fail");
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("Unknown Device");
                return;
            }
            admin_identify_namespace = Common.Byte_To_Struct<ADMIN_IDENTIFY_NAMESPACE>(data);

            if ((device_interface == (int)e_FW_Interface.NVME_IF_NATIVE) || (device_interface == (int)e_FW_Interface.NVME_IF_PCIE3))
            {
                // FLBAS bits 3:0 select the current LBA format, and passing them keeps the block
                // size the same through the erase. For example, FLBAS 0x01 formats with format
                // index 1.
                if (Command.Format_Nvm(device, device_interface, 1, ses, (byte)(admin_identify_namespace.FLBAS & 0x0F)) != 0)
                {
                    MessageBox.Show("Secure Erase Fail");
                    return;
                }
            }
            else if ((device_interface == (int)e_FW_Interface.SCSI_Vendor_IF) || (device_interface == (int)e_FW_Interface.NVME_IF_USB))
            {
                if ((controller == (int)e_Controller.Controller_5007) || (controller == (int)e_Controller.Controller_5008))
                {
                    // Crypto erase is refused before any command is sent on this route.
                    if (ses == (byte)e_SES.Crypto_Erase)
                    {
                        MessageBox.Show("Not Support Crypto Erase");
                        return;
                    }
                    if (Command.Scsi_Format_Nvm(device) != 0)
                    {
                        MessageBox.Show("Secure Erase Fail");
                        return;
                    }
                }
                else
                {
                    if (Function_5012.Format_Nvm(device, device_interface, 1, ses, (byte)(admin_identify_namespace.FLBAS & 0x0F)) != 0)
                    {
                        MessageBox.Show("Secure Erase Fail");
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("Unknown Device");
                return;
            }

            MessageBox.Show("Secure Erase Success");
        }

        /// <summary>
        /// Starts a self-test and blocks the calling thread, polling every 3 s with no time limit,
        /// until the log shows no test running. It then shows the newest result entry.
        /// </summary>
        public static void Device_Self_Test(byte device, int set_interface, byte self_test_code, main_form form)
        {
            // 564 bytes is the size of the NVMe Device Self-test log: a 4-byte header and 20
            // result entries of 28 bytes each.
            byte[] data = new byte[564];
            DEVICE_SELF_TEST_LOG dst = new DEVICE_SELF_TEST_LOG { };
            System.Windows.Forms.Label progress = form.Get_Dst_Progress();
            DataGridView grid = form.Get_Dst_Grid();

            // Only the columns are cleared at the start. The result columns are added later, once
            // the test has finished.
            grid.Columns.Clear();

            if (Command.Device_Self_Test(device, set_interface, self_test_code) != 0)
            {
                MessageBox.Show("Device Self Test Fail");
                return;
            }

            while(true)
            {
                if (Command.Get_Dst(device, set_interface, data) != 0)
                {
                    MessageBox.Show("Get DST Log Fail");
                    return;
                }
                dst = Common.Byte_To_Struct<DEVICE_SELF_TEST_LOG>(data);
                // The test counts as finished when both the current operation and completion
                // fields are 0. Otherwise the else branch reports the percentage and waits.
                if ((dst.current_completion == 0) && (dst.current_operation == 0))
                {
                    // Entry 0 is the newest result. Its status byte holds the operation in the
                    // upper 4 bits and the result in the lower 4, so 0x17 means operation 1, a
                    // short test, with result 7.
                    int operation = (dst.result[0].status >> 4) & 0x0F;
                    int result = dst.result[0].status & 0x0F;
                    int segment = dst.result[0].segment_number;
                    // Only the low four valid_info bits are kept. Each bit gates one optional row
                    // below: NSID, failing LBA, status code type and status code.
                    int valid = dst.result[0].valid_info & 0x0F;

                    grid.Columns.Add("Item", "Item");
                    grid.Columns.Add("Value", "Value");

                    grid.Columns[0].Width = 120;
                    grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    // The label is set to 100 % at completion, whatever the last polled value was.
                    progress.Text = "Device Self-test Operations, Progress : 100 %";

                    if (operation == 1)
                    {
                        grid.Rows.Add("Operation", "Short device self-test");
                    }
                    else if (operation == 2)
                    {
                        grid.Rows.Add("Operation", "Extended device self-test");
                    }
                    else if (operation == 14)
                    {
                        grid.Rows.Add("Operation", "Vendor specific");
                    }
                    else
                    {
                        grid.Rows.Add("Operation", "Unknown");
                    }

                    if (result == 0)
                    {
                        grid.Rows.Add("Result", "Operation completed without error");
                    }
                    else if (result == 1)
                    {
                        grid.Rows.Add("Result", "Operation was aborted by a Device Self-test command");
                    }
                    else if (result == 2)
                    {
                        grid.Rows.Add("Result", "Operation was aborted by a Controller Level Reset");
                    }
                    else if (result == 3)
                    {
                        grid.Rows.Add("Result", "Operation was aborted due to a removal of a namespace from the namespace inventory");
                    }
                    else if (result == 4)
                    {
                        grid.Rows.Add("Result", "Operation was aborted due to the processing of a Format NVM command");
                    }
                    else if (result == 5)
                    {
                        grid.Rows.Add("Result", "A fatal error or unknown test error occurred while the controller was executing the device self-test operation and the operation did not complete");
                    }
                    else if (result == 6)
                    {
                        grid.Rows.Add("Result", "Operation completed with a segment that failed and the segment that failed is not known");
                    }
                    else if (result == 7)
                    {
                        grid.Rows.Add("Result", "Operation completed with one or more failed segments and the first segment that failed is indicated in the Segment Number field");
                    }
                    else if (result == 8)
                    {
                        grid.Rows.Add("Result", "Operation was aborted for unknown reason");
                    }
                    else if (result == 15)
                    {
                        grid.Rows.Add("Result", "Entry not used (does not contain a test result)");
                    }
                    else
                    {
                        grid.Rows.Add("Result", "Unknown");
                    }

                    // Segment names follow this code's own mapping: both 2 and 9 show as SMART
                    // Check, 0xA shows as Finish, and any other value shows as Unknown.
                    if (segment == 1)
                    {
                        grid.Rows.Add("Segment", "RAM Check");
                    }
                    else if ((segment == 2) || (segment == 9))
                    {
                        grid.Rows.Add("Segment", "SMART Check");
                    }
                    else if (segment == 3)
                    {
                        grid.Rows.Add("Segment", "Volatile memory backup");
                    }
                    else if (segment == 4)
                    {
                        grid.Rows.Add("Segment", "Metadata validation");
                    }
                    else if (segment == 5)
                    {
                        grid.Rows.Add("Segment", "NVM integrity");
                    }
                    else if (segment == 6)
                    {
                        grid.Rows.Add("Segment", "Data Integrity");
                    }
                    else if (segment == 7)
                    {
                        grid.Rows.Add("Segment", "Media Check");
                    }
                    else if (segment == 8)
                    {
                        grid.Rows.Add("Segment", "Drive Life");
                    }
                    else if (segment == 0xa)
                    {
                        grid.Rows.Add("Segment", "Finish");
                    }
                    else
                    {
                        grid.Rows.Add("Segment", "Unknown");
                    }

                    if ((valid & 0x1) == 0x1)
                    {
                        // NSID, status code type and status code are added as raw values; only the
                        // failing LBA is formatted as hex.
                        grid.Rows.Add("NSID", dst.result[0].nsid);
                    }

                    if ((valid & 0x2) == 0x2)
                    {
                        grid.Rows.Add("Failing LBA", "0x" + dst.result[0].failing_lba.ToString("X"));
                    }

                    if ((valid & 0x4) == 0x4)
                    {
                        grid.Rows.Add("Status Code Type", dst.result[0].status_code_type);
                    }

                    if ((valid & 0x8) == 0x8)
                    {
                        grid.Rows.Add("Status Code", dst.result[0].status_code);
                    }

                    break;

                }
                else
                {
                    // The percentage is current_completion exactly as the log reports it.
                    progress.Text = "Device Self-test Operations, Progress : " + dst.current_completion.ToString() + " %";
                    System.Threading.Thread.Sleep(3000);
                }
            }

        }
    }
}
