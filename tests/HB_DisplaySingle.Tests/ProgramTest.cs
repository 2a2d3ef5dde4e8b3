using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HB_DisplaySingle.Tests
{
    /// <summary>
    /// What the tests share: an instrument stand-in on 127.0.0.1, a data folder of their own (the
    /// program's lies under XDG_CONFIG_HOME), and ways to drive the program's windows as a user.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected const int Address = 3;
        protected readonly Instrument instrument = new Instrument(Address, "1410", "0200", 2);
        protected readonly int port;
        protected readonly string configFolder;
        private readonly List<Form> forms = new List<Form>();

        protected ProgramTest()
        {
            // Mono ties WinForms' synchronization context to the thread that first makes a
            // control; here that is the tests' thread, as it is the program's for its main window.
            new Control().Dispose();
            port = instrument.Start(0);
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            configFolder = Path.Combine(home, "Quadevan & Zaltero", "PELRILOR Display Single", "Config");
        }

        public void Dispose()
        {
            foreach (Form form in forms.Where(form => !form.IsDisposed)) form.Close();
            instrument.Stop();
        }

        protected PortInfo LanPort(int address)
        {
            return new PortInfo { hardwareType = HardwareType.LanBus, hardwareTypeStr = "Serial LAN", comPort = "", ipAddressStr = "127.0.0.1",
                                  ipPortStr = port.ToString(), subAddress = address, comBaudRate = 115200 };
        }

        /// <summary>
        /// Saves a connection to the stand-in the way the program saves it, for the next start.
        /// </summary>
        protected void SaveConnection()
        {
            Directory.CreateDirectory(configFolder);
            MainForm saving = new MainForm();
            ConfigurationData.configurationInfo = new ConfigurationInfo { portInfo = LanPort(Address), deviceConnected = true, unitIndex = 1 };
            saving.SaveConfiguration();
            saving.Dispose();
        }

        /// <summary>
        /// Creates and shows the main window as Program does.
        /// </summary>
        protected MainForm Start()
        {
            MainForm form = new MainForm();
            forms.Add(form);
            form.Show();
            return form;
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Pumps the UI thread until the condition holds, for 15 s at the most.
        /// </summary>
        protected static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition() && (DateTime.Now < end))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Answers the modal windows as a user would: each Device Selector that opens is handed to
        /// drive once, and each message box is counted and closed with OK.
        /// </summary>
        protected sealed class Answers : IDisposable
        {
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            private readonly List<Form> driven = new List<Form>();
            public int MessageBoxes;

            public Answers(Action<DeviceSelector> drive)
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.Text == Product.Name)
                        {
                            MessageBoxes++;
                            form.Close();
                        }
                        else if ((form is DeviceSelector) && !driven.Contains(form))
                        {
                            // Driven outside the tick, so that the timer goes on closing the
                            // message boxes that the selector shows.
                            driven.Add(form);
                            form.BeginInvoke(drive, form);
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Fills the selector for the stand-in over Serial LAN and clicks Select Device.
        /// </summary>
        protected void SelectLan(DeviceSelector selector, string ipAddress, int address)
        {
            Find<ComboBox>(selector, "HardwareTypeComboBox").SelectedIndex = 1;
            Find<TextBox>(selector, "IpAddressTextBox").Text = ipAddress;
            Find<TextBox>(selector, "IpPortNumberTextBox").Text = port.ToString();
            Find<ComboBox>(selector, "SubAddressComboBox").SelectedIndex = address;
            Find<Button>(selector, "SelectDeviceAddButton").PerformClick();
        }
    }
}
