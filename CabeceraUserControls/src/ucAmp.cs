/*
 * Displays three amplifier values, an input number, an output level and an amplifier number, each
 * as a label and a text box. The properties only push values into the boxes: each setter stores
 * its value and writes it into its box, while each getter returns the stored field, so text typed
 * into a box is never read back.
 */
using System.Windows.Forms;


namespace CabeceraUserControls
{
    public class ucAmp : UserControl, IInitializeLanguage
    {
        private int numEntrada;
        private int nivelSalida;
        private string numAmplificador;
        private System.ComponentModel.IContainer components = null;
        private Label lbNivelSalida;
        private TextBox tbNivelSalida;
        private TextBox tbNumEntrada;
        private Label lbNumEntrada;
        private TextBox tbNumAmplificador;
        private Label lbNumAmplificador;

        /// <summary>
        /// Setting this also rewrites tbNumEntrada, e.g. 3 shows as "3"; NivelSalida below works
        /// the same way.
        /// </summary>
        public int NumEntrada
        {
            get
            {
                return numEntrada;
            }
            set
            {
                numEntrada = value;
                tbNumEntrada.Text = numEntrada.ToString();
            }
        }
        public int NivelSalida
        {
            get
            {
                return nivelSalida;
            }
            set
            {
                nivelSalida = value;
                tbNivelSalida.Text = nivelSalida.ToString();
            }
        }
        /// <summary>
        /// The value must not be null, since the setter calls ToString on it to fill
        /// tbNumAmplificador.
        /// </summary>
        public string NumAmplificador
        {
            get
            {
                return numAmplificador;
            }
            set
            {
                numAmplificador = value;
                tbNumAmplificador.Text = numAmplificador.ToString();
            }
        }



        /// <summary>
        /// InitializeComponent must run first so the text boxes exist before any property setter or
        /// language setup touches them.
        /// </summary>
        public ucAmp()
        {
            InitializeComponent();
            InitializeLanguage();
        }


       public void InitializeLanguage()
        {
  
        }




        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbNivelSalida = new System.Windows.Forms.Label();
            this.tbNivelSalida = new System.Windows.Forms.TextBox();
            this.tbNumEntrada = new System.Windows.Forms.TextBox();
            this.lbNumEntrada = new System.Windows.Forms.Label();
            this.tbNumAmplificador = new System.Windows.Forms.TextBox();
            this.lbNumAmplificador = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbNivelSalida
            // 
            this.lbNivelSalida.AutoSize = true;
            this.lbNivelSalida.Location = new System.Drawing.Point(18, 30);
            this.lbNivelSalida.Name = "lbNivelSalida";
            this.lbNivelSalida.Size = new System.Drawing.Size(64, 13);
            this.lbNivelSalida.TabIndex = 0;
            this.lbNivelSalida.Text = "Nivel salida:";
            // 
            // tbNivelSalida
            // 
            this.tbNivelSalida.Location = new System.Drawing.Point(110, 27);
            this.tbNivelSalida.Name = "tbNivelSalida";
            this.tbNivelSalida.Size = new System.Drawing.Size(100, 20);
            this.tbNivelSalida.TabIndex = 1;
            // 
            // tbNumEntrada
            // 
            this.tbNumEntrada.Location = new System.Drawing.Point(110, 60);
            this.tbNumEntrada.Name = "tbNumEntrada";
            this.tbNumEntrada.Size = new System.Drawing.Size(100, 20);
            this.tbNumEntrada.TabIndex = 3;
            // 
            // lbNumEntrada
            // 
            this.lbNumEntrada.AutoSize = true;
            this.lbNumEntrada.Location = new System.Drawing.Point(18, 63);
            this.lbNumEntrada.Name = "lbNumEntrada";
            this.lbNumEntrada.Size = new System.Drawing.Size(72, 13);
            this.lbNumEntrada.TabIndex = 2;
            this.lbNumEntrada.Text = "Num Entrada:";
            // 
            // tbNumAmplificador
            // 
            this.tbNumAmplificador.Location = new System.Drawing.Point(110, 94);
            this.tbNumAmplificador.Name = "tbNumAmplificador";
            this.tbNumAmplificador.Size = new System.Drawing.Size(100, 20);
            this.tbNumAmplificador.TabIndex = 5;
            // 
            // lbNumAmplificador
            // 
            this.lbNumAmplificador.AutoSize = true;
            this.lbNumAmplificador.Location = new System.Drawing.Point(18, 97);
            this.lbNumAmplificador.Name = "lbNumAmplificador";
            this.lbNumAmplificador.Size = new System.Drawing.Size(92, 13);
            this.lbNumAmplificador.TabIndex = 4;
            this.lbNumAmplificador.Text = "Num Amplificador:";
            // 
            // ucAmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbNumAmplificador);
            this.Controls.Add(this.lbNumAmplificador);
            this.Controls.Add(this.tbNumEntrada);
            this.Controls.Add(this.lbNumEntrada);
            this.Controls.Add(this.tbNivelSalida);
            this.Controls.Add(this.lbNivelSalida);
            this.Name = "ucAmp";
            this.Size = new System.Drawing.Size(311, 203);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }


}
