/*
 * Three stop-bit settings, where onePointFive is the middle value, 1.
 */
namespace HB_DisplaySingle
{
  public enum StopBits
  {
    one,
    onePointFive,
    two,
  }
}
