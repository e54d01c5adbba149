/*
 * Holds section 6, the alarm settings: six on/off alarm flags plus two integer settings, a maximum
 * temperature and a number of alive days, each with its minimum, maximum and increment. Parse
 * builds a new instance from parameters 1 to 8 of a SectionBase, and Actualizar overwrites an
 * existing one from a later section. Both XML writers use the same numbering. The complete form
 * adds parameter types and integer ranges, the current-values form writes values only, and the
 * byte methods UTF-8 encode each.
 */
namespace QuanoLix.HeadendSections
{
    public class S6Alarms
    {
        public bool AlarmPower { get; set; }
        public bool AlarmHw { get; set; }
        public bool AlarmTemp { get; set; }
        /// <summary>
        /// Value of parameter 4. AlarmTempMaxMin, Max and Inc are its range and step, all read from
        /// that same parameter, not separate settings.
        /// </summary>
        public int AlarmTempMax { get; set; }
        public int AlarmTempMaxMin { get; set; }
        public int AlarmTempMaxMax { get; set; }
        public int AlarmTempMaxInc { get; set; }
        public bool AlarmOutput { get; set; }
        public bool AlarmDevice { get; set; }
        public bool AlarmAlive { get; set; }
        /// <summary>
        /// Value of parameter 8. The range properties are declared Max before Min, but each is
        /// assigned from the matching IntegerValueMax or IntegerValueMin, so the declaration order
        /// has no effect.
        /// </summary>
        public int AlarmAliveDays { get; set; }
        public int AlarmAliveDaysMax { get; set; }
        public int AlarmAliveDaysMin { get; set; }
        public int AlarmAliveDaysInc { get; set; }

        /// <summary>
        /// Every flag starts false and every integer 0. A parsed instance reports these values for
        /// any parameter the section lacks.
        /// </summary>
        private S6Alarms()
        {
            AlarmPower = false;
            AlarmHw = false;
            AlarmTemp = false;
            AlarmTempMax = 0;
            AlarmTempMaxMin = 0;
            AlarmTempMaxMax = 0;
            AlarmTempMaxInc = 0;
            AlarmOutput = false;
            AlarmDevice = false;
            AlarmAlive = false;
            AlarmAliveDays = 0;
            AlarmAliveDaysMax = 0;
            AlarmAliveDaysMin = 0;
            AlarmAliveDaysInc = 0;
        }

        /// <summary>
        /// Reads parameters in section order. Numbers outside 1 to 8 are skipped, and a repeated
        /// number keeps its last occurrence.
        /// </summary>
        public static S6Alarms Parse(QuanoLix.SectionBase seccion)
        {
            S6Alarms resultado = new S6Alarms();

            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: resultado.AlarmPower = p.BooleanValue; break;
                    case 2: resultado.AlarmHw = p.BooleanValue; break;
                    case 3: resultado.AlarmTemp = p.BooleanValue; break;
                    // The four values of parameter 4 are copied together. For example, a maximum
                    // of 60 with range 40 to 80 and step 5 stores 60, 40, 80, 5.
                    case 4: resultado.AlarmTempMax = p.IntegerValue;
                        resultado.AlarmTempMaxMin = p.IntegerValueMin;
                        resultado.AlarmTempMaxMax = p.IntegerValueMax;
                        resultado.AlarmTempMaxInc = p.IntegerValueInc;
                        break;
                    case 5: resultado.AlarmOutput = p.BooleanValue; break;
                    case 6: resultado.AlarmDevice = p.BooleanValue; break;
                    case 7: resultado.AlarmAlive = p.BooleanValue; break;
                    // Same pattern for the alive-day count and its range, read from parameter 8.
                    case 8: resultado.AlarmAliveDays = p.IntegerValue;
                        resultado.AlarmAliveDaysMin = p.IntegerValueMin;
                        resultado.AlarmAliveDaysMax = p.IntegerValueMax;
                        resultado.AlarmAliveDaysInc = p.IntegerValueInc;
                        break;
                    default: break;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Fields are updated only for parameters that are present. For example, a section with
        /// just parameter 3 changes AlarmTemp and leaves the thresholds and the other flags as they
        /// were.
        /// </summary>
        public void Actualizar(QuanoLix.SectionBase seccion)
        {
            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: AlarmPower = p.BooleanValue; break;
                    case 2: AlarmHw = p.BooleanValue; break;
                    case 3: AlarmTemp = p.BooleanValue; break;
                    // A present parameter 4 replaces the threshold's range and step along with its
                    // value.
                    case 4: AlarmTempMax = p.IntegerValue;
                        AlarmTempMaxMin = p.IntegerValueMin;
                        AlarmTempMaxMax = p.IntegerValueMax;
                        AlarmTempMaxInc = p.IntegerValueInc;
                        break;
                    case 5: AlarmOutput = p.BooleanValue; break;
                    case 6: AlarmDevice = p.BooleanValue; break;
                    case 7: AlarmAlive = p.BooleanValue; break;
                    case 8: AlarmAliveDays = p.IntegerValue;
                        AlarmAliveDaysMin = p.IntegerValueMin;
                        AlarmAliveDaysMax = p.IntegerValueMax;
                        AlarmAliveDaysInc = p.IntegerValueInc;
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// The header is "&lt;s&gt;", section number 6 and the section name, separated by carriage
        /// returns. Parameters 1 to 8 follow as begin, value, end, and the two integer parameters
        /// include their minimum, maximum and increment.
        /// </summary>
        public string ToXmlComplete()
        {
            string resultado = "<s>\r6\rALARMAS\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "ALARM POWER", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmPower);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "ALARM HW", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmHw);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(3, "ALARM TEMP", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmTemp);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(4, "ALARM TEMP MAX", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.IntegerToXml(AlarmTempMax, AlarmTempMaxMin, AlarmTempMaxMax, AlarmTempMaxInc);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(5, "ALARM OUTPUT", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmOutput);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(6, "ALARM DEVICE", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmDevice);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(7, "ALARM ALIVE", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmAlive);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            // Arguments go in value, minimum, maximum, increment order, the same order used for
            // the temperature threshold.
            resultado += QuanoLix.Parameter.ParameterBeginToXml(8, "ALARM ALIVE DAYS", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.IntegerToXml(AlarmAliveDays, AlarmAliveDaysMin, AlarmAliveDaysMax, AlarmAliveDaysInc);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// Same numbering as the complete form, but without parameter types, and the integers are
        /// written as bare values.
        /// </summary>
        public string ToXMLCompletoValoresActuales()
        {
            string resultado = "<s>\r6\rALARMAS\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "ALARM POWER");
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmPower);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "ALARM HW");
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmHw);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(3, "ALARM TEMP");
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmTemp);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(4, "ALARM TEMP MAX");
            resultado += QuanoLix.Parameter.IntegerToXml(AlarmTempMax);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(5, "ALARM OUTPUT");
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmOutput);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(6, "ALARM DEVICE");
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmDevice);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(7, "ALARM ALIVE");
            resultado += QuanoLix.Parameter.BooleanToXml(AlarmAlive);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(8, "ALARM ALIVE DAYS");
            resultado += QuanoLix.Parameter.IntegerToXml(AlarmAliveDays);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// UTF-8 bytes of ToXmlComplete, rebuilt on every call.
        /// </summary>
        public byte[] ToXmlCompleteBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXmlComplete());
        }

        /// <summary>
        /// UTF-8 bytes of the current-values XML, also rebuilt on every call.
        /// </summary>
        public byte[] ToXMLCompletoValoresActualesBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXMLCompletoValoresActuales());
        }
    }
}
