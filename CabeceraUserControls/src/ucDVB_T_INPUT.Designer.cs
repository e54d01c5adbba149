namespace CabeceraUserControls
{
    partial class ucDVB_T_INPUT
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
            this.inFreqMhzLabel = new System.Windows.Forms.Label();
            this.inFreqMhzNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.berLabel = new System.Windows.Forms.Label();
            this.berTextBox = new System.Windows.Forms.TextBox();
            this.snrLabel = new System.Windows.Forms.Label();
            this.snrTextBox = new System.Windows.Forms.TextBox();
            this.bw1MhzLabel = new System.Windows.Forms.Label();
            this.bw1MhzComboBox = new System.Windows.Forms.ComboBox();
            this.plpId1Label = new System.Windows.Forms.Label();
            this.plpId1ComboBox = new System.Windows.Forms.ComboBox();
            this.plpInfo1Label = new System.Windows.Forms.Label();
            this.plpInfo1TextBox = new System.Windows.Forms.TextBox();
            this.dvbMode1Label = new System.Windows.Forms.Label();
            this.dvbMode1TextBox = new System.Windows.Forms.TextBox();
            this.modulation1Label = new System.Windows.Forms.Label();
            this.modulation1TextBox = new System.Windows.Forms.TextBox();
            this.voltageAux1Label = new System.Windows.Forms.Label();
            this.voltageAux1ComboBox = new System.Windows.Forms.ComboBox();
            this.initTuner1Button = new System.Windows.Forms.Button();
            this.dvbtModeLabel = new System.Windows.Forms.Label();
            this.dvbtModeTextBox = new System.Windows.Forms.TextBox();
            this.qamModeLabel = new System.Windows.Forms.Label();
            this.qamModeTextBox = new System.Windows.Forms.TextBox();
            this.codeRateLabel = new System.Windows.Forms.Label();
            this.codeRateTextBox = new System.Windows.Forms.TextBox();
            this.guardIntervalLabel = new System.Windows.Forms.Label();
            this.guardIntervalTextBox = new System.Windows.Forms.TextBox();
            this.bandwidthMhzLabel = new System.Windows.Forms.Label();
            this.bandwidthMhzTextBox = new System.Windows.Forms.TextBox();
            this.inFreq2MhzLabel = new System.Windows.Forms.Label();
            this.inFreq2MhzNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ber2Label = new System.Windows.Forms.Label();
            this.ber2TextBox = new System.Windows.Forms.TextBox();
            this.snr2Label = new System.Windows.Forms.Label();
            this.snr2TextBox = new System.Windows.Forms.TextBox();
            this.bw2MhzLabel = new System.Windows.Forms.Label();
            this.bw2MhzComboBox = new System.Windows.Forms.ComboBox();
            this.plpId2Label = new System.Windows.Forms.Label();
            this.plpId2ComboBox = new System.Windows.Forms.ComboBox();
            this.plpInfo2Label = new System.Windows.Forms.Label();
            this.plpInfo2TextBox = new System.Windows.Forms.TextBox();
            this.dvbMode2Label = new System.Windows.Forms.Label();
            this.dvbMode2TextBox = new System.Windows.Forms.TextBox();
            this.modulation2Label = new System.Windows.Forms.Label();
            this.modulation2TextBox = new System.Windows.Forms.TextBox();
            this.autoModeButton = new System.Windows.Forms.Button();
            this.initTuner2Button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.inFreqMhzNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inFreq2MhzNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // inFreqMhzLabel
            // 
            this.inFreqMhzLabel.AutoSize = true;
            this.inFreqMhzLabel.Location = new System.Drawing.Point(10, 13);
            this.inFreqMhzLabel.Name = "inFreqMhzLabel";
            this.inFreqMhzLabel.Size = new System.Drawing.Size(90, 13);
            this.inFreqMhzLabel.TabIndex = 0;
            this.inFreqMhzLabel.Text = "In Freq MHz:";
            // 
            // inFreqMhzNumericUpDown
            // 
            this.inFreqMhzNumericUpDown.Location = new System.Drawing.Point(105, 10);
            this.inFreqMhzNumericUpDown.Name = "inFreqMhzNumericUpDown";
            this.inFreqMhzNumericUpDown.DecimalPlaces = 3;
            this.inFreqMhzNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.inFreqMhzNumericUpDown.TabIndex = 1;
            this.inFreqMhzNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // berLabel
            // 
            this.berLabel.AutoSize = true;
            this.berLabel.Location = new System.Drawing.Point(10, 38);
            this.berLabel.Name = "berLabel";
            this.berLabel.Size = new System.Drawing.Size(90, 13);
            this.berLabel.TabIndex = 2;
            this.berLabel.Text = "BER:";
            // 
            // berTextBox
            // 
            this.berTextBox.Location = new System.Drawing.Point(105, 35);
            this.berTextBox.Name = "berTextBox";
            this.berTextBox.ReadOnly = true;
            this.berTextBox.Size = new System.Drawing.Size(90, 20);
            this.berTextBox.TabIndex = 3;
            // 
            // snrLabel
            // 
            this.snrLabel.AutoSize = true;
            this.snrLabel.Location = new System.Drawing.Point(10, 63);
            this.snrLabel.Name = "snrLabel";
            this.snrLabel.Size = new System.Drawing.Size(90, 13);
            this.snrLabel.TabIndex = 4;
            this.snrLabel.Text = "SNR:";
            // 
            // snrTextBox
            // 
            this.snrTextBox.Location = new System.Drawing.Point(105, 60);
            this.snrTextBox.Name = "snrTextBox";
            this.snrTextBox.ReadOnly = true;
            this.snrTextBox.Size = new System.Drawing.Size(90, 20);
            this.snrTextBox.TabIndex = 5;
            // 
            // bw1MhzLabel
            // 
            this.bw1MhzLabel.AutoSize = true;
            this.bw1MhzLabel.Location = new System.Drawing.Point(10, 88);
            this.bw1MhzLabel.Name = "bw1MhzLabel";
            this.bw1MhzLabel.Size = new System.Drawing.Size(90, 13);
            this.bw1MhzLabel.TabIndex = 6;
            this.bw1MhzLabel.Text = "BW1:";
            // 
            // bw1MhzComboBox
            // 
            this.bw1MhzComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bw1MhzComboBox.FormattingEnabled = true;
            this.bw1MhzComboBox.Location = new System.Drawing.Point(105, 85);
            this.bw1MhzComboBox.Name = "bw1MhzComboBox";
            this.bw1MhzComboBox.Size = new System.Drawing.Size(90, 21);
            this.bw1MhzComboBox.TabIndex = 7;
            this.bw1MhzComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // plpId1Label
            // 
            this.plpId1Label.AutoSize = true;
            this.plpId1Label.Location = new System.Drawing.Point(10, 113);
            this.plpId1Label.Name = "plpId1Label";
            this.plpId1Label.Size = new System.Drawing.Size(90, 13);
            this.plpId1Label.TabIndex = 8;
            this.plpId1Label.Text = "PLP ID1:";
            // 
            // plpId1ComboBox
            // 
            this.plpId1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.plpId1ComboBox.FormattingEnabled = true;
            this.plpId1ComboBox.Location = new System.Drawing.Point(105, 110);
            this.plpId1ComboBox.Name = "plpId1ComboBox";
            this.plpId1ComboBox.Size = new System.Drawing.Size(90, 21);
            this.plpId1ComboBox.TabIndex = 9;
            this.plpId1ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // plpInfo1Label
            // 
            this.plpInfo1Label.AutoSize = true;
            this.plpInfo1Label.Location = new System.Drawing.Point(10, 138);
            this.plpInfo1Label.Name = "plpInfo1Label";
            this.plpInfo1Label.Size = new System.Drawing.Size(90, 13);
            this.plpInfo1Label.TabIndex = 10;
            this.plpInfo1Label.Text = "Plp Info1:";
            // 
            // plpInfo1TextBox
            // 
            this.plpInfo1TextBox.Location = new System.Drawing.Point(105, 135);
            this.plpInfo1TextBox.Name = "plpInfo1TextBox";
            this.plpInfo1TextBox.ReadOnly = true;
            this.plpInfo1TextBox.Size = new System.Drawing.Size(90, 20);
            this.plpInfo1TextBox.TabIndex = 11;
            // 
            // dvbMode1Label
            // 
            this.dvbMode1Label.AutoSize = true;
            this.dvbMode1Label.Location = new System.Drawing.Point(10, 163);
            this.dvbMode1Label.Name = "dvbMode1Label";
            this.dvbMode1Label.Size = new System.Drawing.Size(90, 13);
            this.dvbMode1Label.TabIndex = 12;
            this.dvbMode1Label.Text = "DVBMode1:";
            // 
            // dvbMode1TextBox
            // 
            this.dvbMode1TextBox.Location = new System.Drawing.Point(105, 160);
            this.dvbMode1TextBox.Name = "dvbMode1TextBox";
            this.dvbMode1TextBox.ReadOnly = true;
            this.dvbMode1TextBox.Size = new System.Drawing.Size(90, 20);
            this.dvbMode1TextBox.TabIndex = 13;
            // 
            // modulation1Label
            // 
            this.modulation1Label.AutoSize = true;
            this.modulation1Label.Location = new System.Drawing.Point(10, 188);
            this.modulation1Label.Name = "modulation1Label";
            this.modulation1Label.Size = new System.Drawing.Size(90, 13);
            this.modulation1Label.TabIndex = 14;
            this.modulation1Label.Text = "Modulation1:";
            // 
            // modulation1TextBox
            // 
            this.modulation1TextBox.Location = new System.Drawing.Point(105, 185);
            this.modulation1TextBox.Name = "modulation1TextBox";
            this.modulation1TextBox.ReadOnly = true;
            this.modulation1TextBox.Size = new System.Drawing.Size(90, 20);
            this.modulation1TextBox.TabIndex = 15;
            // 
            // voltageAux1Label
            // 
            this.voltageAux1Label.AutoSize = true;
            this.voltageAux1Label.Location = new System.Drawing.Point(10, 213);
            this.voltageAux1Label.Name = "voltageAux1Label";
            this.voltageAux1Label.Size = new System.Drawing.Size(90, 13);
            this.voltageAux1Label.TabIndex = 16;
            this.voltageAux1Label.Text = "Voltaje Aux:";
            // 
            // voltageAux1ComboBox
            // 
            this.voltageAux1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.voltageAux1ComboBox.FormattingEnabled = true;
            this.voltageAux1ComboBox.Location = new System.Drawing.Point(105, 210);
            this.voltageAux1ComboBox.Name = "voltageAux1ComboBox";
            this.voltageAux1ComboBox.Size = new System.Drawing.Size(90, 21);
            this.voltageAux1ComboBox.TabIndex = 17;
            this.voltageAux1ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // initTuner1Button
            // 
            this.initTuner1Button.Location = new System.Drawing.Point(10, 235);
            this.initTuner1Button.Name = "initTuner1Button";
            this.initTuner1Button.Size = new System.Drawing.Size(185, 23);
            this.initTuner1Button.Text = "Init Tuner1";
            this.initTuner1Button.UseVisualStyleBackColor = true;
            this.initTuner1Button.TabIndex = 18;
            this.initTuner1Button.Click += new System.EventHandler(this.InitTuner1ButtonClick);
            // 
            // dvbtModeLabel
            // 
            this.dvbtModeLabel.AutoSize = true;
            this.dvbtModeLabel.Location = new System.Drawing.Point(210, 13);
            this.dvbtModeLabel.Name = "dvbtModeLabel";
            this.dvbtModeLabel.Size = new System.Drawing.Size(90, 13);
            this.dvbtModeLabel.TabIndex = 19;
            this.dvbtModeLabel.Text = "DVB-T Mode:";
            // 
            // dvbtModeTextBox
            // 
            this.dvbtModeTextBox.Location = new System.Drawing.Point(305, 10);
            this.dvbtModeTextBox.Name = "dvbtModeTextBox";
            this.dvbtModeTextBox.ReadOnly = true;
            this.dvbtModeTextBox.Size = new System.Drawing.Size(90, 20);
            this.dvbtModeTextBox.TabIndex = 20;
            // 
            // qamModeLabel
            // 
            this.qamModeLabel.AutoSize = true;
            this.qamModeLabel.Location = new System.Drawing.Point(210, 38);
            this.qamModeLabel.Name = "qamModeLabel";
            this.qamModeLabel.Size = new System.Drawing.Size(90, 13);
            this.qamModeLabel.TabIndex = 21;
            this.qamModeLabel.Text = "QAM Mode:";
            // 
            // qamModeTextBox
            // 
            this.qamModeTextBox.Location = new System.Drawing.Point(305, 35);
            this.qamModeTextBox.Name = "qamModeTextBox";
            this.qamModeTextBox.ReadOnly = true;
            this.qamModeTextBox.Size = new System.Drawing.Size(90, 20);
            this.qamModeTextBox.TabIndex = 22;
            // 
            // codeRateLabel
            // 
            this.codeRateLabel.AutoSize = true;
            this.codeRateLabel.Location = new System.Drawing.Point(210, 63);
            this.codeRateLabel.Name = "codeRateLabel";
            this.codeRateLabel.Size = new System.Drawing.Size(90, 13);
            this.codeRateLabel.TabIndex = 23;
            this.codeRateLabel.Text = "Code rate:";
            // 
            // codeRateTextBox
            // 
            this.codeRateTextBox.Location = new System.Drawing.Point(305, 60);
            this.codeRateTextBox.Name = "codeRateTextBox";
            this.codeRateTextBox.ReadOnly = true;
            this.codeRateTextBox.Size = new System.Drawing.Size(90, 20);
            this.codeRateTextBox.TabIndex = 24;
            // 
            // guardIntervalLabel
            // 
            this.guardIntervalLabel.AutoSize = true;
            this.guardIntervalLabel.Location = new System.Drawing.Point(210, 88);
            this.guardIntervalLabel.Name = "guardIntervalLabel";
            this.guardIntervalLabel.Size = new System.Drawing.Size(90, 13);
            this.guardIntervalLabel.TabIndex = 25;
            this.guardIntervalLabel.Text = "Guard interval:";
            // 
            // guardIntervalTextBox
            // 
            this.guardIntervalTextBox.Location = new System.Drawing.Point(305, 85);
            this.guardIntervalTextBox.Name = "guardIntervalTextBox";
            this.guardIntervalTextBox.ReadOnly = true;
            this.guardIntervalTextBox.Size = new System.Drawing.Size(90, 20);
            this.guardIntervalTextBox.TabIndex = 26;
            // 
            // bandwidthMhzLabel
            // 
            this.bandwidthMhzLabel.AutoSize = true;
            this.bandwidthMhzLabel.Location = new System.Drawing.Point(210, 113);
            this.bandwidthMhzLabel.Name = "bandwidthMhzLabel";
            this.bandwidthMhzLabel.Size = new System.Drawing.Size(90, 13);
            this.bandwidthMhzLabel.TabIndex = 27;
            this.bandwidthMhzLabel.Text = "Bandwidth MHz:";
            // 
            // bandwidthMhzTextBox
            // 
            this.bandwidthMhzTextBox.Location = new System.Drawing.Point(305, 110);
            this.bandwidthMhzTextBox.Name = "bandwidthMhzTextBox";
            this.bandwidthMhzTextBox.ReadOnly = true;
            this.bandwidthMhzTextBox.Size = new System.Drawing.Size(90, 20);
            this.bandwidthMhzTextBox.TabIndex = 28;
            // 
            // inFreq2MhzLabel
            // 
            this.inFreq2MhzLabel.AutoSize = true;
            this.inFreq2MhzLabel.Location = new System.Drawing.Point(210, 13);
            this.inFreq2MhzLabel.Name = "inFreq2MhzLabel";
            this.inFreq2MhzLabel.Size = new System.Drawing.Size(90, 13);
            this.inFreq2MhzLabel.TabIndex = 29;
            this.inFreq2MhzLabel.Text = "In Freq2 MHz:";
            // 
            // inFreq2MhzNumericUpDown
            // 
            this.inFreq2MhzNumericUpDown.Location = new System.Drawing.Point(305, 10);
            this.inFreq2MhzNumericUpDown.Name = "inFreq2MhzNumericUpDown";
            this.inFreq2MhzNumericUpDown.DecimalPlaces = 3;
            this.inFreq2MhzNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.inFreq2MhzNumericUpDown.TabIndex = 30;
            this.inFreq2MhzNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // ber2Label
            // 
            this.ber2Label.AutoSize = true;
            this.ber2Label.Location = new System.Drawing.Point(210, 38);
            this.ber2Label.Name = "ber2Label";
            this.ber2Label.Size = new System.Drawing.Size(90, 13);
            this.ber2Label.TabIndex = 31;
            this.ber2Label.Text = "BER2:";
            // 
            // ber2TextBox
            // 
            this.ber2TextBox.Location = new System.Drawing.Point(305, 35);
            this.ber2TextBox.Name = "ber2TextBox";
            this.ber2TextBox.ReadOnly = true;
            this.ber2TextBox.Size = new System.Drawing.Size(90, 20);
            this.ber2TextBox.TabIndex = 32;
            // 
            // snr2Label
            // 
            this.snr2Label.AutoSize = true;
            this.snr2Label.Location = new System.Drawing.Point(210, 63);
            this.snr2Label.Name = "snr2Label";
            this.snr2Label.Size = new System.Drawing.Size(90, 13);
            this.snr2Label.TabIndex = 33;
            this.snr2Label.Text = "SNR2:";
            // 
            // snr2TextBox
            // 
            this.snr2TextBox.Location = new System.Drawing.Point(305, 60);
            this.snr2TextBox.Name = "snr2TextBox";
            this.snr2TextBox.ReadOnly = true;
            this.snr2TextBox.Size = new System.Drawing.Size(90, 20);
            this.snr2TextBox.TabIndex = 34;
            // 
            // bw2MhzLabel
            // 
            this.bw2MhzLabel.AutoSize = true;
            this.bw2MhzLabel.Location = new System.Drawing.Point(210, 88);
            this.bw2MhzLabel.Name = "bw2MhzLabel";
            this.bw2MhzLabel.Size = new System.Drawing.Size(90, 13);
            this.bw2MhzLabel.TabIndex = 35;
            this.bw2MhzLabel.Text = "BW2:";
            // 
            // bw2MhzComboBox
            // 
            this.bw2MhzComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bw2MhzComboBox.FormattingEnabled = true;
            this.bw2MhzComboBox.Location = new System.Drawing.Point(305, 85);
            this.bw2MhzComboBox.Name = "bw2MhzComboBox";
            this.bw2MhzComboBox.Size = new System.Drawing.Size(90, 21);
            this.bw2MhzComboBox.TabIndex = 36;
            this.bw2MhzComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // plpId2Label
            // 
            this.plpId2Label.AutoSize = true;
            this.plpId2Label.Location = new System.Drawing.Point(210, 113);
            this.plpId2Label.Name = "plpId2Label";
            this.plpId2Label.Size = new System.Drawing.Size(90, 13);
            this.plpId2Label.TabIndex = 37;
            this.plpId2Label.Text = "Plp Id2:";
            // 
            // plpId2ComboBox
            // 
            this.plpId2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.plpId2ComboBox.FormattingEnabled = true;
            this.plpId2ComboBox.Location = new System.Drawing.Point(305, 110);
            this.plpId2ComboBox.Name = "plpId2ComboBox";
            this.plpId2ComboBox.Size = new System.Drawing.Size(90, 21);
            this.plpId2ComboBox.TabIndex = 38;
            this.plpId2ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // plpInfo2Label
            // 
            this.plpInfo2Label.AutoSize = true;
            this.plpInfo2Label.Location = new System.Drawing.Point(210, 138);
            this.plpInfo2Label.Name = "plpInfo2Label";
            this.plpInfo2Label.Size = new System.Drawing.Size(90, 13);
            this.plpInfo2Label.TabIndex = 39;
            this.plpInfo2Label.Text = "Plp Info2:";
            // 
            // plpInfo2TextBox
            // 
            this.plpInfo2TextBox.Location = new System.Drawing.Point(305, 135);
            this.plpInfo2TextBox.Name = "plpInfo2TextBox";
            this.plpInfo2TextBox.ReadOnly = true;
            this.plpInfo2TextBox.Size = new System.Drawing.Size(90, 20);
            this.plpInfo2TextBox.TabIndex = 40;
            // 
            // dvbMode2Label
            // 
            this.dvbMode2Label.AutoSize = true;
            this.dvbMode2Label.Location = new System.Drawing.Point(210, 163);
            this.dvbMode2Label.Name = "dvbMode2Label";
            this.dvbMode2Label.Size = new System.Drawing.Size(90, 13);
            this.dvbMode2Label.TabIndex = 41;
            this.dvbMode2Label.Text = "DVBMode2:";
            // 
            // dvbMode2TextBox
            // 
            this.dvbMode2TextBox.Location = new System.Drawing.Point(305, 160);
            this.dvbMode2TextBox.Name = "dvbMode2TextBox";
            this.dvbMode2TextBox.ReadOnly = true;
            this.dvbMode2TextBox.Size = new System.Drawing.Size(90, 20);
            this.dvbMode2TextBox.TabIndex = 42;
            // 
            // modulation2Label
            // 
            this.modulation2Label.AutoSize = true;
            this.modulation2Label.Location = new System.Drawing.Point(210, 188);
            this.modulation2Label.Name = "modulation2Label";
            this.modulation2Label.Size = new System.Drawing.Size(90, 13);
            this.modulation2Label.TabIndex = 43;
            this.modulation2Label.Text = "Modulation2:";
            // 
            // modulation2TextBox
            // 
            this.modulation2TextBox.Location = new System.Drawing.Point(305, 185);
            this.modulation2TextBox.Name = "modulation2TextBox";
            this.modulation2TextBox.ReadOnly = true;
            this.modulation2TextBox.Size = new System.Drawing.Size(90, 20);
            this.modulation2TextBox.TabIndex = 44;
            // 
            // autoModeButton
            // 
            this.autoModeButton.Location = new System.Drawing.Point(210, 210);
            this.autoModeButton.Name = "autoModeButton";
            this.autoModeButton.Size = new System.Drawing.Size(185, 23);
            this.autoModeButton.Text = "Auto Mode";
            this.autoModeButton.UseVisualStyleBackColor = true;
            this.autoModeButton.TabIndex = 45;
            this.autoModeButton.Click += new System.EventHandler(this.AutoModeButtonClick);
            // 
            // initTuner2Button
            // 
            this.initTuner2Button.Location = new System.Drawing.Point(210, 235);
            this.initTuner2Button.Name = "initTuner2Button";
            this.initTuner2Button.Size = new System.Drawing.Size(185, 23);
            this.initTuner2Button.Text = "InitTuner2";
            this.initTuner2Button.UseVisualStyleBackColor = true;
            this.initTuner2Button.TabIndex = 46;
            this.initTuner2Button.Click += new System.EventHandler(this.InitTuner2ButtonClick);
            // 
            // ucDVB_T_INPUT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inFreqMhzLabel);
            this.Controls.Add(this.inFreqMhzNumericUpDown);
            this.Controls.Add(this.berLabel);
            this.Controls.Add(this.berTextBox);
            this.Controls.Add(this.snrLabel);
            this.Controls.Add(this.snrTextBox);
            this.Controls.Add(this.bw1MhzLabel);
            this.Controls.Add(this.bw1MhzComboBox);
            this.Controls.Add(this.plpId1Label);
            this.Controls.Add(this.plpId1ComboBox);
            this.Controls.Add(this.plpInfo1Label);
            this.Controls.Add(this.plpInfo1TextBox);
            this.Controls.Add(this.dvbMode1Label);
            this.Controls.Add(this.dvbMode1TextBox);
            this.Controls.Add(this.modulation1Label);
            this.Controls.Add(this.modulation1TextBox);
            this.Controls.Add(this.voltageAux1Label);
            this.Controls.Add(this.voltageAux1ComboBox);
            this.Controls.Add(this.initTuner1Button);
            this.Controls.Add(this.dvbtModeLabel);
            this.Controls.Add(this.dvbtModeTextBox);
            this.Controls.Add(this.qamModeLabel);
            this.Controls.Add(this.qamModeTextBox);
            this.Controls.Add(this.codeRateLabel);
            this.Controls.Add(this.codeRateTextBox);
            this.Controls.Add(this.guardIntervalLabel);
            this.Controls.Add(this.guardIntervalTextBox);
            this.Controls.Add(this.bandwidthMhzLabel);
            this.Controls.Add(this.bandwidthMhzTextBox);
            this.Controls.Add(this.inFreq2MhzLabel);
            this.Controls.Add(this.inFreq2MhzNumericUpDown);
            this.Controls.Add(this.ber2Label);
            this.Controls.Add(this.ber2TextBox);
            this.Controls.Add(this.snr2Label);
            this.Controls.Add(this.snr2TextBox);
            this.Controls.Add(this.bw2MhzLabel);
            this.Controls.Add(this.bw2MhzComboBox);
            this.Controls.Add(this.plpId2Label);
            this.Controls.Add(this.plpId2ComboBox);
            this.Controls.Add(this.plpInfo2Label);
            this.Controls.Add(this.plpInfo2TextBox);
            this.Controls.Add(this.dvbMode2Label);
            this.Controls.Add(this.dvbMode2TextBox);
            this.Controls.Add(this.modulation2Label);
            this.Controls.Add(this.modulation2TextBox);
            this.Controls.Add(this.autoModeButton);
            this.Controls.Add(this.initTuner2Button);
            this.Name = "ucDVB_T_INPUT";
            this.Size = new System.Drawing.Size(414, 259);
            ((System.ComponentModel.ISupportInitialize)(this.inFreqMhzNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inFreq2MhzNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label inFreqMhzLabel;
        private System.Windows.Forms.NumericUpDown inFreqMhzNumericUpDown;
        private System.Windows.Forms.Label berLabel;
        private System.Windows.Forms.TextBox berTextBox;
        private System.Windows.Forms.Label snrLabel;
        private System.Windows.Forms.TextBox snrTextBox;
        private System.Windows.Forms.Label bw1MhzLabel;
        private System.Windows.Forms.ComboBox bw1MhzComboBox;
        private System.Windows.Forms.Label plpId1Label;
        private System.Windows.Forms.ComboBox plpId1ComboBox;
        private System.Windows.Forms.Label plpInfo1Label;
        private System.Windows.Forms.TextBox plpInfo1TextBox;
        private System.Windows.Forms.Label dvbMode1Label;
        private System.Windows.Forms.TextBox dvbMode1TextBox;
        private System.Windows.Forms.Label modulation1Label;
        private System.Windows.Forms.TextBox modulation1TextBox;
        private System.Windows.Forms.Label voltageAux1Label;
        private System.Windows.Forms.ComboBox voltageAux1ComboBox;
        private System.Windows.Forms.Button initTuner1Button;
        private System.Windows.Forms.Label dvbtModeLabel;
        private System.Windows.Forms.TextBox dvbtModeTextBox;
        private System.Windows.Forms.Label qamModeLabel;
        private System.Windows.Forms.TextBox qamModeTextBox;
        private System.Windows.Forms.Label codeRateLabel;
        private System.Windows.Forms.TextBox codeRateTextBox;
        private System.Windows.Forms.Label guardIntervalLabel;
        private System.Windows.Forms.TextBox guardIntervalTextBox;
        private System.Windows.Forms.Label bandwidthMhzLabel;
        private System.Windows.Forms.TextBox bandwidthMhzTextBox;
        private System.Windows.Forms.Label inFreq2MhzLabel;
        private System.Windows.Forms.NumericUpDown inFreq2MhzNumericUpDown;
        private System.Windows.Forms.Label ber2Label;
        private System.Windows.Forms.TextBox ber2TextBox;
        private System.Windows.Forms.Label snr2Label;
        private System.Windows.Forms.TextBox snr2TextBox;
        private System.Windows.Forms.Label bw2MhzLabel;
        private System.Windows.Forms.ComboBox bw2MhzComboBox;
        private System.Windows.Forms.Label plpId2Label;
        private System.Windows.Forms.ComboBox plpId2ComboBox;
        private System.Windows.Forms.Label plpInfo2Label;
        private System.Windows.Forms.TextBox plpInfo2TextBox;
        private System.Windows.Forms.Label dvbMode2Label;
        private System.Windows.Forms.TextBox dvbMode2TextBox;
        private System.Windows.Forms.Label modulation2Label;
        private System.Windows.Forms.TextBox modulation2TextBox;
        private System.Windows.Forms.Button autoModeButton;
        private System.Windows.Forms.Button initTuner2Button;
    }
}
