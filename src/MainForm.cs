/*
 * Runs a single-reading weight display window. At start it loads a saved configuration if its data
 * folder exists, then a one-shot timer either reopens the saved device or opens the device
 * selector. Once a device is open, a repeating timer reads the chosen weight command and writes
 * the formatted value into the large label, with an interval set from the device's sample rate. A
 * shared lock keeps that read and the tare write apart, and an auto-reset event lets the device
 * selector wait for a reading in progress. Configuration is saved after a successful device choice
 * and on closing, and a background worker opens a port and returns its result through public
 * fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Threading;

namespace HB_DisplaySingle
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Appended to the window title by the constructor.
        /// </summary>
        private const string m_Version = "1.2.0.0";

        DeviceManager m_DeviceManager = null;
        public ConfigurationInfo m_ConfigurationInfo;
        /// <summary>
        /// Gates every load and save of the configuration; false when the data folder is absent,
        /// for example on read-only media.
        /// </summary>
        bool m_DataFilePatchExists = false;
        string m_DataFileFolder;
        public Device m_Device = null;

        /// <summary>
        /// Locked both around the timer's read and around the tare write, so the two device
        /// commands are never interleaved.
        /// </summary>
        private Object ReadWriteCommandLock;
        /// <summary>
        /// Set only by the weight type combo box handler and sent on every readings tick; it stays
        /// null until that handler first runs.
        /// </summary>
        private string m_CurrentDisplayCommand;
        /// <summary>
        /// Reset at the start of each readings tick and set at its end, so DeviceSelectorOpen can
        /// wait until a reading has finished.
        /// </summary>
        private AutoResetEvent m_ReadingDataInTimerDone;
        /// <summary>
        /// Written only by the worker's completed handler, together with m_WorkIsDone.
        /// </summary>
        public DeviceResult m_OpenPortWorkerResult;

        /// <summary>
        /// Set back to true on both the success and the failure path of the completed handler.
        /// </summary>
        public bool m_WorkIsDone = true;   // true when doWorker not working, far on start

        public MainForm()
        {
            InitializeComponent();

            // The title becomes the designer text, two spaces, "version" and the version constant.
            this.Text = this.Text + "  version " + m_Version;

            // On success m_DataFileFolder holds the folder path with a trailing backslash;
            // otherwise it is empty and nothing is loaded or saved.
            m_DataFilePatchExists = CheckDataFilePathExists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Quadevan & Zaltero\\PELRILOR Display Single");

            SetCulture.SetCurrentCulture();
            // The en-US culture makes float parsing and "F" formatting of readings use a dot as
            // the decimal separator.
            System.Windows.Forms.Application.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

            // Defaults are written first so that they remain in effect when there is no file or it
            // cannot be read.
            InitConfigurationData();
            m_DeviceManager = new DeviceManager(this);
            if (m_DataFilePatchExists)  // no configuration on readonly media
            {
                LoadConfiguration();
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The lock and the event are created here, before the one-shot timer starts, because
            // every tick handler and DeviceSelectorOpen depend on them.
            ReadWriteCommandLock = new Object();
            // Created unset, so a DeviceSelectorOpen call before any readings tick waits the full
            // second.
            m_ReadingDataInTimerDone = new AutoResetEvent(false);

            // Index 1 fires the size handler, so the labels open at 94 point instead of the
            // designer's 72.
            DisplaySizeComboBox.SelectedIndex = 1;
            // Changing the index from -1 to 0 fires the weight type handler, which sets the first
            // display command before any reading tick.
            WeightTypeCompoBox.SelectedIndex = 0;

            // The designer sets no interval, so the default 100 ms applies and the first tick
            // comes after the form has loaded.
            StartDeviceSelectorTimer.Start();
        }

        /// <summary>
        /// Records the folder as a side effect, so m_DataFileFolder and the returned flag always
        /// agree.
        /// </summary>
        bool CheckDataFilePathExists(string checkPath)  // assumes argument is valid, checks only if exists
        {
            if (Directory.Exists(checkPath))
            {
                m_DataFileFolder = checkPath + "\\";
                return true;
            }
            else
            {
                m_DataFileFolder = "";
                return false;
            }
        }

        /// <summary>
        /// Slows the 200 ms polling for slow devices: below 7 samples per second it becomes 1000
        /// ms, from 7 up to below 15 it becomes 500 ms, and at 15 or more it is 200 ms again. Any
        /// error keeps the current interval.
        /// </summary>
        private void SetReadingsTimerInterval()
        {
            try
            {
                // Any exception, including one from a null m_Device, is swallowed and the interval
                // stays as it was.
                float speed = m_Device.GetSamplesPrSecond();
                if (speed < 15.0f)
                {
                    if (speed < 7.0f)
                        ShowReadingsTimer.Interval = 1000;
                    else
                        ShowReadingsTimer.Interval = 500;
                }
                else ShowReadingsTimer.Interval = 200;
            }
            catch
            {
                ;
            }
        }

        void InitConfigurationData()
        {
            ConfigurationData.configurationInfo.portInfo = new PortInfo();
            ConfigurationData.configurationInfo.portInfo.hardwareType = HardwareType.LanBus;
            ConfigurationData.configurationInfo.portInfo.hardwareTypeStr = "Serial LAN";
            ConfigurationData.configurationInfo.portInfo.comPort = "";
            ConfigurationData.configurationInfo.portInfo.comBaudRate = 115200;
            ConfigurationData.configurationInfo.portInfo.ipPortStr = "23";
            ConfigurationData.configurationInfo.portInfo.ipAddressStr = "192.168.0.100";
            ConfigurationData.configurationInfo.deviceConnected = false;

            // Index 1 is shown as "kg" by SetUnits.
            ConfigurationData.configurationInfo.unitIndex = 1;
        }

        private void InitWeightTypeCompoBox()
        {
            // Clearing makes the selected index -1; the handler ignores that, and the later
            // assignment to 0 selects Net and its command again.
            WeightTypeCompoBox.Items.Clear();
            // The third entry is offered only when CheckValidGAViewDevice accepts the current
            // device, so m_Device must already be open.
            if (CheckValidGAViewDevice())
            {
                object[] items = new Object[] { " Net", " Gross", " Average" };
                WeightTypeCompoBox.Items.AddRange(items);
            }
            else
            {
                object[] items = new Object[] { " Net", " Gross" };
                WeightTypeCompoBox.Items.AddRange(items);
            }

            WeightTypeCompoBox.SelectedIndex = 0;
        }

        public void SaveConfiguration()
        {
                try
                {
                    // An empty folder means the data folder did not exist, and nothing is written.
                    if (m_DataFileFolder != "")
                    {
                        IFormatter formatter = new BinaryFormatter();
                        // FileMode.Create overwrites any earlier file; if the Config subfolder is
                        // missing, the exception leads to the error message.
                        using (Stream output = new FileStream(m_DataFileFolder + "Config\\ConfigurationInfo.con", FileMode.Create))
                        {
                            // The current shared configuration is copied into the field first, so
                            // the field matches what is written.
                            m_ConfigurationInfo = ConfigurationData.configurationInfo;
                            formatter.Serialize(output, m_ConfigurationInfo);
                            output.Close();
                        }
                    }
                }
                catch
                {
                    MsgBox.Show("Error writing configuration");
                }
        }

        private void LoadConfiguration()
        {
            try
            {
                // A missing file, like a missing folder, leaves the defaults in place.
                if ((m_DataFileFolder != "") && (File.Exists(m_DataFileFolder + "Config\\ConfigurationInfo.con")))
                {
                    IFormatter formatter = new BinaryFormatter();
                    // The binder rejects unexpected types, and the resulting exception is
                    // swallowed by the inner catch.
                    formatter.Binder = new ConfigurationBinder();
                    Stream input = new FileStream(m_DataFileFolder + "Config\\ConfigurationInfo.con", FileMode.Open);
                    // An empty file is skipped instead of being deserialized.
                    if (input.Length > 0)
                    {
                        try
                        {
                            m_ConfigurationInfo = (ConfigurationInfo)formatter.Deserialize(input);
                            // The shared configuration is replaced only after Deserialize and the
                            // cast both succeed; any failure leaves the defaults untouched.
                            ConfigurationData.configurationInfo = m_ConfigurationInfo;
                        }
                        catch
                        {
                            ;
                        }
                    }
                    input.Close();
                }
            }
            catch
            {
                ;
            }
        }

        private sealed class ConfigurationBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The name is resolved with its assembly; a name that does not resolve gives null
                // and is rejected like a disallowed type.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if ((type == null) || !IsAllowed(type))
                    throw new SerializationException("Unexpected type in configuration file");
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays are unwrapped down to their element type, so an int[][] is judged as int.
                while (type.IsArray)
                    type = type.GetElementType();
                // Accepted are types from the assembly that defines ConfigurationInfo, primitives,
                // enums, string, decimal, DateTime and any type in System.Collections.Generic.
                return (type.Assembly == typeof(ConfigurationInfo).Assembly) || type.IsPrimitive || type.IsEnum ||
                       (type == typeof(string)) || (type == typeof(decimal)) || (type == typeof(DateTime)) ||
                       (type.Namespace == "System.Collections.Generic");
            }
        }

        /// <summary>
        /// Only tare and weight type are toggled; the Device and Exit buttons stay usable so the
        /// user can always reconnect or quit.
        /// </summary>
        public void EnableButtons(bool enable)
        {
            TaringButton.Enabled = enable;
            WeightTypeLabel.Enabled = enable;
            WeightTypeCompoBox.Enabled = enable;
        }

        public void SetUnits(int unitsIndex)
        {
            // Each text is two characters wide, so "g " and "t " take the same space as "kg";
            // index 3 and unknown values keep the current text.
            switch (unitsIndex)
            {
                case 0: UnitsLabel.Text = "g "; break;
                case 1: UnitsLabel.Text = "kg"; break;
                case 2: UnitsLabel.Text = "t "; break;
                case 3: break;
                default:
                    break;
            }
        }

        private bool OpenConnectedDevice()
        {
            try
            {
                // m_Device is cleared first, so after a failed or throwing attempt the timer sees
                // null and skips reading.
                m_Device = null;
                // Only DeviceCreated counts as success; every other result and any exception give
                // false.
                return (m_DeviceManager.CreateDevice(ConfigurationData.configurationInfo.portInfo, false, out m_Device) ==
                         DeviceResult.DeviceCreated);
            }
            catch
            {
                ;
            }
            return false;
        }

        public void DeviceSelectorOpen()
        {
            DeviceSelector deviceSelector = null;

            try
            {
                // Waits up to one second for a reading in progress before the timer is stopped and
                // the modal dialog opens.
                m_ReadingDataInTimerDone.WaitOne(1000);
                ShowReadingsTimer.Stop();
                deviceSelector = new DeviceSelector(m_DeviceManager);
                DialogResult result = deviceSelector.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The dialog's configuration replaces the shared one before the old device is
                    // removed and the new one is opened from it.
                    ConfigurationData.configurationInfo = deviceSelector.GetConfigurationInfo();

                    if (m_Device != null)
                    {
                        // The old device is removed before the new one is created, so only one
                        // device is held at a time.
                        m_DeviceManager.RemoveDevice(m_Device);
                    }

                    if (OpenConnectedDevice() == true)
                    {
                        SetReadingsTimerInterval();
                        // Called only after a successful open, because the weight type list
                        // queries the new device's id.
                        InitWeightTypeCompoBox();
                        EnableButtons(true);
                        SetUnits(ConfigurationData.configurationInfo.unitIndex);
                        if (m_DataFilePatchExists)
                        {
                            // Saving here keeps a successful choice even if the program later ends
                            // without closing normally.
                            SaveConfiguration();
                        }
                        MsgBox.Show("\r\nConnected to: " + m_Device.GetDeviceName() + "   Id: " + m_Device.GetDeviceId());
                    }
                    else
                    {
                        EnableButtons(false);

                         MsgBox.Show( "\r\nCould not connect to current device!");
                        // Clearing the flag makes the next start open the device selector instead
                        // of retrying this configuration.
                        ConfigurationData.configurationInfo.deviceConnected = false;
                        // leaves connection selection for retrial
                    }
                }
                else
                {
                    ;
                    // user closed Device Window without choosing new device, does not change old device config.
                }
                deviceSelector.Dispose();
                deviceSelector = null;

                // Restarts readings for both outcomes and for a cancelled dialog, which keeps the
                // old device and configuration.
                ShowReadingsTimer.Start();
            }
            catch
            {
                if (deviceSelector != null)
                    deviceSelector.Dispose();
                deviceSelector = null;

                MsgBox.Show("\r\nError leaving Device Selector");
            }
        }

        private void StartDeviceSelectorTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so it fires only once per start.
            StartDeviceSelectorTimer.Stop();
            try
            {
                if (ConfigurationData.configurationInfo.deviceConnected)
                {
                    // Shown while the saved device opens; if it fails, the text becomes an error.
                    NetWeightLabel.Text = " OPENING";

                    if (OpenConnectedDevice() == true)
                    {
                        SetReadingsTimerInterval();
                        EnableButtons(true);
                        SetUnits(ConfigurationData.configurationInfo.unitIndex);
                        InitWeightTypeCompoBox();
                    }
                    else
                    {
                        NetWeightLabel.Text = "   ERROR";
                        ConfigurationData.configurationInfo.deviceConnected = false;
                        EnableButtons(false);
                        // The selector is opened at once so the user can pick another device
                        // without restarting.
                        DeviceSelectorOpen();
                    }
                }
                else
                {
                    DeviceSelectorOpen();
                }
                // A failed attempt inside DeviceSelectorOpen already restarted the timer, so it is
                // started again on top of that.
                ShowReadingsTimer.Start();
            }
            catch
            {
                ;
            }
        }

        private bool CheckValidGAViewDevice()
        {
            String id = m_Device.GetDeviceId();

            // Device "7210" is accepted only when its version number is at least 439; the other
            // listed ids are accepted at any version.
            if (((id == "7210") && (m_Device.GetDeviceVersionInt() >= 439)) ||
                (id == "6810") || (id == "6410") || (id == "8813") || (id == "7813") || (id == "A201") ||
                (id == "1790") || (id == "1800") || (id == "1510") || (id == "1410") || (id == "1420") || (id == "1210"))
                return true;
            else
                return false;
        }

        private bool ReadSingleCommandToLabel(string cmdStr, Label label)
        {
            string readStr;
            DeviceResult deviceResult;
            bool result = false;

            try
            {
                deviceResult = m_Device.ReadCommandValue(cmdStr, out readStr);
                // The result is true for any answer other than "ERR", even one that is not a
                // number; that answer is shown unchanged.
                if ((deviceResult == DeviceResult.Ok) && (readStr != "ERR"))
                {
                    result = true;
                    float val;
                    if( float.TryParse(readStr, out val))
                    {
                        // Right-aligned in eight characters with the device's decimal places:
                        // "12.5" with two decimals becomes "   12.50".
                        label.Text = string.Format("{0,8}", val.ToString("F" + m_Device.GetDecimalPoint()));
                    }
                    else
                    {
                        label.Text = string.Format("{0,8}", readStr);
                    }
                }
                else
                {
                    label.Text = string.Format("{0,8}", "   ERROR");
                }
            }
            catch
            {
                // An exception leaves the label's previous text and returns false.
                ;
            }
            return result;
        }

        private Boolean WriteCommandToDevice(string cmdStr)
        {
            bool result = false;
            try
            {
                // True only when the device answers Ok; an exception also gives false.
                result = (m_Device.WriteCommand(cmdStr) == DeviceResult.Ok);
            }
            catch
            {
                ;
            }
            return result;
        }

        private void ShowReadingsTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Pending messages are handled before the reset, so a queued Tare click runs
                // before this reading starts.
                Application.DoEvents();   // for taring button anyway, force execute to end
                m_ReadingDataInTimerDone.Reset();   // signal to Tare btn click, no timer          
                // Stopped during the read so a slow device cannot cause overlapping ticks; it is
                // restarted afterwards.
                ShowReadingsTimer.Stop();

                if (m_Device != null)
                {
                    lock (ReadWriteCommandLock)
                    {
                        ReadSingleCommandToLabel(m_CurrentDisplayCommand, NetWeightLabel);
                    }
                }
                ShowReadingsTimer.Start();
             }
            catch
            {
                ;
            }
            // Set after the catch, so DeviceSelectorOpen is released even when the read throws.
            m_ReadingDataInTimerDone.Set();
        }

        private void DisplaySizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (DisplaySizeComboBox.SelectedIndex)
            {
                // Indexes 0, 1 and 2 give 72, 94 and 120 point; all three labels share the size so
                // the row stays even.
                case 0:
                    NetWeightLabelLabel.Font = new System.Drawing.Font("Lucida Console", 72, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    NetWeightLabel.Font = new System.Drawing.Font("Lucida Console", 72, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    UnitsLabel.Font = new System.Drawing.Font("Lucida Console", 72, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    break;
                case 1:
                    NetWeightLabelLabel.Font = new System.Drawing.Font("Lucida Console", 94, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    NetWeightLabel.Font = new System.Drawing.Font("Lucida Console", 94, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    UnitsLabel.Font = new System.Drawing.Font("Lucida Console", 94, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    break;
                case 2:
                    NetWeightLabelLabel.Font = new System.Drawing.Font("Lucida Console", 120, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    NetWeightLabel.Font = new System.Drawing.Font("Lucida Console", 120, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    UnitsLabel.Font = new System.Drawing.Font("Lucida Console", 120, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    break;
                default:
                    break;
            }
        }

        private void WeightTypeCompoBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (WeightTypeCompoBox.SelectedIndex)
            {
                // The letter goes to the left-hand label and the command is used by the next
                // readings tick; -1 after clearing the list changes nothing.
                case 0: NetWeightLabelLabel.Text = "N"; m_CurrentDisplayCommand = "GN"; break;
                case 1: NetWeightLabelLabel.Text = "G"; m_CurrentDisplayCommand = "GG"; break;
                case 2: NetWeightLabelLabel.Text = "A"; m_CurrentDisplayCommand = "GA"; break;
                default:
                    break;
            }
        }

        private void TaringButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The same lock as the timer read, so the tare write waits for any reading holding
                // it.
                lock (ReadWriteCommandLock)            // avoid read while writing command
                { 
                    // A failed write or an exception inside WriteCommandToDevice both lead to the
                    // message.
                    if( ! WriteCommandToDevice( "ST" ) )
                        MsgBox.Show( "\r\nError setting tare!\r\nAre you sure weight is stable?" );
                }
            }
            finally
            {                
            }
        }

        private void DeviceSelectionButton_Click(object sender, EventArgs e)
        {
            DeviceSelectorOpen();
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Errors are swallowed so that closing is never blocked.
            try
            {
                if (m_Device != null)
                {
                    // The device is removed before saving, and saving covers settings changed
                    // since the last device choice.
                    m_DeviceManager.RemoveDevice(m_Device);
                }

                if (m_DataFilePatchExists)  // no configuration on readonly media
                {
                    SaveConfiguration();
                }
            }
            catch
            {
                ;
            }
        }

        public void OpenPortBackground_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The port opens only after the delay; the result becomes the worker's result.
                Thread.Sleep(1500); // time for progress bar form to show
                e.Result = ((ComPortInterface)e.Argument).OpenPort();           // main open port command
            }
            catch
            {
                // An exception leaves e.Result null, which the completed handler turns into
                // NoDeviceInterface.
                ;
            }
        }

        public void OpenPortBackground_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Unboxing a null result throws, so a failed open ends up in the catch below.
                m_OpenPortWorkerResult = (DeviceResult)e.Result;
                m_WorkIsDone = true;
            }
            catch
            {
                m_OpenPortWorkerResult = DeviceResult.NoDeviceInterface;
                m_WorkIsDone = true;
            }
        }
    }
}
