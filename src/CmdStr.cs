using System;

namespace HB_DisplaySingle
{
  /// <summary>
  /// Two-letter command codes sent to the instrument; some carry a digit suffix selecting a channel
  /// or slot. Several names share one code, so a switch over these values cannot list both.
  /// </summary>
  public struct CmdStr
  {
    public const string AbortCycle = "AC";   // Abort cycle, DT0, FU1...(FC9)
    public const string Address = "AD";  // 0000-FFFF; No Scopeset
    public const string AbsoluteGain = "AG";   // -8388608..+8388607 Absolute gain
    public const string AbsoluteZero = "AZ";   // -8388608..+8388607 Absolute zero
    public const string AssignInput0 = "AI0";  // Assign input 0, nothing, StartRefill, STop, ResetTare, NoAfterstart0..6
    public const string AssignInput1 = "AI1";  // Assign input 1, nothing, StartFreeze, Stop, SetTare, NoAfterstart0..6
    public const string AssignInput2 = "AI2";  // 0001-FFFF Not used
    public const string AssignInput3 = "AI3";  // Not used
    public const string AssignInput4 = "AI4";  // Not used
    public const string AssignInput5 = "AI5";  // Not used
    public const string AssignInput6 = "AI6";  // Not used
    public const string AssignInput7 = "AI7";  // Not used
    public const string AssignInput8 = "AI8";  // Not used
    public const string AssignOutput0 = "AO0";  // Assign output 0, Average, SetRelay (TrigOut), DosingMode 0..8...
    public const string AssignOutput1 = "AO1";  // Assign output 1, CycleCode, AverageRelay (TrigOut), Nothing...
    public const string AssignOutput2 = "AO2";  // Not used
    public const string AssignOutput3 = "AO3";  // Not used
    public const string AssignOutput4 = "AO4";  // Not used
    public const string AssignOutput5 = "AO5";  // Not used
    public const string AssignOutput6 = "AO6";  // Not used
    public const string AssignOutput7 = "AO7";  // Not used
    public const string AssignOutput8 = "AO8";  // Not used
    public const string InputHoldTime = "BH";  // Input hold time -999999...999900 flow 100 if > 0 -> transition 0..1
    public const string BaudRate = "BR";  // 110–460800 Baudrate for rs232 No Scopeset
    public const string InputSetupTime = "BS";  // Input setup time -999999...999900 flow 100 if > 0 // transition 1..0
    public const string CalibrateEnable = "CE";  // ON=0, OFF=2
    public const string CalGain = "CG";  // Turn on samples,-8388608..8388607 Weight calibration - gain
    public const string SetMinimum = "CI";  // Turn on samples,-8388608..8388607 Weight set minimum
    public const string Close = "CL";  // 5000 (Return messages) Close
    public const string ClearLinPoints = "LC";  // 5000 (Return messages)
    public const string SetMaximum = "CM";  // Turn on samples,-8388608..8388607 Weight set maximum (fill)
    public const string SetMaximum1 = "CM1";  // Turn on samples,-8388608..8388607 Weight set maximum (fill)
    public const string SetMaximum2 = "CM2";  // Turn on samples,-8388608..8388607 Weight set maximum (fill)
    public const string SetMaximum3 = "CM3";  // Turn on samples,-8388608..8388607 Weight set maximum (fill)
    public const string CalZero = "CZ";  // Turn on samples,-8388608..8388607 Weight calibration - zero
    public const string DosedInfo = "DI";  // Turn on samples (Dosed distribution histogram); return CROWD;idx; data; size
    public const string DosedTare = "DT";  // 2 seconds (Adjust FILL function.) Dosed tare
    /// <summary>
    /// Same code as DosedTare; both constants resolve to "DT", so the instrument cannot tell which
    /// meaning was intended.
    /// </summary>
    public const string DeltaTime = "DT"; // 0.5 second (Deltaweight distribution histogram); return CROWD;idx; data; size
    public const string DisplayStep = "DS";  // 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000 Display step
    public const string DecimalPoint = "DP";  // Decimal point 0:0 1:0.1 2 0.01 3:0.001 // SCOPE, // 0:0 1:0.1 2 0.01 3:0.001Net decimal point
    public const string DuplexMode = "DX";  // Off=0, On=1 Duplex Mode
    public const string FunctionalUnit = "FU";  // 0xA2, dosing mode, (See description.)
    /// <summary>
    /// The trailing space is part of the value; trimming it changes what is sent and breaks
    /// equality tests against this constant.
    /// </summary>
    public const string DeviceOpen = "OP ";  // 5000 (Return messages) Open
    public const string DeviceId = "ID";  // Turn on samples; 4digit hex id; I.g: 8814
    public const string DeviceStatus = "IS";  // Turn on samples; word; see code.
    public const string DeviceVersion = "IV";  // Revision; See datasheet.
    public const string InstallationZero = "IZ";  // 2 seconds; (Turn on with INIT)
    public const string FilterFactor = "FF";    //0.025-0.975. Setting to 0.000 or 1.000 is permitted
    public const string FilterMode = "FM";   //IIR FIR
    public const string FilterValue = "FL";   //IIR
    public const string FirmwareType = "FT";     //0-50: OK, 51: Variant is not supported and the firmware is halted
    /// <summary>
    /// Carries its own argument, unlike the other entries, so do not append a value to it.
    /// </summary>
    public const string GetAllPackets = "GP-1";
    public const string GetAverage = "GA";
    public const string GetDosed = "GD"; // Dosed value
    public const string GetGross = "GG"; // Gross value.
    public const string GetNetto = "GN"; // Get Netto
    public const string GetSample = "GS";
    public const string GetTare = "GT";
    public const string HoldTime = "HT";   //Minimum time for display output to hold its limit. 100..900000ms
    public const string Hysteresis0 = "H0";
    public const string Hysteresis1 = "H1";
    public const string Hysteresis2 = "H2";
    public const string Hysteresis3 = "H3";
    public const string LinPoint = "LN";   //-8388608..8388607 Linearisation point  x XXXXXXXX  y XXXXXXXX All turn on samples
    public const string MultiRange = "MR";   //Full application range. -9999999…99999990 NORMAL
    public const string MeasureTime = "MT";   //Measurement time (= 1010/update rate + zero track time+ 11ms). . For a 2s cycle time there will be 1000ms
    public const string NetworkAddress = "NA";   //Own network address, to be used by Ethernet/IP. 0-3999999999
    public const string NetworkGateway = "NG";   //Default gateway address, to be used by Ethernet/IP. 0-3999999999
    public const string NetworkMask = "NM";   //Own network mask, to be used by Ethernet/IP. 0-3999999999
    public const string NomotionRange = "NR";    //10..8416608; 8416607 is all range...,SCOPE, 0..8416607,
    public const string NomotionTime = "NT";   //0..600000
    public const string NetworkSettings = "NS";   //GET NetworkAddress NetworkMask NetworkGateway, Should be sent by tool in GET mode at start up to get the settings from XCI unit
    public const string PD01 = "PD1";   //PDO 1 0 Nothing
    public const string PD02 = "PD2";   //PDO 1 1 StatusWord signed Raw weight
    public const string PD03 = "PD3";   //PDO 1 2 StatusWord signed Gross weight
    public const string PD04 = "PD4";   //PDO 1 3 StatusWord signed Tare Set
    public const string PD05 = "PD5";   //PDO 1 4 StatusWord, signed Net weight
    public const string PD06 = "PD6";   //PDO 1 5 StatusWord, signed Set Point A
    public const string PD07 = "PD7";   //PDO 1 6 StatusWord, Set Point B
    public const string PD08 = "PD8";   //PDO 1 7 StatusWord, Set Point C
    public const string PD09 = "PD9";   //PDO 1 8 StatusWord, If 2-16 bits, length of bit field. If 32 bits, Dosed value
    public const string PD10 = "PD10";  //PDO 1 9 StatusWord, If odd, function... Actual feed factor
    public const string PD11 = "PD11";  //PDO 1 10 StatusWord, Feed rate
    public const string PD12 = "PD12";  //PDO 1 11 StatusWord, Mass moment. Code above - 2 byte word or 4 byte word...
    public const string PD13 = "PD13";  //PDO 1 12 StatusWord, Last dosing time from installation (ms)
    public const string PD14 = "PD14";  //PDO 1 13 StatusWord, Last dosing time from continous (ms)
    public const string PD15 = "PD15";  //PDO 1 14 StatusWord, 1=Euro; 2=USA. Get software select application distance for QUICK (QUDIS) in %
    public const string PD16 = "PD16";  //PDO 1 15 StatusWo1rd, 1=Euro; 2=USA. Get software select switch on weight for zero track (ZTON) in %
    public const string PD17 = "PD17";  //PDO 1 17 StatusWord Last dosed value(Weighments 0, First weighment 4, etc...)
    public const string PD18 = "PD18";  //PDO 1 18 -32768 to 32767; Dosed value. If odd, low word in next signed; X1 multiply if odd addr.
    public const string PD19 = "PD19";  //PDO 1 19 -32768 to 32767; Setpoint A. If odd, low word in next signed; X1 multiply if odd addr.
    public const string PD20 = "PD20";  //PDO 1 20 -32768 to 32767; Setpoint B. If odd, low word in next signed; X1 multiply if odd addr.
    public const string PD21 = "PD21";  //PDO 1 21 -32768 to 32767; Setpoint C. If odd, low word in next signed; X1 multiply if odd addr.
    public const string PD22 = "PD22";  //PDO 1 22 -32768 to 32767; Setpoint following. If odd, low word in next signed; X1 multiply if odd addr.
    public const string PL01 = "PL1";   //0 to 65535; Unused table length in byte. Should match addr length in object directory; Inactive when 0
    public const string PL02 = "PL2";   //0 to 65535; As PDO 1 but odd=signed, even=unsigned; 4 bytes in one length, even if odd addr.
    public const string PL03 = "PL3";   //0 to 65535; With even length, will be corrected to odd; form PDO 2, (from next PDO 3) etc
    public const string PL04 = "PL4";   //0 to 65535;
    public const string PL05 = "PL5";   //0 to 65535;
    public const string PL06 = "PL6";   //0 to 65535;
    public const string PL07 = "PL7";   //0 to 65535;
    public const string PL08 = "PL8";   //0 to 65535;
    public const string PL09 = "PL9";   //0 to 65535;
    public const string PL10 = "PL10";   //0 to 65535;
    public const string Polarity0 = "P0";  // Polarity Setpoint0
    public const string Polarity1 = "P1";  // Polarity Setpoint1
    public const string Polarity2 = "P2";  // Polarity Setpoint2
    public const string Polarity3 = "P3";  // Polarity Setpoint3
    public const string ReadInput = "IN";   //0..8
    public const string ReadOutput = "IO";   //0..8
    public const string ResetTare = "RT";   //Sets the tare value to zero
    public const string ResetZero = "RZ";   //Clears a zero mass which is storeed in the instrument
    public const string ReTriggerStop = "TS";   //Time elapsed during a re-trigger cycle before the plotter stops waiting for a valid trigger
    public const string ReTriggerTime = "TT";   //The TTZ function activates the actual re-trigger mode for the plotter.The time elapsed during a re-trigger cycle before the plotter accepts a new trigger
    public const string ReTriggerWindow = "RW";   //0-3999999999 re-trigger. If the incoming trigger is not within this window, a new re-trigger cycle is started
    public const string StartDelay = "SD";   //30000000-30000000 Start delay in ms
    public const string StartCycle = "SC"; /*5001 (Flow Delay)Start cycle*/
    public const string SendAverage = "SA"; // Average value…
    public const string SendGross = "SG"; /*  Gross value…*/
    public const string SendNetto = "SN"; /*  Netto value…*/
    /// <summary>
    /// Same code as ReadInput; reading and writing an output differ only by whether a value
    /// follows.
    /// </summary>
    public const string SetOutput = "IO";   //0..8;0..1
    public const string Setpoint0 = "S0";  // Setpoint0
    public const string Setpoint1 = "S1";  // Setpoint1
    public const string Setpoint2 = "S2";  // Setpoint2
    public const string Setpoint3 = "S3";  // Setpoint3
    public const string SetTare = "ST"; /*0.5s Set Tare to current value*/
    public const string SetZero = "SZ"; /*0.5s Set zero to current value*/
    public const string SoftTrigger = "TR";
    public const string SoftwareReset = "SR"; /*2s Software reset processor*/
    public const string SourceSp0 = "A0";  // NetWeight, GrossWeight, ZeroTrack, TareWeight, NetWeightDosed, DeltaWeight
    public const string SourceSp1 = "A1";  // NetWeight, GrossWeight, ZeroTrack, TareWeight, NetWeightDosed, DeltaWeight
    public const string SourceSp2 = "A2";  // NetWeight, GrossWeight, ZeroTrack, TareWeight, NetWeightDosed, DeltaWeight
    public const string SourceSp3 = "A3";  // NetWeight, GrossWeight, ZeroTrack, TareWeight, NetWeightDosed, DeltaWeight
    public const string TriggerEdge = "TE";   //0:Rising, 1:Falling Trigger edge condition ()
    public const string TareTime = "TI";   /*0..3999999999*/
    public const string TareMode = "TM";   /*OFF; COARSE; INSTALL; NORMAL; Debug settings*/
    public const string TareVolatile = "TN";   /*Programming of fixed tare in volatile memory*/
    public const string TareWindow = "TW";   /*0-3999999999 Debug settings*/
    public const string TransmitDelay = "TD";   /*Minimum delay between a serial command is received until command is acted upon. 0..900000ms   SCOPE, 1..900000*/
    public const string TriggerLevel = "TL";   /*0..7 Trigger level (can be used in the expression to set trigger level) */
    public const string UpdateRate = "UR";   /*1CGS*/
    public const string InitZero = "ZI";   /*ZIZ Small range after zero reset*/
    public const string ZeroRange = "ZR";   /*1..833991708 Range for instant zero function button*/
    public const string ZeroTrack = "ZT";   /*OFF; MEDIUM; LIGHT; STRONG Debug settings*/

    //PELRILOR DispalySingle specific command strings
    public const string FeedSetpoint = "PL9"; // Desired weight change per revolution
    public const string FeedActual = "GF"; // Actual weight change per revolution
    /// <summary>
    /// Same code as GetDosed, so a reply to "GD" cannot be routed by code alone.
    /// </summary>
    public const string FeedRate = "GD"; // Dosing unit, Weight loss pr hour
    public const string GetMass = "GM"; // Mass value. PDO
    public const string LossInfo = "LI"; // Loss info; histogram data.
    public const string LossControl = "LS"; // On/off command for samplespattern transmission.
    public const string VolFreeze = "VF"; // Volumetric construction, freeze
    public const string AnalogSource = "AA";   // 1, 2, 0, 3, 4
    public const string AnalogHigh = "AH";   // -9999999…99999990
    public const string AnalogLow = "AL";   // -9999999…99999990
    public const string AnalogMode = "AM";   // Normal, Coarse, Install, fixed tare
  }
}
