/*
 * Pairs a chosen list-view row with its port settings for serialization.
 */
using System;

using System.Windows.Forms;

namespace HB_DisplaySingle
{
  [Serializable]
  public struct SelectedDeviceInfo  //File "Selected device.bin"
  {
    public ListViewItem selectedDevice;
    public PortInfo portInfo;
  }
}
