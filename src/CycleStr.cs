/*
 * Fixed texts for starting and stopping a cycle, as constants.
 */
namespace HB_DisplaySingle
{
  public struct CycleStr
  {
    public const string StartCycle = "Start Cycle";
    public const string StopCycle = "Stop Cycle";
  }
}
