/*
 * A labelled whole-number field with plus and minus buttons, bounded by Minimum and Maximum and
 * checked against Increment. Typing is limited to digits and Backspace. The text is validated when
 * Return is pressed or focus leaves, and a rejected entry shows the limits and goes back to the
 * last value assigned through Value. Holding a button starts a worker thread that repeats the step
 * faster and faster until MouseUp aborts it. Every change to the text, whether typed or set in
 * code, raises ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;


using CabeceraUserControls.Utils;
using QuanoLix;

namespace CabeceraUserControls
{
    public partial class ucpgEnteroAcotado : UserControl
    {

        /// <summary>
        /// Reads the text box, not the stored field. "" gives 0. Text that does not parse gives -1,
        /// for example "12a", or "99999999999", which is beyond int range and still fits MaxLength
        /// 16.
        /// </summary>
        public int Value
        {
            get
            {
                int result;

                if (!int.TryParse(textBox.Text, out result)) { if (textBox.Text == "") result = 0; else result = -1; }

                return result;
            }
            set
            {
                // The field keeps the last value assigned here. CheckValueTextBox falls back to
                // it, and text the user typed is never copied into it.
                this.value = value;
                textBox.Text = this.value.ToString();
            }
        }

        private int value = 0;

        private ParameterTypes parameterType = ParameterTypes.IO;
        /// <summary>
        /// ParameterTypes.O makes the field read-only: the text box is out of the tab order and
        /// both buttons are disabled. Any other type enables editing.
        /// </summary>
        public ParameterTypes ParameterType
        {
            get { return parameterType; }
            set
            {
                parameterType = value;

                bool readonlyType = (parameterType == ParameterTypes.O);

                textBox.ReadOnly = readonlyType;
                textBox.TabStop = !readonlyType;
                plusButton.Enabled = !readonlyType;
                minusButton.Enabled = !readonlyType;
            }
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public int Maximum { get; set; } = 1000000;
        public int Minimum { get; set; } = 0;
        public int Increment { get; set; } = 1;

        public ucpgEnteroAcotado()
        {
            InitializeComponent();
        }


        public event Action ValueChanged;


        /// <summary>
        /// Fires for every text change, including those made by Value, the buttons and the
        /// reformatting in CheckValueTextBox.
        /// </summary>
        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) ValueChanged();
        }
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Return validates in place and is swallowed, so it does not reach the text box.
                case (char)Keys.Return:
                    CheckValueTextBox();
                    textBox.SelectionStart = textBox.Text.Length;     // Colocar el cursor al final
                    e.Handled = true;
                    break;
                case (char)Keys.Back:           // '\b'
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
                // Every other character is dropped, so a minus sign cannot be typed.
                default:
                    e.Handled = true;
                    break;
            }
        }
        /// <summary>
        /// Looks for the enclosing ucEquipo four levels up, as inside a program test panel, or else
        /// six levels up, as inside the program-editing tab. Validation is skipped while that
        /// control's cancel button has focus.
        /// </summary>
        private void TextBoxLeave(object sender, EventArgs e)
        {
            ucEquipo ucEquipo;
            if (this.Parent.Parent.Parent.Parent is ucEquipo) ucEquipo = (ucEquipo)this.Parent.Parent.Parent.Parent;  // El Panel en prueba de programa, Box normal
            else ucEquipo = (ucEquipo)this.Parent.Parent.Parent.Parent.Parent.Parent;                                  // Por el Tab en edición de programa

            if (!ucEquipo.CancelButtonIsFocused) CheckValueTextBox();
        }
        /// <summary>
        /// Example with Minimum 0, Maximum 1000000 and Increment 5: "0015" becomes "15" and is
        /// kept. "0012" becomes "12", but 12 % 5 = 2, so the limits are shown and the text returns
        /// to the last value set through Value. The step is measured from zero, not from Minimum.
        /// </summary>
        private void CheckValueTextBox()
        {
            int value;
            bool isCorrect = true;

            if (Int32.TryParse(textBox.Text, out value))
            {
                // Numerico. Hay que comprobar limites y paso
                if (value > this.Maximum || value < this.Minimum)
                {
                    isCorrect = false;
                }
            }
            else
            {
                // No es numerico
                isCorrect = false;
            }

            if (!isCorrect)
            {
                MessageBoxHelper.ShowLimits(Minimum, Maximum, Increment);
                this.Value = this.value;
            }
            else
            {
                // Formatearlo para eliminar ceros por la izquierda
                textBox.Text = value.ToString();

                float pasoCorrecto = value % Increment;
                if (pasoCorrecto == 0) return;

                MessageBoxHelper.ShowLimits(Minimum, Maximum, Increment);
                this.Value = this.value;
            }
        }


        private void PlusButtonClick(object sender, EventArgs e)
        {
            AddValue();
        }
        private void PlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            // A press whose release was taken by the message of the text box's Leave check has
            // ended already: a thread started now would never get its MouseUp.
            if (Control.MouseButtons == MouseButtons.None) return;
            addValueThread = new Thread(AddValueThreadMethod);
            addValueThread.Priority = ThreadPriority.Lowest;
            
            // MouseUp aborts this thread. A short press therefore ends before the first repeat,
            // and the Click handler adds the single step.
            addValueThread.Start();
        }
        private void PlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (addValueThread != null) addValueThread.Abort();
        }


        // THREAD DE INCREMENTO DE VALOR
        private Thread addValueThread;
        /// <summary>
        /// Delays run 300, 250, 200, 150, 100 ms, and then stay at 50 ms between steps. The loop
        /// only ends when the thread is aborted.
        /// </summary>
        private void AddValueThreadMethod()
        {
            int time = 300;

            while (true)
            {
                Thread.Sleep(time);

                if (time > 50) time -= 50;

                AddValue();
            }
        }
        /// <summary>
        /// Runs on the UI thread. When called from the repeat thread, Invoke blocks until the UI
        /// thread has run it. Text that does not parse counts as 0. The result is capped at Maximum
        /// but not aligned to Increment; for example, with Maximum 10, Increment 3 and text "9",
        /// the text becomes "10".
        /// </summary>
        private void AddValue()
        {
            if (textBox.InvokeRequired)
            {
                // Hacemos la llamada al metodo de manera sincrona. Es decir, mandamos
                // un mensaje para que lo ejecute el thread principal.
                this.Invoke(new Action(AddValue));
            }
            else
            {
                int current;
                Int32.TryParse(textBox.Text, out current);
                int value = current + this.Increment;

                if (value <= this.Maximum)
                    textBox.Text = value.ToString();
                else
                    textBox.Text = this.Maximum.ToString();

            }
        }


        private void MinusButtonClick(object sender, EventArgs e)
        {
            SubtractValue();
        }
        private void MinusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            subtractValueThread = new Thread(SubtractValueThreadMethod);
            subtractValueThread.Priority = ThreadPriority.Lowest;

            subtractValueThread.Start();
        }
        /// <summary>
        /// Ends the repeat started by MinusButtonMouseDown. The Click that follows still subtracts
        /// one step.
        /// </summary>
        private void MinusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (subtractValueThread != null) subtractValueThread.Abort();
        }


        // THREAD DE DESCREMENTO DE VALOR
        private Thread subtractValueThread;
        private void SubtractValueThreadMethod()
        {
            int time = 300;

            while (true)
            {
                Thread.Sleep(time);

                if (time > 50) time -= 50;

                SubtractValue();
            }
        }
        /// <summary>
        /// Mirrors AddValue: unparsable text counts as 0, and the result is floored at Minimum. For
        /// example, with Minimum 0, Increment 5 and text "3", the text becomes "0".
        /// </summary>
        private void SubtractValue()
        {
            if (textBox.InvokeRequired)
            {
                // Hacemos la llamada al metodo de manera sincrona. Es decir, mandamos
                // un mensaje para que lo ejecute el thread principal.
                this.Invoke(new Action(SubtractValue));
            }
            else
            {
                int current;
                Int32.TryParse(textBox.Text, out current);
                int value = current - this.Increment;

                if (value >= this.Minimum)
                    textBox.Text = value.ToString();
                else
                    textBox.Text = this.Minimum.ToString();
            }
        }
    }
}
