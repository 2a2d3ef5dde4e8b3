// Stand-in for the weighing instrument (a load-cell amplifier), which is not here. It plays one
// instrument on a TCP port of 127.0.0.1 in the protocol the program speaks: commands and answers
// end in CR, it answers only after "OP <its address>", and "CL" deselects it without an answer.
// The load is the gross weight: each number typed on standard input, or set by a test.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public class Instrument
    {
        private const int m_RecentCount = 10;
        private const string m_FilterMode = "0";
        private const string m_FilterValue = "0";
        private const string m_UpdateRate = "3";
        private const string m_BaudRate = "115200";

        private readonly int m_Address;
        private readonly string m_Id;
        private readonly string m_Version;
        private readonly int m_Decimals;
        private readonly object m_LoadLock = new object();
        private readonly List<double> m_RecentGross = new List<double> { 0 };
        private double m_Tare;
        private TcpListener m_Listener;

        public Instrument(int address, string id, string version, int decimals)
        {
            m_Address = address;
            m_Id = id;
            m_Version = version;
            m_Decimals = decimals;
        }

        /// <summary>
        /// The load on the cell; the last values set make up the average.
        /// </summary>
        public double Gross
        {
            get { lock (m_LoadLock) return m_RecentGross.Last(); }
            set
            {
                lock (m_LoadLock)
                {
                    m_RecentGross.Add(value);
                    if (m_RecentGross.Count > m_RecentCount) m_RecentGross.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1 (port 0 takes a free one) and returns the port; each connection is
        /// served on a thread of its own.
        /// </summary>
        public int Start(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            Thread acceptThread = new Thread(AcceptConnections);
            acceptThread.IsBackground = true;
            acceptThread.Start();
            return ((IPEndPoint)m_Listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            m_Listener.Stop();
        }

        private void AcceptConnections()
        {
            try
            {
                while (true)
                {
                    Socket connection = m_Listener.AcceptSocket();
                    Thread connectionThread = new Thread(() => Serve(connection));
                    connectionThread.IsBackground = true;
                    connectionThread.Start();
                }
            }
            catch (SocketException)
            {
                // Stop ends the listener.
            }
        }

        private void Serve(Socket connection)
        {
            bool selected = false;
            StringBuilder line = new StringBuilder();
            byte[] bytes = new byte[256];
            try
            {
                int count;
                while ((count = connection.Receive(bytes)) > 0)
                {
                    foreach (char c in Encoding.ASCII.GetString(bytes, 0, count))
                    {
                        if (c == '\r')
                        {
                            string answer = Answer(line.ToString().Trim(), ref selected);
                            if (answer != null) connection.Send(Encoding.ASCII.GetBytes(answer + "\r"));
                            line.Clear();
                        }
                        else if (c != '\n') line.Append(c);
                    }
                }
            }
            catch (SocketException)
            {
            }
            connection.Close();
        }

        /// <summary>
        /// Null means no answer. A read's answer starts with the command's code, its start string
        /// in the program's command table.
        /// </summary>
        private string Answer(string command, ref bool selected)
        {
            if (command.StartsWith("OP"))
            {
                int address;
                selected = int.TryParse(command.Substring(2).Trim(), out address) && (address == m_Address);
                return selected ? "OK" : null;
            }
            if (command == "CL")
            {
                selected = false;
                return null;
            }
            if (!selected) return null;

            lock (m_LoadLock)
            {
                double gross = m_RecentGross.Last();
                switch (command)
                {
                    case "ID": return command + m_Id;
                    case "IV": return command + m_Version;
                    case "DP": return command + m_Decimals;
                    case "GN": return command + Weight(gross - m_Tare);
                    case "GG": return command + Weight(gross);
                    case "GA": return command + Weight(m_RecentGross.Average());
                    case "ST": m_Tare = gross; return "OK";
                    case "FM": return command + m_FilterMode;
                    case "FL": return command + m_FilterValue;
                    case "UR": return command + m_UpdateRate;
                    case "BR": return command + m_BaudRate;
                }
            }
            return "ERR";
        }

        private string Weight(double value)
        {
            return value.ToString("F" + m_Decimals, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Arguments: TCP port, bus address, ID, version, decimals (defaults 2323 0 1410 0200 2).
        /// </summary>
        public static void Main(string[] args)
        {
            string[] values = args.Concat(new[] { "2323", "0", "1410", "0200", "2" }.Skip(args.Length)).ToArray();
            Instrument instrument = new Instrument(int.Parse(values[1]), values[2], values[3], int.Parse(values[4]));
            int port = instrument.Start(int.Parse(values[0]));
            Console.WriteLine("Instrument " + values[2] + " version " + values[3] + " at address " + values[1] +
                              " on 127.0.0.1:" + port + "; type a gross weight and Enter to load it.");
            string input;
            while ((input = Console.ReadLine()) != null)
            {
                double gross;
                if (double.TryParse(input, NumberStyles.Float, CultureInfo.InvariantCulture, out gross)) instrument.Gross = gross;
            }
            // Without standard input it keeps serving.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
