/*
 * Holds a headend configuration split into numbered sections 1 to 6. Parse reads lines from a
 * ByteStreamReader until "</c>", storing each raw section that starts with "<s>".
 * ProcesarParametros() then turns the stored sections into the typed section fields. The overload
 * taking another configuration applies that one's raw sections to the typed objects already built
 * here, so the parameterless call must come first. The XML methods join each section's output in
 * the fixed order 1–6 inside <c> and </c>, and a channel check change raised by section 1 is
 * forwarded as this class's own event.
 */
using QuanoLix.Classes;
using System.Collections.Generic;
using System.Diagnostics;

namespace QuanoLix
{
    public class HeadendConfiguration
    {
        /// <summary>
        /// Raw sections in the order read; filled only by Parse and consumed by both
        /// ProcesarParametros overloads.
        /// </summary>
        private List<SectionBase> listaSecciones = new List<SectionBase>();
        public HeadendSections.S1Data Datos = null;
        public HeadendSections.S2AnalogueStandard StandardAnalogico = null;
        public HeadendSections.S3DvbtNitTables TablasNITDVBT = null;
        public HeadendSections.S4DvbcNitTables TablasNITDVBC = null;
        public HeadendSections.S5Eqol EqOL = null;
        public HeadendSections.S6Alarms Alarmas = null;

        public delegate void ChannelCheckChangedDelegate();
        public event ChannelCheckChangedDelegate ChannelCheckChangedEvent;

        public void ProcesarParametros()
        {
            for (int j = 0; j < listaSecciones.Count; j++)
            {
                ProcesarSeccion(listaSecciones[j]);
            }
        }
        /// <summary>
        /// Uses the other configuration's raw sections, not its typed fields, and hands each one to
        /// the matching typed object of this instance via Actualizar.
        /// </summary>
        public void ProcesarParametros(HeadendConfiguration conf)
        {
            for (int j = 0; j < conf.listaSecciones.Count; j++)
            {
                ActualizarSeccion(conf.listaSecciones[j]);
            }
        }
        private void ProcesarSeccion(SectionBase seccion)
        {
            // Section numbers outside 1–6 fall through the switch and are ignored.
            switch (seccion.Number)
            {
                case 1:
                    Datos = HeadendSections.S1Data.Parse(seccion);
                    // Section 1 is the only one whose changes are relayed; each time it is parsed,
                    // the new object is subscribed to the relay below.
                    Datos.ChannelCheckChangedEvent += Datos_ChannelCheckChangedEvent;
                    break;
                case 2:
                    StandardAnalogico = HeadendSections.S2AnalogueStandard.Parse(seccion);
                    break;
                case 3:
                    TablasNITDVBT = HeadendSections.S3DvbtNitTables.Parse(seccion);
                    break;
                case 4:
                    TablasNITDVBC = HeadendSections.S4DvbcNitTables.Parse(seccion);
                    break;
                case 5:
                    EqOL = HeadendSections.S5Eqol.Parse(seccion);
                    break;
                case 6:
                    Alarmas = HeadendSections.S6Alarms.Parse(seccion);
                    break;
            }
        }
        private void ActualizarSeccion(SectionBase seccion)
        {
            // Each case calls Actualizar on an object that ProcesarSeccion must already have
            // created for that section number.
            switch (seccion.Number)
            {
                case 1:
                    Datos.Actualizar(seccion);
                    break;
                case 2:
                    StandardAnalogico.Actualizar(seccion);
                    break;
                case 3:
                    TablasNITDVBT.Actualizar(seccion);
                    break;
                case 4:
                    TablasNITDVBC.Actualizar(seccion);
                    break;
                case 5:
                    EqOL.Actualizar(seccion);
                    break;
                case 6:
                    Alarmas.Actualizar(seccion);
                    break;
            }
        }
        private void Datos_ChannelCheckChangedEvent()
        {
            // The null-conditional call makes a change with no subscribers a no-op.
            ChannelCheckChangedEvent?.Invoke();
        }

        public static HeadendConfiguration Parse(ByteStreamReader stream2Parse)
        {
            SectionBase seccion = null;
            try
            {
                HeadendConfiguration config = new HeadendConfiguration();
                // The loop ends only on a line equal to "</c>"; any line other than "<s>" is
                // logged and skipped, and a null section from ReadSection is not stored.
                for (string linea = stream2Parse.ReadLine(); linea != "</c>"; linea = stream2Parse.ReadLine())
                {
                    switch (linea)
                    {
                        case "<s>":
                            seccion = SectionBase.ReadSection(stream2Parse);
                            if (seccion != null) config.listaSecciones.Add(seccion);
                            break;
                        default:
                            Debug.WriteLine("Tipo de parametro desconocido... " + linea + " en ParseCabecera");
                            Debug.WriteLine("Se esperaba algo como <s>");
                            break;
                    }
                }
                return config;
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine("ERROR Procesando la cabebera");
                Debug.WriteLine(ex.Message);
                Debug.WriteLine("ERROR Procesando la cabebera");
                Debug.WriteLine(ex.Message);
                return null;
            }
        }

        public string ToXmlComplete()
        {
            // Lines are separated by "\r" only; each section object appends its own markup in
            // order 1–6, so all six fields must be set before this is called.
            string r = "<c>\r"; //configuración completa
            r += Datos.ToXmlComplete();
            r += StandardAnalogico.ToXmlComplete();
            r += TablasNITDVBT.ToXmlComplete();
            r += TablasNITDVBC.ToXmlComplete();
            r += EqOL.ToXmlComplete();
            r += Alarmas.ToXmlComplete();
            r += "</c>\r";
            return r;
        }
        /// <summary>
        /// Same framing and order as ToXmlComplete, but each section contributes its
        /// ToXMLCompletoValoresActuales form.
        /// </summary>
        public string ToXMLCompletoValoresActuales()
        {
            string r = "<c>\r"; //configuración completa
            r += Datos.ToXMLCompletoValoresActuales();
            r += StandardAnalogico.ToXMLCompletoValoresActuales();
            r += TablasNITDVBT.ToXMLCompletoValoresActuales();
            r += TablasNITDVBC.ToXMLCompletoValoresActuales();
            r += EqOL.ToXMLCompletoValoresActuales();
            r += Alarmas.ToXMLCompletoValoresActuales();
            r += "</c>\r";
            return r;
        }

        public byte[] ToXmlCompleteBytes()
        {
            // UTF-8 encoding of the complete XML text, ready to be sent as bytes.
            return System.Text.Encoding.UTF8.GetBytes(ToXmlComplete());
        }

        public byte[] ToXMLCompletoValoresActualesBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXMLCompletoValoresActuales());
        }
    }
}
