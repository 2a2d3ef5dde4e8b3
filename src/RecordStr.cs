/*
 * Recording labels; Stop and Stop Record are distinct texts, as are Record and Record All.
 */
namespace HB_DisplaySingle
{
  public struct RecordStr
  {
    public const string Record = "Record";
    public const string RecordAll = "Record All";
    public const string Stop = "Stop";
    public const string StartRecord = "Start Record";
    public const string StopRecord = "Stop Record";
  }
}
