using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using QuanoLix.Classes;

namespace QuanoLix
{
    /// <summary>
    /// Clase que define un parámetro F8000
    /// </summary>
    public class Parameter : ICloneable
    {
        //Atributos
        //Numero de parámetro
        public int Number
        {
            get;
            set;
        }

        //Alterantiva seleccionada para el parámetro alternativo
        public int SelectedAlternative
        {
            get;
            set;
        }

        //Etiqueta que describe el parámetro
        public string Name
        {
            get;
            set;
        }

        //Tipo de valor de parámetro
        public ValueTypes ValueType
        {
            get;
            set;
        }

        //Tipo de parámetro de entrada o salida
        public ParameterTypes ParameterType
        {
            get; set;
        }

        //Valor texto (en el caso de valores de tipo L es el índice seleccionado
        public string TextValue
        {
            get; set;
        }

        //Valor de parámetro entero
        public int IntegerValue
        {
            get; set;
        }

        //Valor máximo para parámetros entero
        public int IntegerValueMax
        {
            get; set;
        }

        //Valor mínino para parámetros entero
        public int IntegerValueMin
        {
            get; set;
        }

        //Incremento de valor para parámetros entero
        public int IntegerValueInc
        {
            get; set;
        }
        
        //Opciones de valor para parámetros entero
        public List<int> IntegerOptions
        {
            get; set;
        } = new List<int>();

        //Valor de parámetro real
        public float DecimalValue
        {
            get; set;
        }

        //Valor máximo para parámetros reales
        public float DecimalValueMax
        {
            get; set;
            
        }

        //Valor mínino para parámetros reales
        public float DecimalValueMin
        {
            get; set;
        }

        //Incremento de valor para parámetros reales
        public float DecimalValueInc
        {
            get; set;
        }

        //Opciones de valor para parámetros reales
        public List<float> DecimalOptions
        {
            get; set;
        } = new List<float>();

        //Opciones de valor para parámetros de texto
        public List<string> TextOptions
        {
            get; set;
        } = new List<string>();

        //Valor lógico (en los parámetros de tipo L es el nº de opciones)
        public bool BooleanValue
        {
            get; set;
        }

        //Conjunto de opciones de parámetros para mostrar
        public List<List<Parameter>> ParameterGroupOptions
        {
            get; set;
        } = new List<List<Parameter>>();

        /// <summary>
        /// Constructor de la clase vacía
        /// </summary>
        public Parameter() { }

