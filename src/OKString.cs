/*
 * Success marker text OK as a constant, the counterpart of ERRString.
 */
namespace HB_DisplaySingle
{
  public struct OKString
  {
    public const string Ok = "OK";
  }
}
