using System;

namespace HB_DisplaySingle
{
  /// <summary>
  /// Binary-serialized inside other saved structs; changing its fields breaks existing files.
  /// </summary>
  [Serializable]
  public struct PortInfo
  {
    public HardwareType hardwareType;
    public string hardwareTypeStr;
    public string comPort;  // From Scanner.comPortStr
    public int comBaudRate;  // From Scanner.comBaudRateInt

    public string ipAddressStr;  // From Scanner.ipAddressStr
    public string ipPortStr; // From Scanner.ipPortStr
    /// <summary>
    /// Which fields apply depends on hardwareType: COM port and baud rate, or IP address and port.
    /// </summary>
    public int subAddress;
  }
}
