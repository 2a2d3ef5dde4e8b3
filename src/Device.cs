using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq;


namespace HB_DisplaySingle
{
    public class Device
    {
        private const int maxChannels = 4;

        private string[] m_ThisCommandGroupList;
        private CommandInfo[] m_ThisCommandInfoList;
        private PortInfo m_PortInfo;
        private PortInfo m_OrgPortInfo;
        private ComPortInterface m_DeviceInterface;
        private CommandInfoHandler m_CommandInfoHandler;
        private string m_DeviceID;
        private string m_DeviceIV;
        private string m_DeviceName;
        private string m_DecimalPoint;
        private int m_DecimalPointInt;
        private bool m_DeviceStopped;

        /// <summary>
        /// Constructor...
        /// </summary>
        public Device(PortInfo portInfo, CommandInfoHandler commandInfoHandler, ComPortInterface deviceInterface)
        {
            m_PortInfo = portInfo;
            m_OrgPortInfo = portInfo;
            // A LanBus port is switched to ComPort here. Every later command-list filter and the
            // ModBus check in reads then see ComPort.
            if (portInfo.hardwareType == HardwareType.LanBus) 
            {
                m_PortInfo.hardwareType = HardwareType.ComPort;
            }
            m_CommandInfoHandler = commandInfoHandler;
            m_DeviceInterface = deviceInterface;
            m_DecimalPointInt = 0;
            m_DeviceStopped = false;
            
        }

