/*
 * Runs a dialog where the user picks a serial COM port or a LAN endpoint, a baud rate or TCP port,
 * a device sub-address and a weight unit, then test-connects before accepting. The constructor
 * fills the choice lists and preselects the hardware type from the stored configuration. That
 * selection fires HardwareTypeComboBox_SelectedIndexChanged, which rebuilds the port, baud-rate
 * and address controls; their own change handlers write each choice into m_PortInfo. The Select
 * Device button checks LAN input, asks the DeviceManager to create a device, and on success
 * assigns m_PortInfo to the configuration's portInfo and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace HB_DisplaySingle
{
    public partial class DeviceSelector : Form
    {
        /// <summary>
        /// Default TCP port shown in the LAN port box until the user enters another.
        /// </summary>
        const int m_LanbusPort = 23;
        /// <summary>
        /// Display strings double as keys: InitHardwareTypeComboBox matches the stored
        /// hardwareTypeStr against them to restore the last choice.
        /// </summary>
        const string m_SerialCOMStr = "Serial COM";
        const string m_SerialLANStr = "Serial LAN";
        
        /// <summary>
        /// m_HardwareTypeStr and m_HardwareTypes are parallel arrays, so a combo index maps
        /// straight to a HardwareType; their orders must stay in step.
        /// </summary>
        private object[] m_HardwareTypeStr;
        private HardwareType[] m_HardwareTypes;
        private string[] m_COMPortsStr;
        private object[] m_COMBaudrates;
        private string m_LanDefaultPortNumber;
        /// <summary>
        /// Working port settings that the combo handlers fill in; committed to m_ConfigurationInfo
        /// only after a successful connection test.
        /// </summary>
        private PortInfo m_PortInfo;
        private DeviceManager m_Devicemanager;
        private ConfigurationInfo m_ConfigurationInfo;
        /// <summary>
        /// Created in code and overlaid on BaudRateComboBox; shown instead of it in LAN mode.
        /// </summary>
        private System.Windows.Forms.TextBox IpPortNumberTextBox;
        /// <summary>
        /// Created in code and overlaid on PortBusComboBox; shown instead of it in LAN mode.
        /// </summary>
        private System.Windows.Forms.TextBox IpAddressTextBox;
        private System.Drawing.Color m_DefaultStatusColor;

        public DeviceSelector(DeviceManager deviceManager)
        {
            m_Devicemanager = deviceManager;
            m_ConfigurationInfo = ConfigurationData.configurationInfo;
            m_LanDefaultPortNumber = m_LanbusPort.ToString();
            m_PortInfo = m_ConfigurationInfo.portInfo;
            InitializeComponent();
            // Forces en-US so int.Parse and number formatting of ports and baud rates behave the
            // same on every machine.
            System.Windows.Forms.Application.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            m_DefaultStatusColor = SelectDeviceTextBox.BackColor;
            // The IP text boxes, port list and baud list must exist before
            // InitHardwareTypeComboBox, because selecting a hardware type fires the handler that
            // shows, hides and fills them.
            InitIpPortNumberTextBox();
            InitIpAddressTextBox();
            InitHardwareTypeLists();
            InitPortLists();
            InitBaudRateLists();
            InitHardwareTypeComboBox();
            // Fires SetUnitsComboBox_SelectedIndexChanged, writing the same value back; unitIndex
            // must be -1 or 0..2, or the assignment throws.
            SetUnitsComboBox.SelectedIndex = ConfigurationData.configurationInfo.unitIndex;
            UpdateStatusDisplay("Select device interface.", System.Drawing.Color.Yellow);
        }

        /// <summary>
        /// portInfo in the returned object changes only after a successful test, but unitIndex is
        /// updated as soon as the units combo changes, even if the dialog is later cancelled.
        /// </summary>
        public ConfigurationInfo GetConfigurationInfo()
        {
            return m_ConfigurationInfo;
        }

        private void UpdateStatusDisplay(string status, System.Drawing.Color color)
        {
            this.SelectDeviceTextBox.Text = status;
            this.SelectDeviceTextBox.BackColor = color;
            // Update and Refresh repaint at once, so the "WAIT" message appears before the
            // blocking CreateDevice call in the click handler.
            this.SelectDeviceTextBox.Update();
            this.SelectDeviceTextBox.Refresh();
        }

        private void InitIpAddressTextBox()
        {
            this.IpAddressTextBox = new System.Windows.Forms.TextBox();
            this.Controls.Add(this.IpAddressTextBox);
            this.IpAddressTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Same location and size as the port combo, so toggling Visible swaps one for the
            // other in place.
            this.IpAddressTextBox.Location = this.PortBusComboBox.Location;
            this.IpAddressTextBox.Name = "IpAddressTextBox";
            this.IpAddressTextBox.Size = this.PortBusComboBox.Size;
            this.IpAddressTextBox.TabIndex = 6;
            this.IpAddressTextBox.Text = m_ConfigurationInfo.portInfo.ipAddressStr;
            this.IpAddressTextBox.Visible = false;
        }

        private void InitIpPortNumberTextBox()
        {
            this.IpPortNumberTextBox = new System.Windows.Forms.TextBox();
            this.Controls.Add(this.IpPortNumberTextBox);
            this.IpPortNumberTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IpPortNumberTextBox.Location = this.BaudRateComboBox.Location;
            this.IpPortNumberTextBox.Name = "IpPortNumberTextBox";
            this.IpPortNumberTextBox.Size = this.BaudRateComboBox.Size;
            this.IpPortNumberTextBox.TabIndex = 2;
            this.IpPortNumberTextBox.Text = m_LanDefaultPortNumber;
            this.IpPortNumberTextBox.Visible = false;
        }

        private void InitHardwareTypeLists()
        {
            m_HardwareTypeStr = new object[] { m_SerialCOMStr, m_SerialLANStr };
            m_HardwareTypes = new HardwareType[] { HardwareType.ComPort, HardwareType.LanBus };
        }

        private void InitPortLists()
        {
            // Any failure outside the inner handlers still leaves m_COMPortsStr as an empty array,
            // which the COM mode treats as "no ports".
            try
            {
                m_COMPortsStr = new string[0];
                string[] portNames;
                try
                {
                    portNames = SerialPort.GetPortNames();
                }
                catch
                {
                    portNames = new string[0];
                }

                if (portNames.Length > 0)
                {
                    try
                    {
                        // Sorts by the number after "COM", so COM10, COM3, COM1 becomes COM1,
                        // COM3, COM10 rather than the string order COM1, COM10, COM3. ToArray
                        // forces the lazy sort inside the try, so a name that is not "COM" plus
                        // digits makes Convert throw and the unsorted list is used.
                        m_COMPortsStr = portNames.OrderBy(port => Convert.ToInt32(port.Replace("COM", string.Empty))).ToArray();
                    }
                    catch
                    {
                        m_COMPortsStr = portNames;
                    }
                }
            }
            catch
            {
                MsgBox.Show("Error in InitPortLists");
            }
        }

        private void InitBaudRateLists()
        {
            // Boxed ints so AddRange can take them directly; index 4 (115200) is the fallback
            // choice in InitBaudRateComboBox.
            m_COMBaudrates = new object[] { 9600, 19200, 38400, 57600, 115200, 230400, 460800 };
        }

        private void InitHardwareTypeComboBox()
        {
            // After Clear the index is -1, so the assignment below always changes it and always
            // fires the handler that builds the rest of the form.
            this.HardwareTypeComboBox.Items.Clear();
            this.HardwareTypeComboBox.Items.AddRange(m_HardwareTypeStr);

            if (this.HardwareTypeComboBox.Items.Contains(m_ConfigurationInfo.portInfo.hardwareTypeStr))
            {
                this.HardwareTypeComboBox.SelectedIndex = HardwareTypeComboBox.Items.IndexOf(m_ConfigurationInfo.portInfo.hardwareTypeStr);
            }
            else
            {
                this.HardwareTypeComboBox.SelectedIndex = 0;
            }
        }

        private void InitCOMPortComboBox(HardwareType hardwareType)
        {
            this.PortBusComboBox.Items.Clear();
            this.SelectDeviceAddButton.Visible = true;
            // Tag is set before any SelectedIndex assignment so the change handler, which reads
            // Tag, sees the new mode.
            this.PortBusComboBox.Tag = hardwareType;

            switch (hardwareType)
            {
                case HardwareType.ComPort:
                    this.SelectDevicePortBusLabel.Text = "COM Port:";
                    this.PortBusComboBox.Visible = true;
                    this.IpAddressTextBox.Visible = false;
                    this.IpPortNumberTextBox.Visible = false;
                    // With no COM ports, the combo is disabled and the Select Device button is
                    // hidden below, so no connection can be attempted.
                    this.PortBusComboBox.Enabled = m_COMPortsStr.Count() > 0;
                    this.PortBusComboBox.Visible = true;

                    if (this.PortBusComboBox.Enabled)
                    {
                        // Items are added in m_COMPortsStr order, which
                        // PortBusComboBox_SelectedIndexChanged relies on when it indexes that
                        // array.
                        this.PortBusComboBox.Items.AddRange(m_COMPortsStr);

                        if (PortBusComboBox.Items.Contains(m_ConfigurationInfo.portInfo.comPort))
                        {
                            PortBusComboBox.SelectedIndex = PortBusComboBox.Items.IndexOf(m_ConfigurationInfo.portInfo.comPort);
                        }
                        else
                        {
                            PortBusComboBox.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        SelectDeviceAddButton.Visible = false;
                    }
                    break;
                // The Select Device button was made visible above, so switching here from a COM
                // mode with no ports shows it again.
                case HardwareType.LanBus:
                    this.SelectDevicePortBusLabel.Text = "IP Address:";
                    this.PortBusComboBox.Enabled = false;
                    this.PortBusComboBox.Visible = false;
                    this.IpAddressTextBox.Enabled = true;
                    this.IpAddressTextBox.Visible = true;
                    break;
            }
        }

        private void InitBaudRateComboBox(HardwareType hardwareType)
        {
            this.BaudRateComboBox.Items.Clear();
            this.BaudRateComboBox.Tag = hardwareType;

            switch (hardwareType)
            {
                // The IP port box is not hidden here; InitCOMPortComboBox, called just before,
                // hides both IP boxes in COM mode.
                case HardwareType.ComPort:
                    this.SelectDeviceBaudRateLabel.Text = "Baud Rate:";
                    this.BaudRateComboBox.Visible = true;
                    this.BaudRateComboBox.Enabled = m_COMPortsStr.Count() > 0;

                    if (this.BaudRateComboBox.Enabled)
                    {
                        this.BaudRateComboBox.Items.AddRange(m_COMBaudrates);

                        if (BaudRateComboBox.Items.Contains(m_ConfigurationInfo.portInfo.comBaudRate))
                        {
                            BaudRateComboBox.SelectedIndex = BaudRateComboBox.Items.IndexOf(m_ConfigurationInfo.portInfo.comBaudRate);
                        }
                        else
                        {
                            // Stored rate not in the list, so fall back to 115200.
                            BaudRateComboBox.SelectedIndex = 4;
                        }
                    }
                    break;
                case HardwareType.LanBus:
                    this.SelectDeviceBaudRateLabel.Text = "Port Number:";
                    this.BaudRateComboBox.Enabled = false;
                    this.BaudRateComboBox.Visible = false;
                    this.IpPortNumberTextBox.Visible = true;
                    this.IpPortNumberTextBox.Enabled = true;
                    break;
            }
        }

        private void InitSubAddressComboBox(HardwareType hardwareType)
        {
            this.SubAddressComboBox.Items.Clear();
            this.SubAddressComboBox.Tag = hardwareType;

            switch (hardwareType)
            {
                case HardwareType.ComPort:
                    this.SubAddressComboBox.Enabled = m_COMPortsStr.Count() > 0;

                    if (SubAddressComboBox.Enabled)
                    {
                        // Addresses 0 through 255 as boxed ints;
                        // SubAddressComboBox_SelectedIndexChanged unboxes SelectedItem back to
                        // int.
                        for (int i = 0; i < 256; i++)
                        {
                            this.SubAddressComboBox.Items.Add(i);
                        }
                        // Fires the address handler, so each hardware-type change resets
                        // subAddress to 0 rather than restoring the stored one.
                        SubAddressComboBox.SelectedIndex = 0;
                    }
                    break;
                case HardwareType.LanBus:
                    this.SubAddressComboBox.Enabled = true;

                    if (SubAddressComboBox.Enabled)
                    {
                        for (int i = 0; i < 256; i++)
                        {
                            this.SubAddressComboBox.Items.Add(i);
                        }
                        SubAddressComboBox.SelectedIndex = 0;
                    }
                    break;
            }
        }

        private void HardwareTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index maps into the parallel m_HardwareTypes array.
            m_PortInfo.hardwareType = m_HardwareTypes[this.HardwareTypeComboBox.SelectedIndex];
            m_PortInfo.hardwareTypeStr = (string)this.HardwareTypeComboBox.SelectedItem;
            // Order matters: the COM/IP rebuild hides both IP boxes in COM mode, and each rebuild
            // fires its own handler that writes comPort, comBaudRate or subAddress into
            // m_PortInfo.
            InitCOMPortComboBox(m_PortInfo.hardwareType);
            InitBaudRateComboBox(m_PortInfo.hardwareType);
            InitSubAddressComboBox(m_PortInfo.hardwareType);
        }

        private void PortBusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            HardwareType hardwareType = (HardwareType)this.PortBusComboBox.Tag;
            // In LAN mode the combo is empty and hidden; the IP address comes from its text box at
            // click time.
            if (hardwareType != HardwareType.ComPort)
                return;

            m_PortInfo.comPort = m_COMPortsStr[this.PortBusComboBox.SelectedIndex];
        }

        private void BaudRateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            HardwareType hardwareType = (HardwareType)this.BaudRateComboBox.Tag;
            if (hardwareType != HardwareType.ComPort)
                return;

            m_PortInfo.comBaudRate = (int)m_COMBaudrates[this.BaudRateComboBox.SelectedIndex];
        }

        private void SubAddressComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((HardwareType)SubAddressComboBox.Tag)
            {
                case HardwareType.ComPort:
                case HardwareType.LanBus:
                    // Both modes store the address the same way; with no COM ports the combo is
                    // empty and this is never reached.
                    m_PortInfo.subAddress = (int)SubAddressComboBox.SelectedItem;
                    break;
            }
        }

        private void SetUnitsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written straight into the configuration, not into m_PortInfo, so it does not wait
            // for a successful connection.
            m_ConfigurationInfo.unitIndex = SetUnitsComboBox.SelectedIndex;
        }

        private bool VerifyIpPortNumber()
        {
            try
            {
                int portNumber = int.Parse(IpPortNumberTextBox.Text);

                // Writes the parsed value back in normalized form, e.g. "0023" becomes "23".
                IpPortNumberTextBox.Text = portNumber.ToString();
                m_PortInfo.ipPortStr = IpPortNumberTextBox.Text;
                m_LanDefaultPortNumber = IpPortNumberTextBox.Text;
                return true;
            }
            catch
            {
                MsgBox.Show("\r\nIllegal port number!");
                return false;
            }
        }

        public string TextAdjustIpAddressText(string textToAdjust)
        {
            string newText = textToAdjust;

            try
            {
                if (newText.Count() > 6)
                {
                    // The bound is re-read on every pass, since Remove shortens newText.
                    for (int i = 0; i < (newText.Count() - 2); ++i)
                    {
                        if (i == 0)
                        {
                            while ((newText[i] == '0') && (newText[i + 1] != '.') && (newText.Count() > 6))
                            {
                                newText = newText.Remove(i, 1);
                            }
                        }
                        else
                        {
                            if (newText[i] == '.')
                            {
                                while ((newText[i + 1] == '0') && (newText[i + 2] != '.') && (newText.Count() > 6))
                                {
                                    newText = newText.Remove(i + 1, 1);
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }
            return newText;
        }

        private bool VerifyIpAddress()
        {
            try
            {
                IpAddressTextBox.Text = TextAdjustIpAddressText(IpAddressTextBox.Text);
                // Used only to validate; Parse throws FormatException on bad text, and the parsed
                // value is discarded in favour of the normalized string.
                System.Net.IPAddress.Parse(IpAddressTextBox.Text);

                m_PortInfo.ipAddressStr = IpAddressTextBox.Text;
                return true;
            }
            catch
            {
                MsgBox.Show("\r\nIllegal IP address!\r\nUse format X.X.X.X");
                return false;
            }
        }

        private void SelectDeviceAddButton_Click(object sender, EventArgs e)
        {
            // Only LAN mode needs validation; COM values come from fixed lists.
            if (m_PortInfo.hardwareType == HardwareType.LanBus)
            {
                if (!VerifyIpAddress())
                {
                    return;
                }

                if ((m_PortInfo.hardwareType == HardwareType.LanBus) &&
                    !VerifyIpPortNumber())
                {
                    return;
                }
            }

            UpdateStatusDisplay(" WAIT!!  Connecting to device.", System.Drawing.Color.Yellow);
            Device newDevice;

            // Runs on the UI thread, so the dialog is unresponsive until it returns.
            DeviceResult result = m_Devicemanager.CreateDevice(m_PortInfo, false, out newDevice);
            if (result == DeviceResult.DeviceCreated)
            {
                m_ConfigurationInfo.portInfo = m_PortInfo;
                m_ConfigurationInfo.deviceConnected = true;
                // The created device serves only as a connection test and is removed at once; the
                // dialog returns just the chosen settings.
                m_Devicemanager.RemoveDevice(newDevice);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else if (result == DeviceResult.PortWrongBaudrate)
            {
                UpdateStatusDisplay("Device already opened!", System.Drawing.Color.Red);
            }
            else
            {
                UpdateStatusDisplay("No Device!", System.Drawing.Color.Red);
            }
        }

        private void DeviceSelectorCancel_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult of OK is applied before its Click event runs, so this
            // Cancel is the value callers see.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
    }
}
