/*
 * Four handshake modes, where each Description attribute supplies a display text that differs from
 * the member name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace HB_DisplaySingle
{
  public enum Handshake
  {
    [Description("None")]
    None, 
    [Description("Xon/Xoff")]
    XOnXOff, 
    [Description("RTS")]
    RequestToSend, 
    [Description("Xon/RTS")]
    RequestToSendXOnXOff
  }
}
