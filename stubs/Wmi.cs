// Stands in for WMI (System.Management), a Windows host API whose searchers Mono does not
// implement. It answers the query the program makes of it, "select * from Win32_SerialPort",
// from this machine's serial ports (/sys/class/tty: ttyS* with a UART, ttyUSB*, ttyACM*):
// DeviceID is the device (/dev/ttyUSB0), Caption its description, PNPDeviceID the port's identity
// as Windows writes it, USB\VID_xxxx&PID_yyyy\<serial> for a USB port, ACPI\PNP0501\<name> for a
// UART. The variable WMI_PORTE adds ports that are not devices (a socat pty standing for the USB
// programmer): "path=PNPDeviceID" entries parted by ';', each listed while its path exists.
// "select * from Win32_Processor" answers this machine's ProcessorId (x86, from /proc/cpuinfo),
// as the licence code reads it. Any other class is refused, as WMI refuses a class it does not know.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> proprieta;

        internal ManagementObject(Dictionary<string, object> proprieta)
        {
            this.proprieta = proprieta;
        }

        public object this[string nome]
        {
            get
            {
                if (!proprieta.TryGetValue(nome, out object v))
                    throw new ManagementException("Not found");
                return v;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> oggetti;

        internal ManagementObjectCollection(List<ManagementObject> oggetti)
        {
            this.oggetti = oggetti;
        }

        public IEnumerator GetEnumerator()
        {
            return oggetti.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        const string TTY = "/sys/class/tty/";
        private readonly string classe;

        public ManagementObjectSearcher(string query)
        {
            string[] parole = query.Trim().Split(' ');
            classe = parole[parole.Length - 1];
        }

        public ManagementObjectCollection Get()
        {
            if (classe.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
                return new ManagementObjectCollection(new List<ManagementObject> { new ManagementObject(new Dictionary<string, object> { { "ProcessorId", ProcessorId() } }) });
            if (!classe.Equals("Win32_SerialPort", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class");
            List<ManagementObject> porte = new List<ManagementObject>();
            string[] nomi = Directory.Exists(TTY) ? Directory.GetFileSystemEntries(TTY) : new string[0];
            Array.Sort(nomi);
            foreach (string voce in nomi)
            {
                string nome = Path.GetFileName(voce);
                bool uart = nome.StartsWith("ttyS") && File.Exists(voce + "/type") && File.ReadAllText(voce + "/type").Trim() != "0";
                if (!uart && !nome.StartsWith("ttyUSB") && !nome.StartsWith("ttyACM"))
                    continue;
                porte.Add(new ManagementObject(new Dictionary<string, object>
                {
                    { "DeviceID", "/dev/" + nome },
                    { "Caption", (uart ? "Communications Port (" : "USB Serial Device (") + nome + ")" },
                    { "PNPDeviceID", uart ? "ACPI\\PNP0501\\" + nome : UsbId(voce + "/device", nome) },
                }));
            }
            foreach (string voce in (Environment.GetEnvironmentVariable("WMI_PORTE") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parti = voce.Split(new[] { '=' }, 2);
                if (File.Exists(parti[0]))
                    porte.Add(new ManagementObject(new Dictionary<string, object>
                    {
                        { "DeviceID", parti[0] },
                        { "Caption", "USB Serial Device (" + Path.GetFileName(parti[0]) + ")" },
                        { "PNPDeviceID", parti[1] },
                    }));
            }
            return new ManagementObjectCollection(porte);
        }

        /// <summary>
        /// The EDX flags of CPUID leaf 1, bit by bit, as /proc/cpuinfo names them ("" reserved).
        /// </summary>
        static readonly string[] EDX = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };

        /// <summary>
        /// ProcessorId as Windows gives it: CPUID leaf 1's EDX (the flags) then EAX (the
        /// signature: stepping, model, family and their extended parts), 8 hex digits each, of
        /// the first processor in /proc/cpuinfo.
        /// </summary>
        private static string ProcessorId()
        {
            Dictionary<string, string> cpu = new Dictionary<string, string>();
            foreach (string riga in File.ReadAllLines("/proc/cpuinfo").TakeWhile(r => r.Trim() != ""))
            {
                int i = riga.IndexOf(':');
                if (i > 0)
                    cpu[riga.Substring(0, i).Trim()] = riga.Substring(i + 1).Trim();
            }
            int famiglia = int.Parse(cpu["cpu family"]), modello = int.Parse(cpu["model"]);
            uint eax = (uint)(int.Parse(cpu["stepping"]) | (modello & 0xF) << 4 | Math.Min(famiglia, 15) << 8 | (modello >> 4) << 16 | Math.Max(famiglia - 15, 0) << 20);
            string[] flags = cpu["flags"].Split(' ');
            uint edx = 0;
            for (int bit = 0; bit < EDX.Length; bit++)
                if (EDX[bit] != "" && flags.Contains(EDX[bit]))
                    edx |= 1u << bit;
            return edx.ToString("X8") + eax.ToString("X8");
        }

        /// <summary>
        /// The first device above the port that has a USB vendor and product id gives them.
        /// </summary>
        private static string UsbId(string device, string nome)
        {
            IntPtr p = realpath(device, IntPtr.Zero);
            string dir = p == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(p);
            if (p != IntPtr.Zero)
                free(p);
            for (; dir != null && dir.StartsWith("/sys/devices/"); dir = Path.GetDirectoryName(dir))
            {
                if (File.Exists(dir + "/idVendor") && File.Exists(dir + "/idProduct"))
                {
                    string seriale = File.Exists(dir + "/serial") ? File.ReadAllText(dir + "/serial").Trim() : nome;
                    return "USB\\VID_" + File.ReadAllText(dir + "/idVendor").Trim().ToUpper() + "&PID_" + File.ReadAllText(dir + "/idProduct").Trim().ToUpper() + "\\" + seriale;
                }
            }
            return "USB\\" + nome;
        }

        [DllImport("libc")]
        private static extern IntPtr realpath(string path, IntPtr resolved);

        [DllImport("libc")]
        private static extern void free(IntPtr p);
    }
}
