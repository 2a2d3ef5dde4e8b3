/*
 * A shared static list links each device to a channel and an index.
 */
using System;
using System.Collections.Generic;

namespace HB_DisplaySingle
{
  [Serializable]
  public struct DeviceToChannel
  {
    public Device device;
    public int channel;
    public int deviceIndex;
  }

  public static class DevicesToChannels
  {
    /// <summary>
    /// Null until assigned, since static reference fields start as null.
    /// </summary>
    public static List<DeviceToChannel> devicesToChannels;
  }
}
