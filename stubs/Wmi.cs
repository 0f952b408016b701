// Stands in for WMI (System.Management), a Windows host API whose searchers Mono does not
// implement. It answers the query the program makes of it, "select * from Win32_SerialPort",
// from this machine's serial ports (/sys/class/tty: ttyS* with a UART, ttyUSB*, ttyACM*):
// DeviceID is the device (/dev/ttyUSB0), Caption its description, PNPDeviceID the port's identity
// as Windows writes it, USB\VID_xxxx&PID_yyyy\<serial> for a USB port, ACPI\PNP0501\<name> for a
// UART. Any other class is refused, as WMI refuses a class it does not know.
using System.Collections;
using System.Collections.Generic;
using System.IO;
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
            return new ManagementObjectCollection(porte);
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
