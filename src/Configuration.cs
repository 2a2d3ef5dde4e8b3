/*
 * Serializable settings records, three of which start with a readFromFile flag, plus a static
 * holder for the connection state that the whole process shares.
 */
using System;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;


namespace HB_DisplaySingle
{
  /// <summary>
  /// Marked Serializable, so adding, removing or renaming fields changes the stored shape, and
  /// files written before may no longer load into it.
  /// </summary>
  [Serializable]
  public struct ConfigurationDataBuffer  // Config.bin file
  { public bool readFromFile;   //2020

    public bool useLargeFont;
    public bool useThinLines;
    public bool useDots;
    public bool useAutoScaleY;
    public float yMin;
    public float yMax;

    public bool useNetWeight;
    public bool usePopUps;
    public int samplePageLengthIndex;
    public int samplePagesIndex;
    public int sampleEveryIndex;
    public int samplesPrPageIndex;
    public bool useLongTimeRec;
    public bool useWaitTrigger;
    public bool waitTriggerReset;
    public int useTrigEdgeRisingIndex;
    public uint triggerIncrements;
    public bool useAvAutoScaleX;

    public int samplePageLengthIndexAver;
    public int samplePageLengthIndexDose;
    public int samplePageLengthIndexFilter;
    public int samplePageLengthIndexMass;
    public int samplePagesIndexMass;

    public bool useLogWhenChanged;
  }

  [Serializable]
  public struct StorageSettingsInfo  // XStorageSettingsInfo.bin file
  {
    public bool readFromFile;
    /// <summary>
    /// Held as a string, so a separator of more than one character is possible.
    /// </summary>
    public string seperator;
    public uint numberOfElements;
    public bool addDateTimeToFileName;
    public string shortFileName;
    public bool autoSaveAfterRecord;
  }

  [Serializable]
  public struct GeneralSettingsInfo  // XGeneralSettingsInfo.bin file
  {
    public bool readFromFile;
    public bool notWritWarn;
    public bool notSavedWarn;
    public bool remScopeSets;

    public string displayUnits;
  }

  [Serializable]
  public struct ConfigurationInfo
  {
    /// <summary>
    /// Embedded by value, so assigning portInfo copies all of its fields at once.
    /// </summary>
    public PortInfo portInfo;
    public bool deviceConnected;
    public int unitIndex;
  }

  public struct Protect  // Get = 0 to 23
  {
    public const string Std = "Std";    // 132*8 + 32*8 = 1312.
    public const string Tac = "Tac";    // 136*8 + 32*8 = 1344.
    public const string HBI = "HBI";    // 153*8 + 36*8 = 1512.
  }

  /// <summary>
  /// configurationInfo is a struct field, so reading it into a local gives a separate copy. Change
  /// its members through ConfigurationData.configurationInfo directly to affect the shared value.
  /// </summary>
  public static class ConfigurationData
  { 
    public static ConfigurationInfo configurationInfo;
  };

}
