using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace HB_DisplaySingle
{
    /// <summary>
    /// The serial port of ComPortInterface, on the framework's System.IO.Ports.SerialPort. Received
    /// bytes are read on a thread of its own, because Mono never raises DataReceived, and handed
    /// to ReceivedEvent as they come.
    /// </summary>
    public class SerialPort
    {
        private const char CHAR13 = '\r';
        private const int m_ReadTimeOut = 200;

        private System.IO.Ports.SerialPort m_Port;
        private Thread m_ReadThread;
        private bool m_ReadThreadRun;

        public event SerialReceivedEventHandler ReceivedEvent;
        public event SerialErrorEventHandler ErrorEvent;

        public SerialPort()
        {
            m_Port = new System.IO.Ports.SerialPort();
            // The read timeout lets the read thread see a Close in time.
            m_Port.ReadTimeout = m_ReadTimeOut;
            m_Port.ErrorReceived += Port_ErrorReceived;
        }

        public string PortName
        {
            get { return m_Port.PortName; }
            set { m_Port.PortName = value; }
        }

        public int BaudRate
        {
            get { return m_Port.BaudRate; }
            set { m_Port.BaudRate = value; }
        }

        public bool DtrEnable
        {
            get { return m_Port.DtrEnable; }
            set { m_Port.DtrEnable = value; }
        }

        public bool RtsEnable
        {
            get { return m_Port.RtsEnable; }
            set { m_Port.RtsEnable = value; }
        }

        public bool IsOpen
        {
            get { return m_Port.IsOpen; }
        }

        public static string[] GetPortNames()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        public void Open()
        {
            m_Port.Open();
            m_ReadThreadRun = true;
            m_ReadThread = new Thread(ReadThread);
            m_ReadThread.IsBackground = true;
            m_ReadThread.Start();
        }

        public void Close()
        {
            m_ReadThreadRun = false;
            if (m_ReadThread != null)
            {
                m_ReadThread.Join();
                m_ReadThread = null;
            }
            m_Port.Close();
        }

        /// <summary>
        /// Ends the command with a carriage return, the instrument's line ending.
        /// </summary>
        public void WriteLine(string text)
        {
            m_Port.Write(text + CHAR13);
        }

        private void ReadThread()
        {
            byte[] bytes = new byte[2048];
            while (m_ReadThreadRun)
            {
                try
                {
                    int receiveLength = m_Port.Read(bytes, 0, bytes.Length);
                    SerialReceivedEventHandler received = ReceivedEvent;
                    if (received != null)
                    {
                        received(this, bytes.Take(receiveLength).ToArray(), new SerialReceivedEventArgs(SerialReceived.ReceivedChars));
                    }
                }
                catch (System.TimeoutException)
                {
                }
                catch
                {
                    // The port is gone; nothing more comes.
                    m_ReadThreadRun = false;
                }
            }
        }

        /// <summary>
        /// SerialError has the bit values of CommErrorFlags: Frame is FRAME, RXParity is RXPARITY.
        /// </summary>
        private void Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            SerialErrorEventHandler error = ErrorEvent;
            if (error != null)
            {
                error(this, new SerialErrorEventArgs((CommErrorFlags)e.EventType));
            }
        }
    }
}
