using System;
using System.Text;

using static QuanoLix.Constants;
using QuanoLix.Classes;

namespace QuanoLix.Sections
{
    /// <summary>
    /// 
    /// </summary>
    public class S24Amplifier
    {

        #region Properties

        /// <summary>
        /// Indica el orden en el que se muestra la pestaña del parámetro con el que se corresponde esta clase.
        /// </summary>
        public int OrdenVisualizacionPestaña
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public float OutLevelDbuv
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public float OutLevelDbuvMin
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public float OutLevelDbuvMax
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public float OutLevelDbuvInc
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public float OutLevelDbuvCopy
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public float OutLevelDbuvMinCopy
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public float OutLevelDbuvMaxCopy
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public float OutLevelDbuvIncCopy
        {
            get;
            set;
        }

        #endregion

        #region Constructores
        /// <summary>
        /// Constructor de clase
        /// </summary>
        public S24Amplifier()
        {
            OutLevelDbuv = 0;
            OutLevelDbuvMin = 0;
            OutLevelDbuvMax = 0;
            OutLevelDbuvInc = 0;

            OutLevelDbuvCopy = 0;
            OutLevelDbuvMinCopy = 0;
            OutLevelDbuvMaxCopy = 0;
            OutLevelDbuvIncCopy = 0;

        }
        #endregion

