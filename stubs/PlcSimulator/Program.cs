// STAND-IN: the PLC device itself (a panel with a screen and keys), for trying the program and for its tests.
// It answers the driver stand-in through Protocol.cs: its name and unit id, its screen (rendered from them
// and a counter that changes on each request) and the data a cache file holds (its keys).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Unitronics.ComDriver;

namespace PlcSimulator
{
    /// <summary>
    /// Chooses its mode from the arguments, checking them in this order: a serial line, then
    /// dialling out to a listener, then listening and serving each client on a background thread.
    /// Every session answers requests until the stream ends or an I/O error stops it. Unknown
    /// requests get an empty reply, and all sessions share one screen counter.
    /// </summary>
    static class Program
    {
        const string Usage = "usage: mono PlcSimulator.exe [--name NAME] [--unit ID] (--port PORT [--bind ADDRESS] | --connect HOST:PORT | --serial DEVICE)";
        static readonly string[] Keys = { "F1", "F2", "F3", "F4", "ESC", "ENTER", "UP", "DOWN" };
        static string s_name = "SIMULATOR";
        static int s_unit;
        static int s_counter;

        static int Main(string[] args)
        {
            string port = null, connect = null, serial = null, bind = "127.0.0.1";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--name": s_name = args[i + 1]; break;
                    case "--unit": s_unit = int.Parse(args[i + 1]); break;
                    case "--port": port = args[i + 1]; break;
                    case "--bind": bind = args[i + 1]; break;
                    case "--connect": connect = args[i + 1]; break;
                    case "--serial": serial = args[i + 1]; break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }

            if (serial != null)
            {
                SerialPort line = new SerialPort(serial, 57600);
                Stream stream;
                try
                {
                    line.Open();
                    stream = line.BaseStream;
                }
                catch (IOException)
                {
                    stream = Protocol.OpenPty(serial); // Mono's SerialPort cannot open a pseudo-terminal

                }
                Console.WriteLine("serving " + serial);
                serve(stream);
                return 0;
            }
            if (connect != null)
            {
                // Dials the listener, and again a second after each failure or drop.
                string[] hostPort = connect.Split(':');
                while (true)
                {
                    try
                    {
                        using (TcpClient client = new TcpClient(hostPort[0], int.Parse(hostPort[1])))
                        {
                            Console.WriteLine("connected to " + connect);
                            serve(client.GetStream());
                        }
                    }
                    catch (SocketException) { }
                    Thread.Sleep(1000);
                }
            }
            if (port == null)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            TcpListener listener = new TcpListener(IPAddress.Parse(bind), int.Parse(port));
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true); // restart at once
            listener.Start();
            Console.WriteLine("listening on " + listener.LocalEndpoint);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => { using (client) serve(client.GetStream()); }) { IsBackground = true }.Start();
            }
        }

        static void serve(Stream stream)
        {
            try
            {
                string command;
                while ((command = Protocol.ReadRequest(stream)) != null)
                {
                    Protocol.WriteReply(stream, answer(command));
                }
            }
            catch (IOException) { }
        }

        static byte[] answer(string command)
        {
            switch (command)
            {
                case "ID": return Encoding.UTF8.GetBytes(s_unit + "\n" + s_name);
                case "SCREEN": return screen(Interlocked.Increment(ref s_counter));
                case "CACHE": return Encoding.UTF8.GetBytes("PLC " + s_name + "\n" + string.Concat(Keys.Select(k => "KEY " + k + "\n")));
                default: return new byte[0];
            }
        }

        static byte[] screen(int counter)
        {
            using (Bitmap image = new Bitmap(240, 128))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 12))
            using (MemoryStream png = new MemoryStream())
            {
                g.Clear(Color.SteelBlue);
                g.DrawString(s_name + "\nUnit " + s_unit + "\nCounter " + counter, font, Brushes.White, 8, 8);
                g.FillRectangle(Brushes.Orange, 8, 110, counter % 225, 10);
                image.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
