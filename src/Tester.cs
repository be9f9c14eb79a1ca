/*
 * Runs a hot-plug cycle through a tester found by SCSI INQUIRY: it disables matching devices with
 * devcon, switches tester power off (2), rescans, waits for the user to swap the device, switches
 * power on (1), rescans and enables. The static constructor extracts devcon.exe before any member
 * runs, and each devcon step launches it as a hidden child process. A failing step reports through
 * form.Update_Info and returns false without undoing earlier steps.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace fae_tool
{
  class Tester
  {
    /// <summary>
    /// Writes devcon.exe into the current working directory, picking the 64-bit or 32-bit resource
    /// by the OS, once before the class is first used; later process starts run it by that relative
    /// name.
    /// </summary>
    static Tester()
    {
      if (Environment.Is64BitOperatingSystem)
        System.IO.File.WriteAllBytes("devcon.exe", Properties.Resources.devcon_64);
      else
        System.IO.File.WriteAllBytes("devcon.exe", Properties.Resources.devcon_32);
    }

    public static bool Hot_Plug(main_form form)
    {
      int index = Find_Tester();

      if (index == -1)
      {
        form.Update_Info("Can't Find Tester");
        return false;
      }

      if (Disable() != true)
      {
        form.Update_Info("Disable Device Fail");
        return false;
      }

      if (Command.SCSI_OnePortTester_Power_On_Off((byte)index, 2) != 0)
      {
        form.Update_Info("Power Off Fail");
        return false;
      }


      // Each Thread.Sleep blocks the calling thread for the whole delay; after both power changes
      // a 3 s pause comes before the rescan.
      Thread.Sleep(3000);

      if (Rescan_Device() != true)
      {
        form.Update_Info("Rescan Device Fail");
        return false;
      }

      //Please change NEW Device

      MessageBox.Show("Change Device");

      // The cycle resumes only after the user closes the Change Device box, then waits 1 s before
      // switching power on.
      Thread.Sleep(1000);


      if (Command.SCSI_OnePortTester_Power_On_Off((byte)index, 1) != 0)
      {
        form.Update_Info("Power On Fail");
        return false;
      }


      Thread.Sleep(3000);

      if (Rescan_Device() != true)
      {
        form.Update_Info("Rescan Device Fail");
        return false;
      }

      if (Enable() != true)
      {
        form.Update_Info("Enable Device Fail");
        return false;
      }

      return true;

    }
    public static int Find_Tester()
    {
      byte[] buffer = new byte[128];

      // Scans addresses 0–47 and returns the first whose INQUIRY bytes 8–35 contain the tester
      // name, or -1; Hot_Plug casts the result to byte, which fits that range.
      for (byte i = 0; i < 48; ++i)
      {
        if (Command.SCSI_INQUIRY(i, buffer) == 0)
        {
          string str = System.Text.Encoding.UTF8.GetString(buffer, 8, 28);
          if (str.Contains("PCIe One Port Tester"))
          {
            return i;
          }
        }
      }
      return -1;
    }

    /// <summary>
    /// True means only that devcon exited within 10 s; its exit code and output are not checked.
    /// A devcon still running then is killed. Exceptions such as a missing devcon.exe give false.
    /// Enable and Rescan_Device behave the same way.
    /// </summary>
    public static bool Disable()
    {
      Process p = new Process();

      try
      {
        p.StartInfo.FileName = "devcon.exe";
        p.StartInfo.Arguments = "disable *CC_0108";
        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

        p.StartInfo.RedirectStandardError = true;
        p.StartInfo.RedirectStandardOutput = true;
        // UseShellExecute must be false for the standard streams to be redirected.
        p.StartInfo.UseShellExecute = false;
        p.StartInfo.CreateNoWindow = true;
        p.Start();

        if (!p.WaitForExit(10000))
        {
          p.Kill();
          return false;
        }

        return true;
      }
      catch (Exception)
      {
        return false;
      }
      finally
      {
        p.Dispose();
      }
    }
    public static bool Enable()
    {
      Process p = new Process();

      try
      {
        p.StartInfo.FileName = "devcon.exe";
        // Same launch as Disable, with the enable verb for the same device pattern.
        p.StartInfo.Arguments = "enable *CC_0108";
        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

        p.StartInfo.RedirectStandardError = true;
        p.StartInfo.RedirectStandardOutput = true;
        p.StartInfo.UseShellExecute = false;
        p.StartInfo.CreateNoWindow = true;
        p.Start();

        if (!p.WaitForExit(10000))
        {
          p.Kill();
          return false;
        }

        return true;
      }
      catch (Exception)
      {
        return false;
      }
      finally
      {
        p.Dispose();
      }
    }
    public static bool Rescan_Device()
    {
      Process p = new Process();

      try
      {
        p.StartInfo.FileName = "devcon.exe";
        // The rescan verb takes no device pattern.
        p.StartInfo.Arguments = "rescan";
        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

        p.StartInfo.RedirectStandardError = true;
        p.StartInfo.RedirectStandardOutput = true;
        p.StartInfo.UseShellExecute = false;
        p.StartInfo.CreateNoWindow = true;
        p.Start();

        if (!p.WaitForExit(10000))
        {
          p.Kill();
          return false;
        }

        return true;
      }
      catch (Exception)
      {
        return false;
      }
      finally
      {
        p.Dispose();
      }

    }


  }
}