        #region Métodos
        /// <summary>
        /// 
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public static S24Amplifier Parse(ModuleBase module)
        {
            // Returns the section built from the first section numbered 24 only; any later section
            // 24 in the same module is ignored. Returns null when the module has no section 24, so
            // callers must check before use.
            S24Amplifier amplifier = new S24Amplifier();
            for(int i = 0; i < module.Sections.Count; i++)
            {
                if (module.Sections[i].Number == 24)
                {
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                    {
                        // Parameters are applied in list order, so if parameter 1 appears twice
                        // the last one wins for both the working values and the copies.
                        Parse(module.Sections[i].Parameters[j], ref amplifier);
                    }

                    return amplifier;
                }
            }



            // Null here, not an empty amplifier, is the only signal that section 24 was absent; an
            // amplifier with all zeros means the section existed but carried no parameter 1.
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="amp"></param>
        private static void Parse(Parameter parameter, ref S24Amplifier amp)
        {
            switch (parameter.Number)
            {
                // Parameter 1 sets the working values and the copies to the same numbers, so right
                // after parsing ToXml sees no change and returns an empty string.
                case 1: //OUTPUT_LEVEL (dBuV). Con esta sección ya tenemos la configuración del amplificador

                    amp.OutLevelDbuvMin = parameter.DecimalValueMin;
                    amp.OutLevelDbuvMax = parameter.DecimalValueMax;
                    amp.OutLevelDbuvInc = parameter.DecimalValueInc;
                    amp.OutLevelDbuv = parameter.DecimalValue;
                    amp.OutLevelDbuvMinCopy = parameter.DecimalValueMin;
                    amp.OutLevelDbuvMaxCopy = parameter.DecimalValueMax;
                    amp.OutLevelDbuvIncCopy = parameter.DecimalValueInc;
                    amp.OutLevelDbuvCopy = parameter.DecimalValue;

                    break;
                // Any other parameter number is ignored and leaves the zeros set by the
                // constructor.
                default:
                    break;
            }
        }


        /// <summary>
        /// Actualiza los valores actuales de mi amplificador con los nuevos que me metan por parámetros
        /// </summary>
        /// <param name="amplifier">obj amp con los nuevos valores</param>
        public void UpdateValues(S24Amplifier amplifier)
        {
            // The copy is set from the incoming value as well, so after this call the amplifier
            // counts as unchanged and ToXml returns an empty string until OutLevelDbuv is set
            // again.
            this.OutLevelDbuv = amplifier.OutLevelDbuv;
            this.OutLevelDbuvCopy = amplifier.OutLevelDbuv;
        }


        /// <summary>
        /// Establece los valores que puede tomar mi amplificador, de sus valores nuevos que se han metido por parámetros
        /// </summary>
        /// <param name="newAmplifier">el amp con los valores nuevos</param>
        public void SetProgramValues(S24Amplifier newAmplifier)
        {
            // Only the working values and limits are replaced; the copies stay as they were, so if
            // the new level differs from the copy, ToXml will export it. For example, copy 80 and
            // new level 85 gives one OUTPUT LEVEL parameter carrying 85.
            this.OutLevelDbuv = newAmplifier.OutLevelDbuv;
            this.OutLevelDbuvMin = newAmplifier.OutLevelDbuvMin;
            this.OutLevelDbuvMax = newAmplifier.OutLevelDbuvMax;
            this.OutLevelDbuvInc = newAmplifier.OutLevelDbuvInc;
        }
        #endregion

        #region Exportar a Xml
        /// <summary>
        /// Exporta a Xml el valor que es diferente a lo que habia
        /// </summary>
        /// <returns></returns>
        public string ToXml()
        {
            // Exact float comparison: any difference, however small, counts as a change, and NaN
            // in either value always counts as changed.
            if (!(this.OutLevelDbuv == this.OutLevelDbuvCopy))   //Si haya algo que ha cambiado
            {
                // Section header and each line end with a carriage return alone, not CR LF; the
                // section number 24 and the name must match what Parse looks for.
                string xml = "<s>\r24\rAMPLIFIER\r";

                xml += Parameter.ParameterBeginToXml(1, "OUTPUT LEVEL"); // inicio parametro 
                xml += Parameter.DecimalToXml(this.OutLevelDbuv); 
                xml += Parameter.ParameterEndToXml(); // Fin parametro

                xml += "</s>\r"; // Fin sección




                return xml;
            }
            else
            {
                // Empty string, not null, when nothing changed, so callers can concatenate the
                // results of several sections without checks.
                return "";
            }
        }

        /// <summary>
        /// Method to generate the XML, filling it with all the current values. Mainly, this is used for the "FastProgram" function
        /// </summary>
        /// <returns></returns>
        public string ToXmlAllCurrentValues()
        {
            string xml = "<s>\r24\rAMPLIFIER\r";

            xml += Parameter.ParameterBeginToXml(1, "OUTPUT LEVEL"); // inicio parametro 
            // Writes the copy, not OutLevelDbuv, so a level set after parsing or UpdateValues but
            // not yet exported does not appear here.
            xml += Parameter.DecimalToXml(this.OutLevelDbuvCopy);
            xml += Parameter.ParameterEndToXml(); // Fin parametro

            xml += "</s>\r"; // Fin sección

            return xml;
        }

        /// <summary>
        /// Method to convert the data to an XML format with all the required data to indicate every posible value of the install file
        /// that is going to be generated from the Program File
        /// </summary>
        /// <returns></returns>
        public string ToXmlComplete()
        {
            // Inici secció
            string Xml = "<s>\r24\rAMPLIFIER\r";

            //Parametre 1
            Xml += Parameter.ParameterBeginToXml(1, "OUTPUT LEVEL", ParameterTypes.I); // inicio parametro 
            // Writes the level together with its minimum, maximum and step, so the output
            // describes the whole allowed range and not just the value.
            Xml += Parameter.DecimalToXml(this.OutLevelDbuv, this.OutLevelDbuvMin, this.OutLevelDbuvMax, this.OutLevelDbuvInc);
            Xml += Parameter.ParameterEndToXml(); // Fin parametro

            //Fi secció
            Xml += "</s>\r";

            return Xml;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public byte[] ToXmlBytes()
        {
            // UTF-8 without a byte order mark; an empty ToXml result gives an empty array.
            return Encoding.UTF8.GetBytes(ToXml());
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues());
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public byte[] ToXmlCompleteBytes()
        {
            return Encoding.UTF8.GetBytes(ToXmlComplete());
        }

        #endregion

        #region Overrides
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equals compares every working value and every copy, so two amplifiers with the same
            // level but different copies are not equal. GetHashCode is not overridden to match.
            bool result = false; 

            S24Amplifier toCompare = obj as S24Amplifier;

            if(toCompare != null)
            {
                // float.Equals treats NaN as equal to NaN, unlike the == used in ToXml.
                result = OutLevelDbuv.Equals(toCompare.OutLevelDbuv) &&
                    OutLevelDbuvMin.Equals(toCompare.OutLevelDbuvMin) &&
                    OutLevelDbuvMax.Equals(toCompare.OutLevelDbuvMax) &&
                    OutLevelDbuvInc.Equals(toCompare.OutLevelDbuvInc) &&

                    OutLevelDbuvCopy.Equals(toCompare.OutLevelDbuvCopy) &&
                    OutLevelDbuvMinCopy.Equals(toCompare.OutLevelDbuvMinCopy) &&
                    OutLevelDbuvMaxCopy.Equals(toCompare.OutLevelDbuvMaxCopy) &&
                    OutLevelDbuvIncCopy.Equals(toCompare.OutLevelDbuvIncCopy);

            }


            return result;

        }
        #endregion

    }
}
