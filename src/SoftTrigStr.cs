/*
 * Texts for sending a soft trigger and for stopping the record.
 */
namespace HB_DisplaySingle
{
  public struct SoftTrigStr
  {
    public const string Record = "Send Soft Trigger";
    public const string Stop = "Stop Record";
  }
}
