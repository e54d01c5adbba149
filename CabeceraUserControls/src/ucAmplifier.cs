/*
 * Edits one amplifier setting, the output level in dBuV, in a text box with plus and minus
 * buttons, and reports whether the edited value differs from a committed one. The field
 * outLevelDbuv holds the committed value, while the OutLevelDbuv property reads the box text, so
 * every text change raises ChangesHappened with the result of comparing the two. InitializeValues
 * loads value and limits, ChangeParameters commits the text and RestoreParameters writes the
 * committed value back. Entries are checked against the limits on Enter or on leaving the box, and
 * holding a button repeats steps from a worker thread.
 */
using QuanoLix.Sections;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CabeceraUserControls.Utils;
using System.Threading;

namespace CabeceraUserControls
{
    public class ucAmplifier : UserControl, IChangesInParameters, IInitializeLanguage
    {
        /// <summary>
        /// Committed level that the text is compared against; -1 until a value is set. Setting
        /// OutLevelDbuv also overwrites it, so any set clears the pending change.
        /// </summary>
        private float outLevelDbuv = -1;

        private TextBox outLevelDbuvTextBox;
        private Label outLevelDbuvLabel;
        private Button outLevelDbuvPlusButton;
        private Button outLevelDbuvMinusButton;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Worker threads of the current press-and-hold on each button; each holds the last one
        /// started and is null before the first press.
        /// </summary>
        private Thread addOutLevelDbuvThread;
        private Thread subtractOutLevelDbuvThread;

        public event ChangesHappenedDelegate ChangesHappened;

        /// <summary>
        /// The getter parses the box in es-ES format with only a decimal point allowed, so a
        /// leading sign fails and, like any unparseable text, yields -1. The setter updates the
        /// committed field before the text, so its TextChanged normally reports no change; but
        /// 85.555 shows as "85,56", which parses back unequal and reports one.
        /// </summary>
        public float OutLevelDbuv
        {
            get
            {
                float result;
                if (float.TryParse(outLevelDbuvTextBox.Text, System.Globalization.NumberStyles.AllowDecimalPoint,
                System.Globalization.CultureInfo.GetCultureInfo("es-ES"), out result))
                    return result;
                else
                    return -1;
            }
            set
            {
                outLevelDbuv = value;
                outLevelDbuvTextBox.Text = outLevelDbuv.ToString("F02", System.Globalization.CultureInfo.GetCultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// Limits and step used by the entry check and the buttons; they stay 0 until
        /// InitializeValues sets them.
        /// </summary>
        public float OutLevelDbuvMin { get; set; }

        public float OutLevelDbuvMax { get; set; }

        public float OutLevelDbuvInc { get; set; }

        public bool WorkingWithoutConnection { get; set; }

        public ucAmplifier()
        {
            InitializeComponent();
            InitializeLanguage();
        }

        public void InitializeLanguage()
        {
            // Runs after InitializeComponent so the label exists; it replaces the designer text
            // with the current culture's string from a resource in the entry assembly.
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetEntryAssembly());
            outLevelDbuvLabel.Text = resources.GetString("ucAmplifier_OutLeveldBuV", culture);
        }

        public void InitializeValues(S24Amplifier amplifier)
        {
            if (amplifier == null)
                return;

            OutLevelDbuv = amplifier.OutLevelDbuv;
            OutLevelDbuvMin = amplifier.OutLevelDbuvMin;
            OutLevelDbuvMax = amplifier.OutLevelDbuvMax;
            OutLevelDbuvInc = amplifier.OutLevelDbuvInc;

            // Without a connection the values stay visible, but the whole control, buttons
            // included, is disabled.
            if (this.WorkingWithoutConnection)
                this.Enabled = false;
        }

        public void UpdateValues(S24Amplifier newAmplifier)
        {
            // Only the level is taken; the limits keep their earlier values, and the new level
            // also becomes the committed one.
            OutLevelDbuv = newAmplifier.OutLevelDbuv;
        }

        public S24Amplifier GetProgramValues()
        {
            S24Amplifier result = new S24Amplifier();
            // Reads the box, so unparseable text is copied out as -1.
            result.OutLevelDbuv = OutLevelDbuv;
            result.OutLevelDbuvMin = OutLevelDbuvMin;
            result.OutLevelDbuvMax = OutLevelDbuvMax;
            result.OutLevelDbuvInc = OutLevelDbuvInc;

            return result;
        }

        private void ChangeMade()
        {
            bool changesInParameters = ThereAreChangesInParameters();
            // The flag is true when the text value differs from the committed one; it is raised
            // for code changes as well as typing.
            if (ChangesHappened != null)
                ChangesHappened(changesInParameters);
        }

        /// <summary>
        /// Comprueba si hay cambios en los parámetros
        /// </summary>
        public bool ThereAreChangesInParameters()
        {
            return (outLevelDbuv != OutLevelDbuv);
        }

        /// <summary>
        /// Cambia los parámetros actuales para que coincidan con los introducidos
        /// </summary>
        public void ChangeParameters()
        {
            // After this ThereAreChangesInParameters is false until the text changes again.
            outLevelDbuv = OutLevelDbuv;
        }

        /// <summary>
        /// Restaura los datos iniciales que había cargados
        /// </summary>
        public void RestoreParameters()
        {
            OutLevelDbuv = outLevelDbuv;
        }

        private void OutLevelDbuvTextBoxTextChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        private void OutLevelDbuvTextBoxLeave(object sender, EventArgs e)
        {
            // Assumes the control sits three levels below a ucEquipo; otherwise the cast or a null
            // Parent throws. The check is skipped while that parent's cancel button has focus, so
            // leaving to cancel shows no limits message.
            ucEquipo ucParent = (ucEquipo)this.Parent.Parent.Parent;

            if (!ucParent.CancelButtonIsFocused)
                CheckOutLevelDbuvTextBox();
        }

        private void OutLevelDbuvTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Enter validates at once, puts the caret at the end and is consumed so the box
                // never receives it.
                case (char)Keys.Enter:
                    CheckOutLevelDbuvTextBox();
                    outLevelDbuvTextBox.SelectionStart = outLevelDbuvTextBox.Text.Length;
                    e.Handled = true;
                    break;
                case '.':
                    e.KeyChar = ',';
                    break;
                case '\b':
                case ',':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                // Any other character, including '-', is dropped, so typed values cannot be
                // negative; a point was already turned into the es-ES decimal comma above.
                default:
                    e.Handled = true;
                    break;
            }
        }

