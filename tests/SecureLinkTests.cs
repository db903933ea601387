/*
 * Tests the secure link: ConnectionManager's check of remote-operator links, the tunnels it opens
 * from local ports through an HTTPS server process to device ports, and how HTTPService turns HTTP
 * status codes into data, errors or exceptions. The tunnel test makes a certificate with
 * make-cert.sh and imports its CA with cert-sync. It then starts DeviceCloud.exe for one device ID
 * and two echoing device ports. Bytes written to each local port must come back tagged with the
 * port of the device that echoed them. The HTTP test answers fixed paths from an HttpListener on a
 * background thread and also covers the proxy flag of SendGetRequest.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Remote_Operator.HTTP;
using Remote_Operator.RemoteConnectionManager;
using Xunit;

namespace Remote_Operator.Tests
{
    /// <summary>The secure link: link check, tunnels through the DeviceCloud stand-in, HTTPService's rules.</summary>
    public class SecureLinkTests
    {
        [Fact]
        public void IsURLValidAcceptsOnlyDeviceLinksWithJwt()
        {
            string guid = Guid.NewGuid().ToString();
            // An accepted link has the remote-operator scheme, a host made of a GUID followed by
            // .localhost, the root path and a non-empty jwt parameter; the extra plc parameter
            // does not hurt.
            Assert.True(ConnectionManager.IsURLValid("remote-operator://" + guid + ".localhost/?jwt=a.b.c&plc=X"));
            // Each rejected link breaks one of these: no jwt, an empty jwt, a host without
            // .localhost, a host that is no GUID, a path other than the root, another scheme, and
            // nothing after the scheme.
            foreach (string bad in new[]
            {
                "remote-operator://" + guid + ".localhost/?plc=X",
                "remote-operator://" + guid + ".localhost/?jwt=",
                "remote-operator://" + guid + "/?jwt=a.b.c",
                "remote-operator://device.localhost/?jwt=a.b.c",
                "remote-operator://" + guid + ".localhost/other?jwt=a.b.c",
                "https://" + guid + ".localhost/?jwt=a.b.c",
                "remote-operator:",
            })
            {
                Assert.False(ConnectionManager.IsURLValid(bad), bad);
            }
        }

        [Fact]
        public void ConnectCarriesBytesThroughTheServerAndDisconnectFreesThePorts()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // make-cert.sh writes the CA certificate and the server's certificate into the new
            // folder; run() fails the test if the script exits with an error.
            run("sh", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "make-cert.sh") + "\" \"" + dir + "\"");
            // cert-sync --user adds the CA to Mono's user certificate store, so the client accepts
            // the server's certificate over HTTPS.
            run("cert-sync", "--user \"" + Path.Combine(dir, "ca.crt") + "\"");

            // Two device ports on loopback, each on a port the system picked.
            TcpListener[] devicePorts = { echo(), echo() };
            var mappings = new List<PortMapping>();
            foreach (TcpListener device in devicePorts)
            {
                ushort remote = (ushort)((IPEndPoint)device.LocalEndpoint).Port;
                // Each mapping ties a device port, as RemotePort, to a free local port where the
                // manager has to accept connections.
                mappings.Add(new PortMapping { RemotePort = remote, Name = "Online", LocalPort = (ushort)TestUtil.FreePort() });
            }
            Guid deviceID = Guid.NewGuid();
            int serverPort = TestUtil.FreePort();
            // The server gets the certificate, the device ID and both device ports, which must
            // match what Connect asks for.
            Process server = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceCloud.exe") + "\" --port " + serverPort
                + " --cert \"" + Path.Combine(dir, "server.pfx") + "\" --password test --device " + deviceID
                + " --target-ports \"" + mappings[0].RemotePort + "," + mappings[1].RemotePort + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Created before the try, so the finally can call Disconnect on it even when the
            // server never came up.
            var manager = new ConnectionManager();
            try
            {
                // Blocks until the server prints its first line, so Connect does not run before
                // the server listens.
                Assert.Contains("listening", server.StandardOutput.ReadLine());
                // Wait blocks until Connect has finished, with the local ends of the tunnels bound
                // on 127.0.0.1.
                manager.Connect("https://localhost:" + serverPort + "/", deviceID, "a.b.c", mappings.ToArray(), "127.0.0.1").Wait();
                Assert.True(manager.Connected);
                Assert.Equal(2, manager.Ports.Length);

                foreach (PortMapping mapping in mappings)
                {
                    using (var client = new TcpClient("127.0.0.1", mapping.LocalPort))
                    {
                        // The receive timeout keeps a silent tunnel from blocking the test.
                        client.ReceiveTimeout = 10000;
                        NetworkStream stream = client.GetStream();
                        byte[] ping = Encoding.ASCII.GetBytes("ping");
                        stream.Write(ping, 0, ping.Length);
                        // Example: for a device on port 40001 the answer must read "40001:ping",
                        // that device's prefix followed by the echo. This proves the tunnel for
                        // this local port reached its own device.
                        string expected = mapping.RemotePort + ":ping";
                        byte[] answer = new byte[expected.Length];
                        // TCP may deliver the answer in pieces, so reading repeats until the
                        // expected length is in; a read of zero bytes means the tunnel was closed.
                        for (int read = 0; read < answer.Length;)
                        {
                            int n = stream.Read(answer, read, answer.Length - read);
                            Assert.True(n > 0, "tunnel closed");
                            read += n;
                        }
                        Assert.Equal(expected, Encoding.ASCII.GetString(answer));
                    }
                }

                manager.Disconnect();
                Assert.False(manager.Connected);
                // Starting a listener on a port still bound throws, so success on each local port
                // shows Disconnect released all of them.
                foreach (PortMapping mapping in mappings)
                {
                    var again = new TcpListener(IPAddress.Loopback, mapping.LocalPort);
                    again.Start();
                    again.Stop();
                }
            }
            finally
            {
                // Disconnect runs again here so the ports are freed when an assertion failed; on
                // success it follows the test's own call.
                manager.Disconnect();
                server.Kill();
                foreach (TcpListener device in devicePorts)
                {
                    device.Stop();
                }
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HttpServiceGivesDataErrorsOrThrowsByStatus()
        {
            // Example: 206 is the only code here for which RunRequest returns null; 200, 201, 202
            // and 204 return the data.
            foreach (int code in new[] { 200, 201, 202, 204, 206 })
            {
                var response = new UniHTTPResponse<string[]> { StatusCode = (HttpStatusCode)code, Data = new[] { "x" } };
                Assert.Equal(code != 206, HTTPService.RunRequest(response) != null);
            }

            var replies = new Dictionary<string, KeyValuePair<int, string>>
            {
                { "/ok", new KeyValuePair<int, string>(200, "[\"x\"]") },
                { "/bad", new KeyValuePair<int, string>(400, "{\"level\":\"WARN\",\"message\":\"bad\"}") },
                { "/empty", new KeyValuePair<int, string>(400, "") },
                { "/boom", new KeyValuePair<int, string>(500, "boom") },
            };
            // A free port for the listener's prefix, so it clashes with nothing else the tests
            // opened.
            string url = "http://127.0.0.1:" + TestUtil.FreePort() + "/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // The thread answers each request from the replies table by its path. Any
                // exception, such as the one after the listener is disposed, ends the loop.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            KeyValuePair<int, string> reply = replies[context.Request.Url.AbsolutePath];
                            byte[] body = Encoding.UTF8.GetBytes(reply.Value);
                            context.Response.StatusCode = reply.Key;
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();

                // A 200 with a JSON array body is parsed into a string[] and returned by
                // RunRequest.
                Assert.Equal(new[] { "x" }, HTTPService.RunRequest(HTTPService.SendGetRequest<string[]>(url + "ok", "t", true)));

                // A 400 with an error JSON body gives an Error carrying the body's level and
                // message and the request's URL and method, without an exception.
                UniHTTPError bad = HTTPService.SendGetRequest<string[]>(url + "bad", "t", true).Error;
                Assert.Equal(ErrorLevel.WARN, bad.Level);
                Assert.Equal("bad", bad.Message);
                Assert.Equal(url + "bad", bad.RequestDetails.URL);
                Assert.Equal("GET", bad.RequestDetails.RequestType);

                // A 500 with a plain-text body yields no data from RunRequest and an ERROR-level
                // error whose message is that body.
                UniHTTPResponse<string[]> boom = HTTPService.SendGetRequest<string[]>(url + "boom", "t", true);
                Assert.Null(HTTPService.RunRequest(boom));
                Assert.Equal(ErrorLevel.ERROR, boom.Error.Level);
                Assert.Equal("boom", boom.Error.Message);

                // A 400 with an empty body ends in an exception instead of an Error. The exception
                // still holds the request URL and an inner exception.
                var failure = Assert.Throws<UniHTTPRequestException>(() => HTTPService.SendGetRequest<string[]>(url + "empty", "t", true));
                Assert.Equal(url + "empty", failure.UniHTTPError.RequestDetails.URL);
                Assert.NotNull(failure.InnerException);

                // The old value is kept so the finally can put it back for everything that runs
                // later in the process.
                string systemProxy = Environment.GetEnvironmentVariable("http_proxy");
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + TestUtil.FreePort()); // Mono's system proxy, not there
                try
                {
                    // With true the request goes through the system proxy, which points at a port
                    // nothing listens on, so it fails. With false the proxy is bypassed and the
                    // same URL answers.
                    Assert.Throws<UniHTTPRequestException>(() => HTTPService.SendGetRequest<string[]>(url + "ok", "t", true));
                    Assert.Equal(new[] { "x" }, HTTPService.RunRequest(HTTPService.SendGetRequest<string[]>(url + "ok", "t", false)));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("http_proxy", systemProxy);
                }
            }
        }

        /// <summary>A device port on 127.0.0.1 that sends "&lt;its port&gt;:", then echoes what it gets.</summary>
        static TcpListener echo()
        {
            // Port 0 lets the system pick a free port, which is read back for the prefix.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            byte[] prefix = Encoding.ASCII.GetBytes(((IPEndPoint)listener.LocalEndpoint).Port + ":");
            // Accepts clients until the listener is stopped, which ends the loop. Each client gets
            // its own thread so that both tunnels can be served at once.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() =>
                        {
                            try
                            {
                                using (client)
                                {
                                    NetworkStream stream = client.GetStream();
                                    stream.Write(prefix, 0, prefix.Length);
                                    byte[] buffer = new byte[256];
                                    int n;
                                    // Read returns 0 once the other side has closed, which ends
                                    // the echo and disposes the client.
                                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        stream.Write(buffer, 0, n);
                                    }
                                }
                            }
                            catch (Exception) { }
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void run(string file, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading the output to its end before waiting keeps a full output pipe from
                // holding the process; a nonzero exit code fails the test.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
