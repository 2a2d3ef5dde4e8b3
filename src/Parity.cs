/*
 * Five parity modes, numbered 0 to 4 in declaration order.
 */
namespace HB_DisplaySingle
{
  public enum Parity
  {
    none,
    odd,
    even,
    mark,
    space,
  }
}
