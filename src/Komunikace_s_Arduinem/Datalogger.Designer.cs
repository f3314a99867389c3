namespace Komunikace_s_arduinem
{
    partial class Datalogger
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
            this.components = new System.ComponentModel.Container();
            this.Seznam_portů = new System.Windows.Forms.ComboBox();
            this.Ports = new System.Windows.Forms.Label();
            this.Open_button = new System.Windows.Forms.Button();
            this.Close_button = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.cmd = new System.Windows.Forms.TextBox();
            this.changeButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.otevřiSoubor = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.NázevRelace = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.přepis = new System.Windows.Forms.CheckBox();
            this.hlavička = new System.Windows.Forms.CheckBox();
            this.exportSoubor = new System.Windows.Forms.TextBox();
            this.fileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Seznam_portů
            // 
            this.Seznam_portů.FormattingEnabled = true;
            this.Seznam_portů.Location = new System.Drawing.Point(6, 35);
            this.Seznam_portů.Name = "Seznam_portů";
            this.Seznam_portů.Size = new System.Drawing.Size(119, 21);
            this.Seznam_portů.TabIndex = 0;
            // 
            // Ports
            // 
            this.Ports.AutoSize = true;
            this.Ports.Location = new System.Drawing.Point(6, 19);
            this.Ports.Name = "Ports";
            this.Ports.Size = new System.Drawing.Size(58, 13);
            this.Ports.TabIndex = 1;
            this.Ports.Text = "COM Porty";
            // 
            // Open_button
            // 
            this.Open_button.Location = new System.Drawing.Point(20, 67);
            this.Open_button.Name = "Open_button";
            this.Open_button.Size = new System.Drawing.Size(87, 47);
            this.Open_button.TabIndex = 2;
            this.Open_button.Text = "Otevři port";
            this.Open_button.UseVisualStyleBackColor = true;
            this.Open_button.Click += new System.EventHandler(this.Open_button_Click);
            // 
            // Close_button
            // 
            this.Close_button.Enabled = false;
            this.Close_button.Location = new System.Drawing.Point(20, 120);
            this.Close_button.Name = "Close_button";
            this.Close_button.Size = new System.Drawing.Size(87, 47);
            this.Close_button.TabIndex = 3;
            this.Close_button.Text = "Zavři port";
            this.Close_button.UseVisualStyleBackColor = true;
            this.Close_button.Click += new System.EventHandler(this.Close_button_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Lime;
            this.progressBar1.Location = new System.Drawing.Point(63, 35);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(44, 11);
            this.progressBar1.TabIndex = 4;
            // 
            // serialPort
            // 
            this.serialPort.ReadTimeout = 2000;
            this.serialPort.WriteTimeout = 2000;
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // cmd
            // 
            this.cmd.Location = new System.Drawing.Point(6, 83);
            this.cmd.Multiline = true;
            this.cmd.Name = "cmd";
            this.cmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.cmd.Size = new System.Drawing.Size(119, 184);
            this.cmd.TabIndex = 8;
            // 
            // changeButton
            // 
            this.changeButton.Location = new System.Drawing.Point(70, 112);
            this.changeButton.Name = "changeButton";
            this.changeButton.Size = new System.Drawing.Size(86, 27);
            this.changeButton.TabIndex = 9;
            this.changeButton.Text = "Změnit soubor";
            this.changeButton.UseVisualStyleBackColor = true;
            this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Cílový soubor";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.otevřiSoubor);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.Close_button);
            this.groupBox1.Controls.Add(this.Open_button);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Location = new System.Drawing.Point(156, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(124, 279);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Komunikace";
            // 
            // otevřiSoubor
            // 
            this.otevřiSoubor.Enabled = false;
            this.otevřiSoubor.Location = new System.Drawing.Point(20, 209);
            this.otevřiSoubor.Name = "otevřiSoubor";
            this.otevřiSoubor.Size = new System.Drawing.Size(87, 47);
            this.otevřiSoubor.TabIndex = 6;
            this.otevřiSoubor.Text = "Otevři cílový soubor";
            this.otevřiSoubor.UseVisualStyleBackColor = true;
            this.otevřiSoubor.Click += new System.EventHandler(this.otevřiSoubor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Status:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cmd);
            this.groupBox2.Controls.Add(this.Seznam_portů);
            this.groupBox2.Controls.Add(this.Ports);
            this.groupBox2.Location = new System.Drawing.Point(7, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(133, 279);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Nastavení";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Konzole";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.NázevRelace);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.přepis);
            this.groupBox3.Controls.Add(this.hlavička);
            this.groupBox3.Controls.Add(this.exportSoubor);
            this.groupBox3.Controls.Add(this.changeButton);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(298, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(162, 279);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Export";
            // 
            // NázevRelace
            // 
            this.NázevRelace.Location = new System.Drawing.Point(9, 225);
            this.NázevRelace.Name = "NázevRelace";
            this.NázevRelace.Size = new System.Drawing.Size(143, 20);
            this.NázevRelace.TabIndex = 14;
            this.NázevRelace.Text = "Datalogger";
            this.NázevRelace.TextChanged += new System.EventHandler(this.NázevRelace_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 209);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Název relace";
            // 
            // přepis
            // 
            this.přepis.AutoSize = true;
            this.přepis.Enabled = false;
            this.přepis.Location = new System.Drawing.Point(9, 182);
            this.přepis.Name = "přepis";
            this.přepis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.přepis.Size = new System.Drawing.Size(98, 17);
            this.přepis.TabIndex = 12;
            this.přepis.Text = "Přepsat soubor";
            this.přepis.UseVisualStyleBackColor = true;
            // 
            // hlavička
            // 
            this.hlavička.AutoSize = true;
            this.hlavička.Checked = true;
            this.hlavička.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hlavička.Enabled = false;
            this.hlavička.Location = new System.Drawing.Point(9, 159);
            this.hlavička.Name = "hlavička";
            this.hlavička.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hlavička.Size = new System.Drawing.Size(101, 17);
            this.hlavička.TabIndex = 11;
            this.hlavička.Text = "Připojit hlavičku";
            this.hlavička.UseVisualStyleBackColor = true;
            this.hlavička.CheckedChanged += new System.EventHandler(this.hlavička_CheckedChanged);
            // 
            // exportSoubor
            // 
            this.exportSoubor.Location = new System.Drawing.Point(6, 49);
            this.exportSoubor.Multiline = true;
            this.exportSoubor.Name = "exportSoubor";
            this.exportSoubor.ReadOnly = true;
            this.exportSoubor.Size = new System.Drawing.Size(150, 57);
            this.exportSoubor.TabIndex = 0;
            // 
            // fileDialog
            // 
            this.fileDialog.FileName = "export_data";
            this.fileDialog.Filter = "Textové soubory (*.txt)|*.txt|Všechny soubory (*.*)|*.*";
            // 
            // Datalogger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 303);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Datalogger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datalogger";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox Seznam_portů;
        private System.Windows.Forms.Label Ports;
        private System.Windows.Forms.Button Open_button;
        private System.Windows.Forms.Button Close_button;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.TextBox cmd;
        private System.Windows.Forms.Button changeButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox exportSoubor;
        public System.Windows.Forms.OpenFileDialog fileDialog;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox přepis;
        private System.Windows.Forms.CheckBox hlavička;
        private System.Windows.Forms.Button otevřiSoubor;
        private System.Windows.Forms.TextBox NázevRelace;
        private System.Windows.Forms.Label label4;

    }
}
