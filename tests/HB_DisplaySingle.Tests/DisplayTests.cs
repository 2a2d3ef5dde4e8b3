/*
 * Drives MainForm and DeviceSelector as a user would, against the shared instrument at Address,
 * and checks what the labels show and what ConfigurationData holds. SaveConnection writes a
 * configuration so that Start reconnects by itself, while Answers closes message boxes and drives
 * each selector that opens. WaitFor pumps the UI thread because readings arrive over time; the
 * expected weight texts have two decimals, padded to eight characters.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace HB_DisplaySingle.Tests
{
    public class DisplayTests : ProgramTest
    {
        [Fact]
        public void SelectorOpensByItselfConnectsAndCommitsTheSettings()
        {
            MainForm form;
            // The data folder is fresh, so no configuration exists and the selector opens as the
            // form starts; the drive picks units index 2 and connects over LAN to the instrument
            // at Address.
            using (Answers answers = new Answers(selector =>
            {
                Find<ComboBox>(selector, "SetUnitsComboBox").SelectedIndex = 2;
                SelectLan(selector, "127.0.0.1", Address);
            }))
            {
                form = Start();
                Assert.True(WaitFor(() => answers.MessageBoxes == 1));   // "Connected to: ..."
            }

            // A successful select commits the connection to ConfigurationData, and units index 2
            // shows as "t " beside the weight.
            Assert.Equal("DAD141", form.m_Device.GetDeviceName());
            Assert.True(ConfigurationData.configurationInfo.deviceConnected);
            Assert.Equal(port.ToString(), ConfigurationData.configurationInfo.portInfo.ipPortStr);
            Assert.Equal(Address, ConfigurationData.configurationInfo.portInfo.subAddress);
            Assert.Equal("t ", Find<Label>(form, "UnitsLabel").Text);
        }

        [Fact]
        public void SavedConnectionReconnectsAtStartAndTheDisplayFollowsTheLoad()
        {
            // The saved connection, with deviceConnected true, makes the form reconnect at start;
            // 12.5 then reads "   12.50" and -3 keeps its sign as "   -3.00".
            SaveConnection();
            MainForm form = Start();
            Label weight = Find<Label>(form, "NetWeightLabel");

            Assert.Equal("GALRELIN Display Single  version 1.2.0.0", form.Text);
            instrument.Gross = 12.5;
            Assert.True(WaitFor(() => weight.Text == "   12.50"));
            instrument.Gross = -3;
            Assert.True(WaitFor(() => weight.Text == "   -3.00"));

            // Letter, weight and units sit in columns 0, 1 and 2 of one table.
            TableLayoutPanel display = (TableLayoutPanel)weight.Parent;
            Assert.Equal(0, display.GetCellPosition(Find<Label>(form, "NetWeightLabelLabel")).Column);
            Assert.Equal(1, display.GetCellPosition(weight).Column);
            Assert.Equal(2, display.GetCellPosition(Find<Label>(form, "UnitsLabel")).Column);
        }

        [Fact]
        public void TareZeroesTheNetWeight()
        {
            SaveConnection();
            MainForm form = Start();
            Label weight = Find<Label>(form, "NetWeightLabel");
            instrument.Gross = 8.75;
            Assert.True(WaitFor(() => weight.Text == "    8.75"));

            // The click is expected to tare the instrument, whose ST makes the current gross,
            // 8.75, the tare; net is gross minus tare, so 8.75 shows 0.00 and 10 shows 1.25.
            Find<Button>(form, "TaringButton").PerformClick();
            Assert.True(WaitFor(() => weight.Text == "    0.00"));
            instrument.Gross = 10;
            Assert.True(WaitFor(() => weight.Text == "    1.25"));
        }

        [Fact]
        public void GrossAndAverageShowTheirLetterAndValue()
        {
            SaveConnection();
            MainForm form = Start();
            Label weight = Find<Label>(form, "NetWeightLabel");
            Label letter = Find<Label>(form, "NetWeightLabelLabel");
            ComboBox weightType = Find<ComboBox>(form, "WeightTypeCompoBox");
            // Loads are set only once the weight type box is enabled.
            Assert.True(WaitFor(() => weightType.Enabled));
            instrument.Gross = 4;
            Find<Button>(form, "TaringButton").PerformClick();
            instrument.Gross = 6;

            // Gross ignores the tare taken at 4, so G shows 6.00; the instrument's recent grosses
            // start with one 0, so the average is (0 + 4 + 6) / 3, printed 3.33.
            weightType.SelectedIndex = 1;
            Assert.True(WaitFor(() => (letter.Text == "G") && (weight.Text == "    6.00")));
            weightType.SelectedIndex = 2;
            Assert.True(WaitFor(() => (letter.Text == "A") && (weight.Text == "    3.33")));   // 0, 4 and 6
        }

        [Fact]
        public void SizeChangesTheDigits()
        {
            // The form is neither shown nor connected; the size box alone sets the fonts, and the
            // form is disposed here because Start did not list it.
            MainForm form = new MainForm();
            ComboBox size = Find<ComboBox>(form, "DisplaySizeComboBox");

            size.SelectedIndex = 2;
            Assert.Equal(120, Find<Label>(form, "NetWeightLabel").Font.SizeInPoints);
            size.SelectedIndex = 0;
            Assert.Equal(72, Find<Label>(form, "UnitsLabel").Font.SizeInPoints);
            form.Dispose();
        }

        [Fact]
        public void ConfigurationIsSavedOnExitAndReadAtStartAndAnUnreadableFileKeepsTheDefaults()
        {
            SaveConnection();
            MainForm form = Start();
            Assert.True(WaitFor(() => form.m_Device != null));
            // Changing unitIndex after the save of 1 makes reading 0 back show that Exit saves the
            // values of the moment; constructing a MainForm is enough to read the file again.
            ConfigurationData.configurationInfo.unitIndex = 0;
            Find<Button>(form, "ExitButton").PerformClick();

            new MainForm().Dispose();
            Assert.True(ConfigurationData.configurationInfo.deviceConnected);
            Assert.Equal(0, ConfigurationData.configurationInfo.unitIndex);
            Assert.Equal(port.ToString(), ConfigurationData.configurationInfo.portInfo.ipPortStr);

            // A file that cannot be read leaves the defaults: deviceConnected false and IP
            // 192.168.0.100.
            File.WriteAllText(Path.Combine(configFolder, "ConfigurationInfo.con"), "not a configuration");
            new MainForm().Dispose();
            Assert.False(ConfigurationData.configurationInfo.deviceConnected);
            Assert.Equal("192.168.0.100", ConfigurationData.configurationInfo.portInfo.ipAddressStr);
        }

        [Fact]
        public void SelectorTriesThatFailCommitNothingAndCancelKeepsTheDevice()
        {
            SaveConnection();
            MainForm form = Start();
            Assert.True(WaitFor(() => form.m_Device != null));
            Device device = form.m_Device;
            string status = null;
            int boxesAfterBadIp = 0;
            bool ipBoxShownForCom = true;
            // Declared before the using so that the drive lambda can read the count of boxes.
            Answers answers = null;

            using (answers = new Answers(selector =>
            {
                TextBox statusBox = Find<TextBox>(selector, "SelectDeviceTextBox");
                SelectLan(selector, "abc", Address);   // Parse refuses it: "Illegal IP address!", no try
                boxesAfterBadIp = answers.MessageBoxes;
                status = statusBox.Text;
                // The instrument answers OP only with its own address, so Address + 1 gets no
                // answer and the status turns to No Device!.
                SelectLan(selector, "127.0.0.1", Address + 1);
                status += "|" + statusBox.Text;
                Find<ComboBox>(selector, "HardwareTypeComboBox").SelectedIndex = 0;
                ipBoxShownForCom = Find<TextBox>(selector, "IpAddressTextBox").Visible;
                Find<Button>(selector, "DeviceSelectorCancel").PerformClick();
            }))
            {
                Find<Button>(form, "DeviceSelectionButton").PerformClick();
            }

            Assert.Equal(1, boxesAfterBadIp);
            Assert.Equal("Select device interface.|No Device!", status);
            Assert.False(ipBoxShownForCom);
            // Cancel leaves the old device, its sub address and the live display in place.
            Assert.Same(device, form.m_Device);
            Assert.Equal(Address, ConfigurationData.configurationInfo.portInfo.subAddress);
            instrument.Gross = 2;
            Assert.True(WaitFor(() => Find<Label>(form, "NetWeightLabel").Text == "    2.00"));
        }
    }
}
