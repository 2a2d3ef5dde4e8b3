/*
 * RTS and DTR control modes, where only RTS has toggle, with value 3.
 */
namespace HB_DisplaySingle
{
  public enum RTSControlFlows
  {
    disable = 0x00,
    enable = 0x01,
    handshake = 0x02,
    toggle = 0x03
  }

  public enum DTRControlFlows
  {
    disable = 0x00,
    enable = 0x01,
    handshake = 0x02,
  }

}
