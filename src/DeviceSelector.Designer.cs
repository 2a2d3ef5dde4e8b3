namespace HB_DisplaySingle
{
    partial class DeviceSelector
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSelector));
            this.SelectDeviceAddButton = new System.Windows.Forms.Button();
            this.SelectDeviceTextBox = new System.Windows.Forms.TextBox();
            this.SelectDeviceSubAddressLabel = new System.Windows.Forms.Label();
            this.SubAddressComboBox = new System.Windows.Forms.ComboBox();
            this.SelectDeviceBaudRateLabel = new System.Windows.Forms.Label();
            this.BaudRateComboBox = new System.Windows.Forms.ComboBox();
            this.SelectDevicePortBusLabel = new System.Windows.Forms.Label();
            this.PortBusComboBox = new System.Windows.Forms.ComboBox();
            this.SelectDeviceHardwareLabel = new System.Windows.Forms.Label();
            this.HardwareTypeComboBox = new System.Windows.Forms.ComboBox();
            this.DeviceSelectorCancel = new System.Windows.Forms.Button();
            this.SetUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.SetUnitsLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SelectDeviceAddButton
            // 
            this.SelectDeviceAddButton.BackColor = System.Drawing.Color.LimeGreen;
            this.SelectDeviceAddButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectDeviceAddButton.ForeColor = System.Drawing.Color.White;
            this.SelectDeviceAddButton.Location = new System.Drawing.Point(25, 405);
            this.SelectDeviceAddButton.Name = "SelectDeviceAddButton";
            this.SelectDeviceAddButton.Size = new System.Drawing.Size(167, 44);
            this.SelectDeviceAddButton.TabIndex = 12;
            this.SelectDeviceAddButton.Text = "Select Device";
            this.SelectDeviceAddButton.UseVisualStyleBackColor = false;
            this.SelectDeviceAddButton.Click += new System.EventHandler(this.SelectDeviceAddButton_Click);
            // 
            // SelectDeviceTextBox
            // 
            this.SelectDeviceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectDeviceTextBox.Location = new System.Drawing.Point(25, 333);
            this.SelectDeviceTextBox.Name = "SelectDeviceTextBox";
            this.SelectDeviceTextBox.ReadOnly = true;
            this.SelectDeviceTextBox.Size = new System.Drawing.Size(305, 31);
            this.SelectDeviceTextBox.TabIndex = 10;
            this.SelectDeviceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SelectDeviceSubAddressLabel
            // 
            this.SelectDeviceSubAddressLabel.AutoSize = true;
            this.SelectDeviceSubAddressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectDeviceSubAddressLabel.Location = new System.Drawing.Point(21, 205);
            this.SelectDeviceSubAddressLabel.Name = "SelectDeviceSubAddressLabel";
            this.SelectDeviceSubAddressLabel.Size = new System.Drawing.Size(128, 20);
            this.SelectDeviceSubAddressLabel.TabIndex = 9;
            this.SelectDeviceSubAddressLabel.Text = "Device Address: ";
            // 
            // SubAddressComboBox
            // 
            this.SubAddressComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SubAddressComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SubAddressComboBox.FormattingEnabled = true;
            this.SubAddressComboBox.IntegralHeight = false;
            this.SubAddressComboBox.Location = new System.Drawing.Point(163, 199);
            this.SubAddressComboBox.Name = "SubAddressComboBox";
            this.SubAddressComboBox.Size = new System.Drawing.Size(167, 33);
            this.SubAddressComboBox.TabIndex = 8;
            this.SubAddressComboBox.SelectedIndexChanged += new System.EventHandler(this.SubAddressComboBox_SelectedIndexChanged);
            // 
            // SelectDeviceBaudRateLabel
            // 
            this.SelectDeviceBaudRateLabel.AutoSize = true;
            this.SelectDeviceBaudRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectDeviceBaudRateLabel.Location = new System.Drawing.Point(21, 145);
            this.SelectDeviceBaudRateLabel.Name = "SelectDeviceBaudRateLabel";
            this.SelectDeviceBaudRateLabel.Size = new System.Drawing.Size(94, 20);
            this.SelectDeviceBaudRateLabel.TabIndex = 5;
            this.SelectDeviceBaudRateLabel.Text = "Baud Rate: ";
            // 
            // BaudRateComboBox
            // 
            this.BaudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRateComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaudRateComboBox.FormattingEnabled = true;
            this.BaudRateComboBox.Location = new System.Drawing.Point(163, 139);
            this.BaudRateComboBox.Name = "BaudRateComboBox";
            this.BaudRateComboBox.Size = new System.Drawing.Size(167, 33);
            this.BaudRateComboBox.TabIndex = 4;
            this.BaudRateComboBox.SelectedIndexChanged += new System.EventHandler(this.BaudRateComboBox_SelectedIndexChanged);
            // 
            // SelectDevicePortBusLabel
            // 
            this.SelectDevicePortBusLabel.AutoSize = true;
            this.SelectDevicePortBusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectDevicePortBusLabel.Location = new System.Drawing.Point(21, 85);
            this.SelectDevicePortBusLabel.Name = "SelectDevicePortBusLabel";
            this.SelectDevicePortBusLabel.Size = new System.Drawing.Size(106, 20);
            this.SelectDevicePortBusLabel.TabIndex = 3;
            this.SelectDevicePortBusLabel.Text = "Port Number: ";
            // 
            // PortBusComboBox
            // 
            this.PortBusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PortBusComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortBusComboBox.FormattingEnabled = true;
            this.PortBusComboBox.Location = new System.Drawing.Point(163, 79);
            this.PortBusComboBox.Name = "PortBusComboBox";
            this.PortBusComboBox.Size = new System.Drawing.Size(167, 33);
            this.PortBusComboBox.TabIndex = 2;
            this.PortBusComboBox.SelectedIndexChanged += new System.EventHandler(this.PortBusComboBox_SelectedIndexChanged);
            // 
            // SelectDeviceHardwareLabel
            // 
            this.SelectDeviceHardwareLabel.AutoSize = true;
            this.SelectDeviceHardwareLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectDeviceHardwareLabel.Location = new System.Drawing.Point(21, 25);
            this.SelectDeviceHardwareLabel.Name = "SelectDeviceHardwareLabel";
            this.SelectDeviceHardwareLabel.Size = new System.Drawing.Size(86, 20);
            this.SelectDeviceHardwareLabel.TabIndex = 1;
            this.SelectDeviceHardwareLabel.Text = "Hardware: ";
            // 
            // HardwareTypeComboBox
            // 
            this.HardwareTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HardwareTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareTypeComboBox.FormattingEnabled = true;
            this.HardwareTypeComboBox.Location = new System.Drawing.Point(163, 19);
            this.HardwareTypeComboBox.Name = "HardwareTypeComboBox";
            this.HardwareTypeComboBox.Size = new System.Drawing.Size(167, 33);
            this.HardwareTypeComboBox.TabIndex = 0;
            this.HardwareTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.HardwareTypeComboBox_SelectedIndexChanged);
            // 
            // DeviceSelectorCancel
            // 
            this.DeviceSelectorCancel.BackColor = System.Drawing.Color.LimeGreen;
            this.DeviceSelectorCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DeviceSelectorCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeviceSelectorCancel.ForeColor = System.Drawing.Color.White;
            this.DeviceSelectorCancel.Location = new System.Drawing.Point(227, 405);
            this.DeviceSelectorCancel.Name = "DeviceSelectorCancel";
            this.DeviceSelectorCancel.Size = new System.Drawing.Size(103, 44);
            this.DeviceSelectorCancel.TabIndex = 4;
            this.DeviceSelectorCancel.Text = "Cancel";
            this.DeviceSelectorCancel.UseVisualStyleBackColor = false;
            this.DeviceSelectorCancel.Click += new System.EventHandler(this.DeviceSelectorCancel_Click);
            // 
            // SetUnitsComboBox
            // 
            this.SetUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SetUnitsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetUnitsComboBox.FormattingEnabled = true;
            this.SetUnitsComboBox.IntegralHeight = false;
            this.SetUnitsComboBox.Items.AddRange(new object[] {
            "g (gram)",
            "kg (kilogram)",
            "t (ton)"});
            this.SetUnitsComboBox.Location = new System.Drawing.Point(164, 259);
            this.SetUnitsComboBox.Name = "SetUnitsComboBox";
            this.SetUnitsComboBox.Size = new System.Drawing.Size(167, 33);
            this.SetUnitsComboBox.TabIndex = 13;
            this.SetUnitsComboBox.SelectedIndexChanged += new System.EventHandler(this.SetUnitsComboBox_SelectedIndexChanged);
            // 
            // SetUnitsLabel
            // 
            this.SetUnitsLabel.AutoSize = true;
            this.SetUnitsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetUnitsLabel.Location = new System.Drawing.Point(22, 265);
            this.SetUnitsLabel.Name = "SetUnitsLabel";
            this.SetUnitsLabel.Size = new System.Drawing.Size(137, 20);
            this.SetUnitsLabel.TabIndex = 14;
            this.SetUnitsLabel.Text = "Set Weight Units: ";
            // 
            // DeviceSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 472);
            this.Controls.Add(this.SetUnitsComboBox);
            this.Controls.Add(this.SetUnitsLabel);
            this.Controls.Add(this.DeviceSelectorCancel);
            this.Controls.Add(this.SelectDeviceAddButton);
            this.Controls.Add(this.SubAddressComboBox);
            this.Controls.Add(this.SelectDeviceTextBox);
            this.Controls.Add(this.HardwareTypeComboBox);
            this.Controls.Add(this.SelectDeviceSubAddressLabel);
            this.Controls.Add(this.SelectDeviceHardwareLabel);
            this.Controls.Add(this.PortBusComboBox);
            this.Controls.Add(this.SelectDeviceBaudRateLabel);
            this.Controls.Add(this.SelectDevicePortBusLabel);
            this.Controls.Add(this.BaudRateComboBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Selector";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button SelectDeviceAddButton;
        private System.Windows.Forms.TextBox SelectDeviceTextBox;
        private System.Windows.Forms.Label SelectDeviceSubAddressLabel;
        private System.Windows.Forms.ComboBox SubAddressComboBox;
        private System.Windows.Forms.Label SelectDeviceBaudRateLabel;
        private System.Windows.Forms.ComboBox BaudRateComboBox;
        private System.Windows.Forms.Label SelectDevicePortBusLabel;
        private System.Windows.Forms.ComboBox PortBusComboBox;
        private System.Windows.Forms.Label SelectDeviceHardwareLabel;
        private System.Windows.Forms.ComboBox HardwareTypeComboBox;
        private System.Windows.Forms.Button DeviceSelectorCancel;
        private System.Windows.Forms.ComboBox SetUnitsComboBox;
        private System.Windows.Forms.Label SetUnitsLabel;
    }
}
