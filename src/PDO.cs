namespace HB_DisplaySingle
{
  /// <summary>
  /// Base identifiers spaced 0x100 apart, one per PDO number.
  /// </summary>
  public struct PDO
  {
    //PDOs are defined by 32 bit, one bit per 16 bit input command
    public const int PDO1 = 0x200;
    public const int PDO2 = 0x300;
    public const int PDO3 = 0x400;
    public const int PDO4 = 0x500;
  }
}
