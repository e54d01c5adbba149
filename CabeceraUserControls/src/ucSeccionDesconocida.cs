/*
 * Shows a section's parameters as a vertical column of editing controls, tracks whether the user
 * has changed any of them, and serializes only the changed values. LoadSection copies the
 * section's parameters, sorts them by number, and AddControls builds one child control per shown
 * parameter. Each control is wired to FieldControlChangesHappened, so any edit rechecks the change
 * flag and raises ChangesHappened. The cloned parameters are the baseline: the change checks and
 * SectionToXmlBytes compare each control with the parameter at the same index, ChangeParameters
 * copies control values into that baseline, and RestoreParameters rebuilds the controls from it.
 * Parameter groups also leave an entry in a separate limits list, which UpdateLimits uses to copy
 * minimum, maximum and increment values onto another parameter's options.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using QuanoLix;
using CabeceraUserControls.Utils;

namespace CabeceraUserControls {
    public partial class ucSeccionDesconocida : UserControl, IChangesInParameters {
        #region [ Members ]
        /// <summary>
        /// Serves as both the left margin of every child control and the vertical step between
        /// controls, so a run of simple parameters sits at y = 30, 60, 90 and so on.
        /// </summary>
        private const int LocationDistance = 30;

        /// <summary>
        /// Section name from the last loaded section; SectionToXmlBytes writes it into the XML
        /// header.
        /// </summary>
        private string name;
        /// <summary>
        /// Section number from the last loaded section; it is exposed through Number and written
        /// into the XML header.
        /// </summary>
        private int number;

        /// <summary>
        /// Clones of the loaded section's parameters, sorted by number. The controls are compared
        /// against these values, and these are the only values ChangeParameters updates.
        /// </summary>
        private List<Parameter> parameters = new List<Parameter>();
        /// <summary>
        /// Holds one limits entry per parameter-group number. Nothing in this class clears it, so
        /// entries survive later LoadSection and RestoreParameters calls, and the first entry
        /// stored for a number is the one kept.
        /// </summary>
        private List<Parameter> limitsParameterList = new List<Parameter>();
        #endregion

        #region [ Properties ]
        /// <summary>
        /// Stays 0 until LoadSection has run.
        /// </summary>
        public int Number {
            get { return number; }
        }

        #endregion

        #region [ Event Handlers ]
        /// <summary>
        /// ChangeMade raises this with true when at least one control differs from its baseline
        /// parameter, and with false otherwise.
        /// </summary>
        public event ChangesHappenedDelegate ChangesHappened;
        #endregion [ Event Handlers ]

        #region [ Constructors, Initializators and Destructors ]
        /// <summary>
        /// Only builds the empty auto-scrolling panel; no child controls exist until LoadSection
        /// runs.
        /// </summary>
        public ucSeccionDesconocida() {
            this.InitializeComponent();
        }

        #endregion

        #region [ Load Method ]
        /// <summary>
        /// Must run before the other public methods. Until then the parameter list is empty, so no
        /// change is ever reported and SectionToXmlBytes appends nothing. Cloning keeps edits and
        /// ChangeParameters away from the passed section's objects. Sorting by number fixes the
        /// order in which controls are created and later paired back with parameters by index.
        /// </summary>
        public void LoadSection(SectionBase section) {
            //Copy the parameters withuout reference.
            this.number = section.Number;
            this.name = section.Name;
            this.parameters.Clear();
            foreach (Parameter p in section.Parameters) {
                parameters.Add((Parameter)p.Clone());
            }
            this.parameters.Sort(SortParametersByNumber);
            AddControls();
        }
        #endregion

        #region [ Controls Management Methods ]
        #region [ Methods of sorting ]
        /// <summary>
        /// Comparison for List.Sort that orders parameters by ascending number. Equal numbers
        /// compare as 0, and List.Sort does not guarantee their relative order.
        /// </summary>
        private int SortParametersByNumber(Parameter parameter1, Parameter parameter2) {
            return parameter1.Number.CompareTo(parameter2.Number);
        }

        #endregion
        /// <summary>
        /// Rebuilds all child controls from the current parameter list and discards the old
        /// controls along with any unsaved values. yAxisLocation is the top of the next control and
        /// normally grows by LocationDistance after each parameter.
        /// </summary>
        private void AddControls() {
            int yAxisLocation = ucSeccionDesconocida.LocationDistance;
            //Añadimos los parámetros a la sección
            this.Controls.Clear();
            foreach (Parameter p in this.parameters) {
                // Only parameters numbered below 90 get a control. Any value type without a case
                // here also gets none.
                if (p.Number < 90) {
                    switch (p.ValueType) {
                        case ValueTypes.Boolean:
                            AddBooleanControl(p, yAxisLocation);
                            break;
                        case ValueTypes.Button:
                            AddButtonControl(p, yAxisLocation);
                            break;
                        case ValueTypes.Text:
                            AddTextControl(p, yAxisLocation);
                            break;
                        case ValueTypes.List:
                            AddTextListControl(p, yAxisLocation);
                            break;
                        case ValueTypes.Integer:
                            AddIntegerNumberControl(p, yAxisLocation);
                            break;
                        case ValueTypes.Decimal:
                            AddDecimalNumberControl(p, yAxisLocation);
                            break;
                        case ValueTypes.ParameterGroup:
                            AddParameterGroupControl(p, yAxisLocation);
                            // A visible group takes its own height instead of the usual step. The
                            // last added control is the group just created, so for a group 100
                            // pixels high the next control starts 100 - 27 + 30 = 103 pixels
                            // lower. A hidden group still advances by the normal 30.
                            if (p.SelectedAlternative != -1) {
                                yAxisLocation += this.Controls[this.Controls.Count - 1].Size.Height - 27;
                            }
                            break;
                        default:
                            // Cancels the increment below, so a parameter of an unhandled value
                            // type gets no control and takes no vertical space.
                            yAxisLocation -= ucSeccionDesconocida.LocationDistance;
                            break;
                    }
                    yAxisLocation += ucSeccionDesconocida.LocationDistance;
                }
            }
        }

        /// <summary>
        /// Every Add…Control method follows the same pattern. It places the control at the left
        /// margin and the given height, labels it with the parameter name plus a colon, loads the
        /// parameter's current value, and subscribes FieldControlChangesHappened. Adding to
        /// Controls last makes the child's index follow the order in which AddControls visits
        /// parameters.
        /// </summary>
        private void AddBooleanControl(Parameter parameter, int yAxisLocation) {
            ucpgBooleano control = new ucpgBooleano();
            control.Location = new System.Drawing.Point(ucSeccionDesconocida.LocationDistance, yAxisLocation);
            control.LabelText = parameter.Name + ":";
            control.Value = parameter.BooleanValue;
            control.ParameterType = parameter.ParameterType;
            control.ValueChanged += new Action(FieldControlChangesHappened);
            this.Controls.Add(control);
        }

        /// <summary>
        /// Button parameters keep their state in BooleanValue, just like Boolean ones, and their
        /// change check compares that same field.
        /// </summary>
        private void AddButtonControl(Parameter parameter, int yAxisLocation) {
            ucpgBoton control = new ucpgBoton();
            control.Location = new System.Drawing.Point(ucSeccionDesconocida.LocationDistance, yAxisLocation);
            control.LabelText = parameter.Name + ":";
            control.Value = parameter.BooleanValue;
            control.ParameterType = parameter.ParameterType;
            control.ValueChanged += new Action(FieldControlChangesHappened);
            this.Controls.Add(control);
        }

        private void AddTextControl(Parameter parameter, int yAxisLocation) {
            ucpgTexto control = new ucpgTexto();
            control.Location = new System.Drawing.Point(ucSeccionDesconocida.LocationDistance, yAxisLocation);
            control.LabelText = parameter.Name + ":";
            control.Text = parameter.TextValue;
            control.ParameterType = parameter.ParameterType;
            control.ValueChanged += new Action(FieldControlChangesHappened);
            this.Controls.Add(control);
        }

        /// <summary>
        /// Crea el control para un parametro de tipo de Lista de texto.
        /// Y lo añade como nuevo control en la sección.
        /// </summary>
        private void AddTextListControl(Parameter parameter, int yAxisLocation) {
            ucpgListaTexto control = new ucpgListaTexto();
            control.Location = new System.Drawing.Point(ucSeccionDesconocida.LocationDistance, yAxisLocation);
            control.LabelText = parameter.Name + ":";
            control.Options = parameter.TextOptions;
            // The selection is kept as text in TextValue; ChangeParameters reads it back through
            // the control's Text property.
            control.SelectedOption = parameter.TextValue;
            control.ParameterType = parameter.ParameterType;
            control.ValueChanged += new Action(FieldControlChangesHappened);
            this.Controls.Add(control);
        }

        private void AddIntegerNumberControl(Parameter parameter, int yAxisLocation) {
            ucpgEnteroAcotado control = new ucpgEnteroAcotado();
            control.Location = new System.Drawing.Point(ucSeccionDesconocida.LocationDistance, yAxisLocation);
            control.LabelText = parameter.Name + ":";
            control.Value = parameter.IntegerValue;
            control.Minimum = parameter.IntegerValueMin;
            control.Maximum = parameter.IntegerValueMax;
            control.Increment = parameter.IntegerValueInc;
            control.ParameterType = parameter.ParameterType;
            control.ValueChanged += new Action(FieldControlChangesHappened);
            this.Controls.Add(control);
        }

        private void AddDecimalNumberControl(Parameter parameter, int yAxisLocation) {
            ucpgDecimalAcotado control = new ucpgDecimalAcotado();
            control.Location = new System.Drawing.Point(ucSeccionDesconocida.LocationDistance, yAxisLocation);
            control.LabelText = parameter.Name + ":";
            control.Value = parameter.DecimalValue;
            control.Minimum = parameter.DecimalValueMin;
            control.Maximum = parameter.DecimalValueMax;
            control.Increment = parameter.DecimalValueInc;
            // Decimal values are always shown with three decimal places, whatever the parameter's
            // increment.
            control.NumberOfDecimals = 3;
            control.ParameterType = parameter.ParameterType;
            control.ValueChanged += new Action(FieldControlChangesHappened);
            this.Controls.Add(control);
        }

        /// <summary>
        /// Adds the group control and records limit data for the group in limitsParameterList. A
        /// group with no selected alternative (-1) is still added but hidden, so it keeps its slot
        /// in Controls, and a full clone of it is stored. A group with a selection instead gets a
        /// template built from its first option list.
        /// </summary>
        private void AddParameterGroupControl(Parameter parameter, int yAxisLocation) {
            ucpgGrupoDeParametros control = new ucpgGrupoDeParametros();
            control.Location = new System.Drawing.Point(ucSeccionDesconocida.LocationDistance, yAxisLocation);
            control.ParameterName = parameter.Name + ":";
            control.Options = parameter.ParameterGroupOptions;
            // Group controls report through ChangesHappened rather than ValueChanged, but they go
            // to the same handler.
            control.ChangesHappened += new Action(FieldControlChangesHappened);
            this.Controls.Add(control);
            //Gestionado de los limites.
            if (parameter.SelectedAlternative == -1) {
                control.Visible = false;
                bool found = false;
                // Only one limits entry is kept per parameter number; a later group with the same
                // number adds nothing.
                foreach (Parameter p in limitsParameterList) {
                    if (p.Number == parameter.Number) {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    limitsParameterList.Add((Parameter)parameter.Clone());
            } else {
                bool found = false;
                foreach (Parameter p in limitsParameterList) {
                    if (p.Number == parameter.Number) {
                        found = true;
                        break;
                    }
                }
                if (!found) {
                    // The template copies the group's number, name and type, sets
                    // SelectedAlternative to -1, and carries a single option list.
                    Parameter newParam = new Parameter();
                    newParam.Number = parameter.Number;
                    newParam.Name = parameter.Name;
                    newParam.ParameterType = parameter.ParameterType;
                    newParam.ValueType = ValueTypes.ParameterGroup;
                    newParam.SelectedAlternative = -1;
                    List<Parameter> opcionesDelParametro = new List<Parameter>();
                    // Needs at least one option list. Only Integer and Decimal options are copied,
                    // each with its value reset to zero and its minimum, maximum and increment
                    // kept. Options of any other type are left out of the template.
                    foreach (Parameter param in parameter.ParameterGroupOptions[0]) {
                        if (param.ValueType == ValueTypes.Integer) {
                            Parameter intValue = new Parameter();
                            intValue.Number = param.Number;
                            intValue.Name = param.Name;
                            intValue.ParameterType = param.ParameterType;
                            intValue.ValueType = ValueTypes.Integer;
                            intValue.IntegerValue = 0;
                            intValue.IntegerValueMin = param.IntegerValueMin;
                            intValue.IntegerValueMax = param.IntegerValueMax;
                            intValue.IntegerValueInc = param.IntegerValueInc;
                            opcionesDelParametro.Add(intValue);
                        } else if (param.ValueType == ValueTypes.Decimal) {
                            Parameter decimalValue = new Parameter();
                            decimalValue.Number = param.Number;
                            decimalValue.Name = param.Name;
                            decimalValue.ParameterType = param.ParameterType;
                            decimalValue.ValueType = ValueTypes.Decimal;
                            decimalValue.DecimalValue = 0.0f;
                            decimalValue.DecimalValueMin = param.DecimalValueMin;
                            decimalValue.DecimalValueMax = param.DecimalValueMax;
                            decimalValue.DecimalValueInc = param.DecimalValueInc;
                            opcionesDelParametro.Add(decimalValue);
                        }
                    }
                    newParam.ParameterGroupOptions.Add(opcionesDelParametro);
                    this.limitsParameterList.Add(newParam);
                }
            }
        }

        /// <summary>
        /// Copies stored limits onto the options of the given group parameter, changing that
        /// parameter in place. For the limits entry with the same number, each option in every
        /// option list is matched by number against the entry's first option list. A match copies
        /// the integer bounds and step if the option is Integer, and the decimal ones for any other
        /// type. Unmatched options, and parameters with no entry, stay unchanged.
        /// </summary>
        internal void UpdateLimits(Parameter parameter) {
            foreach (Parameter param in this.limitsParameterList) {
                if (param.Number == parameter.Number) {
                    foreach (List<Parameter> superParam in parameter.ParameterGroupOptions) {
                        foreach (Parameter parameter1 in superParam) {
                            foreach (Parameter p in param.ParameterGroupOptions[0]) {
                                if (p.Number == parameter1.Number) {
                                    if (parameter1.ValueType == ValueTypes.Integer) {
                                        parameter1.IntegerValueMin = p.IntegerValueMin;
                                        parameter1.IntegerValueMax = p.IntegerValueMax;
                                        parameter1.IntegerValueInc = p.IntegerValueInc;
                                    } else {
                                        parameter1.DecimalValueMin = p.DecimalValueMin;
                                        parameter1.DecimalValueMax = p.DecimalValueMax;
                                        parameter1.DecimalValueInc = p.DecimalValueInc;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region [ IChangesInParameters interface methods ]
        /// <summary>
        /// Single point for notifying listeners: it recomputes the change flag from scratch and
        /// raises ChangesHappened only when something has subscribed.
        /// </summary>
        private void ChangeMade() {
            bool thereAreChanges = ThereAreChangesInParameters();
            if (ChangesHappened != null) {
                ChangesHappened(thereAreChanges);
            }
        }

        /// <summary>
        /// Pairs parameters[i] with Controls[i] by position and casts the control to the type that
        /// parameter's value type implies, so Controls must hold one control per parameter in the
        /// same order. Returns true at the first difference. Returns false if none is found,
        /// including before LoadSection, when both lists are empty.
        /// </summary>
        public bool ThereAreChangesInParameters() {
            bool changesInParameters = false;
            for (int parameterNumber = 0; parameterNumber < parameters.Count && parameterNumber < this.Controls.Count; parameterNumber++) {

                // A value type without a case leaves the flag false, because the loop has already
                // exited on any earlier true.
                switch (parameters[parameterNumber].ValueType) {
                    case ValueTypes.Boolean:
                        changesInParameters = ChangesInBoolean((ucpgBooleano)this.Controls[parameterNumber], parameters[parameterNumber]);
                        break;
                    case ValueTypes.Button:
                        changesInParameters = ChangesInButton((ucpgBoton)this.Controls[parameterNumber], parameters[parameterNumber]);
                        break;
                    case ValueTypes.Integer:
                        changesInParameters = ChangesInInteger((ucpgEnteroAcotado)this.Controls[parameterNumber], parameters[parameterNumber]);
                        break;
                    case ValueTypes.Decimal:
                        changesInParameters = ChangesInDecimal((ucpgDecimalAcotado)this.Controls[parameterNumber], parameters[parameterNumber]);
                        break;
                    case ValueTypes.Text:
                        changesInParameters = ChangesInText((ucpgTexto)this.Controls[parameterNumber], parameters[parameterNumber]);
                        break;
                    case ValueTypes.List:
                        changesInParameters = ChangesInTextList((ucpgListaTexto)this.Controls[parameterNumber], parameters[parameterNumber]);
                        break;
                    // Group controls decide for themselves, through their own
                    // ThereAreChangesInParameters.
                    case ValueTypes.ParameterGroup:
                        changesInParameters = ChangesInParameterGroup((ucpgGrupoDeParametros)this.Controls[parameterNumber]);
                        break;
                }
                if (changesInParameters) {
                    break;
                }
            }
            return changesInParameters;
        }

        /// <summary>
        /// Commits control values into the baseline parameters, so afterwards the simple-value
        /// checks report no change until the user edits again. Parameters numbered 90 or more are
        /// skipped, as in AddControls, and group parameters are not written back here.
        /// </summary>
        public void ChangeParameters() {
            for (int i = 0; i < parameters.Count; i++) {
                if (parameters[i].Number < 90) {
                    switch (parameters[i].ValueType) {
                        case ValueTypes.Boolean:
                            parameters[i].BooleanValue = ((ucpgBooleano)this.Controls[i]).Value;
                            break;
                        case ValueTypes.Button:
                            parameters[i].BooleanValue = ((ucpgBoton)this.Controls[i]).Value;
                            break;
                        case ValueTypes.Integer:
                            parameters[i].IntegerValue = ((ucpgEnteroAcotado)this.Controls[i]).Value;
                            break;
                        case ValueTypes.Decimal:
                            parameters[i].DecimalValue = ((ucpgDecimalAcotado)this.Controls[i]).Value;
                            break;
                        case ValueTypes.Text:
                            parameters[i].TextValue = ((ucpgTexto)this.Controls[i]).Text;
                            break;
                        case ValueTypes.List:
                            // The list selection is read through Text, the same property its
                            // change check compares with TextValue.
                            parameters[i].TextValue = ((ucpgListaTexto)this.Controls[i]).Text;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Discards edits by rebuilding every control from the stored parameters, then raises
        /// ChangesHappened with the recomputed flag so listeners see the reverted state.
        /// </summary>
        public void RestoreParameters() {
            AddControls();
            ChangeMade();
        }

        #region [ IChangesInParameters Auxiliary methods ]
        /// <summary>
        /// These checks compare a control's current value with the baseline field AddControls
        /// loaded it from. ThereAreChangesInParameters and SectionToXmlBytes both use them.
        /// </summary>
        private bool ChangesInBoolean(ucpgBooleano control, Parameter parameter) {
            return control.Value != parameter.BooleanValue;
        }

        private bool ChangesInButton(ucpgBoton control, Parameter parameter) {
            return control.Value != parameter.BooleanValue;
        }

        private bool ChangesInInteger(ucpgEnteroAcotado control, Parameter parameter) {
            return control.Value != parameter.IntegerValue;
        }

        private bool ChangesInDecimal(ucpgDecimalAcotado control, Parameter parameter) {
            return control.Value != parameter.DecimalValue;
        }

        private bool ChangesInText(ucpgTexto control, Parameter parameter) {
            return control.Text != parameter.TextValue;
        }

        private bool ChangesInTextList(ucpgListaTexto control, Parameter parameter) {
            return control.Text != parameter.TextValue;
        }

        private bool ChangesInParameterGroup(ucpgGrupoDeParametros control) {
            return control.ThereAreChangesInParameters();
        }

        #region [ IChangesInParameters XML methods ]
        /// <summary>
        /// Serializes only what changed. When nothing differs, nothing is appended and the bytes of
        /// the empty buffer are returned. Otherwise the output opens with the m and s tags, then
        /// the section number and name, each followed by a carriage return. One element follows for
        /// each changed parameter in sorted order, and both tags are closed at the end.
        /// </summary>
        public byte[] SectionToXmlBytes() {
            QuanoLix.Classes.ByteBuffer byteBuffer = new QuanoLix.Classes.ByteBuffer();
            if (ThereAreChangesInParameters()) {
                byteBuffer.Append("<m>\r<s>\r" + number.ToString() + "\r" + name + "\r");
                for (int parameterNumber = 0; parameterNumber < parameters.Count; parameterNumber++) {
                    // Uses the same positional pairing as ThereAreChangesInParameters; parameters
                    // beyond the last control are skipped.
                    if (parameterNumber < this.Controls.Count) {
                        switch (parameters[parameterNumber].ValueType) {
                            case ValueTypes.Boolean:
                                if (ChangesInBoolean((ucpgBooleano)this.Controls[parameterNumber], parameters[parameterNumber]))
                                    byteBuffer.Append(BooleanToXmlBytes((ucpgBooleano)this.Controls[parameterNumber], parameters[parameterNumber]));
                                break;
                            case ValueTypes.Button:
                                if (ChangesInButton((ucpgBoton)this.Controls[parameterNumber], parameters[parameterNumber]))
                                    byteBuffer.Append(ButtonToXmlBytes((ucpgBoton)this.Controls[parameterNumber], parameters[parameterNumber]));
                                break;
                            case ValueTypes.Integer:
                                if (ChangesInInteger((ucpgEnteroAcotado)this.Controls[parameterNumber], parameters[parameterNumber]))
                                    byteBuffer.Append(IntegerToXmlBytes((ucpgEnteroAcotado)this.Controls[parameterNumber], parameters[parameterNumber]));
                                break;
                            case ValueTypes.Decimal:
                                if (ChangesInDecimal((ucpgDecimalAcotado)this.Controls[parameterNumber], parameters[parameterNumber]))
                                    byteBuffer.Append(DecimalToXmlBytes((ucpgDecimalAcotado)this.Controls[parameterNumber], parameters[parameterNumber]));
                                break;
                            case ValueTypes.Text:
                                if (ChangesInText((ucpgTexto)this.Controls[parameterNumber], parameters[parameterNumber]))
                                    byteBuffer.Append(TextToXmlBytes((ucpgTexto)this.Controls[parameterNumber], parameters[parameterNumber]));
                                break;
                            case ValueTypes.List:
                                if (ChangesInTextList((ucpgListaTexto)this.Controls[parameterNumber], parameters[parameterNumber]))
                                    byteBuffer.Append(TextListToXmlBytes((ucpgListaTexto)this.Controls[parameterNumber], parameters[parameterNumber]));
                                break;
                            case ValueTypes.ParameterGroup:
                                if (ChangesInParameterGroup((ucpgGrupoDeParametros)this.Controls[parameterNumber]))
                                    byteBuffer.Append(ParameterGroupToXmlBytes((ucpgGrupoDeParametros)this.Controls[parameterNumber], parameters[parameterNumber]));
                                break;
                        }
                    }
                }
                byteBuffer.Append("</s>\r</m>\r");
            }
            return byteBuffer.Bytes;
        }

        #region [ Auxiliary methods for XML]
        /// <summary>
        /// Each …ToXml helper repeats the change test and returns an empty string when the value is
        /// unchanged. Otherwise it places the control's current value between a begin element built
        /// from the parameter's number and name and the end element. SectionToXmlBytes calls these
        /// only after the same test has passed, so there they always yield an element.
        /// </summary>
        private string BooleanToXml(ucpgBooleano control, Parameter param) {
            string xml = String.Empty;
            if (control.Value != param.BooleanValue) {
                xml = Parameter.ParameterBeginToXml(param.Number, param.Name);
                xml += Parameter.BooleanToXml(control.Value);
                xml += Parameter.ParameterEndToXml();
            }
            return xml;
        }

        private byte[] BooleanToXmlBytes(ucpgBooleano control, Parameter param) {
            // Encodes as UTF-8. An empty string gives an empty array, so an unchanged value adds
            // no bytes.
            return Encoding.UTF8.GetBytes(BooleanToXml(control, param));
        }

        private string ButtonToXml(ucpgBoton control, Parameter param) {
            string xml = String.Empty;
            if (control.Value != param.BooleanValue) {
                xml = Parameter.ParameterBeginToXml(param.Number, param.Name);
                // Button values use Parameter.ButtonToXml rather than the boolean writer, even
                // though both kinds are stored in BooleanValue.
                xml += Parameter.ButtonToXml(control.Value);
                xml += Parameter.ParameterEndToXml();
            }
            return xml;
        }

        private byte[] ButtonToXmlBytes(ucpgBoton control, Parameter param) {
            return Encoding.UTF8.GetBytes(ButtonToXml(control, param));
        }

        private string IntegerToXml(ucpgEnteroAcotado control, Parameter param) {
            string xml = String.Empty;
            if (control.Value != param.IntegerValue) {
                xml = Parameter.ParameterBeginToXml(param.Number, param.Name);
                xml += Parameter.IntegerToXml(control.Value);
                xml += Parameter.ParameterEndToXml();
            }
            return xml;
        }

        private byte[] IntegerToXmlBytes(ucpgEnteroAcotado control, Parameter param) {
            return Encoding.UTF8.GetBytes(IntegerToXml(control, param));
        }

        private string DecimalToXml(ucpgDecimalAcotado control, Parameter param) {
            string xml = String.Empty;
            if (control.Value != param.DecimalValue) {
                xml = Parameter.ParameterBeginToXml(param.Number, param.Name);
                xml += Parameter.DecimalToXml(control.Value);
                xml += Parameter.ParameterEndToXml();
            }
            return xml;
        }

        private byte[] DecimalToXmlBytes(ucpgDecimalAcotado control, Parameter param) {
            return Encoding.UTF8.GetBytes(DecimalToXml(control, param));
        }

        private string TextToXml(ucpgTexto control, Parameter param) {
            string xml = String.Empty;
            if (control.Text != param.TextValue) {
                xml = Parameter.ParameterBeginToXml(param.Number, param.Name);
                xml += Parameter.TextToXml(control.Text);
                xml += Parameter.ParameterEndToXml();
            }
            return xml;
        }

        private byte[] TextToXmlBytes(ucpgTexto control, Parameter param) {
            return Encoding.UTF8.GetBytes(TextToXml(control, param));
        }

        private string TextListToXml(ucpgListaTexto control, Parameter param) {
            string xml = String.Empty;
            if (control.Text != param.TextValue) {
                xml = Parameter.ParameterBeginToXml(param.Number, param.Name);
                // The selected entry's text is written with the list-specific writer.
                xml += Parameter.TextListToXml(control.Text);
                xml += Parameter.ParameterEndToXml();
            }
            return xml;
        }

        private byte[] TextListToXmlBytes(ucpgListaTexto control, Parameter param) {
            return Encoding.UTF8.GetBytes(TextListToXml(control, param));
        }

        /// <summary>
        /// Leaves serialization of the whole group to the group control and passes it the baseline
        /// parameter. Without changes in the group, it returns the bytes of an empty buffer.
        /// </summary>
        private byte[] ParameterGroupToXmlBytes(ucpgGrupoDeParametros control, Parameter param) {
            QuanoLix.Classes.ByteBuffer byteBuffer = new QuanoLix.Classes.ByteBuffer();
            if (control.ThereAreChangesInParameters()) {
                byteBuffer.Append(control.ToXmlBytes(param));
            }
            return byteBuffer.Bytes;
        }

        #endregion

        #endregion

        #region [ Event management methods ]
        /// <summary>
        /// Shared handler subscribed to every child control, so an edit in any field triggers a
        /// full recheck through ChangeMade.
        /// </summary>
        private void FieldControlChangesHappened() {
            ChangeMade();
        }

        #endregion

        #endregion

        #endregion

    }
}
