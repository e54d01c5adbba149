namespace CabeceraUserControls
{
    partial class ucpgEnteroAcotado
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucpgEnteroAcotado));
            this.plusButton = new System.Windows.Forms.Button();
            this.minusButton = new System.Windows.Forms.Button();
            this.textBox = new System.Windows.Forms.TextBox();
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // plusButton
            // 
            this.plusButton.Image = ((System.Drawing.Image)(resources.GetObject("plusButton.Image")));
            this.plusButton.Location = new System.Drawing.Point(199, 0);
            this.plusButton.Name = "plusButton";
            this.plusButton.Size = new System.Drawing.Size(22, 14);
            this.plusButton.TabIndex = 2;
            this.plusButton.TabStop = false;
            this.plusButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.plusButton.UseVisualStyleBackColor = true;
            this.plusButton.Click += new System.EventHandler(this.PlusButtonClick);
            this.plusButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PlusButtonMouseDown);
            this.plusButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PlusButtonMouseUp);
            // 
            // minusButton
            // 
            this.minusButton.Image = ((System.Drawing.Image)(resources.GetObject("minusButton.Image")));
            this.minusButton.Location = new System.Drawing.Point(199, 13);
            this.minusButton.Name = "minusButton";
            this.minusButton.Size = new System.Drawing.Size(22, 14);
            this.minusButton.TabIndex = 3;
            this.minusButton.TabStop = false;
            this.minusButton.UseVisualStyleBackColor = true;
            this.minusButton.Click += new System.EventHandler(this.MinusButtonClick);
            this.minusButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MinusButtonMouseDown);
            this.minusButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MinusButtonMouseUp);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(113, 4);
            this.textBox.MaxLength = 16;
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(85, 20);
            this.textBox.TabIndex = 1;
            this.textBox.Text = "0";
            this.textBox.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            this.textBox.Leave += new System.EventHandler(this.TextBoxLeave);
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(0, 7);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(110, 13);
            this.label.TabIndex = 0;
            this.label.Text = "Texto label:";
            // 
            // ucpgEnteroAcotado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plusButton);
            this.Controls.Add(this.minusButton);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.label);
            this.Name = "ucpgEnteroAcotado";
            this.Size = new System.Drawing.Size(222, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button plusButton;
        private System.Windows.Forms.Button minusButton;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Label label;
    }
}
