/*
 * Builds a table of storage devices by probing numbered addresses in three passes: a direct
 * identify at addresses 0–23, an identify with derived controller ids at 0–7, and a SCSI INQUIRY
 * scan at 0–23 that sorts each responder as a UART board, a bridge, an extended-command device, or
 * a device that answers an identify probe. Each device found appends one value to every list, so
 * entries at the same index belong together and count equals the list lengths. The Get and Update
 * methods then read or overwrite one field by index.
 */
using System;
using System.Collections.Generic;
using System.Text; 

namespace fae_tool
{
  internal class List_Device
  {
    int count;
    List<byte> physical_address;
    List<string> fw;
    List<string> mn;
    List<string> sn;
    /// <summary>
    /// The scan also stores 7 for bridges, 10 for extended-command devices, and the probe cid (12,
    /// 268, ... 1804) for second-pass devices.
    /// </summary>
    List<int> connect_interface; // 0:pcie 3: sata 6:pcieBoard
    /// <summary>
    /// Holds the value from Function_Common.Get_Running_Controller, or 0 for entries found only
    /// through SCSI INQUIRY.
    /// </summary>
    List<int> controller;
    /// <summary>
    /// Two characters from INQUIRY bytes 54–55 for bridge and extended-command entries, otherwise
    /// empty.
    /// </summary>
    List<string> bridge_id;
    public List_Device()
    {
      string str = "";
      count = 0;

      fw = new List<string>();
      mn = new List<string>();
      sn = new List<string>();
      bridge_id = new List<string>();

      physical_address = new List<byte>();
      connect_interface = new List<int>();
      controller = new List<int>();


      int running_controller;
      string bid;

      bool extend_nvme = false;


      //PCIE N
      ADMIN_IDENTIFY_CONTROLLER identify_controller = new ADMIN_IDENTIFY_CONTROLLER();
      // 4096 bytes holds a full identify result; every probe in all passes writes into this one
      // buffer.
      byte[] identify_buffer = new byte[4096];

      for (byte i = 0; i < 24; ++i)
      {
        // identify_buffer is reused by every probe, so it is converted right after a successful
        // call and before the next probe overwrites it.
        if (Command.Identify_Controller(i, 0, identify_buffer) == 0)
        {
          identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(identify_buffer);
          //firmware  
          str = new string(identify_controller.FR);
          fw.Add(str);

          //model number
          str = new string(identify_controller.MN);
          mn.Add(str);

          //serail number          
          str = new string(identify_controller.SN);
          sn.Add(str);

          //interface
          connect_interface.Add(0);
          physical_address.Add(i);

          //bridge id

          bridge_id.Add("");

          //controller     
          controller.Add(Function_Common.Get_Running_Controller(i, 0));

          ++count;
        }
      }

      for (byte i = 0; i < 8; ++i)
      {
        for (byte j = 0; j < 8; ++j)
        {
          // cid is 12 plus j in the second byte, so j = 2 gives 12 + 512 = 524; each address is
          // tried with 12, 268, ... 1804.
          int cid = 12 + (j << 8);
          int run_controller = Function_Common.Get_Running_Controller(i, cid);

          // Identify is sent only when the running controller is neither Controller_Unknown nor 0.
          // Nothing removes an address already found in another pass, so one address can appear
          // more than once.
          if (run_controller != (int)e_Controller.Controller_Unknown && run_controller != 0)
          {
            if (Command.Identify_Controller(i, cid, identify_buffer) == 0)
            {
              identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(identify_buffer);
              //firmware  
              str = new string(identify_controller.FR);
              fw.Add(str);

              //model number
              str = new string(identify_controller.MN);
              mn.Add(str);

              //serail number          
              str = new string(identify_controller.SN);
              sn.Add(str);

              //interface
              connect_interface.Add(cid);
              physical_address.Add(i);

              //bridge id              
              bridge_id.Add("");

              //controller     
              controller.Add(run_controller);

              ++count;
            }
          }
        }
      }


      /*
       * scsi devices
       */
      //SATA ,bridge , srtix , pcie N
      for (byte i = 0; i < 24; ++i)
      {
        // Reset for each address so a flag found at an earlier address does not carry into this
        // one.
        extend_nvme = false;

        // The 38-byte INQUIRY runs first because the standard INQUIRY below overwrites
        // identify_buffer; its result survives only in extend_nvme.
        if (Command.SCSI_INQUIRY_WithLength(i, identify_buffer, 38) == 0)
        {
          if (identify_buffer[36] == 0x60 && identify_buffer[37] == 0x23) //extend nvme command
          {
            extend_nvme = true;
          }
        }

        if (Command.SCSI_INQUIRY(i, identify_buffer) == 0)
        {
          // Bytes 8–23 span the vendor field and the first half of the product field of standard
          // INQUIRY data, so the name checks below can match text from either field.
          str = System.Text.Encoding.ASCII.GetString(identify_buffer, 8, 16);
          // bid is filled only when both bytes are nonzero; a single zero byte leaves it empty.
          if (identify_buffer[54] != 0 && identify_buffer[55] != 0)
          {
            bid = System.Text.Encoding.ASCII.GetString(identify_buffer, 54, 2).Trim();
          }
          else
          {
            bid = "";
          }

          // The branches are tried in this order and at most one adds an entry: a name match wins
          // over the extended-command flag, and only devices matching none of them reach the
          // identify probes.
          if (str.Contains("PCIe UART Board"))
          {
            fw.Add("");
            mn.Add(str);
            sn.Add("");
            bridge_id.Add("");
            connect_interface.Add(6);
            physical_address.Add(i);
            controller.Add(0); //controller id = 0 

            ++count;
          }
          else if (str.Contains("JMicron") || str.Contains("Bridge") ||
                   str.Contains("SABRENT") || str.Contains("LaCie") || str.Contains("BRIDGE  PCIe M"))
          {
            fw.Add("");
            mn.Add(str);
            sn.Add("");
            bridge_id.Add(bid);
            connect_interface.Add(7);
            physical_address.Add(i);
            controller.Add(0); //controller id = 0 

            ++count;
          }
          else if (extend_nvme == true)
          {
            fw.Add("");
            mn.Add(str);
            sn.Add("");
            bridge_id.Add(bid);
            connect_interface.Add(10);
            physical_address.Add(i);
            controller.Add(0); //controller id = 0 

            ++count;
          }
          else if (
            Command.Identify_Controller(i, 3, identify_buffer) == 0 ||
            Function_5012.Identify_Controller(i, 3, identify_buffer) == 0 ||
            Command.Scsi_Identify_Controller(i, identify_buffer) == 0
            )
          {
            // Reached when one of the three identify probes succeeded. They short-circuit, so
            // identify_buffer holds the data of the first one that succeeded. The entry is still
            // dropped when the running controller reads Controller_Unknown or 0.
            running_controller = Function_Common.Get_Running_Controller(i, 3);
            if (running_controller != (int)e_Controller.Controller_Unknown && running_controller != 0)
            {
              identify_controller = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(identify_buffer);
              //firmware  
              str = new string(identify_controller.FR);
              fw.Add(str);

              //model number
              str = new string(identify_controller.MN);
              mn.Add(str);

              //serail number          
              str = new string(identify_controller.SN);
              sn.Add(str);

              //bridge id
              bridge_id.Add("");

              //interface
              connect_interface.Add(3);
              physical_address.Add(i);

              //controller     
              controller.Add(running_controller);
              ++count;
            }
          }
        }
      }
    }

