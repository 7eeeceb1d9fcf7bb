// Stand-in for System.IO.Ports.SerialPort, compiled into Freeport only when not building on
// Windows. Mono's own SerialPort cannot open a pseudo-terminal (its DTR and RTS ioctls fail) and
// never raises DataReceived, so this one opens the device file that PortName names, reads it on a
// background thread and raises DataReceived for what arrives. The line settings are kept as
// given, a pty having no baud rate; StopBits.None is refused, as the framework's SerialPort
// refuses it. Only the members that Freeport calls are here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : Component
    {
        const string NewLine = "\n";
        readonly List<byte> recibidos = new List<byte>();
        FileStream dispositivo;
        Thread lector;

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public string PortName { get; set; } = "/dev/ttyS0";
        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public Parity Parity { get; set; } = Parity.None;
        StopBits stopBits = StopBits.One;
        public StopBits StopBits
        {
            get { return stopBits; }
            set
            {
                if (value == StopBits.None)
                    throw new ArgumentOutOfRangeException(nameof(StopBits));
                stopBits = value;
            }
        }
        public Encoding Encoding { get; set; } = Encoding.ASCII;
        public bool IsOpen { get { return dispositivo != null; } }

        public event SerialDataReceivedEventHandler DataReceived;

        public static string[] GetPortNames()
        {
            return Directory.GetFiles("/dev", "ttyS*").Concat(Directory.GetFiles("/dev", "ttyUSB*"))
                .OrderBy(p => p, StringComparer.Ordinal).ToArray();
        }

        public void Open()
        {
            if (IsOpen)
                throw new InvalidOperationException("The port is already open.");
            dispositivo = new FileStream(PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            lector = new Thread(Leer) { IsBackground = true };
            lector.Start(dispositivo);
        }

        public void Close()
        {
            FileStream abierto = dispositivo;
            if (abierto == null)
                return;
            lock (recibidos)
            {
                dispositivo = null;
                recibidos.Clear();
                Monitor.PulseAll(recibidos);
            }
            lector.Join();
            abierto.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public void WriteLine(string text)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            byte[] datos = Encoding.GetBytes(text + NewLine);
            dispositivo.Write(datos, 0, datos.Length);
            dispositivo.Flush();
        }

        /// <summary>Blocks until NewLine arrives and returns the text before it.</summary>
        public string ReadLine()
        {
            byte fin = Encoding.GetBytes(NewLine)[0];
            lock (recibidos)
            {
                int posicion;
                while ((posicion = recibidos.IndexOf(fin)) < 0)
                {
                    if (!IsOpen)
                        throw new InvalidOperationException("The port is closed.");
                    Monitor.Wait(recibidos);
                }
                string linea = Encoding.GetString(recibidos.ToArray(), 0, posicion);
                recibidos.RemoveRange(0, posicion + 1);
                return linea;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);

        // Waits for data in slices of 100 ms, so that Close stops it without a byte arriving; ends
        // when the other side goes away.
        void Leer(object abierto)
        {
            FileStream flujo = (FileStream)abierto;
            PollFd[] espera = { new PollFd { fd = (int)flujo.SafeFileHandle.DangerousGetHandle(), events = 1 } };
            byte[] bloque = new byte[4096];
            while (dispositivo == flujo)
            {
                if (poll(espera, 1, 100) <= 0)
                    continue;
                int leidos;
                try { leidos = flujo.Read(bloque, 0, bloque.Length); }
                catch (IOException) { return; }
                lock (recibidos)
                {
                    if (leidos <= 0 || dispositivo != flujo)
                        return;
                    recibidos.AddRange(bloque.Take(leidos));
                    Monitor.PulseAll(recibidos);
                }
                ThreadPool.QueueUserWorkItem(_ => { if (IsOpen) DataReceived?.Invoke(this, new SerialDataReceivedEventArgs()); });
            }
        }
    }
}
