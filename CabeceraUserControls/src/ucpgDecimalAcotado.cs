using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using CabeceraUserControls.Utils;
using QuanoLix;
using System.Globalization;

namespace CabeceraUserControls
{
    /// <summary>
    /// Bounded decimal input shown in es-ES format (comma separator). The last value set through
    /// Value is what gets restored when typed text is rejected. Stepping reads the displayed text,
    /// not that stored value.
    /// </summary>
    public class ucpgDecimalAcotado : UserControl
    {
        #region Atributos, constructores y destructores

        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public ucpgDecimalAcotado()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Declara los thread para incrementar o disminuir el valor.
        /// </summary>
        private Thread addValueThread;
        private Thread subtractValueThread;

        /// <summary>
        /// Controles del formulario.
        /// </summary>
        private Button plusButton;
        private Button minusButton;
        private TextBox textBox;
        private Label label;

        private IContainer components = null;

        /// <summary>
        /// Destructor.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializa los controles del formulario.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucpgDecimalAcotado));
            this.plusButton = new Button();
            this.minusButton = new Button();
            this.textBox = new TextBox();
            this.label = new Label();
            this.SuspendLayout();
            // 
            // plusButton
            // 
            this.plusButton.Image = ((Image)(resources.GetObject("plusButton.Image")));
            this.plusButton.Location = new Point(199, 0);
            this.plusButton.Name = "plusButton";
            this.plusButton.Size = new Size(22, 14);
            this.plusButton.TabIndex = 2;
            this.plusButton.TabStop = false;
            this.plusButton.TextAlign = ContentAlignment.MiddleRight;
            this.plusButton.UseVisualStyleBackColor = true;
            this.plusButton.Click += new EventHandler(this.PlusButtonClick);
            this.plusButton.MouseDown += new MouseEventHandler(this.PlusButtonMouseDown);
            this.plusButton.MouseUp += new MouseEventHandler(this.PlusButtonMouseUp);
            // 
            // minusButton
            // 
            this.minusButton.Image = ((Image)(resources.GetObject("minusButton.Image")));
            this.minusButton.Location = new Point(199, 13);
            this.minusButton.Name = "minusButton";
            this.minusButton.Size = new Size(22, 14);
            this.minusButton.TabIndex = 3;
            this.minusButton.TabStop = false;
            this.minusButton.UseVisualStyleBackColor = true;
            this.minusButton.Click += new EventHandler(this.MinusButtonClick);
            this.minusButton.MouseDown += new MouseEventHandler(this.MinusButtonMouseDown);
            this.minusButton.MouseUp += new MouseEventHandler(this.MinusButtonMouseUp);
            // 
            // textBox
            // 
            this.textBox.Location = new Point(113, 4);
            this.textBox.MaxLength = 16;
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(85, 20);
            this.textBox.TabIndex = 1;
            this.textBox.Text = "0";
            this.textBox.TextChanged += new EventHandler(this.TextBoxTextChanged);
            this.textBox.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.textBox.Leave += new EventHandler(this.TextBoxLeave);
            // 
            // label
            // 
            this.label.Location = new Point(0, 7);
            this.label.Name = "label";
            this.label.Size = new Size(110, 13);
            this.label.TabIndex = 0;
            this.label.Text = "Texto label:";
            // 
            // ucpgDecimalAcotado
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.plusButton);
            this.Controls.Add(this.minusButton);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.label);
            this.Name = "ucpgDecimalAcotado";
            this.Size = new Size(222, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Obtiene el valor en forma de string formateado.
        /// </summary>
        private string GetStringOfValue()
        {
            // Formats the stored field, not the text currently shown.
            return GetStringOfNumber(value);
        }

        /// <summary>
        /// Convierte un numero en un string en el formato adecuado.
        /// </summary>
        private string GetStringOfNumber(float numero)
        {
            // Cadena de formato.
            string formatString = "F0" + numberOfDecimals.ToString();

            // Construye la cadena formateada.
            string stringOfValue = numero.ToString(formatString, CultureInfo.GetCultureInfo("es-ES"));
            
            // Devuelve la cadena formateada.
            return stringOfValue;
        }

        /// <summary>
        /// Activa el evento Value Changed.
        /// </summary>
        private void TextBoxTextChanged(object sender, EventArgs e)
        {
                // Raised on every text change, including those from the Value and NumberOfDecimals
                // setters and from each button step.
                if (ValueChanged != null)
                    ValueChanged();
        }

        /// <summary>
        /// Permite solo la introducción de coma y numeros.
        /// </summary>
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace, the period and Enter get through. A typed comma or minus
            // sign is dropped, so negative values cannot be typed.
            switch (e.KeyChar)
            {
                case '\r':
                    // Comprueba que el valor sea valido.
                    CheckValue();

                    // Al pulsar la tecla intro coloca el cursor al final.
                    textBox.SelectionStart = textBox.Text.Length;

                    // Marks Enter as handled so the text box does not process the carriage return
                    // further.
                    e.Handled = true;
                    break;
                // The period key is the only way to enter the decimal separator; it is rewritten
                // to the es-ES comma.
                case '.':
                    e.KeyChar = ',';
                  break;
                case (char)Keys.Back:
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
                default:
                    e.Handled = true;
                  break;
            }
        }

        /// <summary>
        /// Respond when the textbox loses focus, showing messages.
        /// </summary>
        private void TextBoxLeave(object sender, EventArgs e)
        {
            // Event is not triggered when user presses cancel button.

            ucEquipo aux;

            // Precondition: a ucEquipo must sit exactly four or six Parent levels above this
            // control. Any other nesting makes the cast or a Parent access throw.
            if(this.Parent.Parent.Parent.Parent is ucEquipo)
                aux = (ucEquipo)this.Parent.Parent.Parent.Parent;
            else
                aux = (ucEquipo)this.Parent.Parent.Parent.Parent.Parent.Parent;

            // Skipped while the cancel button has focus, so leaving the field to cancel shows no
            // limits warning.
            if(!aux.CancelButtonIsFocused)
               CheckValue();
        }

        /// <summary>
        /// Comprueba que el valor sea correcto.
        /// </summary>
        private void CheckValue()
        {
            // Substitute the dots by comas.
            textBox.Text = textBox.Text.Replace('.', ',');

            // Guarda el nuevo valor en la variable.
            float newValue;

            // Indica si el valor es correcto.
            bool correct = true;

            // Comprueba que el valor sea correcto.
            if (float.TryParse(textBox.Text, NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("es-ES"), out newValue))
            {
                // Both limits are inclusive. AllowDecimalPoint rejects signs, thousands separators
                // and surrounding spaces, so such text fails the parse and is also treated as
                // incorrect.
                if (newValue < Minimum || newValue > Maximum)
                    correct = false;
            }
            else
            {
                correct = false;
            }

            // Si el valor es incorrecto restablece el último valor y muestra el mensaje correspondiente.
            if (!correct)
            {
                // The format is "F0" plus the decimal count, for example "F02". .NET reads this as
                // F with precision 2, the same as "F2".
                Utils.MessageBoxHelper.ShowLimits(Minimum, Maximum, Increment, "F0" + numberOfDecimals.ToString());
                // Restores the field last written by the Value setter. Typed text never updates
                // that field.
                Value = value;
            }

            // Si esta bien lo formatea en texto y lo muestra y comprueba si hay algún decimal incorrecto.
            else
            {
                // Si ese decimal es incorrecto muestra mensaje de error.
                textBox.Text = GetStringOfNumber(newValue);

                CultureInfo myCultureInfo = new CultureInfo("en-us");
                float threeDecimals;

                float.TryParse("0.166", NumberStyles.AllowDecimalPoint, myCultureInfo, out threeDecimals);

                // Exact float comparison: only an Increment equal to 0.166f selects
                // sixth-of-a-unit mode. A value like 0.1666 falls into the multiple-of-Increment
                // check instead.
                if (Increment == threeDecimals) // Si se trata de una mm/min, debe de tener uno de estos decimales: 000, 166, 333, 500, 666, 833.
                {
                    // Assumes NumberOfDecimals is 3. With 0 decimals there is no comma and index 1
                    // throws. With 2 decimals the two-digit part never matches the list, so every
                    // value is rejected.
                    string[] valueSplitted = textBox.Text.Split(',');
                    string decimalNumbers = valueSplitted[1];

                    if (decimalNumbers != "000" && decimalNumbers != "166" && decimalNumbers != "333" &&
                        decimalNumbers != "500" && decimalNumbers != "666" && decimalNumbers != "833")
                    {
                        Utils.MessageBoxHelper.ShowLimits(Minimum, Maximum, Increment, "F0" + numberOfDecimals.ToString());
                        Value = value;
                    }
                }
                else
                {
                    // comprueba que el valor sea un multiplo de Increment.
                    if (float.TryParse(textBox.Text, NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("es-ES"), out newValue))
                    {
                        // Compared with the nearest multiple at the displayed precision. With
                        // Increment 0,5, 2,5 passes and 2,3 is rejected. An Increment of 0 gives
                        // NaN, so every typed value is rejected.
                        float nearest = (float)(Math.Round(newValue / Increment) * Increment);

                        if (GetStringOfNumber(nearest) != GetStringOfNumber(newValue))
                        {
                            Utils.MessageBoxHelper.ShowLimits(Minimum, Maximum, Increment, "F0" + numberOfDecimals.ToString());
                            Value = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Incremente el valor al pulsar el botón.
        /// </summary>
        private void PlusButtonClick(object sender, EventArgs e)
        {
            AddValue();
        }

        /// <summary>
        /// Ejecuta el thread para acelerar la variación del valor.
        /// </summary>
        private void PlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            // A press whose release was taken by the message of the text box's Leave check has
            // ended already: a thread started now would never get its MouseUp.
            if (Control.MouseButtons == MouseButtons.None) return;
            // A short press gives exactly one step. MouseUp aborts this thread before its first
            // 300 ms sleep ends, and the single step comes from Click, which fires after MouseUp.
            addValueThread = new Thread(AddValueThreadMethod);
            addValueThread.Priority = ThreadPriority.Lowest;
            addValueThread.Start();
        }

        /// <summary>
        /// Finaliza el thread para acelerar la variación del valor.
        /// </summary>
        private void PlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (addValueThread != null)
                addValueThread.Abort();
        }

        /// <summary>
        /// Utiliza la función AddValue en un thread.
        /// </summary>
        private void AddValueThreadMethod()
        {
            // Delays run 300, 250, 200, 150, 100, then stay at 50 ms. The repeat reaches full
            // speed after five steps, about 20 steps per second.
            int period = 300;

            while (true)
            {
                Thread.Sleep(period);
                if (period > 50)
                    period -= 50;
                AddValue();
            }
        }

        /// <summary>
        /// Incrementa el valor en la interfaz gráfica.
        /// </summary>
        private void AddValue()
        {
            if (textBox.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread finishes the step, so repeated
                // steps never overlap.
                Invoke(new Action(AddValue));
            }
            else
            {
                CultureInfo myCultureInfo = new CultureInfo("en-us");
                float threeDecimals;

                float.TryParse("0.166", NumberStyles.AllowDecimalPoint, myCultureInfo, out threeDecimals);

                if (Increment == threeDecimals)
                {
                    // Guarda el valor sumado.
                    float newValue;
                    // Steps by 0.166 and then snaps the decimals. For example, 1,166 becomes
                    // 1,332, which is shown as 1,333.
                    newValue = (float.TryParse(textBox.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.GetCultureInfo("es-ES"), out newValue) ? newValue : 0) + 0.166f;

                    // Si el valor sumado excede el valor máximo coloca el valor máximo.
                    if (newValue > Maximum)
                    {
                        // The clamp is tested before snapping, and the value is set to Maximum
                        // instead of refusing the step.
                        textBox.Text = GetStringOfNumber(Maximum);
                    }
                    else
                    {
                        // Reorganiza el valor en mm/min a los números válidos.
                        string[] splitted = GetStringOfNumber(newValue).Split(',');
                        string decimals = splitted[1];

                        // The snapping below also assumes three decimals.
                        if (decimals == "000" || decimals == "166" || decimals == "333" || decimals == "500" || decimals == "666" || decimals == "833")
                        {
                            textBox.Text = splitted[0] + "," + decimals;
                        }
                        else
                        {
                            int decimalNumber;
                            Int32.TryParse(decimals, out decimalNumber);

                            // Each range rounds to the nearest sixth: the boundaries sit halfway
                            // between 000, 166, 333, 500, 666 and 833.
                            if (decimalNumber <= 83)
                                decimals = "000";
                            else if (84 <= decimalNumber && decimalNumber <= 249)
                                decimals = "166";
                            else if (250 <= decimalNumber && decimalNumber <= 416)
                                decimals = "333";
                            else if (417 <= decimalNumber && decimalNumber <= 583)
                                decimals = "500";
                            else if (584 <= decimalNumber && decimalNumber <= 749)
                                decimals = "666";
                            else if (750 <= decimalNumber && decimalNumber <= 916)
                                decimals = "833";
                            else if (917 <= decimalNumber)
                            {
                                // Carries into the integer part. For example, 1,833 + 0,166 =
                                // 1,999 becomes 2,000.
                                decimals = "000";
                                int newInt = Int32.Parse(splitted[0]) + 1;
                                splitted[0] = newInt.ToString();
                            }

                            textBox.Text = splitted[0] + "," + decimals;
                        }
                    }
                }
                else
                {
                    // Guarda el valor sumado.
                    float newValue;
                    // Parses the displayed text with es-ES, so an unconfirmed typed value becomes
                    // the base. Text that does not parse, such as an empty box, is taken as 0.
                    newValue = (float.TryParse(textBox.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.GetCultureInfo("es-ES"), out newValue) ? newValue : 0) + Increment;

                    // Si el valor sumado excede el valor máximo coloca el valor máximo.
                    if (newValue > Maximum)
                        textBox.Text = GetStringOfNumber(Maximum);
                    else
                        textBox.Text = GetStringOfNumber(newValue);
                }
            }
        }

        /// <summary>
        /// Decremente el valor al pulsar el botón.
        /// </summary>
        private void MinusButtonClick(object sender, EventArgs e)
        {
            SubtractValue();
        }

        /// <summary>
        /// Ejecuta el thread para acelerar la variación del valor.
        /// </summary>
        private void MinusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            subtractValueThread = new Thread(SubtractValueThreadMethod);
            subtractValueThread.Priority = ThreadPriority.Lowest;
            subtractValueThread.Start();
        }

        /// <summary>
        /// Finaliza el thread para acelerar la variación del valor.
        /// </summary>
        private void MinusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (subtractValueThread != null)
                subtractValueThread.Abort();
        }

        /// <summary>
        /// Utiliza la función SubtractValue en un thread.
        /// </summary>
        private void SubtractValueThreadMethod()
        {
            int period = 300;

            while (true)
            {
                Thread.Sleep(period);
                if (period > 50)
                    period -= 50;
                SubtractValue();
            }
        }

        /// <summary>
        /// Decrementa el valor en la interfaz gráfica.
        /// </summary>
        private void SubtractValue()
        {
            if (textBox.InvokeRequired)
            {
                Invoke(new Action(SubtractValue));
            }
            else
            {
                CultureInfo myCultureInfo = new CultureInfo("en-us");
                float threeDecimals;

                float.TryParse("0.166", NumberStyles.AllowDecimalPoint, myCultureInfo, out threeDecimals);

                if (Increment == threeDecimals)
                {
                    // Guarda el valor restado.
                    float newValue;
                    // Same sixth-of-a-unit snapping as in AddValue, but with no carry or borrow in
                    // the integer part.
                    newValue = (float.TryParse(textBox.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.GetCultureInfo("es-ES"), out newValue) ? newValue : 0) - 0.166f;

                    // Si el valor restado excede el valor mínimo coloca el valor minimo.
                    if (newValue < Minimum)
                    {
                        textBox.Text = GetStringOfNumber(Minimum);
                    }
                    else  // Si el valor es correcto.
                    {
                        // Comprueba que los decimales sean correctos.
                        string[] splitted = GetStringOfNumber(newValue).Split(',');
                        string decimals = splitted[1];

                        if (decimals == "000" || decimals == "166" || decimals == "333" || decimals == "500" || decimals == "666" || decimals == "833")
                        {
                            textBox.Text = splitted[0] + "," + decimals;
                        }
                        else
                        {
                            int decimalNumber;
                            Int32.TryParse(decimals, out decimalNumber);

                            if (decimalNumber <= 83)
                                decimals = "000";
                            else if (84 <= decimalNumber && decimalNumber <= 249)
                                decimals = "166";
                            else if (250 <= decimalNumber && decimalNumber <= 416)
                                decimals = "333";
                            else if (417 <= decimalNumber && decimalNumber <= 583)
                                decimals = "500";
                            else if (584 <= decimalNumber && decimalNumber <= 749)
                                decimals = "666";
                            else if (750 <= decimalNumber && decimalNumber <= 916)
                                decimals = "833";
                            else if (917 <= decimalNumber)
                                decimals = "000";

                            textBox.Text = splitted[0] + "," + decimals;
                        }
                    }

                }
                else
                {
                    // Guarda el valor restado.
                    float newValue;
                    newValue = (float.TryParse(textBox.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.GetCultureInfo("es-ES"), out newValue) ? newValue : 0) - Increment;

                    // Si el valor restado excede el valor mínimo coloca el valor minimo.
                    if (newValue < Minimum)
                        textBox.Text = GetStringOfNumber(Minimum);
                    else
                        textBox.Text = GetStringOfNumber(newValue);
                }
            }
        }

        #endregion

        #region Propiedades

        // Guarda el valor.
        private float value = 0;

        /// <summary>
        /// Guarda o obtiene el valor introducido por el usuario.
        /// </summary>
        public float Value
        {
            get
            { 
                float auxValue = 0;

                // Returns the displayed text, not the stored field. Empty text gives 0, and any
                // other unparsable text gives -1.
                if (!float.TryParse(textBox.Text, NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("es-ES"), out auxValue))
                {
                    if (textBox.Text == "")
                        auxValue = 0;
                    else
                        auxValue = -1;
                }

                return auxValue;
            }

            set 
            {
                // This is the only place the restore value is written.
                this.value = value;
                textBox.Text = GetStringOfValue();
            }
        }

        /// <summary>
        /// Guarda o obtiene el valor máximo.
        /// </summary>
        float maximum = 1000000;
        /// <summary>
        /// Setting a limit does not re-check or clamp the value already shown.
        /// </summary>
        public float Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        /// <summary>
        /// Guarda o obtiene el valor mínimo.
        /// </summary>
        float minimum = 0;
        public float Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        /// <summary>
        /// Guarda o obtiene el valor del incremento en la variación del valor.
        /// </summary>
        float increment = 1;
        /// <summary>
        /// Used as the step for the buttons and as the divisor in CheckValue. The value 0.166f
        /// switches both to sixth-of-a-unit mode.
        /// </summary>
        public float Increment
        {
            get { return increment; }
            set { increment = value; }
        }

        /// <summary>
        /// Guarda o obtiene el número de decimales.
        /// </summary>
        int numberOfDecimals = 2;
        public int NumberOfDecimals
        {
            get
            {
                return numberOfDecimals;
            }
            set
            {
                numberOfDecimals = value;
                // Reformats the stored value, which replaces any unconfirmed typed text.
                textBox.Text = GetStringOfValue();
            }
        }

        /// <summary>
        /// Guarda o obtiene el tipo de parametro.
        /// </summary>
        ParameterTypes parameterType = ParameterTypes.IO;
        public ParameterTypes ParameterType
        {
            get
            {
                return parameterType;
            }
            set
            {
                parameterType = value;
                // Only KOnlyRead locks the control. TabStop is cleared as well, so tabbing skips
                // the read-only box.
                Boolean boolValue = (parameterType == ParameterTypes.O);

                textBox.ReadOnly = boolValue;
                textBox.TabStop = !boolValue;

                plusButton.Enabled = !boolValue;
                minusButton.Enabled = !boolValue;
            }
        }

        /// <summary>
        /// Guarda o obtiene el texto del label.
        /// </summary>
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
        /// Invoked on the UI thread, since button steps are marshalled there before the text
        /// changes.
        /// </summary>
        public event Action ValueChanged;

        #endregion
    }
}