    ~List_Device()
    {
    }

    public int Get_Count()
    {
      return count;
    }

    /// <summary>
    /// The accessors do no range check of their own; an index outside 0 to Get_Count() - 1 makes
    /// the List indexer throw ArgumentOutOfRangeException.
    /// </summary>
    public byte Get_Address(int index)
    {
      return (physical_address[index]);
    }

    /// <summary>
    /// Update methods overwrite one field in place, so the parallel lists keep their lengths and
    /// count stays valid.
    /// </summary>
    public void Update_Address(int index, byte value)
    {
      physical_address[index] = value;
    }

    public string Get_Firmware(int index)
    {
      return (fw[index]);
    }

    public void Update_Firmware(int index, string value)
    {
      fw[index] = value;
    }


    public string Get_Model_Name(int index)
    {
      return (mn[index]);
    }

    public void Update_Model_Name(int index, string value)
    {
      mn[index] = value;
    }

    public int Get_Interface(int index)
    {
      return (connect_interface[index]);
    }

    public void Update_Interface(int index, int value)
    {
      connect_interface[index] = value;
    }

    public string Get_Serial_Number(int index)
    {
      return (sn[index]);
    }

    public void Update_Serial_Number(int index, string value)
    {
      sn[index] = value;
    }

    public string Get_Bridge_Id(int index)
    {
      return (bridge_id[index]);
    }

    public void Update_Bridge_Id(int index, string value)
    {
      bridge_id[index] = value;
    }

    public int Get_Controller(int index)
    {
      return (controller[index]);
    }

    public void Update_Controller(int index, int value)
    {
      controller[index] = value;
    }


  }
}
