/*
 * Names of the two filter modes: infinite and finite impulse response.
 */
namespace HB_DisplaySingle
{
  public struct FilterModeStr
  {
    public const string IIR = "IIR";
    public const string FIR = "FIR";
  }
}
