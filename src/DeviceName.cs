/*
 * Catalogue of device models as constant strings. Each group pairs one display name with one or
 * more four-character hexadecimal ID strings, the same form as the ID that the DeviceId command
 * returns. Within a group the IDs mostly share their first three characters and differ in the
 * last.
 */
namespace HB_DisplaySingle
{
  public struct DeviceName
  {
   //Should contain all defined devices. devicename, card name, description... (Each instrument pr. gui works)
   public const string PC6D_Name = "PC6D-Talsanex";
   /// <summary>
   /// Holds the same two character pairs as PC6D_ID below, in swapped order: 06 A2 against A2 06.
   /// </summary>
   public const string PC6D_ID_Tmp = "06A2";
   public const string PC6D_ID = "A206";

   /// <summary>
   /// Differs from PC6D_Name only by a suffix, so any check that looks for this shorter text as a
   /// prefix or substring also matches the longer name.
   /// </summary>
   public const string PC6DSt_Name = "PC6D";
    /// <summary>
    /// Has the same swapped-pair relation to PC6DSt_ID as the _Tmp string above has to PC6D_ID.
    /// </summary>
    public const string PC6DSt_ID_Tmp = "01A2";
    public const string PC6DSt_ID = "A201";

    /// <summary>
    /// IDs are kept as strings rather than numbers, so values such as 06A2 keep their leading zero
    /// and hex letters.
    /// </summary>
    public const string LDM64_Name = "LDM64";
    public const string LDM64_CHW_ID = "6410";
    public const string LDM64_FIL_ID = "6414";
    public const string LDM64_FIL16_ID = "6416";

    public const string LDM88_Name = "LDM88";
    public const string LDM88_CHW_ID = "8813";
    public const string LDM88_FIL_ID = "8814";
    public const string LDM88_16_FIL_ID = "8816";

    public const string WCN122_Name = "WCN122";
    public const string WCN122_CHW_ID = "1210";
    public const string WCN122_FIL_ID = "1214";

    public const string LDU68_Name = "LDU68";
    public const string LDU68_CHW_ID = "6810";

    public const string LDU69_Name = "LDU69";
    public const string LDU69_CHW_ID = "6910";

    public const string LDU78_Name = "LDU78";
    public const string LDU78_CHW_ID = "7813";
    public const string LDU78_FIL_ID = "7814";

    public const string LDU178_Name = "LDU178";
    public const string LDU178_CHW_ID = "1780";

    public const string LDU179_Name = "LDU179";
    public const string LDU179_CHW_ID = "1790";

    public const string LDU180_Name = "LDU180";
    public const string LDU180_CHW_ID = "1800";

    public const string LDU181_Name = "LDU181";
    public const string LDU181_CHW_ID = "1810";

    public const string DAS72_Name = "DAS72";
    public const string DAS72_CHW_ID = "7210";

    public const string DAD141_Name = "DAD141";
    public const string DAD141_CHW_ID = "1410";
    public const string DAD141_FIL_ID = "1414";
    /// <summary>
    /// Some groups carry extra IDs beyond CHW and FIL, and the suffix after FIL varies by group, as
    /// FIL16, FIL26 and FIL36.
    /// </summary>
    public const string DAD141_MAS_ID = "1415";
    public const string DAD141_FIL16_ID = "1416";

    public const string DAD142_Name = "DAD142";
    public const string DAD142_CHW_ID = "1420";
    public const string DAD142_FIL_ID = "1424";
    public const string DAD142_MAS_ID = "1425";
    public const string DAD142_FIL26_ID = "1426";

    public const string DAD143_Name = "DAD143";
    public const string DAD143_CHW_ID = "1430";
    public const string DAD143_FIL_ID = "1434";
    public const string DAD143_FIL36_ID = "1436";

    public const string LDB151_Name = "LDB151";
    public const string LDB151_CHW_ID = "1510";
    public const string LDB151_FIL_ID = "1514";
    public const string LDB151_FIL16_ID = "1516";

    public const string LDB152_Name = "LDB152";
    public const string LDB152_CHW_ID = "1520";
    public const string LDB152_FIL_ID = "1524";
    public const string LDB152_FIL26_ID = "1526";

    public const string QLC162_Name = "QLC162";
    public const string QLC162_CHW_ID = "1620";

    public const string DAP191_Name = "DAP191";
    public const string DAP191_CHW_ID = "1910";
  }
}
