/*
 * Error marker text ERR, kept beside the OKString and TimeoutString constants.
 */
namespace HB_DisplaySingle
{
  public struct ERRString
  {
    public const string Err = "ERR";
  }
}
