/*
 * Sequence step states from None through Delayed and Waiting to Done, plus ReSent.
 */
namespace HB_DisplaySingle
{
  public struct SeqStatusStr
  {
    public const string None = "None";
    public const string Delayed = "Delayed";
    public const string Waiting = "Waiting";
    public const string Done = "Done";
    public const string ReSent = "ReSent";
  }
}
