using System;

namespace HB_DisplaySingle
{
  /// <summary>
  /// Bit values must match the Win32 ClearCommError error mask; combine with bitwise OR and test
  /// with HasFlag or a mask.
  /// </summary>
  [Flags]
  public enum CommErrorFlags : int   // These flags are returned in the _ClearCommError function call.
  {
    RXOVER = 0x01,	// Receive Queue overflow
    OVERRUN = 0x02,	// Receive Overrun Error
    RXPARITY = 0x04,	// Receive Parity Error
    FRAME = 0x08,	// Receive Framing error
    BREAK = 0x10,	// Break Detected
    TXFULL = 0x0100,	// TX Queue is full
    IOE = 0x0400,	// IO device error
    MODE = 0x8000,	// Requested mode unsupported
  };

  /// <summary>
  /// Values are passed straight to the Win32 EscapeCommFunction call and must keep these numbers.
  /// </summary>
  internal enum CommEscapes : uint   // These are escape codes from the _EscapeCommFunction call.
  {
    SETXOFF = 1,	// Simulate XOFF receipt
    SETXON = 2,	// Simulate XON receipt
    SETRTS = 3,	// Set RTS high
    CLRRTS = 4,	// Set RTS low
    SETDTR = 5,	// Set DTR high
    CLRDTR = 6,	// Set DTR low
    SETBREAK = 8,	// Set the device into a break condition
    CLRBREAK = 9,	// Set the device out of a break condition
    SETIR = 10,	// Set infrared output
    CLRIR = 11,	// Clear infrared output
  };

  /// <summary>
  /// Bit values must match the Win32 comm event mask; NONE is zero and so matches every HasFlag
  /// test.
  /// </summary>
  [Flags]
  public enum CommEventFlags : int   // These events are returned by the _WaitCommEvent function as a bit-mask of event flags.
  {
    NONE = 0x00,	// Don't ever use this!
    RXCHAR = 0x0001,	// Data received
    RXFLAG = 0x0002,	// Event character received
    TXEMPTY = 0x0004,	// Last character out of the UART
    CTS = 0x0008,	// Change in CTS
    DSR = 0x0010,	// Change in DSR
    RLSD = 0x0020,	// Change in RLSD
    BREAK = 0x0040,	// BREAK detected
    ERR = 0x0080,	// Line error occurred
    RING = 0x0100,	// Ring Oscillator detected
    PERR = 0x0200,	// Printer error occurred
    RX80FULL = 0x0400,	// Receive buffer is 80 percent full
    EVENT1 = 0x0800,	// Provider defined event 1
    EVENT2 = 0x1000,	// Provider defined event 2
    POWER = 0x2000,       // Wait Power event
    /// <summary>
    /// Composite masks overlap the single flags; test individual bits rather than comparing for
    /// equality with these.
    /// </summary>
    ALLCE = 0x3FFF,       // Wait Control event
    ALLPC = 0x1FF,        // Wait Protocol event
  };

  /// <summary>
  /// Values must match the Win32 modem status bits returned by GetCommModemStatus.
  /// </summary>
  [Flags]
  public enum CommModemStatusFlags : int   // These modem status flags are the same as as _EscapeCommFunctionuction values above except that the values
  {                                   // are the opposite sense (active-low),
    MS_CTS_ON = 0x10,	// The CTS (clear-to-send) signal is on.
    MS_DSR_ON = 0x20,	// The DSR (data-set-ready) signal is on.
    MS_RING_ON = 0x40,	// The ring indicator signal is on.
    MS_RLSD_ON = 0x80,	// Conversely, MS_RLSD_ON is the active-high version of the CD (carrier detect) signal.
  };

  internal enum EventFlags : int
  {
    EVENT_PULSE = 1,	// Pulse on LPT
    EVENT_RESET = 2,	// Set reset line low
    EVENT_SET = 3,	// Set reset line high
  }

  /// <summary>
  /// Provider subtype codes as reported in the Win32 COMMPROP structure; values are fixed by that
  /// API.
  /// </summary>
  public enum PST : int   //Provider types.
  {
    PST_UNSPECIFIED = 0x00000000,
    PST_RS232 = 0x00000001,
    PST_PARALLELPORT = 0x00000002,
    PST_RS422 = 0x00000003,
    PST_RS423 = 0x00000004,
    PST_RS449 = 0x00000005,
    PST_MODEM = 0x00000006,
    PST_FAX = 0x00000021,
    PST_SCANNER = 0x00000022,
    PST_NETWORK_BRIDGE = 0x00000100,
    PST_LAT = 0x00000101,
    PST_TCPIP_TELNET = 0x00000102,
    PST_X25 = 0x00000103,
  }

  /// <summary>
  /// Capability bits as reported by the Win32 COMMPROP structure; a port may report several at
  /// once.
  /// </summary>
  [Flags]
  internal enum SB : int // Stop Bits, Parity, Baud, Max baud,Provider capabilities flags.
  {
    STOPBITS_10 = 0x00010000,
    STOPBITS_15 = 0x00020000,
    STOPBITS_20 = 0x00040000,
    PARITY_NONE = 0x01000000,
    PARITY_ODD = 0x02000000,
    PARITY_EVEN = 0x04000000,
    PARITY_MARK = 0x08000000,
    PARITY_SPACE = 0x10000000,
  }

  [Flags]
  public enum SEP : int
  {
    SEP_SERIALCOMM = 0x01,
  }

  [Flags]
  internal enum SP : int   // Settable Baud, Data Bits, Stop Bits, Parity, Handshake, Parity Check, Carrier Detect
  {
    SP_PARITY = 1,
    SP_BAUD = 2,
    SP_DATABITS = 4,
    SP_STOPBITS = 8,
    SP_HANDSHAKING = 0x10,
    SP_PARITY_CHECK = 0x20,
    SP_RLSD = 0x40,
  }

  [Flags]
  internal enum DB : int  //Data bits
  {
    DATABITS_5 = 0x0001,
    DATABITS_6 = 0x0002,
    DATABITS_7 = 0x0004,
    DATABITS_8 = 0x0008,
    DATABITS_16 = 0x0010,
    DATABITS_16X = 0x0020,
  }

  [Flags]
  internal enum PCF : int  // Properties.
  {
    PCF_DTRDSR = 0x0001,
    PCF_RTSCTS = 0x0002,
    PCF_RLSD = 0x0004,
    PCF_PARITY_CHECK = 0x0008,
    PCF_XONXOFF = 0x0010,
    PCF_SETXCHAR = 0x0020,
    PCF_TOTALTIMEOUTS = 0x0040,
    PCF_INTTIMEOUTS = 0x0080,
    PCF_SPECIALCHARS = 0x0100,
    PCF_16BITMODE = 0x0200,
  }
}
