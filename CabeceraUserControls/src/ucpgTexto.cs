/*
 * Shows one labelled text value that other code reads and writes through Value or Text, both
 * backed by the same text box, and reports each edit through ValueChanged. ParameterType decides
 * whether the box can be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuanoLix;

namespace CabeceraUserControls
{
    public class ucpgTexto : UserControl
    {
        private TextBox textBox;
        private Label label;
        private System.ComponentModel.IContainer components = null;

        public string Value
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                textBox.Text = value;
            }
        }

        /// <summary>
        /// The text of the control is the value of the box, as the section reads it.
        /// </summary>
        public override string Text
        {
            // Falls back to the base property while textBox is still null, before
            // InitializeComponent has created it.
            get { return textBox == null ? base.Text : textBox.Text; }
            set { if (textBox == null) base.Text = value; else textBox.Text = value; }
        }

        public ParameterTypes ParameterType
        {
            get
            {
                return parameterType;
            }
            set
            {
                parameterType = value;
                // Only type O makes the box read-only and removes it from the Tab order; any other
                // type makes it editable again.
                bool readOnly = (parameterType == ParameterTypes.O);
                textBox.ReadOnly = readOnly;
                textBox.TabStop = !readOnly;
            }
        }

        public string LabelText
        {
            get
            {
                return label.Text;
            }
            set
            {
                label.Text = value;
            }
        }

        /// <summary>
        /// The initializer sets the field without running the setter, so the box keeps its designer
        /// state, editable, until ParameterType is set.
        /// </summary>
        private ParameterTypes parameterType = ParameterTypes.IO;

        public event Action ValueChanged;

        public ucpgTexto()
        {
            InitializeComponent();
        }

        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            // Raised for code changes through Value or Text as well as typing; the designer's
            // initial "0" is set before this handler is attached, so it raises nothing.
            if (ValueChanged != null)
                ValueChanged();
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
            this.textBox = new System.Windows.Forms.TextBox();
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(113, 4);
            this.textBox.MaxLength = 16;
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(107, 20);
            this.textBox.TabIndex = 1;
            this.textBox.Text = "0";
            this.textBox.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(0, 7);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(110, 13);
            this.label.TabIndex = 0;
            this.label.Text = "Texto label:";
            // 
            // ucpgTexto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.label);
            this.Name = "ucpgTexto";
            this.Size = new System.Drawing.Size(222, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
