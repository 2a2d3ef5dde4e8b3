namespace HB_DisplaySingle
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.UnitsLabel = new System.Windows.Forms.Label();
            this.NetWeightLabel = new System.Windows.Forms.Label();
            this.NetWeightLabelLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.WeightTypeLabel = new System.Windows.Forms.Label();
            this.WeightTypeCompoBox = new System.Windows.Forms.ComboBox();
            this.DeviceSelectionButton = new System.Windows.Forms.Button();
            this.TaringButton = new System.Windows.Forms.Button();
            this.ExitButton = new System.Windows.Forms.Button();
            this.DisplaySizeLabel = new System.Windows.Forms.Label();
            this.DisplaySizeComboBox = new System.Windows.Forms.ComboBox();
            this.StartDeviceSelectorTimer = new System.Windows.Forms.Timer(this.components);
            this.ShowReadingsTimer = new System.Windows.Forms.Timer(this.components);
            this.OpenPortBackground = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(21, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(827, 181);
            this.tableLayoutPanel1.TabIndex = 23;
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.61632F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.19001F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.03365F));
            this.tableLayoutPanel2.Controls.Add(this.UnitsLabel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.NetWeightLabel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.NetWeightLabelLabel, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(821, 107);
            this.tableLayoutPanel2.TabIndex = 24;
            // 
            // UnitsLabel
            // 
            this.UnitsLabel.AutoSize = true;
            this.UnitsLabel.BackColor = System.Drawing.Color.Black;
            this.UnitsLabel.Font = new System.Drawing.Font("Lucida Console", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UnitsLabel.ForeColor = System.Drawing.Color.Yellow;
            this.UnitsLabel.Location = new System.Drawing.Point(650, 3);
            this.UnitsLabel.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.UnitsLabel.Name = "UnitsLabel";
            this.UnitsLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UnitsLabel.Size = new System.Drawing.Size(158, 101);
            this.UnitsLabel.TabIndex = 9;
            this.UnitsLabel.Text = "kg";
            this.UnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NetWeightLabel
            // 
            this.NetWeightLabel.AutoSize = true;
            this.NetWeightLabel.BackColor = System.Drawing.Color.Black;
            this.NetWeightLabel.Font = new System.Drawing.Font("Lucida Console", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NetWeightLabel.ForeColor = System.Drawing.Color.Yellow;
            this.NetWeightLabel.Location = new System.Drawing.Point(123, 3);
            this.NetWeightLabel.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.NetWeightLabel.Name = "NetWeightLabel";
            this.NetWeightLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.NetWeightLabel.Size = new System.Drawing.Size(512, 101);
            this.NetWeightLabel.TabIndex = 8;
            this.NetWeightLabel.Text = "       0";
            // 
            // NetWeightLabelLabel
            // 
            this.NetWeightLabelLabel.AutoSize = true;
            this.NetWeightLabelLabel.BackColor = System.Drawing.Color.Black;
            this.NetWeightLabelLabel.Font = new System.Drawing.Font("Lucida Console", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NetWeightLabelLabel.ForeColor = System.Drawing.Color.Yellow;
            this.NetWeightLabelLabel.Location = new System.Drawing.Point(3, 3);
            this.NetWeightLabelLabel.Margin = new System.Windows.Forms.Padding(3);
            this.NetWeightLabelLabel.Name = "NetWeightLabelLabel";
            this.NetWeightLabelLabel.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.NetWeightLabelLabel.Size = new System.Drawing.Size(104, 101);
            this.NetWeightLabelLabel.TabIndex = 7;
            this.NetWeightLabelLabel.Text = "N";
            this.NetWeightLabelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.WeightTypeLabel);
            this.panel1.Controls.Add(this.WeightTypeCompoBox);
            this.panel1.Controls.Add(this.DeviceSelectionButton);
            this.panel1.Controls.Add(this.TaringButton);
            this.panel1.Controls.Add(this.ExitButton);
            this.panel1.Controls.Add(this.DisplaySizeLabel);
            this.panel1.Controls.Add(this.DisplaySizeComboBox);
            this.panel1.Location = new System.Drawing.Point(3, 116);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(808, 62);
            this.panel1.TabIndex = 23;
            // 
            // WeightTypeLabel
            // 
            this.WeightTypeLabel.AutoSize = true;
            this.WeightTypeLabel.Enabled = false;
            this.WeightTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WeightTypeLabel.Location = new System.Drawing.Point(330, 20);
            this.WeightTypeLabel.Name = "WeightTypeLabel";
            this.WeightTypeLabel.Size = new System.Drawing.Size(63, 20);
            this.WeightTypeLabel.TabIndex = 25;
            this.WeightTypeLabel.Text = "Weight:";
            // 
            // WeightTypeCompoBox
            // 
            this.WeightTypeCompoBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WeightTypeCompoBox.Enabled = false;
            this.WeightTypeCompoBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WeightTypeCompoBox.FormattingEnabled = true;
            this.WeightTypeCompoBox.Items.AddRange(new object[] {
            " Net"});
            this.WeightTypeCompoBox.Location = new System.Drawing.Point(396, 15);
            this.WeightTypeCompoBox.Name = "WeightTypeCompoBox";
            this.WeightTypeCompoBox.Size = new System.Drawing.Size(107, 32);
            this.WeightTypeCompoBox.TabIndex = 24;
            this.WeightTypeCompoBox.SelectedIndexChanged += new System.EventHandler(this.WeightTypeCompoBox_SelectedIndexChanged);
            // 
            // DeviceSelectionButton
            // 
            this.DeviceSelectionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeviceSelectionButton.Location = new System.Drawing.Point(3, 14);
            this.DeviceSelectionButton.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.DeviceSelectionButton.Name = "DeviceSelectionButton";
            this.DeviceSelectionButton.Size = new System.Drawing.Size(100, 34);
            this.DeviceSelectionButton.TabIndex = 23;
            this.DeviceSelectionButton.Text = "Device";
            this.DeviceSelectionButton.UseVisualStyleBackColor = true;
            this.DeviceSelectionButton.Click += new System.EventHandler(this.DeviceSelectionButton_Click);
            // 
            // TaringButton
            // 
            this.TaringButton.Enabled = false;
            this.TaringButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TaringButton.Location = new System.Drawing.Point(545, 14);
            this.TaringButton.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.TaringButton.Name = "TaringButton";
            this.TaringButton.Size = new System.Drawing.Size(100, 34);
            this.TaringButton.TabIndex = 22;
            this.TaringButton.Text = "Tare";
            this.TaringButton.UseVisualStyleBackColor = true;
            this.TaringButton.Click += new System.EventHandler(this.TaringButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExitButton.Location = new System.Drawing.Point(687, 14);
            this.ExitButton.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(100, 34);
            this.ExitButton.TabIndex = 0;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // DisplaySizeLabel
            // 
            this.DisplaySizeLabel.AutoSize = true;
            this.DisplaySizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplaySizeLabel.Location = new System.Drawing.Point(140, 20);
            this.DisplaySizeLabel.Name = "DisplaySizeLabel";
            this.DisplaySizeLabel.Size = new System.Drawing.Size(44, 20);
            this.DisplaySizeLabel.TabIndex = 18;
            this.DisplaySizeLabel.Text = "Size:";
            // 
            // DisplaySizeComboBox
            // 
            this.DisplaySizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DisplaySizeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplaySizeComboBox.FormattingEnabled = true;
            this.DisplaySizeComboBox.Items.AddRange(new object[] {
            " Small",
            " Medium",
            " Large"});
            this.DisplaySizeComboBox.Location = new System.Drawing.Point(187, 15);
            this.DisplaySizeComboBox.Name = "DisplaySizeComboBox";
            this.DisplaySizeComboBox.Size = new System.Drawing.Size(107, 32);
            this.DisplaySizeComboBox.TabIndex = 17;
            this.DisplaySizeComboBox.SelectedIndexChanged += new System.EventHandler(this.DisplaySizeComboBox_SelectedIndexChanged);
            // 
            // StartDeviceSelectorTimer
            // 
            this.StartDeviceSelectorTimer.Tick += new System.EventHandler(this.StartDeviceSelectorTimer_Tick);
            // 
            // ShowReadingsTimer
            // 
            this.ShowReadingsTimer.Interval = 200;
            this.ShowReadingsTimer.Tick += new System.EventHandler(this.ShowReadingsTimer_Tick);
            // 
            // OpenPortBackground
            // 
            this.OpenPortBackground.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OpenPortBackground_DoWork);
            this.OpenPortBackground.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OpenPortBackground_RunWorkerCompleted);
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(869, 219);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "GALRELIN Display Single";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label NetWeightLabel;
        private System.Windows.Forms.Label NetWeightLabelLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Label DisplaySizeLabel;
        private System.Windows.Forms.ComboBox DisplaySizeComboBox;
        private System.Windows.Forms.Label UnitsLabel;
        private System.Windows.Forms.Button TaringButton;
        private System.Windows.Forms.Timer StartDeviceSelectorTimer;
        private System.Windows.Forms.Timer ShowReadingsTimer;
        private System.Windows.Forms.Button DeviceSelectionButton;
        private System.Windows.Forms.Label WeightTypeLabel;
        private System.Windows.Forms.ComboBox WeightTypeCompoBox;
        public System.ComponentModel.BackgroundWorker OpenPortBackground;
        #endregion
    }
}
