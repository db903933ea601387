/*
 * Forwards local TCP ports to a remote device through one TLS tunnel per accepted connection.
 * Connect first clears any earlier session through Disconnect, then opens one listener per
 * PortMapping, each with its own background accept thread. Each accepted socket gets a thread that
 * opens the tunnel and then pumps bytes with two copy loops, one per direction. The listener list
 * is used only by Connect and Disconnect. The client list is shared with the tunnel threads under
 * a lock, so Disconnect can close live sockets and so end their loops. IsURLValid is a static
 * check on the link and uses no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Remote_Operator.RemoteConnectionManager
{
    /// <summary>
    /// Serves each PortMapping on a local listener and carries every accepted connection through its
    /// own TLS tunnel to the device: an HTTP/1.1 "GET /tunnel/&lt;device id&gt;/&lt;remote port&gt;" with the JWT as
    /// bearer token, answered by 101 Switching Protocols, then raw bytes both ways.
    /// All threads are background threads.
    /// </summary>
    public class ConnectionManager
    {
        /// <summary>
        /// Stopping these makes the blocked AcceptTcpClient throw, which is how each acceptLoop
        /// thread ends.
        /// </summary>
        private readonly List<TcpListener> m_listeners = new List<TcpListener>();
        /// <summary>
        /// Both ends of every live tunnel. It is locked because tunnel threads add and remove
        /// entries while Disconnect may be closing them.
        /// </summary>
        private readonly List<TcpClient> m_clients = new List<TcpClient>();

        public Guid DeviceID { get; private set; }
        public bool Connected { get; private set; }
        /// <summary>
        /// Starts as an empty array, not null, so Ports can be enumerated before any Connect.
        /// </summary>
        public PortMapping[] Ports { get; private set; } = new PortMapping[0];

        /// <summary>
        /// True for remote-operator://&lt;device guid&gt;.&lt;server&gt;/ with a jwt query value.
        /// </summary>
        public static bool IsURLValid(string url)
        {
            Uri uri;
            // Another scheme, a relative link or any path besides the root fails here.
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.Scheme != "remote-operator" || uri.AbsolutePath != "/")
            {
                return false;
            }
            // A count of 2 keeps the server name's own dots together: "guid.a.b" splits into
            // "guid" and "a.b".
            string[] hostParts = uri.DnsSafeHost.Split(new char[] { '.' }, 2);
            Guid deviceID;
            return hostParts.Length == 2 && hostParts[1].Length > 0 && Guid.TryParse(hostParts[0], out deviceID)
                && !string.IsNullOrEmpty(HttpUtility.ParseQueryString(uri.Query).Get("jwt"));
        }

        /// <summary>
        /// Starts a listener on localIpAddress for each mapping's LocalPort; deviceUrl is https://&lt;host&gt;[:port]/.
        /// </summary>
        public Task Connect(string deviceUrl, Guid deviceID, string jwt, PortMapping[] ports, string localIpAddress)
        {
            // Dropping any earlier session first means a second Connect replaces the listeners
            // rather than adding to them.
            this.Disconnect();
            Uri device = new Uri(deviceUrl);
            try
            {
                foreach (PortMapping port in ports)
                {
                    // IPAddress.Parse throws on a malformed address, and Start throws if the port
                    // is taken, for example by two mappings with the same LocalPort; either case
                    // lands in the catch.
                    TcpListener listener = new TcpListener(IPAddress.Parse(localIpAddress), port.LocalPort);
                    listener.Start();
                    m_listeners.Add(listener);
                    // foreach gives each iteration its own port variable, so each thread keeps its
                    // own RemotePort.
                    new Thread(() => acceptLoop(listener, device, deviceID, jwt, port.RemotePort)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // Stops the listeners already started so a partial failure leaves none open, then
                // rethrows to the caller.
                this.Disconnect();
                throw;
            }
            this.DeviceID = deviceID;
            this.Ports = ports;
            // An empty ports array leaves Connected false even though Connect succeeded.
            this.Connected = ports.Length > 0;
            // All work above is synchronous, so the returned Task has already completed.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Closes the listeners and every tunnel.
        /// </summary>
        public void Disconnect()
        {
            foreach (TcpListener listener in m_listeners)
            {
                listener.Stop();
            }
            m_listeners.Clear();
            lock (m_clients)
            {
                foreach (TcpClient client in m_clients)
                {
                    // Closing the sockets breaks the tunnel threads' copy loops; their finally
                    // blocks still run, and their Remove calls find nothing after Clear.
                    client.Close();
                }
                m_clients.Clear();
            }
            this.Ports = new PortMapping[0];
            this.Connected = false;
        }

        private void acceptLoop(TcpListener listener, Uri device, Guid deviceID, string jwt, ushort remotePort)
        {
            try
            {
                while (true)
                {
                    // Blocks until a client connects; a separate tunnel thread per connection
                    // keeps a slow handshake from holding up the next accept.
                    TcpClient local = listener.AcceptTcpClient();
                    new Thread(() => tunnel(local, device, deviceID, jwt, remotePort)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void tunnel(TcpClient local, Uri device, Guid deviceID, string jwt, ushort remotePort)
        {
            TcpClient remote = new TcpClient();
            // Registered before connecting, so Disconnect can close them even while the handshake
            // is still under way.
            lock (m_clients)
            {
                m_clients.Add(local);
                m_clients.Add(remote);
            }
            try
            {
                remote.Connect(device.DnsSafeHost, device.Port);
                using (SslStream ssl = new SslStream(remote.GetStream()))
                {
                    // A failed TLS handshake throws here and ends in the catch below, closing the
                    // local connection.
                    ssl.AuthenticateAsClient(device.DnsSafeHost);
                    // With remotePort 502 the request line is "GET /tunnel/<guid>/502 HTTP/1.1";
                    // Host takes device.Authority, so a non-default port is kept.
                    byte[] request = Encoding.ASCII.GetBytes("GET /tunnel/" + deviceID + "/" + remotePort + " HTTP/1.1\r\nHost: " + device.Authority
                        + "\r\nAuthorization: Bearer " + jwt + "\r\nConnection: Upgrade\r\nUpgrade: tcp\r\n\r\n");
                    ssl.Write(request, 0, request.Length);
                    string head = readHead(ssl);
                    // Any status line other than 101 becomes an IOException carrying the reply
                    // head, which the catch below swallows.
                    if (!head.StartsWith("HTTP/1.1 101"))
                    {
                        throw new IOException(head);
                    }
                    NetworkStream stream = local.GetStream();
                    // Local-to-device runs on a second thread; when it ends, closing remote breaks
                    // the device-to-local read on this thread.
                    new Thread(() => { copy(stream, ssl); remote.Close(); }) { IsBackground = true }.Start();
                    // Device-to-local runs here; when it ends, leaving the using disposes ssl and
                    // finally closes local, which ends the other thread.
                    copy(ssl, stream);
                }
            }
            catch (Exception)
            {
                // The tunnel could not be opened; the local connection is closed below.
            }
            finally
            {
                local.Close();
                remote.Close();
                lock (m_clients)
                {
                    m_clients.Remove(local);
                    m_clients.Remove(remote);
                }
            }
        }

        private static void copy(Stream from, Stream to)
        {
            // Works in 8192-byte chunks, each flushed at once so small interactive writes are not
            // held back.
            byte[] buffer = new byte[8192];
            try
            {
                int n;
                // Read returns 0 at end of stream, which ends the loop without an exception.
                while ((n = from.Read(buffer, 0, buffer.Length)) > 0)
                {
                    to.Write(buffer, 0, n);
                    to.Flush();
                }
            }
            catch (Exception)
            {
                // Either side closed.
            }
        }

        /// <summary>
        /// Reads the reply's status line and headers, up to the blank line.
        /// </summary>
        private static string readHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            // Reads one byte at a time so no tunnel payload after the blank line is consumed.
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new IOException("The server closed the connection.");
                }
                // Each byte becomes one char, which holds for ASCII header text.
                head.Append((char)b);
            }
            return head.ToString();
        }
    }
}
