/*
 * Two constant texts, Send and Stop, for sending and halting.
 */
namespace HB_DisplaySingle
{
  public struct SendStopStr
  {
    public const string Send = "Send";
    public const string Stop = "Stop";
  }
}
