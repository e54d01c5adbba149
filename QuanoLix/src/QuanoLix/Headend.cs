/*
 * Holds a headend's configuration and the list of module descriptions read from a line-based byte
 * stream, and merges updated module data into the stored modules. LoadData rebuilds the list by
 * reading marker lines and handing the reader to the configuration or module parser. UpdateModule
 * finds the stored module with the same frame and position through GetModuleBase and merges each
 * incoming section into it. LoadData must therefore have filled BaseModules before a module can be
 * looked up or updated.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuanoLix
{
    public class Headend
    {
        #region -------------> Properties <-------------
        /// <summary>
        /// Configuration of the headend
        /// </summary>
        public HeadendConfiguration Configuration {get; set;}

        /// <summary>
        /// Filled by LoadData, searched by GetModuleBase and changed in place by UpdateModule.
        /// </summary>
        public List<ModuleBase> BaseModules { get; set; }
        #endregion

        /// <summary>
        /// Headend constructor
        /// </summary>
        public Headend()
        {
            BaseModules = new List<ModuleBase>();
        }

        /// <summary>
        /// Clears the list first, so each call replaces earlier modules. Configuration is replaced
        /// only when a "&lt;c&gt;" line appears; otherwise it keeps its previous value. A null
        /// stream leaves the list empty.
        /// </summary>
        public void LoadData(Classes.ByteStreamReader stream)
        {
            BaseModules.Clear();
            try
            {
                if (stream != null)
                {
                    // Each parser reads the lines that follow its marker from the same reader, so
                    // the loop goes on from wherever that parser stopped.
                    while (stream.EndOfStream == false)
                    {
                        ModuleBase newModule;
                        string line = stream.ReadLine();

                        switch (line)
                        {
                            case "<c>":
                                Configuration = HeadendConfiguration.Parse(stream);
                                break;

                            case "<m>":
                                // A null result from the parser is dropped.
                                newModule = ModuleBase.Parse(stream, true);
                                // Add the new module to the Module List
                                if (newModule != null)
                                {
                                    BaseModules.Add(newModule);
                                }
                                break;

                            default:
                                // Blank lines are skipped silently. Any other unknown line is
                                // written to debug output, and reading goes on.
                                if (!string.IsNullOrEmpty(line))
                                {
                                    System.Diagnostics.Debug.WriteLine("Error procesando el stream... " + line + " en ProccessStream");
                                    System.Diagnostics.Debug.WriteLine("Se esperaba algo como <c>, <m>,...");
                                }
                                break;
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                // An exception ends reading, but modules added before it stay in the list.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Section 1 of the incoming module is never merged. A section that the stored module lacks
        /// is added whole; for an existing section, each incoming parameter goes through
        /// AddOrUpdateParameter.
        /// </summary>
        public void UpdateModule(ModuleBase newBaseModule)
        {
            // Throws if no stored module has this frame and position, because GetModuleBase uses
            // First.
            ModuleBase oldModuleBase = GetModuleBase(newBaseModule.Cfg.FrameNumber, newBaseModule.Cfg.PositionNumber);

            foreach (SectionBase section in newBaseModule.Sections)
            {
                if (section.Number == 1)
                    continue;

                SectionBase oldSection = oldModuleBase.GetSection(section.Number);

                if (oldSection == null)
                {
                    oldModuleBase.Sections.Add(section);
                }
                else
                {
                    // Get the parameters of the section
                    foreach (var parameter in section.Parameters)
                    {
                        oldSection.AddOrUpdateParameter(parameter);
                    }

                    // No estoy seguro por qué hay que actualizar el 
                    // parameterGroupOptions de los parámetros
                    if (section.Number == 21)
                    {
                        // For section 21 only, parameters 4 and 16 have their
                        // ParameterGroupOptions reset to an empty list, and the new parameter is
                        // then passed to AddOrUpdateParameter again. Each reset happens only when
                        // the old section has that parameter.
                        var channelList_old = oldSection.GetParameter(4);
                        var inputV8_new = section.GetParameter(4);
                        if (channelList_old != null)
                        {
                            channelList_old.ParameterGroupOptions = new List<List<Parameter>>();
                            oldSection.AddOrUpdateParameter(inputV8_new);
                        }

                        var selectIput_old = oldSection.GetParameter(16);
                        var selectInput_new = section.GetParameter(16);

                        if (selectIput_old != null)
                        {
                            selectIput_old.ParameterGroupOptions = new List<List<Parameter>>();
                            oldSection.AddOrUpdateParameter(selectInput_new);
                        }
                    }
                }
            }
        }

        public ModuleBase GetModuleBase(int frame, int position)
        {
            // First throws InvalidOperationException when nothing matches. If two modules share a
            // frame and position, the one loaded first is returned.
            return (from module in BaseModules where module.Cfg.FrameNumber==frame && module.Cfg.PositionNumber==position select module).First();
        }
    }
}
