/*
 * Turns a line-oriented stream read through a ByteStreamReader into a ModuleBase. Parse can first
 * have LoadConfiguration read the configuration section (section 0) into Cfg. It then collects the
 * sections returned by SectionBase.ReadSection until it reaches a "</m>" line or the end of the
 * stream. Before returning, it sorts each section's parameters, the option lists of
 * parameter-group parameters and the section list itself by number, so later readers see ascending
 * order. The static helpers map the module name read from the stream to a ModuleTypes value and
 * sort types into twin, S18/S19/S21, S25 and common-interface groups.
 */
#region Namespace

using System;
using System.Collections.Generic;

#endregion

namespace QuanoLix
{
    /// <summary>
    /// Holds one parsed module: its configuration in Cfg and its sections in Sections. The
    /// constructor is private, so Parse and Clone inside this class are the only ways to obtain an
    /// instance.
    /// </summary>
    public class ModuleBase
    {
		#region Miembros

		// Variables miembros
		public ModuleCfg Cfg;

		// Lista de las secciones recibidas
        public List<SectionBase> Sections = new List<SectionBase>();

		#endregion

		#region Constructors

		private ModuleBase()
        {
        }

		#endregion

		#region Methods

		#region Static methods

		// Parsea los datos recibidos 
		public static ModuleBase Parse(Classes.ByteStreamReader stream2Parse, bool readSection0)
        {
            // Any exception raised while reading is caught below, including the one
            // LoadConfiguration throws for a non-numeric section number. Callers therefore get
            // null instead of an exception and must check for it.
            try
            {
                ModuleBase equipo = new ModuleBase();

                // When readSection0 is false, Cfg is not filled from the stream and keeps whatever
                // value the new instance starts with.
                if (readSection0)
                {
                    LoadConfiguration(stream2Parse, equipo);
                }

                if (!stream2Parse.EndOfStream)
                {
                    SectionBase seccion;
                    // This line is only compared against "</m>". With readSection0 false it is
                    // thrown away and the next line is used instead, so one extra line is skipped
                    // before the section loop.
                    string msg = stream2Parse.ReadLine();

                    if (!readSection0)
                        msg = stream2Parse.ReadLine();

                    // If the first line checked is already "</m>", no section is read and the
                    // module ends up with an empty Sections list.
                    while (msg != "</m>")      //close table 
                    {
                        // Sections for which ReadSection returns null are dropped, so Sections can
                        // hold fewer entries than the stream contained.
                        seccion = SectionBase.ReadSection(stream2Parse);

                        if (seccion != null)
                            equipo.Sections.Add(seccion);

                        msg = stream2Parse.ReadLine();
                        // A "</m>@" line is treated exactly like "</m>", so either form ends the
                        // loop at the next check.
                        if (msg == "</m>@")
                            msg = "</m>";

                        // Final del fichero hemos salido.
                        if (stream2Parse.EndOfStream)
                        {
                            // Leaving here at end of stream, even without a closing "</m>", keeps
                            // the sections read so far, and the sorting below still runs on them.
                            break;
                        }
                    }
                }

                // Update module values
                foreach (SectionBase seccion in equipo.Sections)
                {
                    // Ordena por numero de parametro
                    seccion.Parameters.Sort(SortParametersByNumber);

                    // Para las secciones PG, ordenar los parametros
                    foreach (Parameter p in seccion.Parameters)
                    {
                        // Each option list of a parameter-group parameter is sorted by its own
                        // parameter numbers, in the same way as the section's top-level list.
                        if (p.ValueType == ValueTypes.ParameterGroup)
                        {
                            foreach (List<Parameter> l in p.ParameterGroupOptions)
                                l.Sort(SortParametersByNumber);
                        }
                    }
                }

                // Ordena por numero de seccion
                equipo.Sections.Sort(SortSectionsByNumber);

                // The returned module has its sections in ascending Number order, so GetSection
                // finds the first of any duplicate numbers in that order.
                return equipo;
            }
            catch (Exception e)
            {
                // The exception is only written to the debug output; the message text is not
                // passed back to the caller.
                System.Diagnostics.Debug.WriteLine("Excepcion parseando el equipo.");
                System.Diagnostics.Debug.WriteLine(e.Message);
                return null;
            }
        }

