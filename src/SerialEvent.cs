using System.ComponentModel;

namespace HB_DisplaySingle
{
  /// <summary>
  /// Bit mask describing which pin(s) have changed on a SerialPinChanged event.
  /// </summary>
  /// <remarks>
  /// This list of flags is described in the MSDN documentation for 
  /// SerialPinChengedEventType.  These flags reflect those in Win32 API.
  /// </remarks>
  [System.Flags]
  public enum SerialPinChanges
  {
    /// <summary>
    /// Signal CTS changed between marking and spacing states.
    /// </summary>
    [Description("CTS Changed")]	/* Interesting */
    CtsChanged = 8,
    /// <summary>
    /// Signal DSR changed between marking and spacing states.
    /// </summary>
    [Description("DSR Changed")]	/* Interesting */
    DsrChanged = 16,
    /// <summary>
    /// Signal Carrier Detect changed between marking and spacing states.
    /// </summary>
    [Description("CD Changed")]	/* Interesting */
    CDChanged = 32,
    /// <summary>
    /// A break condition was detected.
    /// </summary>
    [Description("Break")]			/* Uninteresting (?) */
    Break = 64,
    /// <summary>
    /// Signal Ring Indicator changed between marking and spacing states.
    /// </summary>
    [Description("Ring")]			/* Uninteresting (?) */
    Ring = 256
  }

  /// <summary>
  /// Bit mask describing events signaled by a DataReceived event.
  /// </summary>
  /// <remarks>
  /// This list of flags is described in the MSDN documentation for 
  /// SerialData.  These flags reflect those in Win32 API.
  /// </remarks>
  [System.Flags]
  public enum SerialReceived
  {
    /// <summary>
    /// Received one byte.
    /// </summary>
    [Description("Received Chars")]
    ReceivedChars = 1,
    /// <summary>
    /// Received EOF char.
    /// </summary>
    [Description("End of Receive")]
    EofReceived = 2,
  }


}
