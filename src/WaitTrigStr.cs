/*
 * Texts for starting or stopping a trigger wait and for stopping recording.
 */
namespace HB_DisplaySingle
{
  public struct WaitTrigStr
  {
    public const string Record = "Start Wait Trigger";
    public const string StopWait = "Stop Wait Trigger";
    public const string StopRecord = "Stop Record";
  }
}