		// Funciones de sorting de parametros y secciones,modulos
		private static int SortParametersByNumber(Parameter p1, Parameter p2)
		{
		    // List.Sort is not stable, so two parameters with the same Number may come out in
		    // either order; the same holds for sections with equal numbers.
		    return p1.Number.CompareTo(p2.Number);
		}
		private static int SortSectionsByNumber(SectionBase s1, SectionBase s2)
		{
		    // Sections are ordered by Number ascending, e.g. sections numbered 5, 1 and 3 end up
		    // as 1, 3, 5.
		    return s1.Number.CompareTo(s2.Number);
		}

        // Carga los datos del modulo.
		private static void LoadConfiguration(Classes.ByteStreamReader stream2Parse, ModuleBase equipo)
		{
		    // Reads, in order, "<s>", the section number, the section name, and then a line that
		    // selects the layout. If the first line is not "<s>" or the number is not 0, the lines
		    // already read are consumed and Cfg is left unchanged.
		    if (!stream2Parse.EndOfStream)
		    {
		        string msg = stream2Parse.ReadLine();

		        if (msg == "<s>") //open table <s>
		        {
		            // Lee el numero de seccion (debe ser 0)
		            if (!stream2Parse.EndOfStream)
		            {
		                msg = stream2Parse.ReadLine();

		                int section;

		                // A section number that is not an integer throws, and Parse turns that
		                // into a null result.
		                if (!Int32.TryParse(msg, out section))
		                    throw new Exception("Parameter de CFG de ModuleBase invalido");

		                // Lee el nombre de la seccion
		                if (!stream2Parse.EndOfStream)
		                {
		                    string sectionName = stream2Parse.ReadLine();
		                    
                            // The section name is read to advance the stream but is not stored.
                            // Only section 0 goes on to fill Cfg.
                            if (section == 0)
		                    {
                                if (!stream2Parse.EndOfStream)
                                {
                                    // line2 is consumed in both branches. When it lacks "ADDRESS:"
                                    // it is discarded, and the next line is taken as the module
                                    // name.
                                    string line2 = stream2Parse.ReadLine();

                                    // Datos de position y frame para modulos de interconexion 
                                    if (line2.Contains("ADDRESS:"))
                                    {
                                        if (!stream2Parse.EndOfStream)
                                        {
                                            // In the address layout, four lines follow line2
                                            // before the versions: two lines that are read and
                                            // discarded, then the UCF keys line, then the module
                                            // name.
                                            string firstRegister = stream2Parse.ReadLine();

                                            // Firm VersionComment
                                            firstRegister = stream2Parse.ReadLine();

                                            // Ucf keys
                                            string line1 = stream2Parse.ReadLine();

                                            // Module name
                                            firstRegister = stream2Parse.ReadLine();
                                            ModuleTypes type = GetModuleType(firstRegister);

                                            string hwVersion = null;
                                            string fw1Version = null;
                                            string fw2Version = null;
                                            string fw3Version = null;
                                            string fw4Version = null;
                                            
                                            // HwVersion and Fw1Version are read if lines remain,
                                            // while Fw2 to Fw4 are taken one at a time until a
                                            // "</s>" line appears. Example: "1.0", "2.0", "</s>"
                                            // gives HwVersion "1.0", Fw1Version "2.0" and null for
                                            // Fw2 to Fw4. When all four firmware lines are
                                            // present, the line after Fw4 is also read.
                                            if (!stream2Parse.EndOfStream)
                                            {
                                                hwVersion = stream2Parse.ReadLine();

                                                if (!stream2Parse.EndOfStream)
                                                {
                                                    fw1Version = stream2Parse.ReadLine();

                                                    if (!stream2Parse.EndOfStream)
                                                    {
                                                        msg = stream2Parse.ReadLine();

                                                        if (msg != "</s>")
                                                        {
                                                            fw2Version = msg;
                                                           
                                                            msg = stream2Parse.ReadLine();

                                                            if (msg != "</s>")
                                                            {
                                                                fw3Version = msg;
                                                                
                                                                msg = stream2Parse.ReadLine();

                                                                if (msg != "</s>")
                                                                {
                                                                    fw4Version = msg;

                                                                    msg = stream2Parse.ReadLine();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // En este punto, el fichero solo contiene los datos de map de position y frame
                                            if (line2.Contains("ADDRESS:"))
                                            {
                                                // Remove ADDRESS:
                                                line2 = line2.Remove(0, 9);
                                                // Nine characters are removed, the marker plus one
                                                // more, and the rest is split as frame.position.
                                                // Example: "ADDRESS: 3.12" becomes "3.12", giving
                                                // FrameNumber 3 and PositionNumber 12. Text that is
                                                // not a number from 0 to 255, or a missing dot,
                                                // throws, and Parse then returns null.
                                                string[] addr = line2.Split('.');
                                                equipo.Cfg.PositionNumber = Convert.ToByte(addr[1]);
                                                equipo.Cfg.FrameNumber = Convert.ToByte(addr[0]);
                                            }

                                            // Ten characters are skipped, the marker plus one
                                            // more: "UCF KEYS: ABC" yields "ABC". A line without
                                            // the marker stores "NO".
                                            if (line1.Contains("UCF KEYS:"))
                                                equipo.Cfg.UcfKeys = line1.Substring(10);
                                            else
                                                equipo.Cfg.UcfKeys = "NO";

                                            // Cfg is only written after all lines of the section
                                            // have been read, so a read that throws partway leaves
                                            // no partial values here before Parse returns null.
                                            equipo.Cfg.ModuleName = firstRegister;
                                            equipo.Cfg.ModuleType = type;
                                            equipo.Cfg.HwVersion = hwVersion;
                                            equipo.Cfg.Fw1Version = fw1Version;
                                            equipo.Cfg.Fw2Version = fw2Version;
                                            equipo.Cfg.Fw3Version = fw3Version;
                                            equipo.Cfg.Fw4Version = fw4Version;
                                        }
                                    }
                                    else
                                    {

                                        // Module name
                                        string firstRegister = stream2Parse.ReadLine();
                                        // In the plain layout the module name directly follows
                                        // line2. The version reading below matches the address
                                        // layout, but PositionNumber, FrameNumber and UcfKeys are
                                        // not assigned.
                                        ModuleTypes type = GetModuleType(firstRegister);

                                        string hwVersion = null;
                                        string fw1Version = null;
                                        string fw2Version = null;
                                        string fw3Version = null;
                                        string fw4Version = null;

                                        if (!stream2Parse.EndOfStream)
                                        {
                                            hwVersion = stream2Parse.ReadLine();

                                            if (!stream2Parse.EndOfStream)
                                            {
                                                fw1Version = stream2Parse.ReadLine();

                                                if (!stream2Parse.EndOfStream)
                                                {
                                                    msg = stream2Parse.ReadLine();

                                                    if (msg != "</s>")
                                                    {
                                                        fw2Version = msg;

                                                        msg = stream2Parse.ReadLine();

                                                        if (msg != "</s>")
                                                        {
                                                            fw3Version = msg;

                                                            msg = stream2Parse.ReadLine();

                                                            if (msg != "</s>")
                                                            {
                                                                fw4Version = msg;

                                                                msg = stream2Parse.ReadLine();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        equipo.Cfg.ModuleName = firstRegister;
                                        equipo.Cfg.ModuleType = type;
                                        equipo.Cfg.HwVersion = hwVersion;
                                        equipo.Cfg.Fw1Version = fw1Version;
                                        equipo.Cfg.Fw2Version = fw2Version;
                                        equipo.Cfg.Fw3Version = fw3Version;
                                        equipo.Cfg.Fw4Version = fw4Version;
                                    }
                                }
		                    }
		                }
		            }
		        }
		    }
		}

		// Devuelve el tipo de módulo según su nombre
		public static ModuleTypes GetModuleType(string moduleName)
		{
            // Matching is exact and case-sensitive, so "sm 8000" or a name with extra spaces maps
            // to Unknown. A null name also falls through to default.
            switch (moduleName)
            {
                case "ACM 8000":
                    return ModuleTypes.Acm8000;

                case "CIF 8000":
		            return ModuleTypes.Cif8000;

                case "CIF-TWIN 8000":
                    return ModuleTypes.CifTwin8000;
                
                case "DMT 8000":
		            return ModuleTypes.Dmt8000;

                case "ECU 8000":
                    return ModuleTypes.Ecu8000;

                case "FRANSAT 8000":
		            return ModuleTypes.Fransat8000;

                case "FRANSAT-D 8000":
		            return ModuleTypes.FransatD8000;

                case "ISO-TWIN 8000":
		            return ModuleTypes.IsoTwin8000;

                case "LPU 8000":
		            return ModuleTypes.Lpu8000;

                case "LPU-ETH 8000":
		            return ModuleTypes.LpuEth8000;

                case "MCU 8000":
		            return ModuleTypes.Mcu8000;

                case "MCU-ETH 8000":
		            return ModuleTypes.McuEth8000;

                case "SAC-EqOL 8000":
		            return ModuleTypes.SacEqOl8000;

                case "SCT 8000":
		            return ModuleTypes.Sct8000;

                case "SCT-CI 8000":
		            return ModuleTypes.SctCi8000;

                case "SCT-NIT 8000":
		            return ModuleTypes.SctNit8000;

                case "SCT-TWIN 8000":
		            return ModuleTypes.SctTwin8000;

                case "SCT-TWIN-CI 8000":
		            return ModuleTypes.SctTwinCi8000;

                case "SDM 8000":
		            return ModuleTypes.Sdm8000;

                case "SDM-CI 8000":
		            return ModuleTypes.SdmCi8000;

                case "SDM-MG 8000":
		            return ModuleTypes.SdmMg8000;

                case "SHA-EqOL 8000":
		            return ModuleTypes.ShaEqOl8000;

                case "SM 8000":
                    return ModuleTypes.Sm8000;

                case "SM-SG 8000":
		            return ModuleTypes.SmSg8000;

                case "SM-SG-ST 8000":
		            return ModuleTypes.SmSgSt8000;

                case "SM-SG-W 8000":
		            return ModuleTypes.SmSgW8000;

                case "SM-ST 8000":
		            return ModuleTypes.SmSt8000;

                case "SM-TWIN 8000":
		            return ModuleTypes.SmTwin8000;

                case "SM-TWIN-ST 8000":
		            return ModuleTypes.SmTwinSt8000;

                case "SM-TWIN-W 8000":
		            return ModuleTypes.SmTwinW8000;

                case "STT 8000":
		            return ModuleTypes.Stt8000;

                case "STT-CI 8000":
		            return ModuleTypes.SttCi8000;

                case "STT-TWIN 8000":
		            return ModuleTypes.SttTwin8000;

                case "STT-TWIN-CI 8000":
		            return ModuleTypes.SttTwinCi8000;

                case "STT-TWIN-MS 8000":
		            return ModuleTypes.SttTwinMs8000;

                case "TCT 8000":
		            return ModuleTypes.Tct8000;

                case "TCT-CI 8000":
		            return ModuleTypes.TctCi8000;

                case "TDM 8000":
		            return ModuleTypes.Tdm8000;

                case "TDM-CI 8000":
		            return ModuleTypes.TdmCi8000;

                case "TTT 8000":
		            return ModuleTypes.Ttt8000;

                case "TTT-CI 8000":
		            return ModuleTypes.TttCi8000;

                case "TTT-TWIN 8000":
		            return ModuleTypes.TttTwin8000;

                case "TTT-TWIN-CI 8000":
		            return ModuleTypes.TttTwinCi8000;

                default:
                    return ModuleTypes.Unknown;
            }
        }
        // Define un true or false dependiendo de si el módulo es gemelo o no
        public static bool IsTwinModule(ModuleBase module)
        {
            // Uses the type already stored in Cfg by LoadConfiguration or Clone, not the name.
            return IsTwinModule(module.Cfg.ModuleType);
        }

        // Define un true or false dependiendo de si el módulo es gemelo o no
        public static bool IsTwinModule(string name)
        {
            // A name not listed in GetModuleType maps to Unknown, which gives false.
            return IsTwinModule(GetModuleType(name));
        }

        // Define un true or false dependiendo de si el módulo es gemelo o no
        public static bool IsTwinModule(ModuleTypes type)
        {
            // FransatD8000 is counted as twin even though its name has no "TWIN"; every type not
            // listed, including Unknown, returns false.
            switch (type)
            {
                case ModuleTypes.CifTwin8000:
                case ModuleTypes.FransatD8000:
                case ModuleTypes.IsoTwin8000:
                case ModuleTypes.SmTwin8000:
                case ModuleTypes.SmTwinSt8000:
                case ModuleTypes.SmTwinW8000:
                case ModuleTypes.SctTwin8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.SttTwinMs8000:
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.TttTwinCi8000:
                    return true;
            }

            return false;
        }

        // Devuelve un true o false definiendo que el módulo gemelo gemela con limite de velocidad y maximo par de emergencia S18 S19 y S21
        public static bool IsTwinModuleWithS18OrS19AndS21(ModuleTypes type)
        {
            // Includes TctTwin8000 and TctTwinCi8000, which GetModuleType never returns for any
            // name, so they only apply when the type value comes from elsewhere.
            switch (type)
            {
                case ModuleTypes.FransatD8000:
                case ModuleTypes.SctTwin8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.SttTwinMs8000:
                case ModuleTypes.TctTwin8000:
                case ModuleTypes.TctTwinCi8000:
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.TttTwinCi8000:
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true for FransatD8000 and the three twin CI types. Every other type, including
        /// Unknown, returns false.
        /// </summary>
        public static bool IsTwinModuleWithS25(ModuleTypes type)
        {
            switch (type)
            {
                case ModuleTypes.FransatD8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.TttTwinCi8000:
                    return true;
            }

            return false;
        }
        // Define un true or false dependiendo de si el módulo es de interfaz comun o no
        public static bool HasCommonInterface(ModuleTypes type)
        {
            // Both Fransat types count as common interface even though their names have no "CI";
            // the rest of the list is the CI variants.
            switch (type)
            {
				case ModuleTypes.Fransat8000:
				case ModuleTypes.FransatD8000:
				case ModuleTypes.SctCi8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttCi8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.TctCi8000:
                case ModuleTypes.TttCi8000:
                case ModuleTypes.TttTwinCi8000:
                    return true;
            }

            return false;
        }

        // Devuelve la seccion con ese indice
        public SectionBase GetSection(int number)
        {
            // Linear search in list order, returning the first section whose Number matches. Null
            // means no section has that number.
            foreach (SectionBase s in Sections)
            {
                if (s.Number == number)
                    return s;
            }

            return null;
        }
		// Clona el módulo
        public ModuleBase Clone()
        {
            // Cfg values are copied field by field, and the clone gets its own Sections list.
            ModuleBase newModule = new ModuleBase();

            // Actualiza los datos de configuración
            newModule.Cfg.ModuleName = Cfg.ModuleName;
            newModule.Cfg.PositionNumber = Cfg.PositionNumber;
            newModule.Cfg.FrameNumber = Cfg.FrameNumber;
            newModule.Cfg.ModuleType = Cfg.ModuleType;
            newModule.Cfg.UcfKeys = Cfg.UcfKeys;
            newModule.Cfg.Fw1Version = Cfg.Fw1Version;
            newModule.Cfg.Fw2Version = Cfg.Fw2Version;
            newModule.Cfg.Fw3Version = Cfg.Fw3Version;
            newModule.Cfg.Fw4Version = Cfg.Fw4Version;
            newModule.Cfg.HwVersion = Cfg.HwVersion;

            // Copia la lista de secciones
            newModule.Sections = new List<SectionBase>();

            // The clone's list is a separate List instance, so adding or removing sections on one
            // module does not change the other's list.
            foreach (SectionBase section in Sections)
            {
                newModule.Sections.Add(section);
            }

            return newModule;
        }
		#endregion
		#endregion
	}
}
