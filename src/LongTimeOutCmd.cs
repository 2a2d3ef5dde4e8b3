/*
 * Calibration commands with the same strings as CmdStr.CalGain and CalZero, grouped for longer
 * timeouts.
 */
namespace HB_DisplaySingle
{
  public struct LongTimeOutCmd
  {
    public const string CalGain = "CG";
    public const string CalZero = "CZ";
  }
}
