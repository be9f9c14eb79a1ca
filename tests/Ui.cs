using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fae_tool.Tests
{
    /// <summary>
    /// Starts main_form as Program does, on a drives file of the test's own in a folder of its own
    /// that is also the working directory, and answers the message boxes it shows.
    /// </summary>
    sealed class Ui : IDisposable
    {
        public readonly string Folder;
        public readonly string DrivesFile;
        public main_form Form;
        public readonly List<string> Messages = new List<string>();
        public string Answer = "Yes";
        readonly string old_directory = Environment.CurrentDirectory;
        static int writes;
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Ui(params string[] drives)
        {
            Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            DrivesFile = Path.Combine(Folder, "drives.json");
            Write_Drives(drives);
            Environment.SetEnvironmentVariable("FAE_TOOL_DRIVES", DrivesFile);

            timer.Interval = 50;
            timer.Tick += Answer_Message_Boxes;
            timer.Start();
            Form = new main_form();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// A drive of the drives file; the values that no test reads are fixed.
        /// </summary>
        public static string Drive(int address, string model, string serial, string firmware, ulong size, int lbads,
            ulong power_on_hours, int temperature, ulong data_units_read, bool trim, bool crypto_erase, bool self_test)
        {
            return string.Format(
                "{{\"address\":{0},\"model\":\"{1}\",\"serial\":\"{2}\",\"firmware\":\"{3}\",\"size\":{4},\"lbads\":{5}," +
                "\"power_on_hours\":{6},\"temperature\":{7},\"data_units_read\":{8},\"data_units_written\":7,\"available_spare\":97," +
                "\"trim\":{9},\"crypto_erase\":{10},\"self_test\":{11}}}",
                address, model, serial, firmware, size, lbads, power_on_hours, temperature, data_units_read,
                trim ? "true" : "false", crypto_erase ? "true" : "false", self_test ? "true" : "false");
        }

        public static readonly string First = Drive(0, "TEST DRIVE ONE", "SN-ONE-0001", "T1.00", 1953525168, 9, 1234, 310, 2500, true, true, true);
        public static readonly string Second = Drive(5, "TEST DRIVE TWO", "SN-TWO-0002", "T2.00", 62514774, 12, 5678, 318, 900, true, false, false);

        /// <summary>
        /// Rewrites the file with a later write time, so that the next scan reads it.
        /// </summary>
        public void Write_Drives(params string[] drives)
        {
            File.WriteAllText(DrivesFile, "{\"drives\":[" + string.Join(",", drives) + "]}");
            File.SetLastWriteTimeUtc(DrivesFile, new DateTime(2026, 1, 1).AddMinutes(++writes));
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text_Of(string name)
        {
            return Find<Control>(name).Text;
        }

        public void Click(string name)
        {
            Find<Button>(name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The rows of ui_smart_grid, each as its cells' texts.
        /// </summary>
        public List<string[]> Grid_Rows()
        {
            DataGridView grid = Find<DataGridView>("ui_smart_grid");
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
        }

        /// <summary>
        /// The row of ui_smart_grid that names this item.
        /// </summary>
        public string[] Grid_Row(string item)
        {
            return Grid_Rows().Single(r => r.Contains(item));
        }

        /// <summary>
        /// Keeps the UI thread running until the condition holds, or fails after 20 s.
        /// </summary>
        public void Wait_For(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Keeps the UI thread running for a while, so that what would follow has its chance.
        /// </summary>
        public void Run_For(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs on the UI thread, also inside a modal box. Each open message box, of whatever
        /// thread, has its text kept and is answered with Answer (or its only button) on its own
        /// thread.
        /// </summary>
        void Answer_Message_Boxes(object sender, EventArgs e)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (box.GetType().Name != "MessageBoxForm" || !box.IsHandleCreated || answered.Contains(box))
                    continue;
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo buttons = box.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance);
                Button[] shown = ((Button[])buttons.GetValue(box)).Where(b => b != null).ToArray();
                Button button = shown.Length == 1 ? shown[0] : shown.Single(b => b.Text == Answer);
                answered.Add(box);
                lock (Messages)
                    Messages.Add((string)text.GetValue(box));
                box.BeginInvoke((MethodInvoker)button.PerformClick);
            }
        }

        public void Dispose()
        {
            timer.Stop();
            Form.Dispose();
            Environment.CurrentDirectory = old_directory;
            Environment.SetEnvironmentVariable("FAE_TOOL_DRIVES", null);
            Directory.Delete(Folder, true);
        }
    }
}
