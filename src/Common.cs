/*
 * Static, stateless helpers used across the program: creating a directory, exporting a
 * DataGridView as comma-separated text, formatting strings and times, parsing numbers, swapping
 * byte order, and copying between byte arrays and marshalled structs. No method depends on
 * another, so call order does not matter.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace fae_tool
{
  internal class Common
  {


    /// <summary>
    /// True when the directory already exists or was created; any exception from the check or the
    /// creation gives false.
    /// </summary>
    public static bool Create_Directory(string directory_path)
    {
      try
      {
        if (Directory.Exists(directory_path))
        {
          return true;
        }

        Directory.CreateDirectory(directory_path);
      }
      catch (Exception)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Nothing is written and no file is created when the grid has no rows. Errors go to a message
    /// box instead of being thrown, and finally closes the writer.
    /// </summary>
    public static void Data_Grid_To_Csv(DataGridView grid, string file)
    {
      StreamWriter sw = null;
      try
      {
        if (grid.RowCount > 0)
        {
          string data = "";
          DataGridViewRow dr;
          sw = new StreamWriter(file);


          for (int j = 0; j <= grid.Columns.Count - 1; j++)
          {
            if (j > 0)
              sw.Write(",");

            sw.Write(grid.Columns[j].HeaderText);
          }

          sw.WriteLine();


          // The bound Rows.Count - 2 leaves the last grid row out, and writing the newline before
          // each later row leaves none after the last one.
          for (int i = 0; i <= grid.Rows.Count - 2; i++)
          {
            if (i > 0)
              sw.WriteLine();

            dr = grid.Rows[i];

            for (int j = 0; j <= grid.Columns.Count - 1; j++)
            {
              if (j > 0)
                sw.Write(",");

              data = dr.Cells[j].Value.ToString();
              // Values are not quoted, so commas and line breaks are turned into spaces to keep
              // fields and lines intact.
              data = data.Replace(',', ' ');
              data = data.Replace(Environment.NewLine, " ");
              sw.Write(data);
            }

          }
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message);
      }
      finally
      {
        if (sw != null)
          sw.Close();
      }

    }

    /// <summary>
    /// Swaps each pair of characters in the range, so bytes "BA" give "AB"; the whole buffer is
    /// ASCII-decoded first, and length should be even.
    /// </summary>
    public static string Ata_String(byte[] buffer, int index, int length)
    {
      string s1, s2;
      string str = "";
      char[] ch = Encoding.ASCII.GetString(buffer).ToCharArray();
      for (int i = index; i < (index + length); i += 2)
      {
        s1 = new string(ch[i], 1);
        s2 = new string(ch[i + 1], 1);
        str = str + s2 + s1;
      }
      return str;
    }

    /// <summary>
    /// Peels off milliseconds, seconds, minutes and hours with % and /, prepending each piece;
    /// 90061001 gives "1_01:01:01.001". Days are unpadded and unbounded.
    /// </summary>
    public static string Time_String(ulong time)
    {
      ulong c, d;
      ulong h;

      h = time % 1000;
      c = time / 1000;
      string str = "." + h.ToString("D3");

      string str_h = str;

      h = c % 60;
      c = c / 60;
      str = ":" + h.ToString("D2");
      str_h = str + str_h;

      h = c % 60;
      c = c / 60;
      str = ":" + h.ToString("D2");
      str_h = str + str_h;

      h = c % 24;
      c = c / 24;
      str = "_" + h.ToString("D2");
      str_h = str + str_h;

      d = c;
      str = d.ToString();
      str_h = str + str_h;

      return str_h;
    }


    public static string ByteArrayToString(byte[] ba)
    {
      StringBuilder hex = new StringBuilder(ba.Length * 2);
      foreach (byte b in ba)
        hex.AppendFormat("{0:x2}", b);
      return hex.ToString();
    }

    /// <summary>
    /// Empty text gives 0. Text containing 0x or 0X is read as hex after dropping its first two
    /// characters, so "0x1F" gives 31; anything else is read as decimal, and Convert throws on bad
    /// input.
    /// </summary>
    public static uint String_To_Uint(string text)
    {
      uint val;

      if (text == "")
      {
        val = 0;
        return val;
      }

      if (text.Contains("0x") || text.Contains("0X"))
      {
        val = Convert.ToUInt32(text.Substring(2, text.Length - 2), 16);
        return val;
      }
      else
      {
        val = Convert.ToUInt32(text);
        return val;
      }
    }

    public static uint Endian_Swap(uint value)
    {
      // For example 0x11223344 becomes 0x44332211.
      return (((value >> 24) | ((value << 8) & 0x00FF0000) | ((value >> 8) & 0x0000FF00) | (value << 24)));
    }

    public static ushort Endian_Swap(ushort value)
    {
      // The shift runs on int and the cast drops the high bits, so 0x1234 becomes 0x3412.
      return ((ushort)((value >> 8) | (value << 8)));
    }


    public static T Byte_To_Struct<T>(byte[] bytes) where T : struct
    {
      // Pinning stops the collector from moving the array while a T is read from its start, so the
      // array needs at least Marshal.SizeOf(T) bytes.
      GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
      T data = (T)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(T));
      gch.Free();
      return data;
    }

    public static byte[] Struct_To_Byte<T>(T str)
    {
      int length = Marshal.SizeOf(str);
      byte[] bytes = new byte[length];
      GCHandle gch = new GCHandle();
      try
      {
        gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
        Marshal.StructureToPtr(str, gch.AddrOfPinnedObject(), false);
      }
      finally
      {
        if (gch.IsAllocated)
          gch.Free();
      }
      return bytes;
    }


    public static bool Byte_To_File(string fileName, byte[] byteArray)
    {
      try
      {
        // FileMode.Create replaces any existing file; any failure is logged to the console and
        // returns false.
        using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
        {
          fs.Write(byteArray, 0, byteArray.Length);
          return true;
        }
      }
      catch (Exception caught)
      {
        Console.WriteLine("Exception caught in process: {0}", caught);
        return false;
      }

    }
  }
}
