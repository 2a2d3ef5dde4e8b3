/*
 * Sends text commands to a device over either a serial port or a TCP socket, chosen once in the
 * constructor from the port info, and waits for carriage-return-terminated text replies. Bytes
 * from both transports go through ComPort_DataReceived, which splits them into lines in
 * m_InputStringList and signals m_ComPortReceivedDataEvent. Each command method resets that event,
 * writes, waits with a timeout and takes the last line. Every exchange runs under
 * WriteCommandLock, so one request-reply is in flight at a time, while the receive path takes only
 * the list lock. OpenPort must succeed before any command, and the sub address is reselected with
 * an OP line only when it changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace HB_DisplaySingle
{
    public class ComPortInterface
    {
        /// <summary>
        /// Caps on received data: once the line list or the partial-line buffer passes these
        /// counts, ComPort_DataReceived discards it whole rather than trimming it.
        /// </summary>
        private const int m_MaxInputStringListItems = 10000;
        private const int m_MaxInputStringBufferItems = 10000;
        private const int m_MaxInputBytesBufferItems = 10000;
        private const int m_ReceivedDataTimeOut = 1000; //defalt timeout for normaly operation that can complete withing 1 second
        private const int m_Received_CZ_CG_DataTimeOut = 10000; //special timeout for commands that take more then 1 secnd to complete ( for example CZ, CG )
        private const int m_WaitForLANConnectTimeOut = 4000; //timeout for LAN port connection
        private const char CHAR13 = '\r';

        /// <summary>
        /// Holds received text after the last carriage return, a line still being assembled; only
        /// ComPort_DataReceived changes it, under the list lock.
        /// </summary>
        private string m_InputStringBuffer = "";
        /// <summary>
        /// Serialises whole command exchanges; it is a Monitor lock, so public methods can call
        /// SetSubAddr and WriteComCommand, which lock it again on the same thread.
        /// </summary>
        public object WriteCommandLock;
        private string m_CurrentIPAddress = "192.168.0.100";
        private int m_CurrentLanBusPort = 23;
        private const float m_OneFloatSecond = 1000;
        /// <summary>
        /// Complete reply lines without their carriage return, oldest first; guarded by locking the
        /// list itself, and cleared after each command reads its reply.
        /// </summary>
        public List<string> m_InputStringList;
        public PortInfo m_Portinfo;
        private SerialPort m_ComPort;
        private List<byte> m_InputBytesBuffer;
        private IPEndPoint m_IPEndPoint;
        private Socket m_Socket;
        private Thread LanBusRxThread;
        private bool m_LanThreadRun;
        private bool m_LanBusOpened;
        /// <summary>
        /// Sub address last selected with an OP line; SetSubAddr sends no OP when the requested
        /// address equals it, and it starts at 0.
        /// </summary>
        private byte m_CurrentSubAddress;
        /// <summary>
        /// Set by the receive path after each complete line; as an AutoResetEvent, one WaitOne
        /// consumes one signal, and commands Reset it just before writing so an earlier line cannot
        /// end their wait.
        /// </summary>
        public AutoResetEvent m_ComPortReceivedDataEvent;
        /// <summary>
        /// Never set; CloseLanPort only uses it to pause for a bounded time.
        /// </summary>
        private AutoResetEvent m_DummyWaiter;
        private bool m_IsFrameErrorShowed;

        /// <summary>
        /// Only prepares the chosen transport; nothing is opened until OpenPort, and commands
        /// before that return PortNotOpened.
        /// </summary>
        public ComPortInterface(PortInfo portinfo)
        {
            m_Portinfo = portinfo;
            m_InputStringList = new List<string>();
            m_InputBytesBuffer = new List<byte>();
            WriteCommandLock = new object();

            if(m_Portinfo.hardwareType == HardwareType.ComPort) InitComPort();
            else InitLanBusPort();
        }
        ~ComPortInterface() //Destructor
        {
        }

        private void InitComPort()
        {
            try
            {
                m_ComPort = new SerialPort();
                m_ComPort.PortName = m_Portinfo.comPort;
                m_ComPort.BaudRate = m_Portinfo.comBaudRate;
                m_ComPort.DtrEnable = true;  //Additional for controling low level drivers
                m_ComPort.RtsEnable = true;  //Additional for controling low level drivers
                m_IsFrameErrorShowed = false;

                m_ComPort.ReceivedEvent += new SerialReceivedEventHandler(ComPort_DataReceived);
                m_ComPort.ErrorEvent += new SerialErrorEventHandler(ComPort_DataError);
                m_ComPortReceivedDataEvent = new AutoResetEvent(false);
                m_DummyWaiter = new AutoResetEvent(false);
               
            }
            catch
            {
                // Initialisation errors are shown and swallowed; the instance is still built, and
                // a later OpenPort reports PortOpenError if the port object is unusable.
                MsgBox.Show("\r\nError: Init ComPort.\r\nPlease retry.");
            }
        }

        private void InitLanBusPort()
        {
            try
            {
                m_LanBusOpened = false;
                // The event is created for the LAN path too, because LanBusReceiveThread feeds the
                // same ComPort_DataReceived handler.
                m_ComPortReceivedDataEvent = new AutoResetEvent(false);
                m_DummyWaiter = new AutoResetEvent(false);

                // A non-numeric port string throws here and is caught, so both the port and the
                // address keep their field defaults.
                m_CurrentLanBusPort = int.Parse(m_Portinfo.ipPortStr);
                m_CurrentIPAddress = m_Portinfo.ipAddressStr;
            }
            catch
            {
                MsgBox.Show("Error: Init Lanbus");
            }
        }

        public bool ComPortIsOpen()
        {
            try
            {
                // Any exception, for example when m_ComPort was never created, reads as not open.
                if (m_Portinfo.hardwareType == HardwareType.ComPort) return m_ComPort.IsOpen;
                else return m_LanBusOpened;
            }
            catch
            {
                return false;
            }
        }

        public void ComPortWriteLine(string command)
        {
            try
            {
                // The LAN path appends the carriage return itself; send errors on either path are
                // swallowed, so a caller waiting for a reply sees DeviceTimeout instead.
                if (m_Portinfo.hardwareType == HardwareType.ComPort) m_ComPort.WriteLine(command);
                else m_Socket.Send(Encoding.ASCII.GetBytes(command + CHAR13));
            }
            catch
            {
            }
        }
        /////////////////////////////////////////////////////////////////////////////////////////////
        // Port handling 

        public DeviceResult OpenPort()
        {
            // The LAN open waits at most m_WaitForLANConnectTimeOut, 4000 ms, for the TCP connect.
            if (m_Portinfo.hardwareType == HardwareType.ComPort) return OpenComPort();
            else return OpenLanPort(m_WaitForLANConnectTimeOut);
        }

        private DeviceResult OpenComPort()
        {
            DeviceResult returnResult;
            // An already open port yields PortAlreadyOpened without touching the handlers.
            if (!ComPortIsOpen())
            {
                try
                {
                    // CloseComPort detaches the handlers, so they are attached again here; removing
                    // them first keeps the first open from attaching them twice.
                    m_ComPort.ReceivedEvent -= ComPort_DataReceived;
                    m_ComPort.ErrorEvent -= ComPort_DataError;
                    m_ComPort.ReceivedEvent += new SerialReceivedEventHandler(ComPort_DataReceived);
                    m_ComPort.ErrorEvent += new SerialErrorEventHandler(ComPort_DataError);
                    m_ComPort.Open();
                    returnResult = DeviceResult.Ok;
                }
                catch
                {
                    returnResult = DeviceResult.PortOpenError;
                }
            }
            else returnResult = DeviceResult.PortAlreadyOpened;

            return returnResult;
        }

        private DeviceResult OpenLanPort()
        {
            try
            {
                // Connects synchronously with no timeout of its own, then starts the receive
                // thread; any failure closes the socket and returns PortOpenError.
                if (!m_LanBusOpened)
                {
                    if (LanBusRxThread == null)
                    {
                        m_IPEndPoint = new IPEndPoint(IPAddress.Parse(m_CurrentIPAddress), m_CurrentLanBusPort);
                        m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        m_Socket.Connect(m_IPEndPoint);
                        LanBusRxThread = new Thread(LanBusReceiveThread);
                        LanBusRxThread.Start();
                        m_LanBusOpened = true;
                    }
                    return DeviceResult.Ok;
                }
                else return DeviceResult.PortAlreadyOpened;
            }
            catch
            {
                if (m_Socket != null) m_Socket.Close();
            }
            return DeviceResult.PortOpenError;
        }

        private DeviceResult OpenLanPort(int timeOut)
        {
            try
            {
                if (!m_LanBusOpened)
                {
                    if (LanBusRxThread == null)
                    {
                        m_IPEndPoint = new IPEndPoint(IPAddress.Parse(m_CurrentIPAddress), m_CurrentLanBusPort);
                        m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                        // BeginConnect plus a bounded WaitOne gives up after timeOut ms; on
                        // timeout the socket is closed, which abandons the pending connect.
                        IAsyncResult result = m_Socket.BeginConnect(m_IPEndPoint, null, null);
                        bool success = result.AsyncWaitHandle.WaitOne(timeOut, true);

                        if (success)
                        {
                            // EndConnect throws if the connect completed with an error, and the
                            // catch closes the socket and turns that into PortOpenError.
                            m_Socket.EndConnect(result);

                            // The receive thread starts only after the connect completes, since
                            // its Receive needs a connected socket, and m_LanBusOpened is set
                            // last.
                            LanBusRxThread = new Thread(LanBusReceiveThread);
                            LanBusRxThread.Start();
                            m_LanBusOpened = true;
                        }
                        else
                        {
                            m_Socket.Close();
                            return DeviceResult.PortOpenError;
                        }
                    }
                    return DeviceResult.Ok;
                }
                else return DeviceResult.PortAlreadyOpened;
            }
            catch
            {
                if (m_Socket != null) m_Socket.Close();
            }
            return DeviceResult.PortOpenError;
        }

        public DeviceResult ClosePort()
        {
            if (m_Portinfo.hardwareType == HardwareType.ComPort) return CloseComPort();
            else return CloseLanPort();
        }

        private DeviceResult CloseComPort()
        {
            DeviceResult returnResult;
            if (ComPortIsOpen())
            {
                try
                {
                    // Handlers are detached before Close; OpenComPort attaches them again on the
                    // next open.
                    m_ComPort.ReceivedEvent -= ComPort_DataReceived;
                    m_ComPort.ErrorEvent -= ComPort_DataError;
                    m_ComPort.Close();
                    returnResult = DeviceResult.Ok;
                }
                catch
                {
                    returnResult = DeviceResult.PortCloseError;
                }
            }
            else returnResult = DeviceResult.PortAlreadyClosed;

            return returnResult;
        }

        private DeviceResult CloseLanPort()
        {
            try
            {
                if (m_LanBusOpened)
                {
                    // Both flags are cleared before the socket closes, so the Receive failure this
                    // close causes in LanBusReceiveThread ends its loop without the Ethernet error
                    // message.
                    m_LanThreadRun = false;
                    m_LanBusOpened = false;
                    m_Socket.Close();
                    // Gives the receive thread up to 100 ms to leave on its own before it is
                    // aborted and joined.
                    m_DummyWaiter.WaitOne(100);
                    if (LanBusRxThread != null)
                    {
                        LanBusRxThread.Abort();
                        LanBusRxThread.Join();
                        // Nulling the thread lets the next OpenLanPort create a new socket and
                        // thread.
                        LanBusRxThread = null;
                    }
                    return DeviceResult.Ok;
                }
                else return DeviceResult.PortAlreadyClosed;
            }
            catch
            {
            }
            return DeviceResult.PortCloseError;
        }

        public DeviceResult TestPort(byte subAddress)
        {
            lock (WriteCommandLock)
            {
                try
                {
                    string returnValue;
                    if (ComPortIsOpen())
                    {
                        // Presetting the cached address makes SetSubAddr inside WriteComCommand
                        // send nothing, so the OP line itself is the probe whose reply within 1000
                        // ms counts as a device.
                        m_CurrentSubAddress = subAddress;
                        // CL is written without waiting for a reply of its own.
                        ComPortWriteLine("CL");
                        m_ComPortReceivedDataEvent.Reset();
                        // Any reply line, ERR included, means a device answered; only a timeout or
                        // error gives NoDevice.
                        if (WriteComCommand(subAddress, "OP " + subAddress.ToString(), out returnValue, m_ReceivedDataTimeOut) == DeviceResult.Ok) return DeviceResult.Ok;
                        else return DeviceResult.NoDevice;
                    }
                    else return DeviceResult.PortNotOpened;
                }
                catch
                {
                    MsgBox.Show("Error: InitPort");
                }

                return DeviceResult.PortInitError;
            }
        }
        /// <summary>
        /// Unlike the one-argument overload it neither sends CL nor presets m_CurrentSubAddress, so
        /// SetSubAddr may send its own OP before the OP probe, each waiting up to timeOut.
        /// </summary>
        public DeviceResult TestPort(byte subAddress, int timeOut)
        {
            lock (WriteCommandLock)
            {
                try
                {
                    string returnValue;
                    if (ComPortIsOpen())
                    {
                        m_ComPortReceivedDataEvent.Reset();
                        if (WriteComCommand(subAddress, "OP " + subAddress.ToString(), out returnValue, timeOut) == DeviceResult.Ok) return DeviceResult.Ok;
                        else return DeviceResult.NoDevice;
                    }
                    else return DeviceResult.PortNotOpened;

                }
                catch
                {
                    MsgBox.Show("Error: InitPort");
                }

                return DeviceResult.PortInitError;
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        // Write controll

        public DeviceResult ReadCommand(CommandInfo commandInfo, byte subAddress, out string returnValue)
        {
            lock (WriteCommandLock)
            {
                returnValue = "";

                DeviceResult deviceResult;
                string comResponce;

                // Reads send COMCmd followed by COMEndStr with the 1000 ms default timeout; AutoTx
                // commands are refused before anything is written.
                if (commandInfo.CmdGroup != "AutoTx") deviceResult = WriteComCommand(subAddress, commandInfo.COMCmd + commandInfo.COMEndStr, out comResponce, m_ReceivedDataTimeOut);
                else return DeviceResult.WriteBadCmdGroup;

                try
                {
                    // An empty reply or a failed exchange leaves returnValue empty and returns the
                    // exchange's result unchanged.
                    if ((deviceResult == DeviceResult.Ok) && (comResponce != ""))
                    {
                        if (comResponce != "ERR")
                        {
                            // Replace removes every occurrence of COMStartStr, not just a prefix;
                            // for example reply "=12.50" with start string "=" becomes "12.50".
                            returnValue = comResponce.Replace(commandInfo.COMStartStr, "");
                            if ((commandInfo.CmdAccessType == "Int32"))
                            {
                                try
                                {
                                    // A first character below ':' covers digits, '-', '+' and '.';
                                    // the text is parsed with the invariant culture and written
                                    // back in the current culture, so "12.50" becomes "12.5", or
                                    // "12,5" where the decimal separator is a comma; a parse
                                    // failure keeps the stripped text.
                                    if (returnValue.Count() > 0 && returnValue[0] < ':')
                                    {
                                        // For RS the leading character is dropped and the rest
                                        // stays as text, with no number parsing.
                                        if (commandInfo.COMCmd == "RS") returnValue = returnValue.Substring(1);
                                        else returnValue = float.Parse(returnValue, CultureInfo.InvariantCulture).ToString();
                                    }
                                    else if ((returnValue.Count() > 3) && (returnValue.StartsWith("AI:") || returnValue.StartsWith("AO:"))) returnValue = float.Parse(returnValue.Substring(3), CultureInfo.InvariantCulture).ToString(); //analog read need to cut AI: AO:
                                    else if ((returnValue.Count() > 2) && (returnValue.StartsWith("Z+"))) returnValue = float.Parse(returnValue.Substring(2), CultureInfo.InvariantCulture).ToString(); //for get calibrated data
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            returnValue = "ERR";
                        }
                    }
                }
                catch
                {
                    // Only exceptions outside the inner parse, such as a null start string
                    // reaching Replace, map to DeviceReadFilterError.
                    return DeviceResult.DeviceReadFilterError;
                }

                return deviceResult;
            }
        }

        public DeviceResult ReadCommand(CommandInfo command, byte subAddress, out string returnValue, bool asHex)
        {
            lock (WriteCommandLock)
            {
                // Delegates to the three-argument overload; re-entering WriteCommandLock on the
                // same thread is allowed.
                return ReadCommand(command, subAddress, out returnValue);
            }
        }


        public DeviceResult WriteCommand(CommandInfo commandInfo, byte subAddress)
        {
            lock (WriteCommandLock)
            {
                string responceString;
                DeviceResult deviceResult;

                if (commandInfo.CmdGroup != "AutoTx")
                {
                    // Plain writes send COMCmd alone, without COMEndStr, with TimeOutTime's wait;
                    // a reply of ERR becomes WriteBadCmdERR and any other reply is discarded.
                    deviceResult = WriteComCommand(subAddress, commandInfo.COMCmd, out responceString, TimeOutTime(commandInfo));

                    if ((deviceResult == DeviceResult.Ok) && (responceString == "ERR")) return DeviceResult.WriteBadCmdERR;
                    else return deviceResult;
                }
                else return DeviceResult.WriteBadCmdGroup;
            }
        }

        public DeviceResult WriteCommand(CommandInfo commandInfo, byte subAddress, string outValue)
        {
            lock (WriteCommandLock)
            {
                string responceString;

                DeviceResult deviceResult;

                if (commandInfo.CmdGroup != "AutoTx")
                {
                    // The value is joined with one space, e.g. COMCmd "X" and value "12.5" send "X
                    // 12.5".
                    deviceResult = WriteComCommand(subAddress, commandInfo.COMCmd + " " + outValue, out responceString, TimeOutTime(commandInfo));

                    if ((deviceResult == DeviceResult.Ok) && (responceString == "ERR")) return DeviceResult.WriteBadCmdERR;
                    else return deviceResult;
                }
                else return DeviceResult.WriteBadCmdGroup;
            }
        }


        /////////////////////////////////////////////////////////////////////////////////////////////
        // Comport communications 

        private DeviceResult SetSubAddr(byte subAddress, int timeOutTime)
        {
            // Writes OP plus the decimal sub address, e.g. "OP 3", only when it differs from the
            // cached one; reply lines are thrown away, and the cache is updated only when a reply
            // comes in time, so after a timeout the next call tries again.
            lock (WriteCommandLock)
            {
                try
                {
                    if (ComPortIsOpen())
                    {
                        if (m_CurrentSubAddress != subAddress)
                        {
                            m_ComPortReceivedDataEvent.Reset();
                            ComPortWriteLine("OP " + subAddress.ToString());
                            if (m_ComPortReceivedDataEvent.WaitOne(timeOutTime))
                            {
                                lock (m_InputStringList)
                                {
                                    if (m_InputStringList.Count > 0) m_InputStringList.Clear();
                                }
                                m_CurrentSubAddress = subAddress;
                                return DeviceResult.Ok;
                            }
                            return DeviceResult.DeviceTimeout;
                        }
                        else return DeviceResult.Ok;
                    }
                    else return DeviceResult.PortNotOpened;
                }
                catch
                {
                    return DeviceResult.DeviceReadWriteError;
                }
            }
        }
        /// <summary>
        /// Core exchange behind every command: select the sub address, reset the event, write, then
        /// wait for the first complete line.
        /// </summary>
        private DeviceResult WriteComCommand(byte subAddress, string outValue, out string returnValue, int timeOutTime)
        {
            lock (WriteCommandLock)
            {
                returnValue = "";

                DeviceResult deviceResult;

                try
                {
                    if (ComPortIsOpen())
                    {
                        deviceResult = SetSubAddr(subAddress, timeOutTime);

                        if (deviceResult == DeviceResult.Ok)
                        {
                            m_ComPortReceivedDataEvent.Reset();

                            ComPortWriteLine(outValue);

                            // WaitOne returns at the first line; if more lines have arrived by
                            // then, the last one is taken and all are cleared, and an empty list
                            // still gives Ok with an empty reply.
                            if (m_ComPortReceivedDataEvent.WaitOne(timeOutTime))
                            {
                                lock (m_InputStringList)
                                {
                                    if (m_InputStringList.Count > 0)
                                    {
                                        returnValue = m_InputStringList[m_InputStringList.Count - 1];
                                        m_InputStringList.Clear();
                                    }
                                    return DeviceResult.Ok;
                                }
                            }
                            else return DeviceResult.DeviceTimeout;
                        }
                        else return deviceResult;
                    }
                    else return DeviceResult.PortNotOpened;
                }
                catch
                {
                    returnValue = "";
                    return DeviceResult.DeviceReadWriteError;
                }
            }
        }

        /// <summary>
        /// CG and CZ wait 10000 ms, every other command 1000 ms; the match is exact and
        /// case-sensitive.
        /// </summary>
        private int TimeOutTime(CommandInfo commandInfo)
        {
            switch (commandInfo.COMCmd)
            {
                case "CG":
                case "CZ":
                    return m_Received_CZ_CG_DataTimeOut;
            }
            return m_ReceivedDataTimeOut;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        // Eventhandling  

        private void ComPort_DataError(object sender, SerialErrorEventArgs e)
        {
            // Only framing errors are noted, and only by setting m_IsFrameErrorShowed once.
            if (e.EventType == (CommErrorFlags.FRAME))
            {
                if (!m_IsFrameErrorShowed)
                {
                    m_IsFrameErrorShowed = true;
                }
            }
        }

        /// <summary>
        /// Shared receive handler for both transports; the LAN thread calls it with null sender and
        /// args.
        /// </summary>
        private void ComPort_DataReceived(object sender, byte[] receivedBytesBuffer, SerialReceivedEventArgs e)
        {
            int start;
            int i;
            if (ComPortIsOpen())
            {
                if (receivedBytesBuffer.Count() > 0)
                {
                    lock (m_InputStringList)
                    {
                        start = 0;

                        // Caps are checked before appending, so the list or the partial line can
                        // pass 10000 and is then dropped whole, losing any unread reply.
                        if (m_InputStringList.Count() > m_MaxInputStringListItems) m_InputStringList.Clear();

                        if (m_InputStringBuffer.Length > m_MaxInputStringBufferItems) m_InputStringBuffer = "";

                        // Trace: buffer "12" plus received "3\r4" gives "123\r4"; the loop adds
                        // "123", sets the event and moves start to 4, and Remove keeps "4" for the
                        // next call. Several carriage returns in one chunk add several lines, but
                        // the auto-reset event stays signalled only once.
                        m_InputStringBuffer = m_InputStringBuffer + Encoding.ASCII.GetString(receivedBytesBuffer);

                        for (i = 0; i < m_InputStringBuffer.Length; i++)
                        {
                            if (m_InputStringBuffer[i] == CHAR13)
                            {
                                m_InputStringList.Add(m_InputStringBuffer.Substring(start, i - start));
                                start = i + 1;
                                m_ComPortReceivedDataEvent.Set();
                            }
                        }
                        m_InputStringBuffer = m_InputStringBuffer.Remove(0, start);
                    }
                }
            }
            else
            {
                // Data arriving while the port reads as closed is dropped after the message.
                MsgBox.Show("Error: Port not open");
            }
        }

        /// <summary>
        /// Runs on its own thread for the life of a LAN connection, blocking in Receive and passing
        /// each chunk, copied to an exact-length array, into ComPort_DataReceived.
        /// </summary>
        private void LanBusReceiveThread()
        {
            byte[] bytes = new byte[2048];
            int receiveLength = 0;
            m_LanThreadRun = true;
            while (m_LanThreadRun)
            {
                try
                {
                    // Receive returns 0 when the peer closes; that is handled as a lost link.
                    receiveLength = m_Socket.Receive(bytes);
                    if (receiveLength == 0) throw new SocketException((int)SocketError.ConnectionReset);
                    byte[] byteArray = new byte[receiveLength];
                    Array.Copy(bytes, byteArray, receiveLength);
                    ComPort_DataReceived(null, byteArray, null);
                }
                catch
                {
                    // A failure while the link is marked open stops the loop and shows a message;
                    // m_LanBusOpened stays true, so the port still reads as open until ClosePort.
                    if (m_LanBusOpened)
                    {
                        m_LanThreadRun = false;
                        MsgBox.Show("\r\nEthernet error!\r\nPlease open 'Device Selector' and reselect.");
                    }
                }
            }
        }

        /// <summary>
        /// Maps each byte to the char with the same code, so values above 127 become Latin-1
        /// characters, whereas Encoding.ASCII gives '?' for them.
        /// </summary>
        private string BytesToString(byte[] BytesToConvert)
        {
            string returnValue = "";
            foreach (byte b in BytesToConvert)
            {
                returnValue += Convert.ToChar(b);
            }
            return returnValue;
        }
    }
}
