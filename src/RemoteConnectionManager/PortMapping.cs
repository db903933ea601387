namespace Remote_Operator.RemoteConnectionManager
{
    /// <summary>
    /// One of the device's ports (RemotePort) served on this machine at LocalPort.
    /// </summary>
    public class PortMapping
    {
        public ushort RemotePort { get; set; }
        public string Name { get; set; }
        public ushort LocalPort { get; set; }
    }
}
