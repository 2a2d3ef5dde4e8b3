using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DeviceStandIn;
using Xunit;

namespace HB_DisplaySingle.Tests
{
    public class DeviceTests : ProgramTest
    {
        /// <summary>
        /// The open is asserted Ok before the Device is built, so every later call runs on an open
        /// port; a new CommandInfoHandler reads both tables from the program's base directory.
        /// </summary>
        private static Device Connect(PortInfo portInfo, out ComPortInterface link)
        {
            link = new ComPortInterface(portInfo);
            Assert.Equal(DeviceResult.Ok, link.OpenPort());
            return new Device(portInfo, new CommandInfoHandler(), link);
        }

        /// <summary>
        /// Port 0 lets the instrument take a free port, which replaces the shared one in the
        /// PortInfo; the bus address stays Address, so the instrument must be built with it to
        /// answer after OP.
        /// </summary>
        private Device ConnectTo(Instrument other, out ComPortInterface link)
        {
            PortInfo portInfo = LanPort(Address);
            portInfo.ipPortStr = other.Start(0).ToString();
            return Connect(portInfo, out link);
        }

        [Fact]
        public void ComConnectionReadsTheNetWeightOverTheSerialLine()
        {
            // A GUID in the link's name keeps runs apart; socat makes the link only some time
            // after it starts, hence the wait before the port is opened.
            string line = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "-ttyUSB9");
            Process socat = Process.Start("socat", "pty,link=\"" + line + "\",raw,echo=0 tcp:127.0.0.1:" + port);
            Assert.True(WaitFor(() => File.Exists(line)));
            ComPortInterface link;
            Device device = Connect(new PortInfo { hardwareType = HardwareType.ComPort, comPort = line, comBaudRate = 115200, subAddress = Address }, out link);
            string net;

            Assert.True(device.InitDevice(false));
            // The tare starts at 0, so net equals gross, printed with two decimals: 7.25 reads
            // 7.25.
            instrument.Gross = 7.25;
            Assert.Equal(DeviceResult.Ok, device.ReadCommandValue("GN", out net));
            Assert.Equal("7.25", net);
            link.ClosePort();

            Assert.Equal(DeviceResult.Ok, link.OpenPort());   // opened again, the replies still come
            Assert.Equal(DeviceResult.Ok, device.ReadCommandValue("GN", out net));
            link.ClosePort();
            socat.Kill();
        }

        [Fact]
        public void ALanLinkThatTheInstrumentClosesShowsTheEthernetError()
        {
            // A bare listener lets the test close the connection right after accepting it.
            TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
            peer.Start();
            PortInfo portInfo = LanPort(Address);
            portInfo.ipPortStr = ((IPEndPoint)peer.LocalEndpoint).Port.ToString();
            ComPortInterface link = new ComPortInterface(portInfo);

            using (Answers answers = new Answers(null))
            {
                Assert.Equal(DeviceResult.Ok, link.OpenPort());
                peer.AcceptSocket().Close();
                Assert.True(WaitFor(() => answers.MessageBoxes == 1));   // "Ethernet error!"
            }
            link.ClosePort();
            peer.Stop();
        }

        /// <summary>
        /// The instrument answers ID with 9999, which the test expects the device table not to
        /// hold.
        /// </summary>
        [Fact]
        public void AnIdThatTheTableDoesNotHoldFailsInitDevice()
        {
            ComPortInterface link;
            Device device = ConnectTo(new Instrument(Address, "9999", "0200", 2), out link);

            Assert.False(device.InitDevice(false));
            link.ClosePort();
        }

        [Fact]
        public void A1410WithVersion0112IsTakenAsA1415()
        {
            ComPortInterface link;
            Device device = ConnectTo(new Instrument(Address, "1410", "0112", 2), out link);

            Assert.True(device.InitDevice(false));
            Assert.Equal("1415", device.GetDeviceId());
            Assert.Equal("0112", device.GetDeviceVersion());
            Assert.Equal("DAD141", device.GetDeviceName());
            link.ClosePort();
        }

        [Fact]
        public void OnlyAModelWithTheAverageGroupReadsGA()
        {
            // Each Device has its own instrument and link; model 8814 answers GN but not GA, and
            // its list has no Average group, so the groups follow the ID's rows in the device
            // table.
            ComPortInterface withLink, withoutLink;
            Device with = ConnectTo(new Instrument(Address, "1410", "0200", 2), out withLink);
            Device without = ConnectTo(new Instrument(Address, "8814", "0200", 2), out withoutLink);
            string value;

            Assert.True(with.InitDevice(false) && without.InitDevice(false));
            Assert.Equal(DeviceResult.Ok, with.ReadCommandValue("GA", out value));
            Assert.Equal(DeviceResult.Ok, without.ReadCommandValue("GN", out value));
            Assert.NotEqual(DeviceResult.Ok, without.ReadCommandValue("GA", out value));
            Assert.Empty(without.GetCommandInfoListForGroup("Average"));
            withLink.ClosePort();
            withoutLink.ClosePort();
        }
    }
}
