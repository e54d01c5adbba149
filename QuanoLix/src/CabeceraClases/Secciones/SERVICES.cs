/*
 * Holds section 20 of a module, which has two parameters. Each is kept twice: an editable field,
 * and a _PARAMETRO copy holding the value last parsed or sent. Parse fills both copies with the
 * same values, so a freshly parsed object reports no change. Callers then edit the plain fields,
 * and ToXml writes only the parameters whose two copies differ before copying the new values
 * across. ToXmlAllCurrentValues writes the _PARAMETRO copies, ToXmlComplete writes the editable
 * fields, and the Bytes methods UTF-8 encode each string.
 */
using System.Collections.Generic;
using QuanoLix;

namespace CabeceraClases.Secciones
{
    public class SERVICES
    {
        public int OrdenVisualizacionPestaña;
        public	bool	READ_SERVICES;
        public string SERVICE_SELECTED = string.Empty;
        public List<string> SERVICE_SELECTED_OPCIONES = null;

        public bool READ_SERVICES_PARAMETRO;
        public string SERVICE_SELECTED_PARAMETRO = string.Empty;
        public List<string> SERVICE_SELECTED_OPCIONES_PARAMETRO = null;

        /// <summary>
        /// The constructor is private, so an instance exists only when Parse finds section 20.
        /// </summary>
        private SERVICES()
        {
        }

        #region Metodos auxiliares
        /// <summary>
        /// Sections are scanned in list order, and only the first one numbered 20 is used. Null
        /// means the module has no such section, so callers must check. If section 20 has no
        /// parameters, the booleans stay false, the strings stay string.Empty and both option lists
        /// stay null.
        /// </summary>
        static public SERVICES Parse(ModuleBase informacion)
        {
            SERVICES ret = new SERVICES();

            for (int i = 0; i < informacion.Sections.Count; i++)
            {
                if (informacion.Sections[i].Number == 20)
                {
                    for (int j = 0; j < informacion.Sections[i].Parameters.Count; j++)
                        Parse(informacion.Sections[i].Parameters[j], ref ret);

                    return ret;
                }
            }

            return null;
        }
        /// <summary>
        /// Only parameter numbers 1 and 2 are read, and any other number is ignored. If a number
        /// appears twice, the later parameter overwrites the earlier one.
        /// </summary>
        static private void Parse(Parameter parametro, ref SERVICES ser)
        {
            switch (parametro.Number)
            {
                case	1	:
                    ser.READ_SERVICES = parametro.BooleanValue;
                    ser.READ_SERVICES_PARAMETRO = parametro.BooleanValue;
                    break;
                case	2	:
                    ser.SERVICE_SELECTED = parametro.TextValue;
                    // Both option lists get the same entries, but as separate List instances, so
                    // editing one does not change the other. Change detection and output here look
                    // only at the selected value, not at the options.
                    ser.SERVICE_SELECTED_OPCIONES = new List<string>();
                    foreach (string opt in parametro.TextOptions)
                        ser.SERVICE_SELECTED_OPCIONES.Add(opt);
                    ser.SERVICE_SELECTED_PARAMETRO = parametro.TextValue;
                    ser.SERVICE_SELECTED_OPCIONES_PARAMETRO = new List<string>();
                    foreach (string opt in parametro.TextOptions)
                        ser.SERVICE_SELECTED_OPCIONES_PARAMETRO.Add(opt);
                    break;
            }
        }
        #region ToXml
        /// <summary>
        /// This method has a side effect. For example, if READ_SERVICES was parsed as false and the
        /// caller sets it true, the first call writes parameter 1 only and sets
        /// READ_SERVICES_PARAMETRO to true. A second call then returns "" until another edit.
        /// String fields compare by value.
        /// </summary>
        public string ToXml()
        {
            if (READ_SERVICES != READ_SERVICES_PARAMETRO ||
                SERVICE_SELECTED != SERVICE_SELECTED_PARAMETRO)
            {
                string ret = "<s>\r20\rSERVICES\r";

                #region READ SERVICES
                if (READ_SERVICES != READ_SERVICES_PARAMETRO)
                {
                    ret += Parameter.ParameterBeginToXml(1, "READ SERVICES");
                    ret += Parameter.BooleanToXml(READ_SERVICES);
                    ret += Parameter.ParameterEndToXml();

                    // Updating the copy only after the XML is built marks the value as sent, which
                    // stops it from being resent on the next call.
                    READ_SERVICES_PARAMETRO = READ_SERVICES;
                }
                #endregion
                #region SERVICE SELECTED
                if (SERVICE_SELECTED != SERVICE_SELECTED_PARAMETRO)
                {
                    ret += Parameter.ParameterBeginToXml(2, "SERVICE SELECTED");
                    ret += Parameter.TextListToXml(SERVICE_SELECTED);
                    ret += Parameter.ParameterEndToXml();

                    SERVICE_SELECTED_PARAMETRO = SERVICE_SELECTED;
                }
                #endregion

                ret += "</s>\r";

                return ret;
            }
            else
                return "";
        }
        /// <summary>
        /// Writes both parameters from the _PARAMETRO copies, that is, the values last parsed or
        /// sent. Edits not yet passed through ToXml are not included, and the state is not changed.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string ret = "<s>\r20\rSERVICES\r";

            #region READ SERVICES
            ret += Parameter.ParameterBeginToXml(1, "READ SERVICES");
            ret += Parameter.BooleanToXml(READ_SERVICES_PARAMETRO);
            ret += Parameter.ParameterEndToXml();
            #endregion
            #region SERVICE SELECTED
            ret += Parameter.ParameterBeginToXml(2, "SERVICE SELECTED");
            ret += Parameter.TextListToXml(SERVICE_SELECTED_PARAMETRO);
            ret += Parameter.ParameterEndToXml();
            #endregion

            ret += "</s>\r";

            return ret;
        }
        /// <summary>
        /// Writes the editable values, changed or not, and leaves both copies untouched. Only
        /// parameter 1 is tagged with ParameterTypes.IO.
        /// </summary>
        public string ToXmlComplete()
        {
            string ret = "<s>\r20\rSERVICES\r";

            #region READ SERVICES
            ret += Parameter.ParameterBeginToXml(1, "READ SERVICES", ParameterTypes.IO);
            ret += Parameter.BooleanToXml(READ_SERVICES);
            ret += Parameter.ParameterEndToXml();
            #endregion
            #region SERVICE SELECTED
            ret += Parameter.ParameterBeginToXml(2, "SERVICE SELECTED");
            ret += Parameter.TextListToXml(SERVICE_SELECTED);
            ret += Parameter.ParameterEndToXml();
            #endregion
            ret += "</s>\r";
            return ret;
        }
        #region ToXmlBytes
        /// <summary>
        /// Calls ToXml, so it updates the _PARAMETRO copies in the same way. When nothing has
        /// changed, "" encodes to a zero-length array.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXml());
        }
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXmlAllCurrentValues());
        }
        public byte[] ToXmlCompleteBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXmlComplete());
        }
        #endregion
        #endregion
        #endregion
    }
}
