namespace Remote_Operator.RemoteConnectionManager
{
    /// <summary>
    /// The device's name and the ports served for it.
    /// </summary>
    public class ConnectionInfo
    {
        public string Name { get; set; }
        public PortMapping[] Ports { get; set; }
    }
}
