namespace HB_DisplaySingle
{
  /// <summary>
  /// Start is 0 and Stop is 1.
  /// </summary>
  public enum StartStop  // Data type to store in DisplayData
  {
    Start,
    Stop,
  }
}