        /// <summary>
        /// InitDevice, tests the communication with the device and initilizes all system80-communication
        /// </summary>
        /// <returns>boolean true if the device is responding</returns>
        public bool InitDevice(bool initSystem80Com)
        {
            try
            {
                // subAddress is cast to byte for every call, so only the low 8 bits reach the
                // interface.
                DeviceResult testResult = m_DeviceInterface.TestPort(((byte)m_PortInfo.subAddress));
                if (testResult == DeviceResult.Ok && m_CommandInfoHandler != null)
                {
                    // The full, unfiltered command list is loaded first so that "ID", "IV" and
                    // "DP" can be looked up before the model is known. It is replaced below by the
                    // model's filtered list.
                    m_ThisCommandInfoList = m_CommandInfoHandler.GetCommandInfoList();
                    ReadStringCommandValue("ID", out m_DeviceID, true);
                    ReadStringCommandValue("ID", out m_DeviceID, true);
                    ReadStringCommandValue("IV", out m_DeviceIV, true);
                    UpdateCommandParameters();
                    // This must run before the switch. A 1410 reporting version 0112 is handled as
                    // a 1415, so it gets the 1415 command set and group list.
                    if (m_DeviceID == "1410" && m_DeviceIV=="0112")
                    {
                        m_DeviceID = "1415";
                    }
                    // Several IDs reuse another model's command set: for example 1425 loads the
                    // "1415" lists, and 1780 and 1810 load the "1790" lists. Unlisted IDs use
                    // their own ID and take their name from the handler.
                    switch (m_DeviceID)
                    {
                        case "8816": m_DeviceName = "LDM88";                                           //CommandInfo for LDM88 are the same as LDM8814
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "8814");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "8814");
                            break;
                        case "1416": m_DeviceName = "DAD141";                                      //CommandInfo for DAD141 are the same as DAD1414
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1414");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1414");
                            break;
                        case "1420": m_DeviceName = "DAD142";                                       //CommandInfo for DAD142 are the same as DAD1410
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1410");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1410");
                            break;
                        case "1425": m_DeviceName = "DAD142";                                       //CommandInfo for DAD142 are the same as DAD1415
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1415");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1415");
                            break;
                        case "1424": m_DeviceName = "DAD142";                                       //CommandInfo for DAD142 are the same as DAD1414
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1414");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1414");
                            break;
                        case "1426": m_DeviceName = "DAD142";                                     //CommandInfo for DAD142 are the same as DAD1414
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1414");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1414");
                            break;
                        case "1430": m_DeviceName = "DAD143";                                      //CommandInfo for DAD143 are the same as DAD1410
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1410");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1410");
                            break;
                        case "1434": m_DeviceName = "DAD143";                                     //CommandInfo for DAD143 are the same as DAD1414
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1414");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1414");
                            break;
                        case "1436": m_DeviceName = "DAD143";                                      //CommandInfo for DAD143 are the same as DAD1414
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1414");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1414");
                            break;
                        case "1780": m_DeviceName = "LDU178";                                        //CommandInfo for LDU178 is the same as LDU1790
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1790");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1790");
                            break;
                        case "1810": m_DeviceName = "LDU181";                                        //CommandInfo for LDU181 is the same as LDU1790
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1790");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1790");
                            break;
                        case "6416": m_DeviceName = "LDM64";                                         //CommandInfo for LDM64 is the same as LDM6414
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "6414");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "6414");
                            break;
                        case "1516": m_DeviceName = "LDB151";                                        //CommandInfo for LDB151 is the same as LDB1514
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1514");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1514");
                            break;
                        case "1520": m_DeviceName = "LDB152";                                        //CommandInfo for LDB152 is the same as LDB1510
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1510");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1510");
                            break;
                        case "1524": m_DeviceName = "LDB152";                                        //CommandInfo for LDB152 is the same as LDB1514
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1514");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1514");
                            break;
                        case "1526": m_DeviceName = "LDB152";                                        //CommandInfo for LDB152 is the same as LDB1514
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, "1514");
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, "1514");
                            break;
                        default: m_DeviceName = m_CommandInfoHandler.GetDeviceName(m_DeviceID);
                            m_ThisCommandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoList(m_PortInfo.hardwareType, m_DeviceID);
                            m_ThisCommandGroupList = m_CommandInfoHandler.GetFilteredCommandGroupList(m_PortInfo.hardwareType, m_DeviceID);
                            break;
                    }

                    // An empty or null name means the ID is not known to the handler, so
                    // initialisation reports failure even though the port answered.
                    if (((m_DeviceName == null) || (m_DeviceName == "")) )                   // DEVICE MUST BE IN THE LIST: SEND MESSAGE BACK FOR NOT INIT
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ExitDevice, always returns true
        /// </summary>
        public bool ExitDevice()
        {
            return true;
        }

        /// <summary>
        /// Read Command that fits the commandInfo/TYPE. Uses delegates to get read examples
        /// </summary>
        /// <param name="commandInfo">The CommandInfo definition to be used in the read process</param>
        /// <param name="returnValue">The value of the read command</param>
        /// <returns>a DeviceResult indicating the result of the action</returns>
        private DeviceResult ReadCommandInfoCommandValue(CommandInfo commandInfo, out string returnValue)
        {
            // "ERR" is the value callers see if the interface call throws before it sets
            // returnValue.
            returnValue = "ERR";
            try
            {
                return m_DeviceInterface.ReadCommand(commandInfo, (byte)m_PortInfo.subAddress, out returnValue);
            }
            catch
            {
            }
            return DeviceResult.DeviceReadError;
        }

        /// <summary>
        /// Read Command that fits the command. Uses delegates to get read examples
        /// </summary>
        /// <param name="command">The CommandInfo definition to be used in the read process</param>
        /// <param name="returnValue">The value of the read command</param>
        /// <param name="asHex">When more return bytes as argument of return are received, this boolean sets if the values are presented as hex-values or asString (comma-separation)</param>
        /// <returns>a DeviceResult indicating the result of the action</returns>
        private DeviceResult ReadStringCommandValue(string command, out string returnValue, bool asHex = false)
        {
            returnValue = "ERR";
            try
            {
                // First throws when no entry matches, so an unknown command ends in the catch and
                // returns DeviceReadError, not CommandNotFound.
                CommandInfo comInf = m_ThisCommandInfoList.First(info => info.COMCmd == command);
                if (comInf.COMCmd == command)
                {
                    DeviceResult retVal = m_DeviceInterface.ReadCommand(comInf, (byte)m_PortInfo.subAddress, out returnValue, asHex);

                    if (retVal == DeviceResult.Ok)
                    {
                        // Only ModBus "Single" values are scaled here, using m_DecimalPointInt
                        // from the last UpdateCommandParameters call. Reads made before that call
                        // use 0.
                        if (m_PortInfo.hardwareType == HardwareType.ModBus && comInf.CmdAccessType == "Single")      // if MODBUS device and command with single value -> calculate value by decimal point
                        {
                            try
                            {
                                if (returnValue.StartsWith("-"))
                                {
                                    // Worked example with 2 decimals: "-5" has its sign removed
                                    // and is padded to at least 3 digits, giving "005". The point
                                    // goes 2 from the end, so the result is "-0.05".
                                    returnValue = returnValue.Remove(0, 1).PadLeft(m_DecimalPointInt + 1, '0');
                                    returnValue = "-" + returnValue.Insert(returnValue.Count() - m_DecimalPointInt, ".");
                                }
                                else
                                {
                                    // Worked example with 2 decimals: "1234" stays "1234" and
                                    // becomes "12.34"; "7" is padded to "007" and becomes "0.07".
                                    returnValue = returnValue.PadLeft(m_DecimalPointInt + 1, '0');
                                    returnValue = returnValue.Insert(returnValue.Count() - m_DecimalPointInt, ".");
                                }
                            }
                            catch
                            {
                                // A formatting failure replaces the text with "ERR", but retVal
                                // stays Ok.
                                returnValue = "ERR";
                            }
                        }
                    }
                    return retVal;
                }
                return DeviceResult.CommandNotFound;
            }
            catch
            {
            }
            return DeviceResult.DeviceReadError;
        }


        /// <summary>
        /// Read Command that fits the command. Uses delegates to get read examples
        /// </summary>
        /// <param name="command">The CommandInfo definition to be used in the read process</param>
        /// <param name="endString">Function overload to set another endstring</param>
        /// <param name="returnValue">The value of the read command</param>
        /// <param name="asHex">When more return bytes as argument of return are received, this boolean sets if the values are presented as hex-values or asString (comma-separation)</param>
        /// <returns>a DeviceResult indicating the result of the action</returns>
        private DeviceResult ReadStringCommandValue(string command, string endString, out string returnValue, bool asHex = false)
        {
            returnValue = "ERR";
            try
            {
                // No ModBus decimal scaling is applied in this overload.
                CommandInfo comInf = m_ThisCommandInfoList.First(info => info.COMCmd == command);
                if (comInf.COMCmd == command)
                {
                    // The end string is set on the entry taken from m_ThisCommandInfoList before
                    // it is sent.
                    comInf.COMEndStr = endString;         //set endstring to send-command
                    return m_DeviceInterface.ReadCommand(comInf, (byte)m_PortInfo.subAddress, out returnValue, asHex);
                }
                return DeviceResult.CommandNotFound;
            }
            catch
            {
            }
            return DeviceResult.DeviceReadError;
        }
        
        /// <summary>
        /// Write Command that fits the commandInfo
        /// </summary>
        /// <param name="commandInfo">The CommandInfo definition to be used in the read process</param>
        /// <returns>a DeviceResult indicating the result of the action</returns>
        private DeviceResult WriteCommandInfoCommand(CommandInfo commandInfo)
        {
            try
            {
                return m_DeviceInterface.WriteCommand(commandInfo, ((byte)m_PortInfo.subAddress));
            }
            catch
            {
            }
            return DeviceResult.DeviceWriteError;
        }

        /// <summary>
        /// Write Command that fits the command
        /// </summary>
        /// <param name="command">The CommandInfo definition to be used in the read process</param>
        /// <returns>a DeviceResult indicating the result of the action</returns>
        private DeviceResult WriteStringCommand(string command)
        {
            try
            {
                // An unknown command makes First throw, so the result is DeviceWriteError rather
                // than CommandNotFound.
                CommandInfo comInf = m_ThisCommandInfoList.First(info => info.COMCmd == command);
                if (comInf.COMCmd == command)
                {
                    return m_DeviceInterface.WriteCommand(comInf, ((byte)m_PortInfo.subAddress));
                }
                return DeviceResult.CommandNotFound;
            }
            catch
            {
            }
            return DeviceResult.DeviceWriteError;
        }

        /// <summary>
        /// Write (string) value to defied STRING command
        /// </summary>
        /// <param name="command">The CommandInfo definition to be used in the read process</param>
        /// <param name="value">The value of the command to be written</param>
        /// <returns>a DeviceResult indicating the result of the action</returns>
        private DeviceResult WriteStringCommand(string command, string value)
        {
            try
            {
                // As above, a missing command is reported as DeviceWriteError by way of the catch.
                CommandInfo comInf = m_ThisCommandInfoList.First(info => info.COMCmd == command);
                if (comInf.COMCmd == command)
                {
                    return m_DeviceInterface.WriteCommand(comInf, ((byte)m_PortInfo.subAddress), value);
                }
                return DeviceResult.CommandNotFound;
            }
            catch
            {
            }
            return DeviceResult.DeviceWriteError;
        }


        /// <summary>
        /// Write Command that fits the commandInfo and add value
        /// </summary>
        /// <param name="commandInfo">The CommandInfo definition to be used in the read process</param>
        /// <param name="value">The value of the command to be written</param>
        /// <returns>a DeviceResult indicating the result of the action</returns>
        private DeviceResult WriteCommandInfoCommand(CommandInfo commandInfo, string value)
        {
            try
            {
                return m_DeviceInterface.WriteCommand(commandInfo, ((byte)m_PortInfo.subAddress), value);
            }
            catch
            {
            }
            return DeviceResult.DeviceWriteError;
        }


        /// <summary>
        /// Checks if Interface baud rate is high enough to read from device
        /// </summary>
        /// <param name="samplesPerSecond">samples per second value</param>
        /// <param name="baudRate">current interface baud rate</param>
        private bool IsBaudOk(float samplesPrSecond, string baudRate)
        {
            // The limit is baud rate / 100 samples per second; for example, 19200 allows at most
            // 192. Rates not listed always pass. A non-numeric baudRate makes int.Parse throw to
            // the caller.
            switch (int.Parse(baudRate))
            {
                case 9600:
                    if (samplesPrSecond > 96)
                    {
                        return false;
                    }
                    break;
                case 19200:
                    if (samplesPrSecond > 192)
                    {
                        return false;
                    }
                    break;
                case 38400:
                    if (samplesPrSecond > 384)
                    {
                        return false;
                    }
                    break;
                case 57600:
                    if (samplesPrSecond > 576)
                    {
                        return false;
                    }
                    break;
                case 115200:
                    if (samplesPrSecond > 1152)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Calculates samples per second value based on baudrate
        /// </summary>
        /// <param name="useBaudRate">if true return samples pr second value based on input baud rate</param>
        /// <param name="baudIsOk">return false if the baudrate is too high compared to samples per second value</param>
        /// <returns>samples per second</returns>
        private float CalcSamplesPrSecond(bool useBaudRate, out bool baudIsOk)
        {
            // Estimates the output rate as the model's base rate divided by the filter divisor and
            // the multiplexer divisor. It can also check that result against the link speed.
            try
            {
                float sps = 0;
                float SpsFromDecimation = 0;
                float filter = 1;
                float multiplexer = 1;
                string useBaud = "9600";
                string multiplex;
                DeviceResult dr;

                // LDU68 and LDU69 skip the "FM" read and count as not multiplexed. On other models
                // a failed or "ERR" read also gives "0".
                if (m_DeviceName != "LDU68" && m_DeviceName != "LDU69")                            // multiplexer not needed for LDU68 or LDU69
                {
                    dr = ReadStringCommandValue("FM", out multiplex);
                    if ((dr != DeviceResult.Ok) || (multiplex == "ERR"))
                        multiplex = "0"; //multiplexer-check-command not found for this device
                }
                else
                {
                    multiplex = "0";
                }
                
                string inputFilter;
                // The "FL" and "UR" results are not checked. "ERR" or non-numeric text makes
                // int.Parse throw, and the method then returns 0 with baudIsOk true.
                ReadStringCommandValue("FL", out inputFilter);
                string rate;
                ReadStringCommandValue("UR", out rate);
                // useBaud keeps "9600" unless the baud check was asked for, and it is only read
                // when that check is made.
                if (useBaudRate)
                {
                    ReadStringCommandValue("BR", out useBaud);
                }

                // LDU68 maps rate codes 0..2 to divisors 1..3. Other models use 2^code for codes
                // 0..11. Any other code leaves the divisor at 1.
                switch (m_DeviceName)
                {
                    case "LDU68":
                        switch (int.Parse(rate))
                        {
                            case 0:
                                filter = 1;
                                break;
                            case 1:
                                filter = 2;
                                break;
                            case 2:
                                filter = 3;
                                break;
                        }
                        break;
                    default:
                        switch (int.Parse(rate))
                        {
                            case 0:
                                filter = 1;
                                break;
                            case 1:
                                filter = 2;
                                break;
                            case 2:
                                filter = 4;
                                break;
                            case 3:
                                filter = 8;
                                break;
                            case 4:
                                filter = 16;
                                break;
                            case 5:
                                filter = 32;
                                break;
                            case 6:
                                filter = 64;
                                break;
                            case 7:
                                filter = 128;
                                break;
                            case 8:
                                filter = 256;
                                break;
                            case 9:
                                filter = 512;
                                break;
                            case 10:
                                filter = 1024;
                                break;
                            case 11:
                                filter = 2048;
                                break;
                        }
                        break;
                }


                // The "FL" value counts as a divisor only when multiplexing is reported as 1.
                // Codes 0 and 1 both give 1, codes 2..8 give themselves, and other codes give 1.
                if (int.Parse(multiplex) == 1)
                {
                    switch (int.Parse(inputFilter))
                    {
                        case 0:
                            multiplexer = 1;
                            break;
                        case 1:
                            multiplexer = 1;
                            break;
                        case 2:
                            multiplexer = 2;
                            break;
                        case 3:
                            multiplexer = 3;
                            break;
                        case 4:
                            multiplexer = 4;
                            break;
                        case 5:
                            multiplexer = 5;
                            break;
                        case 6:
                            multiplexer = 6;
                            break;
                        case 7:
                            multiplexer = 7;
                            break;
                        case 8:
                            multiplexer = 8;
                            break;
                    }
                }

                //find input rate based on device type
                switch (m_DeviceID)
                {
                    case "6810":
                    case "6812":
                    case "6813":
                    case "6814":
                    case "6815":
                        // For these IDs the base rate depends on the version: below 400 it is 90,
                        // otherwise 80. A non-numeric version throws, and the method returns 0.
                        if (int.Parse(m_DeviceIV) < 400)
                        {
                            sps = 90;
                        }
                        else
                        {
                            sps = 80;
                        }
                        break;
                    case "1410":
                    case "1414":
                    case "1415":
                        sps = 609.5f;
                        break;
                    case "1420":
                        sps = 585.08f;
                        break;
                    case "7810":
                    case "7813":
                    case "7814":
                    case "7815":
                    case "7210":
                    case "7213":
                    case "7214":
                    case "7215":
                    case "8810":
                    case "8813":
                    case "8814":
                    case "8816":
                        // The 8813, 8814 and 8816 IDs use 80 as the base rate and ignore the
                        // multiplexer divisor set above.
                        if (m_DeviceID == "8813" || m_DeviceID == "8814" || m_DeviceID == "8816")
                        {
                            sps = 80;
                            multiplexer = 1;
                        }
                        else
                        {
                            sps = 600;
                        }
                        break;
                    case "1210":
                    case "1214":
                        sps = 1944;
                        break;
                    case "1510":
                    case "6410":
                    case "6414":
                    case "1790":
                    case "1800":
                        sps = 1167.3f;
                        break;
                    case "6910":
                        sps = 169.5f;
                        break;
                }

                //calculate output rate
                if (sps != 0)
                {
                    // Worked example: a 1510 has a base rate of 1167.3. With rate code 2 (divisor
                    // 4) and no multiplexing, 1167.3 / 4 = 291.825 samples per second.
                    SpsFromDecimation = sps / (filter * multiplexer);
                    if (useBaudRate)
                    {
                        baudIsOk = IsBaudOk(SpsFromDecimation, useBaud);
                        // When the rate is too high for the link, 0 is returned instead of the
                        // rate. For example, 291.825 at 9600 baud is over 96, so the result is 0
                        // and baudIsOk is false.
                        return baudIsOk ? SpsFromDecimation : 0;
                    }
                    else
                    {
                        baudIsOk = true;
                        return SpsFromDecimation;
                    }
                }
            }
            catch
            {
            }
            // All failure paths report baudIsOk true together with a rate of 0.
            baudIsOk = true;
            return 0;
        }

        /// <summary>
        /// Gets command name from device-specific commands
        /// </summary>
        /// <param name="command">command string</param>
        /// <param name="commandName">result of command (-name)</param>
        /// <returns>Devireresult.Ok if command found in list, otherwise CommandNotFound</returns>
        public DeviceResult GetCommandName(string command, out string commandName)
        {
            commandName = "";
            try
            {
                // A missing command makes First throw. It is caught, and the result is
                // CommandNotFound with an empty name.
                CommandInfo comInf = m_ThisCommandInfoList.First(info => info.COMCmd == command);
                if (comInf.COMCmd == command)
                {
                    commandName = comInf.Name;
                    return DeviceResult.Ok;
                }
            }
            catch
            {
            }
            return DeviceResult.CommandNotFound;
        }

        #region public functions

        public void StopDevice(bool stop)
        {
            m_DeviceStopped = stop; 
        }

        public bool DeviceStopped()
        {
            return m_DeviceStopped;
        }

        public PortInfo GetPortInfo()
        {
            return m_PortInfo;
        }

        public PortInfo GetOrgPortInfo()
        {
            return m_OrgPortInfo;
        }

        public string GetDeviceName()
        {
            return m_DeviceName;
        }

        public ComPortInterface GetDeviceInterface()
        {
            return m_DeviceInterface;
        }

        public string GetDeviceId()
        {
            return m_DeviceID;
        }

        public string GetDeviceVersion()
        {
            return m_DeviceIV;
        }

        public int GetDeviceVersionInt()
        {
            try
            {
                // A non-numeric or null version gives 0.
                return int.Parse(m_DeviceIV);
            }
            catch
            {
                return 0;
            }
        }

        public string GetDecimalPoint()
        {
            return m_DecimalPoint;
        }

        /// <summary>
        /// Reads command parameters and set/update internal device values
        /// </summary>
        public void UpdateCommandParameters()
        {
            // "DP" must be read before any ModBus single-value read for decimal scaling to apply.
            // A non-numeric or "ERR" result sets the decimal count to 0.
            ReadStringCommandValue("DP", out m_DecimalPoint);
            ReadStringCommandValue("DP", out m_DecimalPoint);
            try
            {
                m_DecimalPointInt = int.Parse(m_DecimalPoint);
            }
            catch 
            {
                m_DecimalPointInt = 0;
            }
        }

        /// <summary>
        /// Gets the list of grouped commands
        /// </summary>
        /// <returns>string array of commmands</returns>
        public string[] GetCommandGroupList()
        {
            return m_ThisCommandGroupList;
        }

        /// <summary>
        /// Gets the list of all device specific commands
        /// </summary>
        /// <returns>Array of CommandInfo item-definitions</returns>
        public CommandInfo[] GetCommandInfoList()
        {
            return m_ThisCommandInfoList;
        }

        /// <summary>
        /// Gets the list of all commands device specific or not.
        /// </summary>
        /// <returns>Array of CommandInfo item-definitions</returns>
        public CommandInfo[] GetAllCommandsInfoList()
        {
            // This list comes from the handler without filtering, so it includes commands the
            // connected model may not support.
            return m_CommandInfoHandler.GetCommandInfoList(); 
        }


        /// <summary>
        /// Gets the filtered list of commands in the commandInfo list that fit to a commandGroup
        /// </summary>
        /// <param name="commandGroup">commandgroup string to look for in the command in commandInfo-list</param>
        /// <returns>filtered Array of CommandInfo item-definitions</returns>
        public CommandInfo[] GetCommandInfoListForGroup(string commandGroup)
        {
            // The filter is applied to this device's own command list, not to the handler's full
            // list.
            return m_CommandInfoHandler.GetFilteredCommandInfoListForGroup(m_ThisCommandInfoList, commandGroup);
        }


        /// <summary>
        /// Reads the value of a device command
        /// </summary>
        /// <param name="command">command definition to get value from</param>
        /// <param name="returnValue">Returning command-value as string</param>
        /// <returns>DeviceResult.Ok if OK, Otherwise error</returns>
        public DeviceResult ReadCommandValue(CommandInfo command, out string returnValue)   
        {
            return ReadCommandInfoCommandValue(command, out returnValue);
        }

        /// <summary>
        /// Reads the value of a device command
        /// </summary>
        /// <param name="command">command string</param>
        /// <param name="returnValue">Returning command-value as string</param>
        /// <returns>DeviceResult.Ok if OK, Otherwise error</returns>
        public DeviceResult ReadCommandValue(string command, out string returnValue)
        {
            return ReadStringCommandValue(command, out returnValue);
        }

        public DeviceResult ReadCommandValue(string command, string endString, out string returnValue)
        {
            return ReadStringCommandValue(command, endString, out returnValue);
        }

        /// <summary>
        /// Reads the value of a device command
        /// </summary>
        /// <param name="command">command string</param>
        /// <returns>Result as integer</returns>
        public DeviceResult ReadCommandValue(string command, out int returnValue)
        {
            DeviceResult retVal;
            try
            {
                string resString;
                retVal = ReadCommandValue(command, out resString);
                // When the read reports Ok but the text is "ERR", retVal stays Ok and the value is
                // 0.
                if (retVal == DeviceResult.Ok && resString != "ERR")
                {
                    int result;
                    // Text that is not an integer, such as a ModBus value scaled with a decimal
                    // point, gives DeviceReadError and 0.
                    if (int.TryParse(resString, out result))
                    {
                        returnValue = result;
                        return DeviceResult.Ok;
                    }
                    else
                    {
                        retVal = DeviceResult.DeviceReadError;
                    }
                }
            }
            catch
            {
                retVal = DeviceResult.DeviceReadError;
            }
            // Every path that does not return early hands back 0 as the value.
            returnValue = 0;
            return retVal;
        }

        /// <summary>
        /// Writes direct command to device
        /// </summary>
        /// <param name="command">command string</param>
        /// <returns>DeviceResult.Ok if OK, Otherwise error</returns>
        public DeviceResult WriteCommand(CommandInfo command)
        {
            return WriteCommandInfoCommand(command);
        }

        /// <summary>
        /// Writes direct command to device
        /// </summary>
        /// <param name="command">command string</param>
        /// <returns>DeviceResult.Ok if OK, Otherwise error</returns>
        public DeviceResult WriteCommand(string command)
        {
            return WriteStringCommand(command);
        }

        /// <summary>
        /// Writes command to device with added value (command value)
        /// </summary>
        /// <param name="command">command definition to get value from</param>
        /// <param name="value">value to write</param>
        /// <returns>DeviceResult.Ok if OK, Otherwise error</returns>
        public DeviceResult WriteCommandValue(CommandInfo command, string value)
        {
            return WriteCommandInfoCommand(command, value);
        }

        /// <summary>
        /// Writes command to device with added value (command value)
        /// </summary>
        /// <param name="command">command string</param>
        /// <param name="value">value to write</param>
        /// <returns>DeviceResult.Ok if OK, Otherwise error</returns>
        public DeviceResult WriteCommandValue(string command, string value)
        {
            return WriteStringCommand(command, value);
        }

        /// <summary>
        /// Gets the current samples per second (rate) value based on device id, input filter info and multiplexer
        /// </summary>
        public float GetSamplesPrSecond()
        {
            try
            {
                // With no interface this returns 0. The baud check is never made here.
                if (m_DeviceInterface != null)
                {
                    bool baudDummy;
                    return CalcSamplesPrSecond(false, out baudDummy);
                }
            }
            catch
            {
            }
            return 0;
        }

        #endregion
    }
}
