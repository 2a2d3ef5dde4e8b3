/*
 * Bus types with explicit numbers 0 to 5, so reordering the members keeps their values.
 */
namespace HB_DisplaySingle
{
  public enum HardwareType
  {
    CanOpen = 0,
    ComPort = 1,
    ModBus = 2,
    LanBus = 3,
    ProfiBus = 4,
    ModBusRtu = 5,
  }
}
