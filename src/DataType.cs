namespace HB_DisplaySingle
{
  /// <summary>
  /// Selects which typed list holds the stored values.
  /// </summary>
  public enum DataType  // Data type to store in DisplayData
  {
    stringList,
    Int32List,
    SingleList,
  }
}
