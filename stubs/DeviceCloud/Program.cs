// Stand-in for the remote-access server the secure link talks to: HTTPS with a certificate from a file,
// the info of one device (given on the command line) and a tunnel to that device's target ports, which
// it relays to 127.0.0.1.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace DeviceCloud
{
    /// <summary>
    /// GET /my-devices/api/device/&lt;guid&gt;/ answers the device's info as JSON; GET /tunnel/&lt;guid&gt;/&lt;port&gt;
    /// answers 101 Switching Protocols and then relays raw bytes both ways to 127.0.0.1:&lt;port&gt;.
    /// Both need a bearer token (any) and answer 404 for another device or port.
    /// </summary>
    static class Program
    {
        const string Usage = "Usage: DeviceCloud --cert <file.pfx> --password <password> --device <guid> [--name <name>]"
            + " [--online true|false] [--http-port <port>] [--target-ports \"3335,80\"] [--port 443]";

        static X509Certificate2 s_cert;
        static Guid s_device;
        static string s_name = "Device";
        static bool s_online = true;
        static string s_httpPort = "";
        static string s_targetPorts = "";

        static int Main(string[] args)
        {
            int port = 443;
            string cert = null;
            string password = "";
            for (int i = 0; i < args.Length; i += 2)
            {
                string value = i + 1 < args.Length ? args[i + 1] : "";
                switch (args[i])
                {
                    case "--port": port = int.Parse(value); break;
                    case "--cert": cert = value; break;
                    case "--password": password = value; break;
                    case "--device": s_device = Guid.Parse(value); break;
                    case "--name": s_name = value; break;
                    case "--online": s_online = bool.Parse(value); break;
                    case "--http-port": s_httpPort = value; break;
                    case "--target-ports": s_targetPorts = value; break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            if (cert == null || s_device == Guid.Empty)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            s_cert = new X509Certificate2(cert, password);

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("DeviceCloud listening on port " + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => serve(client)) { IsBackground = true }.Start();
            }
        }

        static void serve(TcpClient client)
        {
            try
            {
                using (client)
                using (SslStream ssl = new SslStream(client.GetStream()))
                {
                    ssl.AuthenticateAsServer(s_cert, false, SslProtocols.Tls12, false);
                    string[] head = readHead(ssl).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] request = head[0].Split(' ');
                    string path = request.Length == 3 && request[0] == "GET" ? request[1] : "";
                    Console.WriteLine(head[0]);

                    if (!head.Any(h => h.StartsWith("Authorization: Bearer ", StringComparison.OrdinalIgnoreCase) && h.Trim().Length > 21))
                    {
                        reply(ssl, "401 Unauthorized", "");
                    }
                    else if (path.StartsWith("/my-devices/api/device/") && isDevice(path.Substring(23).TrimEnd('/')))
                    {
                        var info = new { name = s_name, online = s_online, httpPort = s_httpPort, targetPorts = s_targetPorts };
                        reply(ssl, "200 OK", new JavaScriptSerializer().Serialize(info));
                    }
                    else if (path.StartsWith("/tunnel/") && path.Split('/').Length == 4 && isDevice(path.Split('/')[2])
                        && s_online && s_targetPorts.Split(',').Any(p => p.Trim() == path.Split('/')[3]))
                    {
                        relay(ssl, int.Parse(path.Split('/')[3]));
                    }
                    else
                    {
                        reply(ssl, "404 Not Found", "");
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        static bool isDevice(string id)
        {
            Guid guid;
            return Guid.TryParse(id, out guid) && guid == s_device;
        }

        static void relay(SslStream ssl, int port)
        {
            using (TcpClient device = new TcpClient())
            {
                try
                {
                    device.Connect(IPAddress.Loopback, port);
                }
                catch (SocketException)
                {
                    reply(ssl, "502 Bad Gateway", "");
                    return;
                }
                write(ssl, "HTTP/1.1 101 Switching Protocols\r\nUpgrade: tcp\r\nConnection: Upgrade\r\n\r\n");
                NetworkStream stream = device.GetStream();
                new Thread(() => { copy(ssl, stream); device.Close(); }) { IsBackground = true }.Start();
                copy(stream, ssl);
            }
        }

        static void copy(Stream from, Stream to)
        {
            byte[] buffer = new byte[8192];
            try
            {
                int n;
                while ((n = from.Read(buffer, 0, buffer.Length)) > 0)
                {
                    to.Write(buffer, 0, n);
                    to.Flush();
                }
            }
            catch (Exception) { }
        }

        static void reply(Stream stream, string status, string json)
        {
            write(stream, "HTTP/1.1 " + status + "\r\nContent-Type: application/json\r\nContent-Length: "
                + Encoding.UTF8.GetByteCount(json) + "\r\nConnection: close\r\n\r\n" + json);
        }

        static void write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>Reads the request up to its blank line.</summary>
        static string readHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0) throw new IOException("Connection closed");
                head.Append((char)b);
            }
            return head.ToString();
        }
    }
}
