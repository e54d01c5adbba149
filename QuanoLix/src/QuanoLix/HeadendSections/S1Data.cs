/*
 * Holds section 1 of a headend configuration, its general data: time, date, installation name and
 * date, an MCU type and a channel list with their option lists, and a channel-check flag. Parse
 * builds a new instance from a SectionBase by matching parameter numbers 1 to 7. Actualizar
 * applies a later SectionBase onto an existing instance. The two XML writers emit the same numbers
 * back: one adds parameter types and option lists, the other writes current values only, and the
 * byte methods UTF-8 encode either one. ChannelCheck is the only member that raises a change
 * notification.
 */
using System;
using System.Collections.Generic;

namespace QuanoLix.HeadendSections
{
    public class S1Data
    {
        // Evento para avisar al HeadEndForm de que se ha cambiado el valor de este parámetro: Channel check.
        public event Action ChannelCheckChangedEvent;

        /// <summary>
        /// Backing field for ChannelCheck. The constructor writes it directly, so initialisation
        /// never raises the event.
        /// </summary>
        private bool channelCheck;


        public string Time { get; set; }
        public string Date { get; set; }
        public string InstallationName { get; set; }
        public string InstallationDate { get; set; }
        public string McuType { get; set; }
        /// <summary>
        /// Stays null until a parameter 5 is read; from then on it holds a list, which may be
        /// empty.
        /// </summary>
        public List<string> McuTypeOptions { get; set; }

        public bool ChannelCheck
        {
            get { return channelCheck; }
            set
            {
                // The equality guard suppresses redundant notifications. For example, Actualizar
                // receiving true while the flag is already true fires nothing.
                if (channelCheck != value)
                {
                    channelCheck = value;
                    // The null check avoids a NullReferenceException when no handler is
                    // subscribed.
                    if (ChannelCheckChangedEvent != null) ChannelCheckChangedEvent();                   
                }
            }
        }
        public string ChannelList { get; set; }
        public List<string> ChannelListOptions { get; set; }

        /// <summary>
        /// Private, so instances can only be obtained through Parse.
        /// </summary>
        private S1Data()
        {
            Time = string.Empty;
            Date = string.Empty;
            InstallationName = string.Empty;
            InstallationDate = string.Empty;
            McuType = string.Empty;
            McuTypeOptions = null;
            channelCheck = false;
            ChannelList = string.Empty;
            ChannelListOptions = null;
        }

        /// <summary>
        /// Starts from the constructor defaults, so any parameter missing from the section leaves
        /// an empty string, false or a null option list. Parameters are applied in section order: a
        /// repeated number keeps its last occurrence, and numbers outside 1 to 7 are ignored. The
        /// new instance is not yet visible to any caller, so setting ChannelCheck here cannot reach
        /// a handler.
        /// </summary>
        public static S1Data Parse(QuanoLix.SectionBase seccion)
        {
            S1Data Resultado = new S1Data();

            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: Resultado.Time = p.TextValue; break;
                    case 2: Resultado.Date = p.TextValue; break;
                    case 3: Resultado.InstallationName = p.TextValue; break;
                    case 4: Resultado.InstallationDate = p.TextValue; break;
                    // The option list is rebuilt as a new copy of TextOptions, which must not be
                    // null. An empty TextOptions gives an empty list, not null.
                    case 5: Resultado.McuType = p.TextValue;
                        Resultado.McuTypeOptions = new List<string>();
                        foreach (var ctv in p.TextOptions)
                            Resultado.McuTypeOptions.Add(ctv);
                        break;
                    case 6: Resultado.ChannelCheck = p.BooleanValue; break;
                    case 7: Resultado.ChannelList = p.TextValue;
                        Resultado.ChannelListOptions = new List<string>();
                        foreach (var ctv in p.TextOptions)
                            Resultado.ChannelListOptions.Add(ctv);
                        break;                    
                    default: break;
                }
            }
            return Resultado;
        }

        /// <summary>
        /// Applies only the parameters present in the section and leaves the other fields at their
        /// current values. Unlike Parse, it sets ChannelCheck on a live object, so subscribers are
        /// notified when parameter 6 changes the flag.
        /// </summary>
        public void Actualizar(QuanoLix.SectionBase seccion)
        {
            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: Time = p.TextValue; break;
                    case 2: Date = p.TextValue; break;
                    case 3: InstallationName = p.TextValue; break;
                    case 4: InstallationDate = p.TextValue; break;
                    case 5: McuType = p.TextValue;
                        // An empty TextOptions keeps the previously stored options. For example,
                        // an update that carries only a new MCU type replaces McuType but leaves
                        // McuTypeOptions as it was.
                        if (p.TextOptions.Count > 0)
                        {
                            McuTypeOptions = new List<string>();
                            foreach (var ctv in p.TextOptions)
                                McuTypeOptions.Add(ctv);
                        }
                        break;
                    case 6: ChannelCheck = p.BooleanValue; break;
                    case 7: ChannelList = p.TextValue;
                        if (p.TextOptions.Count > 0)
                        {
                            ChannelListOptions = new List<string>();
                            foreach (var ctv in p.TextOptions)
                                ChannelListOptions.Add(ctv);
                        }
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Writes a header of "&lt;s&gt;", section number 1 and the section name, separated by
        /// carriage returns. Then each parameter follows as begin, value, end, in number order 1 to
        /// 7, matching the numbers Parse reads. This form includes each parameter's type and the
        /// option lists.
        /// </summary>
        public string ToXmlComplete()
        {
            string resultado = "<s>\r1\rDATOS\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "TIME", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.TextToXml(Time);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "DATE", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.TextToXml(Date);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(3, "INSTALLATION NAME", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.TextToXml(InstallationName);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(4, "INSTALLATION DATE", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.TextToXml(InstallationDate);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            // MCU TYPE is the only parameter here passed ParameterTypes.O; all the others are
            // passed IO.
            resultado += QuanoLix.Parameter.ParameterBeginToXml(5, "MCU TYPE", ParameterTypes.O);
            resultado += QuanoLix.Parameter.TextListToXml(McuType, McuTypeOptions);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(6, "CHANNEL CHECK", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(ChannelCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(7, "CHANNEL LIST", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.TextListToXml(ChannelList, ChannelListOptions);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// Same layout and numbering as ToXmlComplete, but the begin tags carry no parameter type.
        /// List parameters are written from the selected value alone, without their options.
        /// </summary>
        public string ToXMLCompletoValoresActuales()
        {
            string resultado = "<s>\r1\rDATOS\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "TIME");
            resultado += QuanoLix.Parameter.TextToXml(Time);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "DATE");
            resultado += QuanoLix.Parameter.TextToXml(Date);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(3, "INSTALLATION NAME");
            resultado += QuanoLix.Parameter.TextToXml(InstallationName);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(4, "INSTALLATION DATE");
            resultado += QuanoLix.Parameter.TextToXml(InstallationDate);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(5, "MCU TYPE");
            resultado += QuanoLix.Parameter.TextListToXml(McuType);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(6, "CHANNEL CHECK");
            resultado += QuanoLix.Parameter.BooleanToXml(ChannelCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(7, "CHANNEL LIST");
            resultado += QuanoLix.Parameter.TextListToXml(ChannelList);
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

        public byte[] ToXMLCompletoValoresActualesBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXMLCompletoValoresActuales());
        }
    }
}
