namespace Remote_Operator
{
    partial class CommunicationSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbChannel = new System.Windows.Forms.Label();
            this.comboChannel = new System.Windows.Forms.ComboBox();
            this.groupBoxSerial = new System.Windows.Forms.GroupBox();
            this.lbSerialPort = new System.Windows.Forms.Label();
            this.comboSerialPort = new System.Windows.Forms.ComboBox();
            this.lbBaudRate = new System.Windows.Forms.Label();
            this.comboBaudRate = new System.Windows.Forms.ComboBox();
            this.lbDataBits = new System.Windows.Forms.Label();
            this.comboDataBits = new System.Windows.Forms.ComboBox();
            this.lbParity = new System.Windows.Forms.Label();
            this.comboParity = new System.Windows.Forms.ComboBox();
            this.lbStopBits = new System.Windows.Forms.Label();
            this.comboStopBits = new System.Windows.Forms.ComboBox();
            this.groupBoxEthernet = new System.Windows.Forms.GroupBox();
            this.lbIP = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.lbPort = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.lbProtocol = new System.Windows.Forms.Label();
            this.comboProtocol = new System.Windows.Forms.ComboBox();
            this.groupBoxListener = new System.Windows.Forms.GroupBox();
            this.lbLocalPort = new System.Windows.Forms.Label();
            this.textBoxLocalPort = new System.Windows.Forms.TextBox();
            this.lbUnitID = new System.Windows.Forms.Label();
            this.numericUnitID = new System.Windows.Forms.NumericUpDown();
            this.lbPlcName = new System.Windows.Forms.Label();
            this.textBoxPlcName = new System.Windows.Forms.TextBox();
            this.checkBoxForceJazz = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxSerial.SuspendLayout();
            this.groupBoxEthernet.SuspendLayout();
            this.groupBoxListener.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUnitID)).BeginInit();
            this.SuspendLayout();
            // 
            // lbChannel
            // 
            this.lbChannel.AutoSize = true;
            this.lbChannel.Location = new System.Drawing.Point(12, 15);
            this.lbChannel.Name = "lbChannel";
            this.lbChannel.Size = new System.Drawing.Size(80, 13);
            this.lbChannel.TabIndex = 0;
            this.lbChannel.Text = "Channel:";
            // 
            // comboChannel
            // 
            this.comboChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChannel.Items.AddRange(new object[] {
            "Serial",
            "Ethernet (Call)",
            "Ethernet (Listener)"});
            this.comboChannel.Location = new System.Drawing.Point(110, 12);
            this.comboChannel.Name = "comboChannel";
            this.comboChannel.Size = new System.Drawing.Size(262, 21);
            this.comboChannel.TabIndex = 1;
            this.comboChannel.SelectedIndexChanged += new System.EventHandler(this.comboChannel_SelectedIndexChanged);
            // 
            // groupBoxSerial
            // 
            this.groupBoxSerial.Controls.Add(this.lbSerialPort);
            this.groupBoxSerial.Controls.Add(this.comboSerialPort);
            this.groupBoxSerial.Controls.Add(this.lbBaudRate);
            this.groupBoxSerial.Controls.Add(this.comboBaudRate);
            this.groupBoxSerial.Controls.Add(this.lbDataBits);
            this.groupBoxSerial.Controls.Add(this.comboDataBits);
            this.groupBoxSerial.Controls.Add(this.lbParity);
            this.groupBoxSerial.Controls.Add(this.comboParity);
            this.groupBoxSerial.Controls.Add(this.lbStopBits);
            this.groupBoxSerial.Controls.Add(this.comboStopBits);
            this.groupBoxSerial.Location = new System.Drawing.Point(12, 45);
            this.groupBoxSerial.Name = "groupBoxSerial";
            this.groupBoxSerial.Size = new System.Drawing.Size(360, 165);
            this.groupBoxSerial.TabIndex = 2;
            this.groupBoxSerial.TabStop = false;
            this.groupBoxSerial.Text = "Serial";
            // 
            // lbSerialPort
            // 
            this.lbSerialPort.AutoSize = true;
            this.lbSerialPort.Location = new System.Drawing.Point(15, 25);
            this.lbSerialPort.Name = "lbSerialPort";
            this.lbSerialPort.Size = new System.Drawing.Size(80, 13);
            this.lbSerialPort.TabIndex = 0;
            this.lbSerialPort.Text = "Port:";
            // 
            // comboSerialPort
            // 
            this.comboSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSerialPort.Location = new System.Drawing.Point(110, 22);
            this.comboSerialPort.Name = "comboSerialPort";
            this.comboSerialPort.Size = new System.Drawing.Size(230, 21);
            this.comboSerialPort.TabIndex = 1;
            // 
            // lbBaudRate
            // 
            this.lbBaudRate.AutoSize = true;
            this.lbBaudRate.Location = new System.Drawing.Point(15, 53);
            this.lbBaudRate.Name = "lbBaudRate";
            this.lbBaudRate.Size = new System.Drawing.Size(80, 13);
            this.lbBaudRate.TabIndex = 2;
            this.lbBaudRate.Text = "Baud rate:";
            // 
            // comboBaudRate
            // 
            this.comboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBaudRate.FormattingEnabled = true;
            this.comboBaudRate.Location = new System.Drawing.Point(110, 50);
            this.comboBaudRate.Name = "comboBaudRate";
            this.comboBaudRate.Size = new System.Drawing.Size(230, 21);
            this.comboBaudRate.TabIndex = 3;
            // 
            // lbDataBits
            // 
            this.lbDataBits.AutoSize = true;
            this.lbDataBits.Location = new System.Drawing.Point(15, 81);
            this.lbDataBits.Name = "lbDataBits";
            this.lbDataBits.Size = new System.Drawing.Size(80, 13);
            this.lbDataBits.TabIndex = 4;
            this.lbDataBits.Text = "Data bits:";
            // 
            // comboDataBits
            // 
            this.comboDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataBits.Location = new System.Drawing.Point(110, 78);
            this.comboDataBits.Name = "comboDataBits";
            this.comboDataBits.Size = new System.Drawing.Size(230, 21);
            this.comboDataBits.TabIndex = 5;
            // 
            // lbParity
            // 
            this.lbParity.AutoSize = true;
            this.lbParity.Location = new System.Drawing.Point(15, 109);
            this.lbParity.Name = "lbParity";
            this.lbParity.Size = new System.Drawing.Size(80, 13);
            this.lbParity.TabIndex = 6;
            this.lbParity.Text = "Parity:";
            // 
            // comboParity
            // 
            this.comboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboParity.Location = new System.Drawing.Point(110, 106);
            this.comboParity.Name = "comboParity";
            this.comboParity.Size = new System.Drawing.Size(230, 21);
            this.comboParity.TabIndex = 7;
            // 
            // lbStopBits
            // 
            this.lbStopBits.AutoSize = true;
            this.lbStopBits.Location = new System.Drawing.Point(15, 137);
            this.lbStopBits.Name = "lbStopBits";
            this.lbStopBits.Size = new System.Drawing.Size(80, 13);
            this.lbStopBits.TabIndex = 8;
            this.lbStopBits.Text = "Stop bits:";
            // 
            // comboStopBits
            // 
            this.comboStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStopBits.Location = new System.Drawing.Point(110, 134);
            this.comboStopBits.Name = "comboStopBits";
            this.comboStopBits.Size = new System.Drawing.Size(230, 21);
            this.comboStopBits.TabIndex = 9;
            // 
            // groupBoxEthernet
            // 
            this.groupBoxEthernet.Controls.Add(this.lbIP);
            this.groupBoxEthernet.Controls.Add(this.textBoxIP);
            this.groupBoxEthernet.Controls.Add(this.lbPort);
            this.groupBoxEthernet.Controls.Add(this.textBoxPort);
            this.groupBoxEthernet.Controls.Add(this.lbProtocol);
            this.groupBoxEthernet.Controls.Add(this.comboProtocol);
            this.groupBoxEthernet.Location = new System.Drawing.Point(12, 45);
            this.groupBoxEthernet.Name = "groupBoxEthernet";
            this.groupBoxEthernet.Size = new System.Drawing.Size(360, 165);
            this.groupBoxEthernet.TabIndex = 3;
            this.groupBoxEthernet.TabStop = false;
            this.groupBoxEthernet.Text = "Ethernet (Call)";
            // 
            // lbIP
            // 
            this.lbIP.AutoSize = true;
            this.lbIP.Location = new System.Drawing.Point(15, 25);
            this.lbIP.Name = "lbIP";
            this.lbIP.Size = new System.Drawing.Size(80, 13);
            this.lbIP.TabIndex = 0;
            this.lbIP.Text = "IP address:";
            // 
            // textBoxIP
            // 
            this.textBoxIP.Location = new System.Drawing.Point(110, 22);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.Size = new System.Drawing.Size(230, 20);
            this.textBoxIP.TabIndex = 1;
            // 
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Location = new System.Drawing.Point(15, 53);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(80, 13);
            this.lbPort.TabIndex = 2;
            this.lbPort.Text = "Port:";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(110, 50);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(230, 20);
            this.textBoxPort.TabIndex = 3;
            // 
            // lbProtocol
            // 
            this.lbProtocol.AutoSize = true;
            this.lbProtocol.Location = new System.Drawing.Point(15, 81);
            this.lbProtocol.Name = "lbProtocol";
            this.lbProtocol.Size = new System.Drawing.Size(80, 13);
            this.lbProtocol.TabIndex = 4;
            this.lbProtocol.Text = "Protocol:";
            // 
            // comboProtocol
            // 
            this.comboProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProtocol.Location = new System.Drawing.Point(110, 78);
            this.comboProtocol.Name = "comboProtocol";
            this.comboProtocol.Size = new System.Drawing.Size(230, 21);
            this.comboProtocol.TabIndex = 5;
            // 
            // groupBoxListener
            // 
            this.groupBoxListener.Controls.Add(this.lbLocalPort);
            this.groupBoxListener.Controls.Add(this.textBoxLocalPort);
            this.groupBoxListener.Location = new System.Drawing.Point(12, 45);
            this.groupBoxListener.Name = "groupBoxListener";
            this.groupBoxListener.Size = new System.Drawing.Size(360, 165);
            this.groupBoxListener.TabIndex = 4;
            this.groupBoxListener.TabStop = false;
            this.groupBoxListener.Text = "Ethernet (Listener)";
            // 
            // lbLocalPort
            // 
            this.lbLocalPort.AutoSize = true;
            this.lbLocalPort.Location = new System.Drawing.Point(15, 25);
            this.lbLocalPort.Name = "lbLocalPort";
            this.lbLocalPort.Size = new System.Drawing.Size(80, 13);
            this.lbLocalPort.TabIndex = 0;
            this.lbLocalPort.Text = "Local port:";
            // 
            // textBoxLocalPort
            // 
            this.textBoxLocalPort.Location = new System.Drawing.Point(110, 22);
            this.textBoxLocalPort.Name = "textBoxLocalPort";
            this.textBoxLocalPort.Size = new System.Drawing.Size(230, 20);
            this.textBoxLocalPort.TabIndex = 1;
            // 
            // lbUnitID
            // 
            this.lbUnitID.AutoSize = true;
            this.lbUnitID.Location = new System.Drawing.Point(24, 223);
            this.lbUnitID.Name = "lbUnitID";
            this.lbUnitID.Size = new System.Drawing.Size(80, 13);
            this.lbUnitID.TabIndex = 5;
            this.lbUnitID.Text = "Unit ID:";
            // 
            // numericUnitID
            // 
            this.numericUnitID.Location = new System.Drawing.Point(122, 220);
            this.numericUnitID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUnitID.Name = "numericUnitID";
            this.numericUnitID.Size = new System.Drawing.Size(80, 20);
            this.numericUnitID.TabIndex = 6;
            // 
            // lbPlcName
            // 
            this.lbPlcName.AutoSize = true;
            this.lbPlcName.Location = new System.Drawing.Point(24, 250);
            this.lbPlcName.Name = "lbPlcName";
            this.lbPlcName.Size = new System.Drawing.Size(80, 13);
            this.lbPlcName.TabIndex = 7;
            this.lbPlcName.Text = "PLC name:";
            // 
            // textBoxPlcName
            // 
            this.textBoxPlcName.Location = new System.Drawing.Point(122, 247);
            this.textBoxPlcName.Name = "textBoxPlcName";
            this.textBoxPlcName.Size = new System.Drawing.Size(250, 20);
            this.textBoxPlcName.TabIndex = 8;
            // 
            // checkBoxForceJazz
            // 
            this.checkBoxForceJazz.AutoSize = true;
            this.checkBoxForceJazz.Location = new System.Drawing.Point(27, 275);
            this.checkBoxForceJazz.Name = "checkBoxForceJazz";
            this.checkBoxForceJazz.Size = new System.Drawing.Size(80, 17);
            this.checkBoxForceJazz.TabIndex = 9;
            this.checkBoxForceJazz.Text = "Force Jazz";
            this.checkBoxForceJazz.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(216, 305);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 305);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CommunicationSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 342);
            this.Controls.Add(this.lbChannel);
            this.Controls.Add(this.comboChannel);
            this.Controls.Add(this.groupBoxSerial);
            this.Controls.Add(this.groupBoxEthernet);
            this.Controls.Add(this.groupBoxListener);
            this.Controls.Add(this.lbUnitID);
            this.Controls.Add(this.numericUnitID);
            this.Controls.Add(this.lbPlcName);
            this.Controls.Add(this.textBoxPlcName);
            this.Controls.Add(this.checkBoxForceJazz);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication Settings";
            this.groupBoxSerial.ResumeLayout(false);
            this.groupBoxSerial.PerformLayout();
            this.groupBoxEthernet.ResumeLayout(false);
            this.groupBoxEthernet.PerformLayout();
            this.groupBoxListener.ResumeLayout(false);
            this.groupBoxListener.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUnitID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbChannel;
        private System.Windows.Forms.ComboBox comboChannel;
        private System.Windows.Forms.GroupBox groupBoxSerial;
        private System.Windows.Forms.Label lbSerialPort;
        private System.Windows.Forms.ComboBox comboSerialPort;
        private System.Windows.Forms.Label lbBaudRate;
        private System.Windows.Forms.ComboBox comboBaudRate;
        private System.Windows.Forms.Label lbDataBits;
        private System.Windows.Forms.ComboBox comboDataBits;
        private System.Windows.Forms.Label lbParity;
        private System.Windows.Forms.ComboBox comboParity;
        private System.Windows.Forms.Label lbStopBits;
        private System.Windows.Forms.ComboBox comboStopBits;
        private System.Windows.Forms.GroupBox groupBoxEthernet;
        private System.Windows.Forms.Label lbIP;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.Label lbPort;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label lbProtocol;
        private System.Windows.Forms.ComboBox comboProtocol;
        private System.Windows.Forms.GroupBox groupBoxListener;
        private System.Windows.Forms.Label lbLocalPort;
        private System.Windows.Forms.TextBox textBoxLocalPort;
        private System.Windows.Forms.Label lbUnitID;
        private System.Windows.Forms.NumericUpDown numericUnitID;
        private System.Windows.Forms.Label lbPlcName;
        private System.Windows.Forms.TextBox textBoxPlcName;
        private System.Windows.Forms.CheckBox checkBoxForceJazz;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
