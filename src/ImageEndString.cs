/*
 * Intel HEX end-of-file record text, marking where a hex image ends.
 */
namespace HB_DisplaySingle
{
  public struct ImageEndString
  {
    public const string ImageEnd = ":00000001FF";
  }
}
