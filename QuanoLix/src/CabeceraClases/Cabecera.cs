/*
 * Holds a headend's configuration and its list of modules, fills both from a line-based stream,
 * and merges updated modules into the stored ones. LoadData reads marker lines and hands the same
 * stream to HeadendConfiguration.Parse or ModuleBase.Parse, which read the lines after each
 * marker. ActualizarEquipo finds the stored module by frame and position through ObtenerEquipo and
 * merges sections and parameters into it, so LoadData must have filled ListaEquipos first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{
    public class Cabecera
    {
        public HeadendConfiguration ConfiguracionCabecera;

        /// <summary>
        /// Modules in stream order; ObtenerEquipo searches this list by FrameNumber and
        /// PositionNumber.
        /// </summary>
        public List<ModuleBase> ListaEquipos;

        public Cabecera()
        {
            ListaEquipos = new List<ModuleBase>();
        }

        /// <summary>
        /// Clears the module list but leaves ConfiguracionCabecera as it was, so a stream with no
        /// &lt;c&gt; line keeps the previous configuration; a null stream leaves the list empty.
        /// </summary>
        public void LoadData(ByteStreamReader stream)
        {
            ListaEquipos.Clear();

            try
            {
                if (stream != null)
                {
                    while (!stream.EndOfStream)
                    {
                        string line = stream.ReadLine();
                        // Each marker line picks a parser that reads on from the same stream;
                        // whatever line the parser leaves next is read here as the next marker.
                        switch (line)
                        {
                            case "<c>":
                                ConfiguracionCabecera = HeadendConfiguration.Parse(stream);
                                break;
                            case "<m>":
                                ModuleBase modulo = ModuleBase.Parse(stream, true);
                                // A module for which Parse returns null is skipped.
                                if (modulo != null)
                                {
                                    ListaEquipos.Add(modulo);
                                }
                               
                                break;
                            default:
                                // Blank lines are ignored; any other unknown line is only logged
                                // and reading goes on.
                                if (!string.IsNullOrEmpty(line))
                                {
                                    Debug.WriteLine("Error procesando el stream... " + line + " en ProccessStream");
                                    Debug.WriteLine("Se esperaba algo como <c>, <m>,...");
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends loading, and the modules added before it stay in
                // ListaEquipos.
                Debug.WriteLine(ex.Message);
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Merges equipoNuevo into the stored module at the same frame and position: sections the
        /// stored module lacks are added whole, and known sections get each parameter added or
        /// updated. ObtenerEquipo throws when no stored module matches.
        /// </summary>
        public void ActualizarEquipo(ModuleBase equipoNuevo)
        {
            ModuleBase equipoAntiguo = ObtenerEquipo(equipoNuevo.Cfg.FrameNumber, equipoNuevo.Cfg.PositionNumber);
            foreach (SectionBase seccion in equipoNuevo.Sections)
            {
                if (seccion.Number == 1)
                {
                    //nunca se hace nada con la sección 001
                }
                else
                {
                    SectionBase seccionAntigua = equipoAntiguo.GetSection(seccion.Number);
                    if (seccionAntigua == null)
                    {
                        equipoAntiguo.Sections.Add(seccion);
                    }
                    else
                    {
                        foreach (Parameter parameter in seccion.Parameters)
                        {
                            seccionAntigua.AddOrUpdateParameter(parameter);
                            //Caso especial de la sección 21: se vacían las opciones del parámetro 4 y se vuelve a añadir el nuevo
                            if (seccion.Number == 21)
                            {
                                // This runs once for every parameter of section 21, not just for
                                // parameter 4; both sections must hold parameter 4, otherwise
                                // nothing is reset.
                                Parameter parameterAntiguo = seccionAntigua.GetParameter(4);
                                Parameter parameterNuevo = seccion.GetParameter(4);
                                if (parameterAntiguo != null && parameterNuevo != null)
                                {
                                    parameterAntiguo.ParameterGroupOptions = new List<List<Parameter>>();
                                    seccionAntigua.AddOrUpdateParameter(parameterNuevo);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First throws InvalidOperationException when no module has this frame and position; with
        /// duplicates the earliest one in the list is returned.
        /// </summary>
        public ModuleBase ObtenerEquipo(int bastidor, int posicion)
        {
            return ListaEquipos.Where(e => e.Cfg.FrameNumber == bastidor && e.Cfg.PositionNumber == posicion).First();
        }
    }
}
