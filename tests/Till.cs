using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;

namespace QuareTo.Tests
{
    // A working folder whose printer 1 is the printer stand-in (tests/run.sh starts it in PRINTER_DIR),
    // and the program's window opened in it. The timers are stopped: a test ticks them itself.
    public sealed class Till : IDisposable
    {
        private static readonly string PrinterDir = Environment.GetEnvironmentVariable("PRINTER_DIR");
        private readonly string home = Environment.CurrentDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "quatelix-" + Guid.NewGuid().ToString("N"));
        public readonly QUATELIXDesktop Form;

        // files: name, content pairs written into the working folder before the window opens.
        public Till(string printerType = "RCH", string storno = "S", string copy = "N", params string[] files)
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            Setup(1, printerType, storno, copy);
            for (int i = 0; i < files.Length; i += 2)
                File.WriteAllText(files[i], files[i + 1]);
            Form = new QUATELIXDesktop();
            Timer("Timer1").Enabled = false;
            Timer("Timer2").Enabled = false;
            Form.Show();
        }

        public void Setup(int printer, string printerType, string storno = "S", string copy = "N")
        {
            File.WriteAllText("QUATELIXSetup" + printer + ".txt", string.Join("\r\n", Path.Combine(PrinterDir, "COM1"),
                "9600", "N", "8", "1", "N", printerType, "7", storno, copy, "Hotel Test") + "\r\n");
        }

        public T Get<T>(string control) where T : Control
        {
            return (T)Form.Controls[control];
        }

        public Timer Timer(string name)
        {
            return (Timer)typeof(QUATELIXDesktop).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        // Raises an event the way the control does, through its protected On... method.
        public static void Raise(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void RightClick(string button)
        {
            Raise(Get<Button>(button), "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        }

        public void Tick(string timer)
        {
            Raise(Timer(timer), "OnTick", EventArgs.Empty);
        }

        // What the printer received while act ran: waits up to 3 s for the first byte, then until the line is still.
        public static string Sent(Action act)
        {
            string output = Path.Combine(PrinterDir, "printer.out");
            long start = new FileInfo(output).Length, length = start;
            act();
            for (int still = 0, tries = 0; still < 4 && tries < 60; tries++)
            {
                System.Threading.Thread.Sleep(50);
                long now = new FileInfo(output).Length;
                still = now == length && now > start ? still + 1 : 0;
                length = now;
            }
            using (var stream = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var bytes = new byte[length - start];
                stream.Seek(start, SeekOrigin.Begin);
                stream.Read(bytes, 0, bytes.Length);
                return Encoding.GetEncoding("ISO-8859-1").GetString(bytes);
            }
        }

        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static string LinkTarget(string path)
        {
            var buffer = new byte[4096];
            int length = readlink(path, buffer, buffer.Length);
            return length < 0 ? "" : Encoding.ASCII.GetString(buffer, 0, length);
        }

        // How many files this process holds open on the printer's serial line.
        public static int OpenPrinterPorts()
        {
            string line = LinkTarget(Path.Combine(PrinterDir, "COM1"));
            return Directory.GetFileSystemEntries("/proc/self/fd").Count(fd => LinkTarget(fd) == line);
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                RightClick("Button1");
            Environment.CurrentDirectory = home;
            Directory.Delete(dir, true);
        }
    }
}
