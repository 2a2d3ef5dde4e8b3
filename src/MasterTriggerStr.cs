/*
 * Channel labels numbered from one: Channel0 reads Channel 1, up to Channel3, which reads Channel
 * 4.
 */
namespace HB_DisplaySingle
{
  public struct MasterTriggerStr
  {
    public const string Channel0 = "Channel 1";
    public const string Channel1 = "Channel 2";
    public const string Channel2 = "Channel 3";
    public const string Channel3 = "Channel 4";
  }
}
