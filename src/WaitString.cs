/*
 * Wait notice text and a dash string named Stopped.
 */
namespace HB_DisplaySingle
{
  public struct WaitString
  {
    public const string Wait = "WAIT!";
    public const string Stopped = "--------";
  }
}
