using System.Threading;
using System.Windows.Forms;

namespace HB_DisplaySingle
{
    /// <summary>
    /// Opens the link that a PortInfo describes and creates the Device on it. The port is opened by
    /// the main form's OpenPortBackground worker while the window keeps painting.
    /// </summary>
    public class DeviceManager
    {
        private const int m_OpenPortPollTime = 10;

        private MainForm m_MainForm;
        private CommandInfoHandler m_CommandInfoHandler;

        public DeviceManager(MainForm mainForm)
        {
            m_MainForm = mainForm;
            m_CommandInfoHandler = new CommandInfoHandler();
        }

        /// <summary>
        /// Returns DeviceCreated with the device, the open's result when the port did not open, or
        /// NoDevice when no listed device answers; on failure the port is closed again.
        /// </summary>
        public DeviceResult CreateDevice(PortInfo portInfo, bool initSystem80Com, out Device device)
        {
            device = null;
            ComPortInterface deviceInterface = new ComPortInterface(portInfo);

            m_MainForm.m_WorkIsDone = false;
            m_MainForm.OpenPortBackground.RunWorkerAsync(deviceInterface);
            while (!m_MainForm.m_WorkIsDone)
            {
                Application.DoEvents();
                Thread.Sleep(m_OpenPortPollTime);
            }
            if (m_MainForm.m_OpenPortWorkerResult != DeviceResult.Ok)
            {
                return m_MainForm.m_OpenPortWorkerResult;
            }

            Device newDevice = new Device(portInfo, m_CommandInfoHandler, deviceInterface);
            if (!newDevice.InitDevice(initSystem80Com))
            {
                deviceInterface.ClosePort();
                return DeviceResult.NoDevice;
            }

            device = newDevice;
            return DeviceResult.DeviceCreated;
        }

        public void RemoveDevice(Device device)
        {
            device.ExitDevice();
            device.GetDeviceInterface().ClosePort();
        }
    }
}
