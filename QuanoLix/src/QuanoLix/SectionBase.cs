/*
 * Holds one configuration section (a number, a name and its list of parameters), built either by
 * the constructors or by ReadSection from a line-based stream, and kept in step with incoming
 * values through AddOrUpdateParameter. Parameters are matched by their Number field, and
 * GetParameter returns the first match by a linear scan. AddOrUpdateParameter copies only the
 * value fields that fit the incoming parameter's value type. For section 21 it also keeps limit
 * parameters 98, 99 and 97 in step with sub-parameters 11, 12 and 14 of parameter groups.
 */
using QuanoLix.Classes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace QuanoLix
{
    /// <summary>
    /// ReadSection adds parameters without checking their numbers, so a section read from a stream
    /// may hold duplicates. Lookups by number then only ever see the first one.
    /// </summary>
    public class SectionBase
    {        
        #region PARTE_PUBLICA
        public String Name { get; set; }
        /// <summary>
        /// Stays at 0 with the parameterless constructor, and also when ReadSection cannot parse
        /// the number line.
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// Initialised at construction, so it is not null unless a caller assigns null.
        /// AddOrUpdateParameter and GetParameter scan it in list order.
        /// </summary>
        public List<Parameter> Parameters = new List<Parameter>();

        /// <summary>
        /// Constructor de la seccion base
        /// </summary>
        public SectionBase()
        {

        }

        /// <summary>
        /// Constructor de la seccion base
        /// </summary>
        /// <param name="number">numero de la seccion</param>
        /// <param name="name">nombre de la seccion</param>
        public SectionBase(Int32 number, string name)
        {
            Number = number;
            Name = name;
        }

        /// <summary>
        /// Parsea una seccion a partir del stream de entrada
        /// </summary>
        /// <param name="stream2Parse">Stream de entrada con el formato de configuración</param>
        /// <returns>devuelve la seccion leida, o null si ha habido un error</returns>
        public static SectionBase ReadSection(ByteStreamReader stream2Parse)
        {
            Parameter param = null;
            try
            {
               
                SectionBase seccion = new SectionBase();
                // The reader must be positioned at the section number line. The layout read is the
                // number, then the name, then <p> blocks until a </s> line.
                String linea = stream2Parse.ReadLine();                

                // Actualizo el numero de cabecera si se puede leer
                Int32 parse = -1;
                // If the line is not a valid Int32 (for example "12a" or an empty line), Number
                // keeps its default 0 and reading still goes on with the name.
                if (Int32.TryParse(linea, out parse))
                    seccion.Number = parse;
                // Seguido del numero de la cabecera, esta escrito el nombre de la cabecera
                seccion.Name = stream2Parse.ReadLine();               
                // Leo la siguiente línea, si no es el comienzo de un parametro significa que hay algo mal
                linea = stream2Parse.ReadLine();
                // The end tag is matched exactly, so a line such as " </s>" with a leading space
                // does not end the section and is logged as unknown instead.
                while (linea != "</s>")
                {
                    // A "<p>" line hands the reader to Parameter.Parse, which consumes that
                    // parameter's own lines. A null result is skipped without failing the section.
                    switch (linea)
                    {
                        // El parametro comienza por abre etiqueta <p
                        case "<p>":
                            // Leo el parámetro
                            param = Parameter.Parse(stream2Parse);
                            // Si he leido alguno
                            if (param != null)
                                seccion.Parameters.Add(param);
                            break;
                        // Por defecto, estado de error
                        default:
                            // Unknown lines are only logged. They are skipped, and the loop
                            // carries on with the next line.
                            System.Diagnostics.Debug.WriteLine("Tipo de parametro desconocido... " + linea + " en LeerInformacionEquipo");
                            System.Diagnostics.Debug.WriteLine("Se esperaba algo como <p>");
                            break;
                    }
                    // Continuo en el siguiente parámetro
                    linea = stream2Parse.ReadLine();
                    // Si el parametro actual ya es el ultimo, Salgo
                    if (stream2Parse.EndOfStream)
                    {                        
                        // Once the reader reports end of stream after a read, the loop exits
                        // without examining the line just read, so a section with no closing </s>
                        // is still returned.
                        break;
                    }
                }
                return seccion;
            }
            catch (Exception ex)
            {
                // Ha habido un error
                System.Diagnostics.Debug.WriteLine("ERROR Procesando la cabebera");
                System.Diagnostics.Debug.WriteLine(ex.Message);
                // Any exception, whether from the reader or from Parameter.Parse, drops the whole
                // section, including the parameters already read.
                return null;
            }
        }

        /// <summary>
        /// Añade un parametro a la seccion
        /// </summary>
        /// <param name="newParam">Parametro a añadir</param>
        public void AddOrUpdateParameter(Parameter newParam)
        {
            // Intento encontrar el parámetro
            foreach (Parameter p in Parameters)
            {
                // Matching is by Number only. The first stored parameter with that number is
                // updated in place and the method returns, so newParam itself is not stored. Which
                // fields are copied depends on newParam.ValueType, not on the stored parameter's
                // type.
                if (p.Number == newParam.Number)
                {
                    // Actualizo los valores
                    switch (newParam.ValueType)
                    {
                        case ValueTypes.Boolean:
                            p.BooleanValue = newParam.BooleanValue;
                            break;
                        case ValueTypes.Integer:
                        case ValueTypes.IntegerList:
                            // For both integer kinds only IntegerValue is copied, and the stored
                            // parameter's other fields stay as they were.
                            p.IntegerValue = newParam.IntegerValue;
                            break;
                        case ValueTypes.Decimal:
                        case ValueTypes.DecimalList:
                            p.DecimalValue = newParam.DecimalValue;
                            break;
                        case ValueTypes.Text:
                        case ValueTypes.List:
                            p.TextValue = newParam.TextValue;
                            // A null or empty option list in the update keeps the stored options,
                            // so an update that carries only a value does not wipe the choices.
                            if (newParam.TextOptions != null && newParam.TextOptions.Count > 0)
                                p.TextOptions = newParam.TextOptions;
                            break;
                        case ValueTypes.ParameterGroup:
                            // Section 21 is the only section that ties group sub-parameters to
                            // section-level limit parameters.
                            if (Number == 21)
                            {
                                // Actualizo los limites
                                // Obtengo los limites
                                Parameter parLimitesLCN = GetParameter(98); //"Limites LCN"                                
                                // When parameter 98 already exists, its min, max and increment
                                // overwrite those of sub-parameter 11 in every alternative of the
                                // incoming group. Stored limits therefore win over incoming ones.
                                if (parLimitesLCN != null)
                                {
                                    // Actualizo los límites
                                    foreach (List<Parameter> liparams in newParam.ParameterGroupOptions)
                                    {
                                        foreach (Parameter paramgrupo in liparams)
                                        {
                                            if (paramgrupo.Number == 11)
                                            {
                                                paramgrupo.IntegerValueMin = parLimitesLCN.IntegerValueMin;
                                                paramgrupo.IntegerValueMax = parLimitesLCN.IntegerValueMax;
                                                paramgrupo.IntegerValueInc = parLimitesLCN.IntegerValueInc;
                                            }
                                        }
                                    }
                                }

                                // The same overwrite is done with parameter 99 onto sub-parameter
                                // 12.
                                Parameter parLimitesHD = GetParameter(99); //"Limites HD" 
                                if (parLimitesHD != null)
                                {
                                    // Actualizo los límites
                                    foreach (List<Parameter> liparams in newParam.ParameterGroupOptions)
                                    {
                                        foreach (Parameter paramgrupo in liparams)
                                        {
                                            if (paramgrupo.Number == 12)
                                            {
                                                paramgrupo.IntegerValueMin = parLimitesHD.IntegerValueMin;
                                                paramgrupo.IntegerValueMax = parLimitesHD.IntegerValueMax;
                                                paramgrupo.IntegerValueInc = parLimitesHD.IntegerValueInc;
                                            }
                                        }
                                    }
                                }

                                // Actualizo los límites
                                // Obtengo los limites
                                Parameter parLimitesIDEditable = GetParameter(97); //"Limites ID Editable"                                
                                // The same overwrite is done with parameter 97 onto sub-parameter
                                // 14.
                                if (parLimitesIDEditable != null)
                                {
                                    // Actualizo los límites
                                    foreach (List<Parameter> liparams in newParam.ParameterGroupOptions)
                                    {
                                        foreach (Parameter paramgrupo in liparams)
                                        {
                                            if (paramgrupo.Number == 14)
                                            {
                                                paramgrupo.IntegerValueMin = parLimitesIDEditable.IntegerValueMin;
                                                paramgrupo.IntegerValueMax = parLimitesIDEditable.IntegerValueMax;
                                                paramgrupo.IntegerValueInc = parLimitesIDEditable.IntegerValueInc;
                                            }
                                        }
                                    }
                                }

                                
                                p.SelectedAlternative = newParam.SelectedAlternative;
                                // An alternative of -1 clears the stored options with a new empty
                                // list instead of taking the incoming ones.
                                if (p.SelectedAlternative == -1)
                                    p.ParameterGroupOptions = new List<List<Parameter>>();
                                else
                                    p.ParameterGroupOptions = newParam.ParameterGroupOptions;

                                // Missing limit parameters are created only from the first
                                // alternative, and this also runs when the alternative is -1. For
                                // example, with no parameter 98 and sub-parameter 11 at min 0, max
                                // 255, inc 1, parameter 98 is added with IntegerValue 0 and those
                                // limits. On the next update 98 exists, so its 0..255 step 1 is
                                // copied back into sub-parameter 11.
                                if(newParam.ParameterGroupOptions.Count>0)
                                foreach (Parameter par in newParam.ParameterGroupOptions[0])
                                {
                                    if (par.Number == 11 && parLimitesLCN == null)
                                    {                                        
                                            // Añado los límites LCN
                                            parLimitesLCN = new Parameter();
                                        parLimitesLCN.ParameterType = ParameterTypes.IO;
                                        parLimitesLCN.ValueType = ValueTypes.Integer;
                                        parLimitesLCN.Number = 98;
                                        parLimitesLCN.Name = "Limites LCN";
                                        parLimitesLCN.IntegerValue = 0;
                                        parLimitesLCN.IntegerValueMin = par.IntegerValueMin;
                                        parLimitesLCN.IntegerValueMax = par.IntegerValueMax;
                                        parLimitesLCN.IntegerValueInc = par.IntegerValueInc;
                                        // Adding to Parameters here works only because the method
                                        // returns right after the switch. Continuing the outer
                                        // foreach after the list has changed would make the
                                        // enumerator throw.
                                        Parameters.Add(parLimitesLCN);
                                    }
                                    else if (par.Number == 12 && parLimitesHD == null)
                                    {
                                            // Añado los límites HD
                                            parLimitesHD = new Parameter();
                                        parLimitesHD.ParameterType = ParameterTypes.IO;
                                        parLimitesHD.ValueType = ValueTypes.Integer;
                                        parLimitesHD.Number = 99;
                                        parLimitesHD.Name = "Limites HD";
                                        parLimitesHD.IntegerValue = 0;
                                        parLimitesHD.IntegerValueMin = par.IntegerValueMin;
                                        parLimitesHD.IntegerValueMax = par.IntegerValueMax;
                                        parLimitesHD.IntegerValueInc = par.IntegerValueInc;
                                        Parameters.Add(parLimitesHD);
                                    }
                                    else if (par.Number == 14 && parLimitesIDEditable == null)
                                    {
                                        // Añado los límites ID Editable
                                        parLimitesIDEditable = new Parameter();
                                        parLimitesIDEditable.ParameterType = ParameterTypes.IO;
                                        parLimitesIDEditable.ValueType = ValueTypes.Integer;
                                        parLimitesIDEditable.Number = 97;
                                        parLimitesIDEditable.Name = "Limites ID Editable";
                                        parLimitesIDEditable.IntegerValue = 0;
                                        parLimitesIDEditable.IntegerValueMin = par.IntegerValueMin;
                                        parLimitesIDEditable.IntegerValueMax = par.IntegerValueMax;
                                        parLimitesIDEditable.IntegerValueInc = par.IntegerValueInc;
                                        Parameters.Add(parLimitesIDEditable);
                                        }
                                }
                            }
                            else
                            {
                                // Outside section 21 the incoming alternative and options are
                                // taken exactly as they are, even when the alternative is -1.
                                p.SelectedAlternative = newParam.SelectedAlternative;                            
                                p.ParameterGroupOptions = newParam.ParameterGroupOptions;
                            }
                            break;
                    }
                    // El parametro ya existe lo he actualizado sus valores
                    return;
                }
            }

            // Lo añado si no existe
            Parameters.Add(newParam);
        }


        /// <summary>
        /// Returns the first parameter with the given number by a linear scan, or null when there
        /// is none (for example, before section 21 has created its limit parameters 97 to 99).
        /// </summary>
        public Parameter GetParameter(int number)
        {
            foreach (Parameter p in Parameters)
            {
                if (p.Number == number)
                    return p;
            }
            return null;

        }
        #endregion
    }
}
