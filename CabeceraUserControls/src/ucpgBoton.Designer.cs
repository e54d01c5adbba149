namespace CabeceraUserControls
{
    partial class ucpgBoton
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
            this.button = new System.Windows.Forms.Button();
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button
            // 
            this.button.Location = new System.Drawing.Point(113, 2);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(107, 23);
            this.button.TabIndex = 1;
            this.button.Text = "OK";
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new System.EventHandler(this.ButtonClick);
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(0, 7);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(110, 13);
            this.label.TabIndex = 0;
            this.label.Text = "Texto label:";
            // 
            // ucpgBoton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button);
            this.Controls.Add(this.label);
            this.Name = "ucpgBoton";
            this.Size = new System.Drawing.Size(222, 27);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button;
        private System.Windows.Forms.Label label;
    }
}
