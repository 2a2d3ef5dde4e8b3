/*
 * Timeout marker text, kept with the OK and ERR constants.
 */
namespace HB_DisplaySingle
{
  public struct TimeoutString
  {
    public const string TimeOut = "TIMEOUT";
  }
}
