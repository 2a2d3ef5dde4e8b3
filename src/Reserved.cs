/*
 * Three reserved words, Stop, Wait and ReSend, as constant strings.
 */
namespace HB_DisplaySingle
{
  public struct Reserved
  {
    public const string Stop = "Stop";
    public const string Wait = "Wait";
    public const string ReSend = "ReSend";
  }
}
