namespace CabeceraUserControls
{
    partial class ucImagenEquipo
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPictureBox = new System.Windows.Forms.PictureBox();
            this.ledPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.labelPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPictureBox
            // 
            this.labelPictureBox.Location = new System.Drawing.Point(0, 0);
            this.labelPictureBox.Name = "labelPictureBox";
            this.labelPictureBox.Size = new System.Drawing.Size(40, 241);
            this.labelPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.labelPictureBox.TabIndex = 0;
            this.labelPictureBox.TabStop = false;
            this.labelPictureBox.Click += new System.EventHandler(this.LabelPictureBoxDoubleClick);
            // 
            // ledPictureBox
            // 
            this.ledPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.ledPictureBox.Location = new System.Drawing.Point(3, 17);
            this.ledPictureBox.Name = "ledPictureBox";
            this.ledPictureBox.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox.TabIndex = 1;
            this.ledPictureBox.TabStop = false;
            // 
            // ucImagenEquipo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPictureBox);
            this.Controls.Add(this.ledPictureBox);
            this.Name = "ucImagenEquipo";
            this.Size = new System.Drawing.Size(43, 244);
            ((System.ComponentModel.ISupportInitialize)(this.labelPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox labelPictureBox;
        private System.Windows.Forms.PictureBox ledPictureBox;
    }
}
