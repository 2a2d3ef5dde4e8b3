namespace HB_DisplaySingle
{
  /// <summary>
  /// Netto is 0 and Gross is 1.
  /// </summary>
  public enum NetOrGros  // Data type to store in DisplayData
  {
    Netto,
    Gross,
  }
}
