namespace Remote_Operator.RemoteConnectionManager
{
    /// <summary>
    /// The server's reply about a device; the names are those of its JSON.
    /// </summary>
    public class DeviceInfo
    {
        public string name { get; set; }
        public bool online { get; set; }
        public string httpPort { get; set; }
        /// <summary>Comma separated port numbers.</summary>
        public string targetPorts { get; set; }
    }
}