        private void CheckOutLevelDbuvTextBox()
        {
            // Points that reach the box other than by typing are converted too, before parsing in
            // es-ES format.
            outLevelDbuvTextBox.Text = outLevelDbuvTextBox.Text.Replace('.', ',');

            float result;
            bool formatOk = true;

            if (float.TryParse(outLevelDbuvTextBox.Text, System.Globalization.NumberStyles.AllowDecimalPoint,
                System.Globalization.CultureInfo.GetCultureInfo("es-ES"), out result))
            {
                // Both limits are inclusive: with Min 80 and Max 100, 100 passes and 100,01 fails.
                if ((result > OutLevelDbuvMax) || (result < OutLevelDbuvMin))
                    formatOk = false;
            }
            else
                formatOk = false;

            // On failure the limits are shown and the committed value is written back, discarding
            // the entry.
            if (!formatOk)
            {
                MessageBoxHelper.ShowLimits(OutLevelDbuvMin, OutLevelDbuvMax, OutLevelDbuvInc, "F02");
                OutLevelDbuv = outLevelDbuv;
            }
            else
            {
                // A valid entry is normalised to two decimals, e.g. "85,5" becomes "85,50".
                outLevelDbuvTextBox.Text = result.ToString("F02", System.Globalization.CultureInfo.GetCultureInfo("es-ES"));
                // The remainder is taken in decimal to avoid binary rounding: with Inc 0.5, 85.5
                // gives 0 and is kept, while 85.3 gives 0.3 and is rejected. The step counts from
                // zero, not from Min. With Inc 0 the remainder is NaN, which never equals 0, so
                // every entry is rejected.
                float remainder = (OutLevelDbuvInc != 0) ? (float)((decimal)result % (decimal)OutLevelDbuvInc) : float.NaN;

                if (remainder == 0)
                    return;
                else
                {
                    MessageBoxHelper.ShowLimits(OutLevelDbuvMin, OutLevelDbuvMax, OutLevelDbuvInc, "F02");
                    OutLevelDbuv = outLevelDbuv;
                }
            }
        }

