/*
 * Sequence step results: OK, a general error, under and over errors, or timeout.
 */
namespace HB_DisplaySingle
{
  public struct SeqResp
  {
    public const string OK = "OK";
    public const string Error = "Error";
    public const string UnderErr = "Under Error";
    public const string OverErr = "Over Error";
    public const string Timeout = "TimeOut";
  }
}