        /// <summary>
        /// Lee un parámetro desde un flujo de bytes desde un fichero StreamReader
        /// </summary>
        /// <param name="stream">Flujo de lectura del fichero P.xx</param>
        /// <returns>Parámetro</returns>
        public static Parameter Parse(ByteStreamReader stream)
        {
            // Any exception while reading this parameter, including inside nested groups, makes
            // the whole parameter null. The stream is left wherever the failure happened.
            try
            {
                //Palabra extraida
                string word;

                //Declaración de la variables
                Parameter newParameter = new Parameter();

                //Tomar el número del parámetro
                if (!stream.EndOfStream)
                {
                    //Caja de texto que guarda el comentario
                    word = stream.ReadLine();

                    //Convertir el texto del número de parámetro a entero
                    Int32 intValue;
                    // A number line that does not parse leaves Number at 0.
                    Int32.TryParse(word, out intValue);
                    newParameter.Number = intValue;

                    //Tomar la descripción del parámetro
                    if (!stream.EndOfStream)
                    {
                        //Caja de texto que guarda la descripción
                        word = stream.ReadLine();
                        newParameter.Name = word;

                        //Siguiente palabra tendría que ser el tipo <I>, <IO> o <O>
                        if (!stream.EndOfStream)
                        {
                            word = stream.ReadLine();

                            //Comprobación
                            if (word[0] == 'I' || word[0] == 'O')
                            {
                                switch (word)
                                {
                                    case "I":
                                        newParameter.ParameterType = ParameterTypes.I;
                                        break;
                                    case "O":
                                        newParameter.ParameterType = ParameterTypes.O;
                                        break;
                                    case "IO":
                                        newParameter.ParameterType = ParameterTypes.IO;
                                        break;
                                    default:
                                        //ERROR!!!!!!!!!!!!!!!
                                        Debug.WriteLine("Tipo de parametro desconocido..." + word);
                                        Debug.WriteLine("Se esperaba algo como I, IO, O");
                                        break;
                                }
                            }

                            //Comprobar si se terminó el archivo
                            if (!stream.EndOfStream)
                            {
                                //Siguiente palabra será el número del 0 al 31 si es un tipo alternativo
                                Int32 number;
                                // This also covers the alternative header written by the
                                // two-argument ParameterBeginToXml, which has no I/O line. There
                                // the line just read is already the alternative number, so it is
                                // kept and not replaced. Example: "<p>", "5", "Name", "3" leaves
                                // word as "3", and the default case below takes 3 as
                                // SelectedAlternative. A line that is neither a number nor a tag
                                // is treated as the I/O line, and the next line is read. An empty
                                // line throws on word[0], which the catch below turns into a null
                                // result.
                                if (!Int32.TryParse(word, out number) && word[0] != '<')
                                    word = stream.ReadLine();
                                //Tipo de dato por el que se pregunta
                                switch (word)
                                {
                                    case "<t>":
                                        newParameter.ValueType = ValueTypes.Text;
                                        ReadText(stream, newParameter);
                                        break;
                                    case "<l>":
                                        newParameter.ValueType = ValueTypes.List;
                                        ReadTextList(stream, newParameter);
                                        break;
                                    case "<b>":
                                        newParameter.ValueType = ValueTypes.Boolean;
                                        ReadBoolean(stream, newParameter);
                                        break;
                                    case "<i>":
                                        newParameter.ValueType = ValueTypes.Integer;
                                        ReadInteger(stream, newParameter);
                                        break;
                                    case "<f>":
                                        newParameter.ValueType = ValueTypes.Decimal;
                                        ReadDecimal(stream, newParameter);
                                        break;
                                    case "<I>":
                                        newParameter.ValueType = ValueTypes.IntegerList;
                                        ReadIntegerList(stream, newParameter);
                                        break;
                                    case "<F>":
                                        newParameter.ValueType = ValueTypes.DecimalList;
                                        ReadDecimalList(stream, newParameter);
                                        break;
                                    case "<B>":
                                        newParameter.ValueType = ValueTypes.Button;
                                        ReadButton(stream, newParameter);
                                        break;
                                    case "<d>":
                                        newParameter.ValueType = ValueTypes.Date;
                                        ReadDate(stream, newParameter);
                                        break;
                                    case "<g>":
                                        newParameter.ValueType = ValueTypes.ParameterGroup;
                                        ReadParameterGroup(stream, newParameter);
                                        break;
                                    default:
                                        // A line that is neither a known tag nor a number is only
                                        // logged. The code then falls through to read one closing
                                        // line as if a value had been read.
                                        if (!Int32.TryParse(word, out number))
                                        {
                                            //ERROR!!!!!!!!!!!!!!!
                                            Debug.WriteLine("Tipo de parametro desconocido..." + word);
                                            Debug.WriteLine("Se esperaba algo como <t>, <b>, <f>, ...");
                                        }
                                        else
                                        {
                                            // Alternative layout: a number, then one or more "<g>"
                                            // blocks, each read as one option list. The loop stops
                                            // at the first line that is not "<g>". That line has
                                            // already been consumed, which is why this branch
                                            // returns at once instead of reading a closing line at
                                            // the end of the method.
                                            newParameter.SelectedAlternative = number;
                                            word = stream.ReadLine();
                                            if (word == "<g>")
                                                newParameter.ParameterGroupOptions = new List<List<Parameter>>();
                                            while (word == "<g>")
                                            {
                                                newParameter.ValueType = ValueTypes.ParameterGroup;
                                                var options = ReadParameterGroup(stream, newParameter);
                                                // An empty or null group adds no entry, so
                                                // ParameterGroupOptions can have fewer lists than
                                                // there were "<g>" blocks in the file.
                                                if (options != null && options.Count > 0)
                                                    newParameter.ParameterGroupOptions.Add(options);
                                                word = stream.EndOfStream ? null : stream.ReadLine();
                                            }
                                            return newParameter;
                                        }
                                        break;
                                }
                                // The value readers consume their own closing tag, such as "</t>".
                                // This line reads the parameter's closing line, such as "</p>".
                                if (!stream.EndOfStream)
                                {
                                    //Leer el cierre del parámetro
                                    word = stream.ReadLine();
                                }
                            }
                        }
                    }
                    return newParameter;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                Debug.WriteLine("Exception processing a parameter");
                Debug.WriteLine(e.Message);
                return null;
            }
        }


        /// <summary>
        /// Lee un parámetro de texto
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static void ReadText(ByteStreamReader stream, Parameter parameter)
        {
            if (!stream.EndOfStream)
            {
                //Limpiar los bytes de bloqueo
                byte[] bytes = stream.ReadBytesLine();
                // The 0x86 and 0x87 bytes are removed before the selector byte is examined. So a
                // leading 0x86 or 0x87 does not hide the selector.
                bytes = RemoveBoldBytes(bytes);

                //Codificar el texto dependiendo del tipo
                if (bytes.Length > 0)
                {
                    // The first byte chooses the character set, and the whole array is decoded,
                    // including that byte. GetEncodedStringFromBytes, by contrast, skips the
                    // selector bytes.
                    switch (bytes[0])
                    {
                        case 0x01:
                            parameter.TextValue = Encoding.GetEncoding("iso-8859-5").GetString(bytes);
                            break;
                        case 0x02:
                            parameter.TextValue = Encoding.GetEncoding("iso-8859-6").GetString(bytes);
                            break;
                        case 0x03:
                            parameter.TextValue = Encoding.GetEncoding("iso-8859-7").GetString(bytes);
                            break;
                        case 0x04:
                            parameter.TextValue = Encoding.GetEncoding("iso-8859-8").GetString(bytes);
                            break;
                        case 0x05:
                            parameter.TextValue = Encoding.GetEncoding("iso-8859-9").GetString(bytes);
                            break;
                        case 0x06:
                            parameter.TextValue = new Latin6Nordic().GetString(bytes);
                            break;
                        case 0x07:
                            parameter.TextValue = Encoding.GetEncoding("windows-874").GetString(bytes);
                            break;
                        case 0x09:
                            parameter.TextValue = Encoding.GetEncoding("iso-8859-13").GetString(bytes);
                            break;
                        case 0x0A:
                            parameter.TextValue = new Latin8Celtic().GetString(bytes);
                            break;
                        case 0x0B:
                            parameter.TextValue = Encoding.GetEncoding("iso-8859-15").GetString(bytes);
                            break;
                        case 0x10:
                            // For selector 0x10, the character set is chosen by bytes[2] rather
                            // than bytes[1]. A line shorter than three bytes throws here, and
                            // Parse catches it and returns null.
                            switch (bytes[2])
                            {
                                case 0x01:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-1").GetString(bytes);
                                    break;
                                case 0x02:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-2").GetString(bytes);
                                    break;
                                case 0x03:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-3").GetString(bytes);
                                    break;
                                case 0x04:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-4").GetString(bytes);
                                    break;
                                case 0x05:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-5").GetString(bytes);
                                    break;
                                case 0x06:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-6").GetString(bytes);
                                    break;
                                case 0x07:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-7").GetString(bytes);
                                    break;
                                case 0x08:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-8").GetString(bytes);
                                    break;
                                case 0x09:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-9").GetString(bytes);
                                    break;
                                case 0x0A:
                                    parameter.TextValue = new Latin6Nordic().GetString(bytes);
                                    break;
                                case 0x0B:
                                    parameter.TextValue = Encoding.GetEncoding("windows-874").GetString(bytes);
                                    break;
                                case 0x0D:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-13").GetString(bytes);
                                    break;
                                case 0x0E:
                                    parameter.TextValue = new Latin8Celtic().GetString(bytes);
                                    break;
                                case 0x0F:
                                    parameter.TextValue = Encoding.GetEncoding("iso-8859-15").GetString(bytes);
                                    break;
                                default:
                                    parameter.TextValue = new DefaultCharSet().GetString(bytes);
                                    break;
                            }
                            break;
                        default:
                            parameter.TextValue = new DefaultCharSet().GetString(bytes);
                            break;
                    }
                }
                else
                    parameter.TextValue = "";

                //Leer el cierre del parámetro
                if (!stream.EndOfStream)
                {
                    String line = stream.ReadLine();
                }
            }
        }

        /// <summary>
        /// Obtener una cadena codificadad a partir de un array de bytes
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string GetEncodedStringFromBytes(byte[] bytes)
        {
            string text;

            if (bytes.Length > 0)
            {
                // The selector bytes are dropped from the text: one byte for the single-byte
                // selectors, three bytes for the 0x10 form. Example: {0x10, x, 0x02, 'A'} decodes
                // just "A" with iso-8859-2. The outer default case decodes the full array, first
                // byte included.
                switch (bytes[0])
                {
                    case 0x01:
                        text = Encoding.GetEncoding("iso-8859-5").GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x02:
                        text = Encoding.GetEncoding("iso-8859-6").GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x03:
                        text = Encoding.GetEncoding("iso-8859-7").GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x04:
                        text = Encoding.GetEncoding("iso-8859-8").GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x05:
                        text = Encoding.GetEncoding("iso-8859-9").GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x06:
                        text = new Latin6Nordic().GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x07:
                        text = Encoding.GetEncoding("windows-874").GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x09:
                        text = Encoding.GetEncoding("iso-8859-13").GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x0A:
                        text = new Latin8Celtic().GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x0B:
                        text = Encoding.GetEncoding("iso-8859-15").GetString(bytes, 1, bytes.Length - 1);
                        break;
                    case 0x10:
                        // bytes[2] must exist. An array of one or two bytes starting with 0x10
                        // throws IndexOutOfRangeException, which is not caught here.
                        switch (bytes[2])
                        {
                            case 0x01:
                                text = Encoding.GetEncoding("iso-8859-1").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x02:
                                text = Encoding.GetEncoding("iso-8859-2").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x03:
                                text = Encoding.GetEncoding("iso-8859-3").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x04:
                                text = Encoding.GetEncoding("iso-8859-4").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x05:
                                text = Encoding.GetEncoding("iso-8859-5").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x06:
                                text = Encoding.GetEncoding("iso-8859-6").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x07:
                                text = Encoding.GetEncoding("iso-8859-7").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x08:
                                text = Encoding.GetEncoding("iso-8859-8").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x09:
                                text = Encoding.GetEncoding("iso-8859-9").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x0A:
                                text = new Latin6Nordic().GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x0B:
                                text = Encoding.GetEncoding("windows-874").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x0D:
                                text = Encoding.GetEncoding("iso-8859-13").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x0E:
                                text = new Latin8Celtic().GetString(bytes, 3, bytes.Length - 3);
                                break;
                            case 0x0F:
                                text = Encoding.GetEncoding("iso-8859-15").GetString(bytes, 3, bytes.Length - 3);
                                break;
                            default:
                                text = new DefaultCharSet().GetString(bytes, 3, bytes.Length - 3);
                                break;
                        }
                        break;
                    default:
                        text = new DefaultCharSet().GetString(bytes);
                        break;
                }
            }
            else
                text = "";

            return text;
        }

        /// <summary>
        /// Quitar los bytes de bold del lenguaje
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static byte[] RemoveBoldBytes(byte[] bytes)
        {
            //Contar los bytes de bold
            int total = 0;
            // First pass: count the bytes to drop, so the result can be sized exactly. Example:
            // {0x41, 0x86, 0x42, 0x87} gives total 2 and a 2-byte array.
            for (int i = 0; i < bytes.Length; i++)
                if (bytes[i] == 0x86 || bytes[i] == 0x87) total++;

            //Crear el nuevo array
            byte[] newBytes = new byte[bytes.Length - total];

            //Recorrer para copiar otra vez
            total = 0;
            // Second pass: total counts the bytes skipped so far, so i - total is the next free
            // slot. The example above becomes {0x41, 0x42}. A null array throws, and an empty one
            // returns empty.
            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] != 0x86 && bytes[i] != 0x87)
                    newBytes[i - total] = bytes[i];
                else
                    total++;
            }