        private void OutLevelDbuvPlusButtonClick(object sender, EventArgs e)
        {
            // After a hold, the release also raises Click, adding one step to those made by the
            // thread.
            AddOutLevelDbuv();
        }

        private void OutLevelDbuvPlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            // A press whose release was taken by the message of the text box's Leave check has
            // ended already: a thread started now would never get its MouseUp.
            if (Control.MouseButtons == MouseButtons.None) return;
            // Holding the button repeats the step on a separate low-priority thread until MouseUp
            // aborts it.
            addOutLevelDbuvThread = new Thread(new ThreadStart(AddOutLevelDbuvThreadMethod));
            addOutLevelDbuvThread.Priority = ThreadPriority.Lowest;
            addOutLevelDbuvThread.Start();
        }

        private void OutLevelDbuvPlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (addOutLevelDbuvThread != null)
                addOutLevelDbuvThread.Abort();
        }

        private void AddOutLevelDbuvThreadMethod()
        {
            // The delay shrinks by 50 ms per step down to 50: steps come after 300, 250, 200, 150
            // and 100 ms, then every 50 ms.
            int speed = 300;

            while (true)
            {
                Thread.Sleep(speed);

                if (speed > 50)
                    speed -= 50;

                AddOutLevelDbuv();
            }
        }

        private void AddOutLevelDbuv()
        {
            // Called from the worker thread, it re-enters itself on the UI thread through the
            // synchronous Invoke, so the box is only changed there.
            if (outLevelDbuvTextBox.InvokeRequired)
                this.Invoke(new Action(AddOutLevelDbuv));
            else
            {
                float current;
                // Unlike the getter, this parse accepts a sign and group separators; unparseable
                // text leaves the box unchanged.
                if (!float.TryParse(outLevelDbuvTextBox.Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands,
                    System.Globalization.CultureInfo.GetCultureInfo("es-ES"), out current))
                    return;
                float value = current + OutLevelDbuvInc;
                // The result is clamped: with Max 100 and Inc 0.5, 99,80 becomes 100,00 rather
                // than 100,30. The new text raises TextChanged and so ChangesHappened.
                if (value <= OutLevelDbuvMax)
                    outLevelDbuvTextBox.Text = value.ToString("F02", System.Globalization.CultureInfo.GetCultureInfo("es-ES"));
                else
                    outLevelDbuvTextBox.Text = OutLevelDbuvMax.ToString("F02", System.Globalization.CultureInfo.GetCultureInfo("es-ES"));
            }
        }

        private void OutLevelDbuvMinusButtonClick(object sender, EventArgs e)
        {
            SubtractOutLevelDbuv();
        }

        private void OutLevelDbuvMinusButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Same guard as the plus button: a press already released starts no thread.
            if (Control.MouseButtons == MouseButtons.None) return;
            subtractOutLevelDbuvThread = new Thread(new ThreadStart(SubtractOutLevelDbuvThreadMethod));
            subtractOutLevelDbuvThread.Priority = ThreadPriority.Lowest;
            subtractOutLevelDbuvThread.Start();
        }

        private void OutLevelDbuvMinusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (subtractOutLevelDbuvThread != null)
                subtractOutLevelDbuvThread.Abort();
        }

        private void SubtractOutLevelDbuvThreadMethod()
        {
            int speed = 300;

            while (true)
            {
                Thread.Sleep(speed);

                if (speed > 50)
                    speed -= 50;

                SubtractOutLevelDbuv();
            }
        }

        private void SubtractOutLevelDbuv()
        {
            if (outLevelDbuvTextBox.InvokeRequired)
                this.Invoke(new Action(SubtractOutLevelDbuv));
            else
            {
                float current;
                if (!float.TryParse(outLevelDbuvTextBox.Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands,
                    System.Globalization.CultureInfo.GetCultureInfo("es-ES"), out current))
                    return;
                float value = current - OutLevelDbuvInc;
                // Clamped to Min instead: with Min 80 and Inc 0.5, 80,20 becomes 80,00.
                if (value >= OutLevelDbuvMin)
                    outLevelDbuvTextBox.Text = value.ToString("F02", System.Globalization.CultureInfo.GetCultureInfo("es-ES"));
                else
                    outLevelDbuvTextBox.Text = OutLevelDbuvMin.ToString("F02", System.Globalization.CultureInfo.GetCultureInfo("es-ES"));
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucAmplifier));
            this.outLevelDbuvTextBox = new System.Windows.Forms.TextBox();
            this.outLevelDbuvLabel = new System.Windows.Forms.Label();
            this.outLevelDbuvPlusButton = new System.Windows.Forms.Button();
            this.outLevelDbuvMinusButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // outLevelDbuvTextBox
            // 
            this.outLevelDbuvTextBox.Location = new System.Drawing.Point(160, 27);
            this.outLevelDbuvTextBox.Name = "outLevelDbuvTextBox";
            this.outLevelDbuvTextBox.Size = new System.Drawing.Size(100, 20);
            this.outLevelDbuvTextBox.TabIndex = 1;
            this.outLevelDbuvTextBox.TextChanged += new System.EventHandler(this.OutLevelDbuvTextBoxTextChanged);
            this.outLevelDbuvTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OutLevelDbuvTextBoxKeyPress);
            this.outLevelDbuvTextBox.Leave += new System.EventHandler(this.OutLevelDbuvTextBoxLeave);
            // 
            // outLevelDbuvLabel
            // 
            this.outLevelDbuvLabel.AutoSize = true;
            this.outLevelDbuvLabel.Location = new System.Drawing.Point(30, 30);
            this.outLevelDbuvLabel.Name = "outLevelDbuvLabel";
            this.outLevelDbuvLabel.Size = new System.Drawing.Size(116, 13);
            this.outLevelDbuvLabel.TabIndex = 0;
            this.outLevelDbuvLabel.Text = "Nivel de Salida (dBuV):";
            // 
            // outLevelDbuvPlusButton
            // 
            this.outLevelDbuvPlusButton.Image = ((System.Drawing.Image)(resources.GetObject("outLevelDbuvPlusButton.Image")));
            this.outLevelDbuvPlusButton.Location = new System.Drawing.Point(266, 23);
            this.outLevelDbuvPlusButton.Name = "outLevelDbuvPlusButton";
            this.outLevelDbuvPlusButton.Size = new System.Drawing.Size(22, 14);
            this.outLevelDbuvPlusButton.TabIndex = 2;
            this.outLevelDbuvPlusButton.TabStop = false;
            this.outLevelDbuvPlusButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.outLevelDbuvPlusButton.UseVisualStyleBackColor = true;
            this.outLevelDbuvPlusButton.Click += new System.EventHandler(this.OutLevelDbuvPlusButtonClick);
            this.outLevelDbuvPlusButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OutLevelDbuvPlusButtonMouseDown);
            this.outLevelDbuvPlusButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OutLevelDbuvPlusButtonMouseUp);
            // 
            // outLevelDbuvMinusButton
            // 
            this.outLevelDbuvMinusButton.Image = ((System.Drawing.Image)(resources.GetObject("outLevelDbuvMinusButton.Image")));
            this.outLevelDbuvMinusButton.Location = new System.Drawing.Point(266, 36);
            this.outLevelDbuvMinusButton.Name = "outLevelDbuvMinusButton";
            this.outLevelDbuvMinusButton.Size = new System.Drawing.Size(22, 14);
            this.outLevelDbuvMinusButton.TabIndex = 3;
            this.outLevelDbuvMinusButton.TabStop = false;
            this.outLevelDbuvMinusButton.UseVisualStyleBackColor = true;
            this.outLevelDbuvMinusButton.Click += new System.EventHandler(this.OutLevelDbuvMinusButtonClick);
            this.outLevelDbuvMinusButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OutLevelDbuvMinusButtonMouseDown);
            this.outLevelDbuvMinusButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OutLevelDbuvMinusButtonMouseUp);
            // 
            // ucAmplifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outLevelDbuvPlusButton);
            this.Controls.Add(this.outLevelDbuvMinusButton);
            this.Controls.Add(this.outLevelDbuvTextBox);
            this.Controls.Add(this.outLevelDbuvLabel);
            this.Name = "ucAmplifier";
            this.Size = new System.Drawing.Size(313, 194);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
