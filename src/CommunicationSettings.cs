/*
 * Loads a RemotePLC's channel and identity settings into a dialog and builds a new configuration
 * from it on OK. The constructor fills all three channel group boxes, using defaults where the
 * current channel is of another kind, then selects the channel last. OK builds the selected
 * channel, compares it as text with the old one, and sets PlcComConfig and DirtyBit before
 * closing; bad input shows a message and keeps the dialog open.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Unitronics.ComDriver;

namespace Remote_Operator
{
    /// <summary>
    /// Edits a RemotePLC's channel (serial, Ethernet call or listener), Unit ID, PLC name and Force
    /// Jazz. OK fills PlcComConfig, and DirtyBit tells whether anything differs from the RemotePLC.
    /// </summary>
    public partial class CommunicationSettings : Form
    {
        private readonly RemotePLC _remotePLC;

        public PlcComConfig PlcComConfig { get; private set; }
        public bool DirtyBit { get; private set; }

        public CommunicationSettings(RemotePLC remotePLC)
        {
            InitializeComponent();
            _remotePLC = remotePLC;
            Channel channel = remotePLC.Channel;

            // Defaults (COM1, 57600, 8, none, 1) only pre-fill the serial fields when the current
            // channel is not serial.
            Serial serial = channel as Serial ?? new Serial { PortName = SerialPortNames.COM1, BaudRate = BaudRate.baud57600, DataBits = DataBits.Eight, Parity = Parity.None, StopBits = StopBits.One };
            fill(this.comboSerialPort, serial.PortName);
            fill(this.comboBaudRate, serial.BaudRate);
            // Baud rates are enum items, so the list shows each item's integer value instead of
            // its name.
            this.comboBaudRate.Format += (s, e) => e.Value = Convert.ToInt32(e.ListItem).ToString();
            fill(this.comboDataBits, serial.DataBits);
            fill(this.comboParity, serial.Parity);
            fill(this.comboStopBits, serial.StopBits);

            Ethernet ethernet = channel as Ethernet ?? new Ethernet();
            this.textBoxIP.Text = ethernet.RemoteIP;
            // A remote port of 0 is shown as an empty box.
            this.textBoxPort.Text = ethernet.RemotePort == 0 ? "" : ethernet.RemotePort.ToString();
            fill(this.comboProtocol, ethernet.Protocol);

            EthernetListener listener = channel as EthernetListener;
            this.textBoxLocalPort.Text = listener == null ? "" : listener.LocalPort.ToString();

            // The Unit ID box ranges over 0 to 255; setting a NetworkID outside that range throws.
            this.numericUnitID.Value = remotePLC.NetworkID;
            this.textBoxPlcName.Text = remotePLC.PlcName;
            this.checkBoxForceJazz.Checked = remotePLC.ForceJazz;
            // Set after all fields are filled, which raises SelectedIndexChanged and leaves only
            // the matching group box visible; anything not Ethernet or a listener shows as serial.
            this.comboChannel.SelectedIndex = channel is Ethernet ? 1 : channel is EthernetListener ? 2 : 0;
        }

        /// <summary>
        /// Lists every value of the given value's enum type and selects that value.
        /// </summary>
        private static void fill(ComboBox combo, Enum value)
        {
            combo.Items.AddRange(Enum.GetValues(value.GetType()).Cast<object>().ToArray());
            combo.SelectedItem = value;
        }

        private void comboChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.groupBoxSerial.Visible = this.comboChannel.SelectedIndex == 0;
            this.groupBoxEthernet.Visible = this.comboChannel.SelectedIndex == 1;
            this.groupBoxListener.Visible = this.comboChannel.SelectedIndex == 2;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Channel old = _remotePLC.Channel;
            Channel channel;
            try
            {
                channel = readChannel(old);
            }
            catch (FormatException ex)
            {
                // Returning without a DialogResult leaves the dialog open, so the user can correct
                // the field.
                MessageBox.Show(ex.Message, "Communication Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An unchanged channel keeps the RemotePLC's own object.
            bool channelChanged = describe(channel) != describe(old);
            PlcComConfig = new PlcComConfig
            {
                Channel = channelChanged ? channel : old,
                UnitID = (int)this.numericUnitID.Value,
                PlcName = this.textBoxPlcName.Text,
                ForceJazz = this.checkBoxForceJazz.Checked
            };
            // True if the channel or any of Unit ID, PLC name or Force Jazz differs from the
            // RemotePLC.
            DirtyBit = channelChanged || PlcComConfig.UnitID != _remotePLC.NetworkID || PlcComConfig.PlcName != _remotePLC.PlcName || PlcComConfig.ForceJazz != _remotePLC.ForceJazz;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>Builds the chosen channel, keeping the old one's retries and time-outs.</summary>
        private Channel readChannel(Channel old)
        {
            switch (this.comboChannel.SelectedIndex)
            {
                case 1:
                    IPAddress ip;
                    string address = this.textBoxIP.Text.Trim();
                    // TryParse also accepts shorter forms such as "10.1", which the four-part
                    // check rejects.
                    if (!IPAddress.TryParse(address, out ip) || address.Split('.').Length != 4)
                        throw new FormatException("'" + this.textBoxIP.Text + "' is not a valid IP address.");
                    Ethernet ethernet = new Ethernet(address, readPort(this.textBoxPort), (EthProtocol)this.comboProtocol.SelectedItem, old.Retry, old.TimeOut);
                    // The connect time-out carries over only from an old Ethernet channel.
                    if (old is Ethernet)
                        ethernet.ConnectTimeOut = ((Ethernet)old).ConnectTimeOut;
                    return ethernet;
                case 2:
                    return new EthernetListener(readPort(this.textBoxLocalPort), old.Retry, old.TimeOut);
                default:
                    return new Serial((SerialPortNames)this.comboSerialPort.SelectedItem, (BaudRate)this.comboBaudRate.SelectedItem, old.Retry, old.TimeOut,
                        (DataBits)this.comboDataBits.SelectedItem, (Parity)this.comboParity.SelectedItem, (StopBits)this.comboStopBits.SelectedItem);
            }
        }

        private static int readPort(TextBox textBox)
        {
            int port;
            // Empty, non-numeric, 0 or anything above 65535 is rejected.
            if (!int.TryParse(textBox.Text.Trim(), out port) || port < 1 || port > 65535)
                throw new FormatException("'" + textBox.Text + "' is not a valid port number (1-65535).");
            return port;
        }

        /// <summary>The channel's settings as text, to tell whether they changed.</summary>
        private static string describe(Channel channel)
        {
            // Gives e.g. "Serial,COM1,baud57600,Eight,None,One"; equal strings count as an
            // unchanged channel.
            if (channel is Serial s)
                return string.Join(",", "Serial", s.PortName, s.BaudRate, s.DataBits, s.Parity, s.StopBits);
            if (channel is Ethernet et)
                return string.Join(",", "Ethernet", et.RemoteIP, et.RemotePort, et.Protocol);
            if (channel is EthernetListener l)
                return "Listener," + l.LocalPort;
            // A null channel describes as "", and any other channel type as its type name only.
            return channel == null ? "" : channel.GetType().Name;
        }
    }
}
