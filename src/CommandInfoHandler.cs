using System;
using System.IO;
using System.Linq;

namespace HB_DisplaySingle
{
    /// <summary>
    /// Holds the command table (Commands.csv, one CommandInfo a row) and the device table
    /// (Devices.csv, one DeviceInfo a row: a command group that a device ID answers on an
    /// interface). Both ship beside the program, with a header row and a fixed separator.
    /// </summary>
    public class CommandInfoHandler
    {
        private const char m_Separator = ';';

        private CommandInfo[] m_CommandInfoList;
        private DeviceInfo[] m_DeviceInfoList;

        public CommandInfoHandler()
        {
            m_CommandInfoList = ReadTable("Commands.csv").Select(row => new CommandInfo(row)).ToArray();
            m_DeviceInfoList = ReadTable("Devices.csv").Select(row => new DeviceInfo(row)).ToArray();
        }

        private static string[][] ReadTable(string fileName)
        {
            return File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName))
                       .Skip(1)
                       .Where(line => line.Trim() != "")
                       .Select(line => line.Split(m_Separator))
                       .ToArray();
        }

        public CommandInfo[] GetCommandInfoList()
        {
            return m_CommandInfoList;
        }

        /// <summary>
        /// An ID that the device table does not hold gives an empty name.
        /// </summary>
        public string GetDeviceName(string id)
        {
            return m_DeviceInfoList.Where(info => info.ID == id).Select(info => info.CName).FirstOrDefault() ?? "";
        }

        public string[] GetFilteredCommandGroupList(HardwareType hardwareType, string id)
        {
            return m_DeviceInfoList.Where(info => (info.ID == id) && (info.Interface == hardwareType.ToString()))
                                   .Select(info => info.CmdGroup)
                                   .Distinct()
                                   .ToArray();
        }

        public CommandInfo[] GetFilteredCommandInfoList(HardwareType hardwareType, string id)
        {
            string[] commandGroups = GetFilteredCommandGroupList(hardwareType, id);
            return m_CommandInfoList.Where(info => commandGroups.Contains(info.CmdGroup)).ToArray();
        }

        public CommandInfo[] GetFilteredCommandInfoListForGroup(CommandInfo[] commandInfoList, string commandGroup)
        {
            return commandInfoList.Where(info => info.CmdGroup == commandGroup).ToArray();
        }
    }
}
