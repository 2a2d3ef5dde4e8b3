/*
 * Start and stop texts for unfiltered recording; Stop matches RecordStr.StopRecord.
 */
namespace HB_DisplaySingle
{
  public struct RecordUnfilteredStr
  {
    public const string Record = "Start Unfiltered Record";
    public const string Stop = "Stop Record";
  }
}
