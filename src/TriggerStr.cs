/*
 * Rising and Falling edge names as constant strings.
 */
namespace HB_DisplaySingle
{
  public struct TriggerStr
  {
    public const string Rising = "Rising";
    public const string Falling = "Falling";
  }
}
