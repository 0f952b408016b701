using System;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace CoreLib.Connections
{
    /// <summary>
    /// A panel on a serial or USB (virtual COM) port.
    /// </summary>
    public class SerialConnection : IConnectable, IDisposable
    {
        protected readonly SerialPort porta;

        [DllImport("__Internal")]
        private static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);

        static SerialConnection()
        {
            // Mono's SerialPort.Open sets DTR with an ioctl that a pseudo-terminal (a socat pty)
            // refuses, so it cannot open one; under Mono the DTR/RTS lines are left as they are.
            if (Type.GetType("Mono.Runtime") != null)
                mono_dllmap_insert(IntPtr.Zero, "MonoPosixHelper", "set_signal", "libMonoPosixHelper.so", "isatty");
        }

        public SerialConnection(string porta, int baud)
        {
            this.porta = new SerialPort(porta, baud);
        }

        public int ReceiveTimeout { get; set; } = 5000;

        public bool IsConnected
        {
            get { return porta.IsOpen; }
        }

        public virtual bool Connect()
        {
            try
            {
                if (!porta.IsOpen)
                    porta.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual bool Disconnect()
        {
            if (porta.IsOpen)
                porta.Close();
            return true;
        }

        public void Send(byte[] dati)
        {
            porta.Write(dati, 0, dati.Length);
        }

        public int Receive(byte[] buffer, int offset, int count, int timeout)
        {
            porta.ReadTimeout = Math.Max(1, timeout);
            try
            {
                return porta.Read(buffer, offset, count);
            }
            catch (TimeoutException)
            {
                return 0;
            }
        }

        public virtual void Dispose()
        {
            Disconnect();
            porta.Dispose();
        }
    }
}
