/*
 * Texts for the controls that edit and run a sequence: add, insert, cancel, step, run and stop.
 */
namespace HB_DisplaySingle
{
  public struct SeqButtonsStr
  {  public const string AddNew = "Add New";
    public const string InsertNew = "Insert New";
    public const string Cancel = "Cancel";
    public const string Step = "Step";
    public const string Run = "Run";
    public const string Stop = "Stop";
  }
}
