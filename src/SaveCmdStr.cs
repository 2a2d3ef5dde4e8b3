/*
 * Two-letter save and write commands, in the same short form as the CmdStr commands.
 */
namespace HB_DisplaySingle
{
  public struct SaveCmdStr
  {
    public const string AnalogSave = "AS";
    public const string CalibrationSave = "CS";
    public const string FactorySave = "FS";
    public const string SaveDosed = "SD";
    public const string SaveFlow = "SL";
    public const string SaveSetpoint = "SS";
    public const string WriteParameters = "WP";
  }
}
