using System.Collections.Generic;

namespace HB_DisplaySingle
{
  /// <summary>
  /// Struct with list fields: copies share the same lists, and the lists stay null until assigned.
  /// </summary>
  public struct DeviceAddrBuffer
  {
    public byte address;
    public byte subAddress;
    public Device device;
    public ModuleStatus moduleStatus;   //2019
    public List<float> deviceData;  //Will contain main value in rawValue - reading/instruction...
    public List<float> deviceTime;  //Will contain time in rawValue - reading/instruction...
    public List<byte> deviceStat;  //Will contain status in rawValue - reading/instruction...
  }
}
