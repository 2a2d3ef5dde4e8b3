namespace HB_DisplaySingle
{
  /// <summary>
  /// Represents the method that will handle the ErrorReceived event of a
  /// SerialComponent object.
  /// </summary>
  public delegate void SerialErrorEventHandler(object sender, SerialErrorEventArgs e);

  /// <summary>
  /// Represents the method that will handle the PinChanged event of a
  /// SerialComponent object.
  /// </summary>
  public delegate void SerialPinChangedEventHandler(object sender, SerialPinChangedEventArgs e);

  /// <summary>
  /// Represents the method that will handle the DataReceived event of a
  /// SerialComponent object.
  /// </summary>
  public delegate void SerialReceivedEventHandler(object sender, byte[] rxdata,	SerialReceivedEventArgs e);
}