            return newBytes;
        }

        /// <summary>
        /// Lee un parámetro entero
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static void ReadInteger(ByteStreamReader stream, Parameter parameter)
        {
            if (!stream.EndOfStream)
            {
                //Caja de texto que guarda el comentario
                String word = stream.ReadLine();

                //Convertir el texto a entero
                Int32 number = 0;
                Int32.TryParse(word, out number);
                parameter.IntegerValue = number;
                parameter.TextValue = word;

                //Siguiente valror mínimo
                if (!stream.EndOfStream)
                {
                    word = stream.ReadLine();

                    //Convertir el texto a entero
                    number = 0;
                    Int32.TryParse(word, out number);
                    parameter.IntegerValueMin = number;

                    //Siguiente valor máximo
                    if (!stream.EndOfStream)
                    {
                        // Once a line starting with '<' has been read, it is reused rather than
                        // reading past it. That way the short form and the long form both end with
                        // the closing tag consumed exactly once. Example: the short form
                        // IntegerToXml(7) is "<i>", "7", "</i>". Here value is 7 and min reads
                        // "</i>" and becomes 0. Max, inc and the closing step then reuse "</i>",
                        // so max and inc are 0 and no further line is read.
                        if (word[0] != '<')
                            word = stream.ReadLine();

                        //Convertir el texto a entero
                        number = 0;
                        Int32.TryParse(word, out number);
                        parameter.IntegerValueMax = number;

                        //Siguiente incremento
                        if (!stream.EndOfStream)
                        {
                            if (word[0] != '<')
                                word = stream.ReadLine();

                            //Convertir el texto a entero
                            number = 0;
                            Int32.TryParse(word, out number);
                            parameter.IntegerValueInc = number;

                            //Siguiente cierre
                            if (!stream.EndOfStream)
                            {
                                if (word[0] != '<')
                                    stream.ReadLine();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lee un reel
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static void ReadDecimal(ByteStreamReader stream, Parameter parameter)
        {
            //Formato del número
            CultureInfo culInfo = new CultureInfo("en-us");//Formato de miles y decimdales

            if (!stream.EndOfStream)
            {
                //Caja de texto que guarda el comentario
                String word = stream.ReadLine();

                //Convertir el texto a float 
                float number = 0;
                // AllowDecimalPoint and AllowLeadingSign with en-us accept digits, a leading sign
                // and a '.' separator. Thousands separators or surrounding spaces make the parse
                // fail and leave 0. Example: "12.5" gives 12.5, and "-12.5" gives -12.5.
                float.TryParse(word, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, culInfo, out number);
                parameter.DecimalValue = number;
                parameter.TextValue = word;

                //Siguiente valor mínimo
                if (!stream.EndOfStream)
                {
                    word = stream.ReadLine();

                    //Convertir el texto a float 
                    number = 0;                
                    float.TryParse(word, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, culInfo, out number);
                    parameter.DecimalValueMin = number;

                    //Siguiente valor máximo
                    if (!stream.EndOfStream)
                    {
                        // Same reuse rule as in ReadInteger. A short "<f>" block leaves min, max
                        // and inc at 0 and consumes its closing tag only once.
                        if (word[0] != '<')
                            word = stream.ReadLine();

                        //Convertir el texto a float 
                        number = 0;
                        float.TryParse(word, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, culInfo, out number);
                        parameter.DecimalValueMax = number;

                        //Siguiente incremento
                        if (!stream.EndOfStream)
                        {
                            if (word[0] != '<')
                                word = stream.ReadLine();

                            //Convertir el texto a float 
                            number = 0;
                            float.TryParse(word, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, culInfo, out number);
                            parameter.DecimalValueInc = number;

                            //Siguiente cierre
                            if (!stream.EndOfStream)
                            {
                                if (word[0] != '<')
                                    stream.ReadLine();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lee un texto de selección
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static void ReadTextList(ByteStreamReader stream, Parameter parameter)
        {
            if (!stream.EndOfStream)
            {
                //Guardar el texto actual
                parameter.TextValue = stream.ReadLine();

                //Caja de texto que guarda el comentario
                String word = stream.ReadLine();
                // Every line up to the exact text "</l>" becomes an option. TextValue holds the
                // first line after "<l>".
                while (word != "</l>")
                {
                    parameter.TextOptions.Add(word);
                    word = stream.ReadLine();
                }
            }
        }

        /// <summary>
        /// Lee un entero de selección
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static void ReadIntegerList(ByteStreamReader stream, Parameter parameter)
        {
            if (!stream.EndOfStream)
            {
                //Guardar el texto actual
                parameter.TextValue = stream.ReadLine();
                // IntegerValue is always set to -1 here, whatever TextValue contains.
                Int32 number = -1;
                Int32.TryParse(parameter.TextValue, out number);
                parameter.IntegerValue = -1;

                //Leer el cierre del parámetro
                if (!stream.EndOfStream)
                {
                    String line = stream.ReadLine();
                }
            }
        }

        /// <summary>
        /// Lee un reel de selección
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static void ReadDecimalList(ByteStreamReader stream, Parameter parameter)
        {
            if (!stream.EndOfStream)
            {
                //Guardar el texto actual
                parameter.TextValue = stream.ReadLine();
                Int32 number = -1;
                // TextValue is parsed as an integer, so text with a decimal point leaves
                // IntegerValue at 0.
                Int32.TryParse(parameter.TextValue, out number);
                parameter.IntegerValue = number;

                //Leer el cierre del parámetro
                if (!stream.EndOfStream)
                {
                    stream.ReadLine();
                }
            }
        }

        /// <summary>
        /// Lee un interruptor
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static void ReadBoolean(ByteStreamReader stream, Parameter parameter)
        {
            if (!stream.EndOfStream)
            {
                //Guardar el texto actual
                parameter.TextValue = stream.ReadLine();
                // Only the exact text "0" gives false. "", "00" or "false" all give true, which
                // matches BooleanToXml writing "0" or "1".
                if (parameter.TextValue == "0")
                    parameter.BooleanValue = false;
                else
                    parameter.BooleanValue = true;

                //Leer el cierre del parámetro
                if (!stream.EndOfStream)
                {
                    string line = stream.ReadLine();
                }
            }
        }

        /// <summary>
        /// Lee un botón
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static void ReadButton(ByteStreamReader stream, Parameter parameter)
        {
            if (!stream.EndOfStream)
            {
                //Guardar el texto actual
                parameter.TextValue = stream.ReadLine();
                Int32 value = -1;
                Int32.TryParse(parameter.TextValue, out value);
                parameter.IntegerValue = value;

                // Values below 1 count as off, including negatives and unparseable text, which
                // TryParse turns into 0.
                if (parameter.IntegerValue < 1)
                    parameter.BooleanValue = false;
                else
                    parameter.BooleanValue = true;

                //Leer el cierre del parámetro
                if (!stream.EndOfStream)
                {
                    String line = stream.ReadLine();
                }
            }
        }

        /// <summary>
        /// Leer una fecha
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static void ReadDate(ByteStreamReader stream, Parameter parameter)
        {
            if (!stream.EndOfStream)
            {
                //Guardar el texto actual
                parameter.TextValue = stream.ReadLine();
                Int32 number = -1;
                // The date is kept as TextValue and as an integer. Text that does not parse gives
                // 0, not -1.
                Int32.TryParse(parameter.TextValue, out number);
                parameter.IntegerValue = number;

                //Leer el cierre del parámetro
                if (!stream.EndOfStream)
                {
                    String line = stream.ReadLine();
                }
            }
        }

        /// <summary>
        /// Lee un grupo de parámetros
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="parameter"></param>
        private static List<Parameter> ReadParameterGroup(ByteStreamReader stream, Parameter parameter)
        {
            if (!stream.EndOfStream)
            {
                //Creación de la lista
                Parameter tmpParameter = null;
                List<Parameter> listOfParameters = new List<Parameter>();

                //Palabra a tomar
                String word = stream.ReadLine();

                //Leer todos los parámetros
                while (word == "<p>")
                {
                    //Leer del archivo un parámetro y añadirlo a la lista
                    tmpParameter = Parameter.Parse(stream);
                    if (tmpParameter != null)
                        listOfParameters.Add(tmpParameter);
                    word = stream.ReadLine();
                }

                //Obtener el número de parámetros que tienen el grupo
                Int32 number = -1;
                // TryParse sets number to 0 when TextValue is null or not numeric, which
                // overwrites the -1. This step reads whatever TextValue the parameter already
                // holds and reads nothing from the stream.
                Int32.TryParse(parameter.TextValue, out number);
                parameter.IntegerValue = number;

                return listOfParameters;
            }
            else
                return null;
        }

        #region Funciones de codificación
        /// <summary>
        /// Cabecera de un parámetro
        /// </summary>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string ParameterBeginToXml(int number, string name, ParameterTypes type)
        {
            // Lines are separated by "\r" alone, which is the form the reader side splits on. The
            // I/O kind is written with the enum name, so "I", "O" or "IO" match the cases in
            // Parse.
            string xml = "<p>" + "\r";
            xml += number.ToString() + "\r";
            xml += name + "\r";
            xml += type.ToString() + "\r";
            return xml;
        }

        /// <summary>
        /// Cabecera de un parámetro (versión para arrays de bytes)
        /// </summary>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static byte[] ParameterBeginToXMLBytes(int number, string name, ParameterTypes type)
        {
            // UTF-8 is used for every byte form. Reading it back with one of the single-byte
            // character sets gives different text for non-ASCII characters.
            return Encoding.UTF8.GetBytes(Parameter.ParameterBeginToXml(number, name, type));
        }

        /// <summary>
        /// Cabecera de un parámetro alternativo
        /// </summary>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string ParameterBeginToXml(int number, string name)
        {
            // No I/O line is written. Parse then reads the next line, the alternative number, in
            // its place.
            string xml = "<p>" + "\r";
            xml += number.ToString() + "\r";
            xml += name + "\r";
            return xml;
        }

        /// <summary>
        /// Cabecera de un parámetro alternativo (byte[])
        /// </summary>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static byte[] ParameterBeginToXMLBytes(int number, string name)
        {
            return Encoding.UTF8.GetBytes(Parameter.ParameterBeginToXml(number, name));
        }

        /// <summary>
        /// Código xml para el final de un parámetro
        /// </summary>
        /// <returns></returns>
        public static string ParameterEndToXml()
        {
            return "</p>" + "\r";
        }

        /// <summary>
        /// Cierre de un parámetro byte[]
        /// </summary>
        /// <returns></returns>
        public static byte[] ParameterEndToXMLBytes()
        {
            return Encoding.UTF8.GetBytes("</p>" + "\r");
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string TextToXml(string value)
        {
            return "<t>" + "\r" + value + "\r" + "</t>" + "\r";
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar (byte[])
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] TextToXMLBytes(string value)
        {
            return Encoding.UTF8.GetBytes("<t>" + "\r" + value + "\r" + "</t>" + "\r");
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string TextListToXml(string value, List<string> list)
        {
            // With a null list, value is also written as the only option, so reading it back gives
            // one option equal to the current text.
            string xml = "<l>" + "\r" + value + "\r";
            if (list != null)
            {
                foreach (string str in list)
                    xml += str + "\r";
            }
            else
                xml += value + "\r";
            xml += "</l>" + "\r";
            return xml;
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar (byte[])
        /// </summary>
        /// <param name="value"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static byte[] TextListToXMLBytes(string value, List<string> list)
        {
            return Encoding.UTF8.GetBytes(Parameter.TextListToXml(value, list));
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string TextListToXml(string value)
        {
            // This writes no option lines, so a reader gets TextValue and an empty TextOptions.
            return "<l>" + "\r" + value + "\r" + "</l>" + "\r";
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar (byte[])
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] TextListToXMLBytes(string value)
        {
            return Encoding.UTF8.GetBytes("<l>" + "\r" + value + "\r" + "</l>" + "\r");
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="inc"></param>
        /// <returns></returns>
        public static string IntegerToXml(int value, int min, int max, int inc)
        {
            string xml = "<i>" + "\r";
            xml += value.ToString() + "\r";
            xml += min.ToString() + "\r";
            xml += max.ToString() + "\r";
            xml += inc.ToString() + "\r";
            xml += "</i>" + "\r";
            return xml;
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar (byte[])
        /// </summary>
        /// <param name="value"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="inc"></param>
        /// <returns></returns>
        public static byte[] IntegerToXMLBytes(int value, int min, int max, int inc)
        {
            return Encoding.UTF8.GetBytes(Parameter.IntegerToXml(value, min, max, inc));
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string IntegerToXml(int value)
        {
            // This short form is read back by ReadInteger with min, max and inc all 0.
            string xml = "<i>" + "\r";
            xml += value.ToString() + "\r";
            xml += "</i>" + "\r";
            return xml;
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar (byte[])
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] IntegerToXMLBytes(int value)
        {
            return Encoding.UTF8.GetBytes("<i>" + "\r" + value.ToString() + "\r" + "</i>" + "\r");
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="inc"></param>
        /// <returns></returns>
        public static string DecimalToXml(float value, float min, float max, float inc)
        {
            CultureInfo CI = new CultureInfo("en-us");
            string xml = "<f>" + "\r";
            // "F03" with en-us always writes three decimals and a '.' separator. Example: 2f
            // becomes "2.000" and 0.1234f becomes "0.123".
            xml += value.ToString("F03", CI) + "\r";
            xml += min.ToString("F03", CI) + "\r";
            xml += max.ToString("F03", CI) + "\r";
            xml += inc.ToString("F03", CI) + "\r";
            xml += "</f>" + "\r";
            return xml;
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar (byte[])
        /// </summary>
        /// <param name="value"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="inc"></param>
        /// <returns></returns>
        public static byte[] DecimalToXMLBytes(float value, float min, float max, float inc)
        {
            return Encoding.UTF8.GetBytes(Parameter.DecimalToXml(value, min, max, inc));
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string DecimalToXml(float value)
        {
            CultureInfo CI = new CultureInfo("en-us");
            string xml = "<f>" + "\r";
            xml += value.ToString("F03", CI) + "\r";
            xml += "</f>" + "\r";
            return xml;
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar (byte[])
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] DecimalToXMLBytes(float value)
        {
            return Encoding.UTF8.GetBytes(Parameter.DecimalToXml(value));
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string BooleanToXml(bool value)
        {
            string xml = "<b>" + "\r";
            // Written as "1" or "0", the only texts ReadBoolean tells apart.
            if (value)
                xml += "1" + "\r" + "</b>" + "\r";
            else
                xml += "0" + "\r" + "</b>" + "\r";
            return xml;
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar (byte[])
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] BooleanToXMLBytes(bool value)
        {
            return Encoding.UTF8.GetBytes(Parameter.BooleanToXml(value));
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ButtonToXml(bool value)
        {
            // A button is written as 1 or 0, so reading it back gives IntegerValue 1 or 0 and the
            // same BooleanValue.
            string xml = "<B>" + "\r";
            if (value)
                xml += "1" + "\r" + "</B>" + "\r";
            else
                xml += "0" + "\r" + "</B>" + "\r";
            return xml;
        }

        /// <summary>
        /// Codificación de un parámetro para poder copiar
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] ButtonToXMLBytes(bool value)
        {
            return Encoding.UTF8.GetBytes(Parameter.ButtonToXml(value));
        }
        #endregion

        #region Funciones Auxiliares


        /// <summary>
        /// Función de clonado para los parámetros 
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            Parameter param = simpleClone();

            // simpleClone resets SelectedAlternative to 0, so the original value is restored here.
            param.SelectedAlternative = SelectedAlternative;

            // Each nested option parameter is copied with simpleClone. So nested parameters get
            // SelectedAlternative 0, and their own ParameterGroupOptions are not copied. Only this
            // top level keeps its alternative and option lists.
            foreach (List<Parameter> options in ParameterGroupOptions)
            {
                List<Parameter> opcionCompleta = new List<Parameter>();
                foreach (Parameter par in options)
                {
                    opcionCompleta.Add(par.simpleClone());
                }
                param.ParameterGroupOptions.Add(opcionCompleta);
            }

            return param;
        }

        /// <summary>
        /// Clonado de los parámetros que no son alternativos
        /// </summary>
        /// <returns></returns>
        private Parameter simpleClone()
        {
            Parameter par = new Parameter();
            // Name must not be null, or this throws NullReferenceException. Strings are immutable,
            // so the copy behaves the same as the original.
            par.Name = (string)Name.Clone();
            par.Number = Number;
            par.ParameterType = ParameterType;
            par.ValueType = ValueType;

            par.BooleanValue = BooleanValue;

            par.IntegerValue = IntegerValue;
            par.IntegerValueMin = IntegerValueMin;
            par.IntegerValueMax = IntegerValueMax;
            par.IntegerValueInc = IntegerValueInc;
            foreach (int val in IntegerOptions)
                par.IntegerOptions.Add(val);

            par.DecimalValue = DecimalValue;
            par.DecimalValueMin = DecimalValueMin;
            par.DecimalValueMax = DecimalValueMax;
            par.DecimalValueInc = DecimalValueInc;
            foreach (float val in DecimalOptions)
                par.DecimalOptions.Add(val);

            // Text options are copied only when TextValue is not null. A parameter with options
            // but a null TextValue is cloned with an empty TextOptions.
            if (TextValue != null)
            {
                par.TextValue = (string)TextValue.Clone();
                foreach (string val in TextOptions)
                    par.TextOptions.Add((string)val.Clone());
            }
            // Always 0 in the copy. Clone puts the real value back for the top-level parameter
            // only.
            par.SelectedAlternative = 0;

            return par;
        }

        /// <summary>
        /// Obtener un parámetro entero
        /// </summary>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Parameter GetIntegerParameter(int number, string name, int value)
        {
            Parameter param = new Parameter();
            param.Number = number;
            param.Name = name;
            param.IntegerValue = value;
            param.ValueType = ValueTypes.Integer;
            return param;
        }

        /// <summary>
        /// Obtener un parámetro texto
        /// </summary>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Parameter GetTextParameter(int number, string name, ParameterTypes type, string value = "")
        {
            Parameter param = new Parameter();
            param.Number = number;
            param.Name = name;
            param.ParameterType = type;
            param.TextValue = value;
            param.ValueType = ValueTypes.Text;
            return param;
        }

        /// <summary>
        /// Obtener un parámetro de lista de texto
        /// </summary>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Parameter GetTextListParameter(int number, string name, string value)
        {
            Parameter param = new Parameter();
            param.Number = number;
            param.Name = name;
            param.TextValue = value;
            param.ValueType = ValueTypes.List;
            return param;
        }

        /// <summary>
        /// Obtener un parámetro vacío del tipo contour/programa
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="nombre"></param>
        /// <param name="lcnMin"></param>
        /// <param name="lcnMax"></param>
        /// <param name="lcnInc"></param>
        /// <param name="hdMin"></param>
        /// <param name="hdMax"></param>
        /// <param name="hdInc"></param>
        /// <param name="idEditMin"></param>
        /// <param name="idEditMax"></param>
        /// <param name="idEditInc"></param>
        /// <returns></returns>
        public static Parameter GetEmptyParameterGroup(int numero, string nombre,
            int lcnMin, int lcnMax, int lcnInc,
            int hdMin, int hdMax, int hdInc,
            int idEditMin, int idEditMax, int idEditInc)
        {
            //Elemento que se debe devolver
            Parameter parameter = new Parameter();
            parameter.ParameterType = ParameterTypes.IO;
            parameter.ValueType = ValueTypes.ParameterGroup;
            parameter.Number = numero;
            parameter.Name = nombre;
            // -1 marks that no alternative is selected. Parse only sets values read from the file.
            parameter.SelectedAlternative = -1;
            parameter.ParameterGroupOptions = new List<List<Parameter>>();

            //LCN
            Parameter lcn = new Parameter();
            // The nested parameters have no ValueType set, so they keep the default value of
            // ValueTypes. They hold integer ranges with value 0.
            lcn.Number = 11;
            lcn.Name = "LCN";
            lcn.ParameterType = ParameterTypes.IO;
            lcn.IntegerValue = 0;
            lcn.IntegerValueMin = lcnMin;
            lcn.IntegerValueMax = lcnMax;
            lcn.IntegerValueInc = lcnInc;

            //HD
            Parameter hd = new Parameter();
            hd.Number = 12;
            hd.Name = "HD";
            hd.ParameterType = ParameterTypes.IO;
            hd.IntegerValue = 0;
            hd.IntegerValueMin = hdMin;
            hd.IntegerValueMax = hdMax;
            hd.IntegerValueInc = hdInc;

            //ID_EDITCYCLE
            Parameter idEdit = new Parameter();
            idEdit.Number = 14;
            idEdit.Name = "Program Nb Edit";
            idEdit.ParameterType = ParameterTypes.IO;
            idEdit.IntegerValue = 0;
            idEdit.IntegerValueMin = idEditMin;
            idEdit.IntegerValueMax = idEditMax;
            idEdit.IntegerValueInc = idEditInc;

            List<Parameter> contour = new List<Parameter>();
            contour.Add(lcn);
            contour.Add(hd);
            contour.Add(idEdit);
            // Exactly one option list is added, holding the three parameters in the order LCN, HD,
            // Program Nb Edit.
            parameter.ParameterGroupOptions.Add(contour);
            return parameter;
        }
        #endregion
    }
}
