/*
 * Declares data holders filled by position from string arrays, a static holder for the current
 * culture and its list separator, an exception type, and event-argument types for serial-port
 * events. Each array-built struct has a Length constant giving how many elements its constructor
 * reads. An array shorter than that throws IndexOutOfRangeException, and extra elements are
 * ignored.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.CompilerServices;

namespace HB_DisplaySingle
{
    public struct HardwareInfo
    {
        /// <summary>
        /// The constructor reads indices 0 to 7, one per field.
        /// </summary>
        public const int Length = 8;

        public string Trademark;
        public string Hardware;
        public string family;
        public string HwVariant;
        public string HwMajor;
        public string HwMinor;
        public string CPU;
        public string X1;

        public HardwareInfo(string[] HardwareInfoValues)
        {
            Trademark = HardwareInfoValues[0];
            Hardware = HardwareInfoValues[1];
            family = HardwareInfoValues[2];
            HwVariant = HardwareInfoValues[3];
            HwMajor = HardwareInfoValues[4];
            HwMinor = HardwareInfoValues[5];
            CPU = HardwareInfoValues[6];
            X1 = HardwareInfoValues[7];
        }
    }

    public struct CommandGroup
    {
        /// <summary>
        /// Name comes from index 0 and Color from index 1.
        /// </summary>
        public const int Length = 2;

        public string Name;
        public string Color;

        public CommandGroup(string[] commandGroupValues)
        {
            Name = commandGroupValues[0];
            Color = commandGroupValues[1];
        }
    }

    /// <summary>
    /// Serializable lets CommandInfo values go through .NET serialisers that require the attribute;
    /// every field is a string.
    /// </summary>
    [Serializable]
    public struct CommandInfo
    {
        /// <summary>
        /// The constructor reads indices 0 to 16; MinValue and MaxValue are not among them.
        /// </summary>
        public const int Length = 17;

        public string Name;
        public string CmdTxt;
        public string ShortDesc;
        public string Unit;
        public string CmdAccess;
        public string CmdAccessType;
        public string CmdGroup;
        public string Color;
        public string Protect;
        public string SaveCmd;
        public string TimeoutMS;
        public string COMCmd;
        public string COMStartStr;
        public string COMEndStr;
        public string CANopen;
        public string PROFIbus;
        public string MODbus;
        public string MinValue;
        public string MaxValue;

        public CommandInfo(string[] commandInfoValues)
        {
            Name = commandInfoValues[0];
            CmdTxt = commandInfoValues[1];
            ShortDesc = commandInfoValues[2];
            Unit = commandInfoValues[3];
            CmdAccess = commandInfoValues[4];
            CmdAccessType = commandInfoValues[5];
            CmdGroup = commandInfoValues[6];
            Color = commandInfoValues[7];
            Protect = commandInfoValues[8];
            SaveCmd = commandInfoValues[9];
            TimeoutMS = commandInfoValues[10];
            COMCmd = commandInfoValues[11];
            COMStartStr = commandInfoValues[12];
            COMEndStr = commandInfoValues[13];
            CANopen = commandInfoValues[14];
            PROFIbus = commandInfoValues[15];
            MODbus = commandInfoValues[16];

            // MinValue and MaxValue always start as "0" and can only be changed later through the
            // public fields.
            MinValue = "0";
            MaxValue = "0";
        }
    }

    public struct DeviceInfo
    {
        /// <summary>
        /// Fields map one to one onto indices 0 to 13, in declaration order.
        /// </summary>
        public const int Length = 14;

        public string Firmware;
        public string Family;
        public string Type;
        public string ID;
        public string IV;
        public string IVmajor;
        public string IVminor;
        public string Interface;
        public string CName;
        public string COMCmd;
        public string CmdGroup;
        public string Min;
        public string Max;
        public string Protect;

        public DeviceInfo(string[] deviceInfoValues)
        {
            Firmware = deviceInfoValues[0];
            Family = deviceInfoValues[1];
            Type = deviceInfoValues[2];
            ID = deviceInfoValues[3];
            IV = deviceInfoValues[4];
            IVmajor = deviceInfoValues[5];
            IVminor = deviceInfoValues[6];
            Interface = deviceInfoValues[7];
            CName = deviceInfoValues[8];
            COMCmd = deviceInfoValues[9];
            CmdGroup = deviceInfoValues[10];
            Min = deviceInfoValues[11];
            Max = deviceInfoValues[12];
            Protect = deviceInfoValues[13];
        }
    }

    public struct CanIndexInfo
    {
        public const int Length = 5;

        public string Index;
        public string SubIndex;
        public string Access;
        public string ComCmd;
        public string Describtion;

        /// <summary>
        /// Array order differs from field order: index 2 is Describtion, 3 Access and 4 ComCmd.
        /// </summary>
        public CanIndexInfo(string[] canIndexInfoValues)
        {
            Index = canIndexInfoValues[0];
            SubIndex = canIndexInfoValues[1];
            Describtion = canIndexInfoValues[2];
            Access = canIndexInfoValues[3];
            ComCmd = canIndexInfoValues[4];
        }
    }

    /// <summary>
    /// Both fields stay null until SetCurrentCulture runs.
    /// </summary>
    public static class SetCulture
    {
        public static string m_CultureSeparator;
        public static CultureInfo m_ThisCulture;

        /// <summary>
        /// Captures values at call time and does not follow later culture changes, so it must be
        /// called again after the culture changes.
        /// </summary>
        public static void SetCurrentCulture()
        {
            // ListSeparator comes from CultureInfo.CurrentCulture and the culture object from
            // Application.CurrentCulture, both for the calling thread.
            m_CultureSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            m_ThisCulture = Application.CurrentCulture;
        }
    }

    public class CommPortException : Exception
    {
        public CommPortException(string desc)
            : base(desc)
        {
        }
    }

    /// <summary>
    /// Carries either an error flag value or an exception, never both.
    /// </summary>
    public class SerialErrorEventArgs : EventArgs
    {
        private CommErrorFlags _EventType;
        public CommErrorFlags EventType
        {
            get { return _EventType; }
        }

        private Exception innerException = null;
        public Exception InnerException
        {
            get
            {
                return innerException;
            }
        }

        public SerialErrorEventArgs(CommErrorFlags eventType)
        {
            _EventType = eventType;
            innerException = null;
        }

        /// <summary>
        /// The exception form sets EventType to 0, so ToString then formats 0.
        /// </summary>
        public SerialErrorEventArgs(Exception InnerException)
        {
            _EventType = (CommErrorFlags)0;
            innerException = InnerException;
        }

        /// <summary>
        /// Format "G" writes the enum member name for the value, falling back to the number when no
        /// name matches.
        /// </summary>
        public override string ToString()
        {
            return "UART Error: " + Enum.Format(typeof(CommErrorFlags), EventType, "G");
        }
    }

    public class SerialPinChangedEventArgs : EventArgs
    {
        private SerialPinChanges _EventType;
        public SerialPinChanges EventType
        {
            get { return _EventType; }
        }

        public SerialPinChangedEventArgs(SerialPinChanges eventType)
        {
            _EventType = eventType;
        }

        public override string ToString()
        {
            return "Serial Pin Changed: " + Enum.Format(typeof(SerialPinChanges), EventType, "G");
        }
    }

    /// <summary>
    /// Wraps a SerialReceived value; its ToString uses the same "G" formatting.
    /// </summary>
    public class SerialReceivedEventArgs : EventArgs
    {
        private SerialReceived _EventType;
        public SerialReceived EventType
        {
            get { return _EventType; }
        }
        public SerialReceivedEventArgs(SerialReceived eventType)
        {
            _EventType = eventType;

        }
        public override string ToString()
        {
            return "Serial Received Event: " + Enum.Format(typeof(SerialReceived), EventType, "G");
        }
    }
}
