/*
 * Holds a module's section 21 (output services) and turns it back into protocol text. Parse reads
 * the section's parameters into live fields and a parallel set of Copy fields, including up to two
 * service lists of ProgramStruct and shared LCN, HD and ID Editable limits. Callers edit the live
 * fields. ToXml and ToXmlBytes then compare live values with Copy values, write only what differs,
 * and move the Copy values forward, so a second call finds nothing new. The AllCurrentValues and
 * Complete writers produce full snapshots without touching Copy fields, and serviceNameToXMLBytes
 * chooses a character encoding from a name's leading code.
 */
using QuanoLix.Classes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace QuanoLix.Sections
{
    /// <summary>
    /// One instance stands for one module's section 21. The static Parse builds it from a
    /// ModuleBase. The UpdateValues and SetProgramValues methods take values from another instance,
    /// and the To*Xml and To*XmlBytes writers consume it. The instance keeps no reference to the
    /// module it came from, so the module type has to be passed again to every writer.
    /// </summary>
    public class S21OutputServices
    {
        #region Variables
        /// <summary>
        /// Display order of this tab. This class does not use it.
        /// </summary>
        public int OrdenVisualizacionPestaña = 0;
        //Limites de LCN global
        public int LcnMin = 0;
        /// <summary>
        /// The max and increment values also act as a "not yet captured" marker. Parse stores
        /// list-entry limits only while both are 0, and the byte writers skip LCN when either one
        /// is 0 or less. Leaving both at 0 therefore means that no LCN range is known yet.
        /// </summary>
        public int LcnMax = 0;
        public int LcnInc = 0;
        //Limites de HD global
        public int HdMin = 0;
        /// <summary>
        /// HD limits follow the same capture rule in Parse as LCN. The byte writers never check
        /// them, however, and HD is written for Fransat8000 whatever these values are.
        /// </summary>
        public int HdMax = 0;
        public int HdInc = 0;
        //Limites de ID Editable global
        public int IdEditableMin = 0;
        /// <summary>
        /// Other members use these two names as they stand, so a rename must cover every reference.
        /// The byte writers gate ID Editable output on both being above zero.
        /// </summary>
        public int IdEditablMax = 0;
        public int IdEditablInc = 0;
        /// <summary>
        /// This becomes true after the first Active Output options have fixed the language of the
        /// strings below.
        /// </summary>
        private bool ActiveStringsDefined = false;
        /// <summary>
        /// These constants are the option texts that the module offers for the Active Output
        /// sub-parameter. DefineActiveStrings compares only the first option with ActiveOutput1En
        /// to choose the language. The English and French NO values are the same text.
        /// </summary>
        public const string ActiveOutput1En = "YES 1";
        public const string ActiveOutput2En = "YES 2";
        public const string ActiveOutputAllEn = "YES ALL";
        public const string ActiveNoEn = "NO";
        public const string ActiveOutput1Fr = "SORTIE 1";
        public const string ActiveOutput2Fr = "SORTIE 2";
        public const string ActiveOutputAllFr = "SORTIE TOUT";
        public const string ActiveNoFr = "NO";
        /// <summary>
        /// These are the strings that are compared with ActiveOutput. They start as English and can
        /// switch to French during Parse.
        /// </summary>
        public string ActiveOutput1 = ActiveOutput1En;
        public string ActiveOutput2 = ActiveOutput2En;
        public string ActiveOutputAll = ActiveOutputAllEn;
        public string ActiveNo = ActiveNoEn;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public S21OutputServices()
        {
            // Each list starts as its own empty List. Live and Copy are therefore separate objects
            // until a writer or UpdateValues assigns one property to the other. Every flag and
            // text starts with the same value as its Copy, so a freshly built object reports no
            // pending change.
            ReadServices = false;
            ActivateAll = false;
            ClearAll = false;
            ListOfServices = new List<ProgramStruct>();
            PassThrough = false;
            OutputMuxBw = "";
            ListOfServices2 = new List<ProgramStruct>();
            OutputMuxBw2 = "";

            ReadServicesCopy = false;
            ActivateAllCopy = false;
            ClearAllCopy = false;
            ListOfServicesCopy = new List<ProgramStruct>();
            PassThroughCopy = false;
            OutputMuxBwCopy = "";
            ListOfServices2Copy = new List<ProgramStruct>();
            OutputMuxBw2Copy = "";

            // The selection indexes start at 0, not -1. Parse overwrites them from
            // SelectedAlternative only when parameter 4 or 16 is present. Without those parameters
            // they stay 0.
            ServicioSeleccionado = 0;
            ServicioSeleccionado2 = 0;
        }

        /// <summary>
        /// These are the live values that the user interface edits. In the change-only writers,
        /// Read Services is sent with its own value, while Clear All and Activate All always go out
        /// as a pressed button (true).
        /// </summary>
        public bool ReadServices { get; set; }
        public bool ActivateAll { get; set; }
        public bool ClearAll { get; set; }
        /// <summary>
        /// The entries are structs. To change a program, a caller must write a modified copy back
        /// into the list, for example list[i] = changed. Assigning to a field of an element read
        /// through foreach or the indexer changes only a copy.
        /// </summary>
        public List<ProgramStruct> ListOfServices { get; set; }
        public bool PassThrough { get; set; }
        /// <summary>
        /// Output Mux BW is written only by ToXmlComplete and ToXmlCompleteBytes, as an output-only
        /// (O) parameter. The change-only and AllCurrentValues writers never send it.
        /// </summary>
        public string OutputMuxBw { get; set; }
        /// <summary>
        /// Parameter 16 fills this list in Parse. Writers emit it only when
        /// ModuleBase.IsTwinModuleWithS18OrS19AndS21 accepts the module type.
        /// </summary>
        public List<ProgramStruct> ListOfServices2 { get; set; }
        public string OutputMuxBw2 { get; set; }

        /// <summary>
        /// The Copy fields hold the last values parsed or sent. Change detection compares live
        /// values with them, and the To*Xml methods update them after sending.
        /// </summary>
        public bool ReadServicesCopy { get; set; }
        public bool ActivateAllCopy { get; set; }
        public bool ClearAllCopy { get; set; }
        /// <summary>
        /// Programs in this list are matched to live entries by ProgramNumber. After a program list
        /// is sent, this property refers to the same List object as ListOfServices.
        /// </summary>
        public List<ProgramStruct> ListOfServicesCopy { get; set; }
        public bool PassThroughCopy { get; set; }
        public string OutputMuxBwCopy { get; set; }
        public List<ProgramStruct> ListOfServices2Copy { get; set; }
        public string OutputMuxBw2Copy { get; set; }

        /// <summary>
        /// This stores SelectedAlternative from the list parameter. -1 means no service is
        /// selected.
        /// </summary>
        public int ServicioSeleccionado { get; set; }
        /// <summary>
        /// This holds the SelectedAlternative of parameter 16, with the same -1 meaning as
        /// ServicioSeleccionado. It decides whether entries of the second list are kept or used
        /// only for limits.
        /// </summary>
        public int ServicioSeleccionado2 { get; set; }

        #region Parse
        /// <summary>
        /// Parse de seccion 21 del modulo
        /// </summary>
        public static S21OutputServices Parse(ModuleBase module)
        {
            // A fresh object is used, so every value that Parse writes to a live field is also
            // written to its Copy. Parsing therefore leaves no pending change for ToXml to send.
            S21OutputServices s21 = new S21OutputServices();
            bool hayServicioSeleccionado1 = false;
            bool hayServicioSeleccionado2 = false;
            for (int nSeccion = 0; nSeccion < module.Sections.Count; nSeccion++)// Busca la seccion del programa
            {
                // Sections are scanned in order. A module with no section numbered 21 falls
                // through to the null return, so callers must check the result before using it.
                if (module.Sections[nSeccion].Number == 21)
                {
                    SectionBase section = module.Sections[nSeccion];
                    // These flags record whether the two list parameters (4 and 16) exist before
                    // any parameter is parsed.
                    hayServicioSeleccionado1 = section.Parameters.Where(p => p.Number == 4).ToList().Count > 0;
                    // Count > 0 is true for one or more parameters with that number. Several
                    // parameters numbered 16 all count as a single presence.
                    hayServicioSeleccionado2 = section.Parameters.Where(p => p.Number == 16).ToList().Count > 0;

                    #region <Parsear todos los parametros>
                    // Parameters are handled in section order. A limits parameter (97 to 99)
                    // placed before the list writes nonzero limits first. The list entries then no
                    // longer capture limits, because the max/inc guard in their cases is already
                    // closed.
                    for (int nParametro = 0; nParametro < module.Sections[nSeccion].Parameters.Count; nParametro++)
                    {
                        // Each parameter is parsed before the limits check that follows. This way
                        // the global LCN/HD/ID limits have already been captured from the list
                        // entries when NewLimitsParam copies them.
                        Parse(module.Sections[nSeccion].Parameters[nParametro], ref s21);

                        //Si es el parÃ¡metro 04 o el parÃ¡metro 16
                        if (module.Sections[nSeccion].Parameters[nParametro].Number == 4 || module.Sections[nSeccion].Parameters[nParametro].Number == 16)
                        {
                            //Comprobar si hay parÃ¡metros con valores lÃ­mite y añadirlos en caso de que no se hayan aplicado ya
                            bool limitesLCNSetted = false;
                            bool limitesHDSetted = false;
                            bool limitesIdEditableSetted = false;
                            // The presence scan covers the whole collection, including limits
                            // parameters appended earlier in this loop. When both 4 and 16 exist,
                            // handling the second one finds the 97 to 99 added for the first and
                            // adds nothing more.
                            foreach (Parameter newPar in module.Sections[nSeccion].Parameters)
                            {
                                if (newPar.Number == 98)
                                    limitesLCNSetted = true;
                                if (newPar.Number == 99)
                                    limitesHDSetted = true;
                                if (newPar.Number == 97)
                                    limitesIdEditableSetted = true;
                            }
                            if (!limitesLCNSetted)
                            {
                                // The new parameter 98 copies the global LCN limits captured so
                                // far. Example: a list entry gave min 1, max 999, inc 1, so
                                // parameter 98 carries 1/999/1 with value 0, and parsing it later
                                // in this loop writes the same numbers back. With no LCN
                                // sub-parameter seen, it carries 0/0/0.
                                Parameter LcnLimitsParam = NewLimitsParam(98, "Limites LCN", s21.LcnMin, s21.LcnMax, s21.LcnInc);
                                // Adding to the section's Parameters grows the collection the
                                // outer loop walks. The outer loop rereads Count, so the new
                                // limits parameters are parsed in this same pass, and their values
                                // overwrite the global limits.
                                module.Sections[nSeccion].Parameters.Add(LcnLimitsParam);
                            }
                            if (!limitesHDSetted)
                            {
                                // HD limits are copied the same way as LCN. If no list entry had
                                // an HD sub-parameter, this adds 99 with 0/0/0, and parsing it
                                // keeps the HD limits at 0.
                                Parameter HdLimitsParam = NewLimitsParam(99, "Limites HD", s21.HdMin, s21.HdMax, s21.HdInc);
                                module.Sections[nSeccion].Parameters.Add(HdLimitsParam);
                            }
                            if (!limitesIdEditableSetted)
                            {
                                // For ID Editable, 0/0/0 matters. When parameter 97 is parsed
                                // later, it leaves IdEditablMax and IdEditablInc at 0, and the
                                // byte writers then drop ID Editable from every group.
                                Parameter IdEditableLimitsParam = NewLimitsParam(97, "Limites ID Editable", s21.IdEditableMin, s21.IdEditablMax, s21.IdEditablInc);
                                module.Sections[nSeccion].Parameters.Add(IdEditableLimitsParam);
                            }

                        }
                    }
                    #endregion

                    #region <ParÃ¡metros que no vienen en XML>
                    // This step runs only for module types that ModuleBase.IsTwinModule accepts.
                    // It runs only when exactly one of parameters 4 and 16 was present before
                    // parsing began.
                    if (section != null && ModuleBase.IsTwinModule(module.Cfg.ModuleType))
                    {
                        // The non-short-circuit & evaluates both bools, which has no side effects
                        // here.
                        if (!hayServicioSeleccionado1 & hayServicioSeleccionado2)
                        {
                            // The limits passed are the global values after the whole parameter
                            // loop, so they already include anything written by parameters 97 to
                            // 99.
                            Parameter servicioSeleccionado = Parameter.GetEmptyParameterGroup(4, "1> List Services",
                                s21.LcnMin, s21.LcnMax, s21.LcnInc,
                                s21.HdMin, s21.HdMax, s21.HdInc,
                                s21.IdEditableMin, s21.IdEditablMax, s21.IdEditablInc);
                        }
                        else if (!hayServicioSeleccionado2 & hayServicioSeleccionado1)
                        {
                            Parameter servicioSeleccionado = Parameter.GetEmptyParameterGroup(16, "2> List Services",
                                s21.LcnMin, s21.LcnMax, s21.LcnInc,
                                s21.HdMin, s21.HdMax, s21.HdInc,
                                s21.IdEditableMin, s21.IdEditablMax, s21.IdEditablInc);
                        }
                    }
                    #endregion

                    // Only the first matching section is parsed, and the method returns at once.
                    return s21;
                }
            }
            return null;// No se ha encontrado la seccion, por eso, return null.
        }

        /// <summary>
        /// Parsea parametros de la seccion
        /// </summary>
        /// <param name="parameter"></param>
        private static void Parse(Parameter parameter, ref S21OutputServices outS)
        {
            // Every known case writes the live field and its Copy together. Parameter numbers
            // without a case are skipped with no message. Unknown sub-parameters inside a list
            // group, by contrast, are logged with Debug.WriteLine.
            switch (parameter.Number)
            {
                // The numbers are not in order: 1 is Read Services, 3 Activate All, and 2 Clear
                // All. The switch matches on the number alone, so order does not matter here.
                case 1: outS.ReadServices = parameter.BooleanValue; outS.ReadServicesCopy = parameter.BooleanValue; break; // Read Services
                case 3: outS.ActivateAll = parameter.BooleanValue; outS.ActivateAllCopy = parameter.BooleanValue; break; // Activate All
                case 2: outS.ClearAll = parameter.BooleanValue; outS.ClearAllCopy = parameter.BooleanValue; break; // Clear All
                #region < 4: List Services (Dmt, Fransat, Sct, Sctci, Stt, Sttci, Sttms, Ttt, Tttci)>
                case 4:
                    // A SelectedAlternative of -1 means the group only provides limit templates.
                    // Its entries go into the global limits and are not added to ListOfServices.
                    outS.ServicioSeleccionado = parameter.SelectedAlternative;
                    // Each ParameterGroupOptions element is one service. Each inner list holds
                    // that service's sub-parameters, identified by Number.
                    for (int nListServices = 0; nListServices < parameter.ParameterGroupOptions.Count; nListServices++)
                    {
                        // Fields with no sub-parameter in the group keep struct defaults: 0 for
                        // numbers, false for flags and null for strings. Two entries with no
                        // Program Number both hold null, and ProgramNumber matching treats null ==
                        // null as a match.
                        ProgramStruct progS = new ProgramStruct();
                        // Input marks which output list the program came from: 1 for parameter 4,
                        // 2 for parameter 16.
                        progS.Input = 1;
                        ProgramStruct progSCopy = new ProgramStruct();
                        progSCopy.Input = 1;
                        // Sub-parameters can arrive in any order. If a number repeats inside one
                        // group, the later value overwrites the earlier one in both structs.
                        for (int nSubParameter = 0; nSubParameter < parameter.ParameterGroupOptions[nListServices].Count; nSubParameter++)
                        {
                            switch (parameter.ParameterGroupOptions[nListServices][nSubParameter].Number)
                            {
                                #region <Subparametros>
                                // The raw service name is kept as it arrives, including any
                                // leading encoding code. serviceNameToXMLBytes later reads that
                                // code to choose the charset.
                                case 5: progS.ServiceName = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; progSCopy.ServiceName = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; break; // Service Name
                                case 6: progS.Active = parameter.ParameterGroupOptions[nListServices][nSubParameter].BooleanValue; progSCopy.Active = parameter.ParameterGroupOptions[nListServices][nSubParameter].BooleanValue; break; // Active
                                case 9: progS.Encrypted = parameter.ParameterGroupOptions[nListServices][nSubParameter].BooleanValue; progSCopy.Encrypted = parameter.ParameterGroupOptions[nListServices][nSubParameter].BooleanValue; break; // Encrypted
                                case 7: progS.ServiceBw = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; progSCopy.ServiceBw = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; break; // Service Bw
                                case 8: progS.ProgramNumber = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; progSCopy.ProgramNumber = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; break; // Program Number
                                case 11: //LCN
                                    if (outS.ServicioSeleccionado == -1)//Valor para asignar los valores limites cuando no hay ningun servicio seleccionado
                                    {
                                        // Asegurarse que no se guarda nada si el valor ya está guardado

                                        if (outS.LcnMax == 0 && outS.LcnInc == 0)
                                            {
                                            // Only the first range found is kept. Once the max or
                                            // the increment is nonzero, later template entries
                                            // skip this block. A template with max 0 and inc 0
                                            // leaves the guard open, so the next entry can still
                                            // write.
                                            outS.LcnMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.LcnMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.LcnInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    else
                                    {
                                        // Each selected program keeps its own copy of the range
                                        // next to its value. ToXmlComplete and ToXmlCompleteBytes
                                        // send that per-program range, not the global one.
                                        progS.Lcn = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progS.LcnMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progS.LcnMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progS.LcnInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        progSCopy.Lcn = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progSCopy.LcnMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progSCopy.LcnMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progSCopy.LcnInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;

                                        // Guardar los valores limite (si es que no están guardados y no ha seleccionado ningún servicio siguen estando vacíos)
                                        if (outS.LcnMax == 0 && outS.LcnInc == 0)
                                        {
                                            // The first selected program with a nonzero range also
                                            // seeds the global limits. NewLimitsParam therefore
                                            // has real values even when the group has no template
                                            // entries.
                                            outS.LcnMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.LcnMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.LcnInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    break;
                                case 12: //HD
                                    if (outS.ServicioSeleccionado == -1)//Valor para asignar los valores limites cuando no hay ningun servicio seleccionado
                                    {
                                        if (outS.HdMax == 0 && outS.HdInc == 0)
                                        {
                                            // Asegurarse que no se guarda nada si el valor ya está guardado
                                            outS.HdMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            // HD uses the same first-range-wins guard as LCN,
                                            // keyed on HdMax and HdInc.
                                            outS.HdMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.HdInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    else
                                    {
                                        // The per-program HD value and range are stored for every
                                        // module type. Only Fransat8000 paths write them out.
                                        progS.Hd = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progS.HdMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progS.HdMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progS.HdInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        progSCopy.Hd = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progSCopy.HdMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progSCopy.HdMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progSCopy.HdInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        // Guardar los valores limite (si es que no están guardados y no ha seleccionado ningún servicio siguen estando vacíos)
                                        if (outS.HdMax == 0 && outS.HdInc == 0)
                                        {
                                            // This seeds the global HD limits from the first
                                            // selected program that has a nonzero HD max or
                                            // increment.
                                            outS.HdMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.HdMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.HdInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    break;
                                case 14: //ID Editable
                                    if (outS.ServicioSeleccionado == -1)//Valor para asignar los valores limites cuando no hay ningun servicio seleccionado
                                    {
                                        if (outS.IdEditablMax == 0 && outS.IdEditablInc == 0)
                                        {
                                            // Asegurarse que no se guarda nada si el valor ya está guardado
                                            outS.IdEditableMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            // The ID Editable guard uses IdEditablMax and
                                            // IdEditablInc, the same pair that the byte writers
                                            // test before emitting field 14.
                                            outS.IdEditablMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.IdEditablInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    else
                                    {
                                        // These per-program ID Editable values are what the change
                                        // detectors compare, and what the Complete writers send
                                        // with their range.
                                        progS.IdEdit = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progS.IdEditMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progS.IdEditMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progS.IdEditInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        progSCopy.IdEdit = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progSCopy.IdEditMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progSCopy.IdEditMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progSCopy.IdEditInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        // Guardar los valores limite (si es que no están guardados y no ha seleccionado ningún servicio siguen estando vacíos)
                                        if (outS.IdEditablMax == 0 && outS.IdEditablInc == 0)
                                        {
                                            // This is the seeding path for the global ID Editable
                                            // limits, taken when the group has a selection.
                                            outS.IdEditableMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.IdEditablMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.IdEditablInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    break;
                                case 15: // Active Output
                                    // Localized strings are chosen once, from the first option of
                                    // the first Active Output entry seen, across both lists. "YES
                                    // 1" selects English, and any other first option selects
                                    // French.
                                    if (!outS.ActiveStringsDefined && parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions != null && parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions.Count > 0)
                                        outS.DefineActiveStrings(parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions[0]);
                                    // ActiveOutput holds the selected option text, and
                                    // ActiveOutputList holds every option text in order. The
                                    // Complete writers send both. The change-only and
                                    // AllCurrentValues writers send only the selected text.
                                    progS.ActiveOutput = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue;
                                    progS.ActiveOutputList = new List<string>();
                                    // TextOptions are copied into separate lists for the live and
                                    // Copy structs, so a change to one options list does not touch
                                    // the other.
                                    foreach (string list in parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions)
                                        progS.ActiveOutputList.Add(list);
                                    progSCopy.ActiveOutput = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue;
                                    progSCopy.ActiveOutputList = new List<string>();
                                    foreach (string list in parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions)
                                        progSCopy.ActiveOutputList.Add(list);
                                    break;
                                case 19: //Service Name 
                                    // The edited name is stored apart from ServiceName.
                                    // Twin-module change detection compares it, and the byte
                                    // writers encode it with the same charset selection.
                                    progS.ServiceNameEd = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; progSCopy.ServiceNameEd = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; break; // Service Name Ed
                                #endregion
                                // Unknown sub-parameters only produce debug output. The program is
                                // still added with default field values.
                                default: Debug.WriteLine("Tipo de nombre de parametro desconocido en List of Programs"); break;
                            }
                        }
                        //Añadir el programa a la lista
                        if (outS.ServicioSeleccionado != -1)
                        {
                            // Only groups with a selection reach this point. The live and Copy
                            // lists therefore always gain the same number of entries, in the same
                            // order.
                            outS.ListOfServices.Add(progS);
                            outS.ListOfServicesCopy.Add(progSCopy);
                        }
                    }
                    break;
                #endregion
                // Output Mux BW is text, not a number, and it is copied to its Copy field even
                // though no change-only writer compares it.
                case 10: outS.OutputMuxBw = parameter.TextValue; outS.OutputMuxBwCopy = parameter.TextValue; break; // Output Mux Bw
                // Pass-Through is parsed for every module type, but only the Dmt8000 and Acm8000
                // paths read or write it.
                case 13: outS.PassThrough = parameter.BooleanValue; outS.PassThroughCopy = parameter.BooleanValue; break; // PassThrough

                #region <16: List Services 2 (Sttci, Sttms)>
                case 16:
                    // The second list mirrors the first, but there is no Active boolean
                    // (sub-parameter 6). The field stays false, and sub-parameter 6 is logged as
                    // unknown.
                    outS.ServicioSeleccionado2 = parameter.SelectedAlternative;
                    for (int nListServices = 0; nListServices < parameter.ParameterGroupOptions.Count; nListServices++)
                    {
                        ProgramStruct progS = new ProgramStruct();
                        // Input 2 marks entries of the second list. ProgramStruct.Equals includes
                        // Input, so an entry from list 1 never equals an entry from list 2.
                        progS.Input = 2;
                        ProgramStruct progSCopy = new ProgramStruct();
                        progSCopy.Input = 2;
                        for (int nSubParameter = 0; nSubParameter < parameter.ParameterGroupOptions[nListServices].Count; nSubParameter++)
                        {
                            switch (parameter.ParameterGroupOptions[nListServices][nSubParameter].Number)
                            {
                                #region <Subparametros>
                                case 5: progS.ServiceName = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; progSCopy.ServiceName = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; break; // Service Name
                                case 9: progS.Encrypted = parameter.ParameterGroupOptions[nListServices][nSubParameter].BooleanValue; progSCopy.Encrypted = parameter.ParameterGroupOptions[nListServices][nSubParameter].BooleanValue; break; // Encrypted
                                case 7: progS.ServiceBw = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; progSCopy.ServiceBw = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; break; // Service Bw
                                case 8: progS.ProgramNumber = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; progSCopy.ProgramNumber = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; break; // Program Number
                                case 11: //LCN
                                    // The second list shares the global limits with the first.
                                    // Whichever list is parsed first and finds a range fills them,
                                    // and the other list then leaves them alone.
                                    if (outS.ServicioSeleccionado2 == -1)//Valor para asignar los valores limites cuando no hay ningun servicio seleccionado
                                    {
                                        // Asegurarse que no se guarda nada si el valor ya está guardado

                                        if (outS.LcnMax == 0 && outS.LcnInc == 0)
                                        {
                                            outS.LcnMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.LcnMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.LcnInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    else
                                    {
                                        // The per-program LCN of list 2 is stored the same way as
                                        // in list 1. In the byte writers, list 2 writes LCN
                                        // without checking the global LCN limits.
                                        progS.Lcn = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progS.LcnMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progS.LcnMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progS.LcnInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        progSCopy.Lcn = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progSCopy.LcnMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progSCopy.LcnMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progSCopy.LcnInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;

                                        // Guardar los valores limite (si es que no están guardados y no ha seleccionado ningún servicio siguen estando vacíos)
                                        if (outS.LcnMax == 0 && outS.LcnInc == 0)
                                        {
                                            outS.LcnMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.LcnMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.LcnInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    break;
                                case 12: //HD
                                    if (outS.ServicioSeleccionado2 == -1)//Valor para asignar los valores limites cuando no hay ningun servicio seleccionado
                                    {
                                        if (outS.HdMax == 0 && outS.HdInc == 0)
                                        {
                                            // Asegurarse que no se guarda nada si el valor ya está guardado
                                            outS.HdMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.HdMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.HdInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    else
                                    {
                                        // List 2 stores HD although no writer emits HD for the
                                        // second list.
                                        progS.Hd = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progS.HdMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progS.HdMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progS.HdInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        progSCopy.Hd = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progSCopy.HdMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progSCopy.HdMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progSCopy.HdInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        // Guardar los valores limite (si es que no están guardados y no ha seleccionado ningún servicio siguen estando vacíos)
                                        if (outS.HdMax == 0 && outS.HdInc == 0)
                                        {
                                            outS.HdMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.HdMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.HdInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    break;
                                case 14: //ID Editable
                                    if (outS.ServicioSeleccionado2 == -1)//Valor para asignar los valores limites cuando no hay ningun servicio seleccionado
                                    {
                                        if (outS.IdEditablMax == 0 && outS.IdEditablInc == 0)
                                        {
                                            // Asegurarse que no se guarda nada si el valor ya está guardado
                                            outS.IdEditableMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.IdEditablMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.IdEditablInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    else
                                    {
                                        // List 2 stores ID Editable the same way as list 1.
                                        // Writers gate it on the same global ID Editable limits.
                                        progS.IdEdit = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progS.IdEditMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progS.IdEditMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progS.IdEditInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        progSCopy.IdEdit = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValue;
                                        progSCopy.IdEditMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                        progSCopy.IdEditMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                        progSCopy.IdEditInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        // Guardar los valores limite (si es que no están guardados y no ha seleccionado ningún servicio siguen estando vacíos)
                                        if (outS.IdEditablMax == 0 && outS.IdEditablInc == 0)
                                        {
                                            outS.IdEditableMin = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMin;
                                            outS.IdEditablMax = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueMax;
                                            outS.IdEditablInc = parameter.ParameterGroupOptions[nListServices][nSubParameter].IntegerValueInc;
                                        }
                                    }
                                    break;
                                case 15: // Active Output
                                    // ActiveStringsDefined is shared with list 1. If list 1
                                    // already fixed the language, this entry's options do not
                                    // change it.
                                    if (!outS.ActiveStringsDefined && parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions != null && parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions.Count > 0)
                                        outS.DefineActiveStrings(parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions[0]);
                                    progS.ActiveOutput = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue;
                                    progS.ActiveOutputList = new List<string>();
                                    foreach (string list in parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions)
                                        progS.ActiveOutputList.Add(list);
                                    progSCopy.ActiveOutput = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue;
                                    progSCopy.ActiveOutputList = new List<string>();
                                    foreach (string list in parameter.ParameterGroupOptions[nListServices][nSubParameter].TextOptions)
                                        progSCopy.ActiveOutputList.Add(list);
                                    break;
                                case 19: //Service Name 
                                    progS.ServiceNameEd = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; progSCopy.ServiceNameEd = parameter.ParameterGroupOptions[nListServices][nSubParameter].TextValue; break; // Service Name Ed
                                #endregion
                                default: Debug.WriteLine("Tipo de nombre de parametro desconocido en List of Programs"); break;
                            }
                        }
                        if (outS.ServicioSeleccionado2 != -1)
                        {
                           
                            // Entries reach the second lists only when parameter 16 had a
                            // selection. Otherwise its groups serve only as limit templates.
                            outS.ListOfServices2.Add(progS);
                            outS.ListOfServices2Copy.Add(progSCopy);
                        }
                    }
                    break;
                #endregion
                // Output Mux BW 2 is written only by the two Complete writers, and only for twin
                // modules.
                case 17: outS.OutputMuxBw2 = parameter.TextValue; outS.OutputMuxBw2Copy = parameter.TextValue; break; // Output Mux Bw 2
                // Explicit limits parameters always overwrite the global limits, even values
                // already taken from list entries.
                case 97: //Limites De ID Editable
                    outS.IdEditableMin = parameter.IntegerValueMin;
                    outS.IdEditablMax = parameter.IntegerValueMax;
                    outS.IdEditablInc = parameter.IntegerValueInc;
                    break;
                case 98: //Limites De LCN
                    // Example: list entries first set LcnMin 1, LcnMax 999, LcnInc 1. A later
                    // parameter 98 carrying 0/0/0 resets all three to 0. This turns off LCN output
                    // in the single-input byte writers.
                    outS.LcnMin = parameter.IntegerValueMin;
                    outS.LcnMax = parameter.IntegerValueMax;
                    outS.LcnInc = parameter.IntegerValueInc;
                    break;
                case 99: //Limites De HD
                    outS.HdMin = parameter.IntegerValueMin;
                    outS.HdMax = parameter.IntegerValueMax;
                    outS.HdInc = parameter.IntegerValueInc;
                    break;
            }
        }

        /// <summary>
        /// This builds an output-only integer parameter whose range is copied from the current
        /// global limits. Its value is always 0.
        /// </summary>
        private static Parameter NewLimitsParam(int number, string name, int min, int max, int inc)
        {
            // Min, max and increment are the only values that Parse's cases 97 to 99 read back.
            // The number and name identify the parameter inside the section.
            Parameter par = new Parameter();
            par.ParameterType = ParameterTypes.O;
            par.ValueType = ValueTypes.Integer;
            par.Number = number;
            par.Name = name;
            par.IntegerValue = 0;
            par.IntegerValueMin = min;
            par.IntegerValueMax = max;
            par.IntegerValueInc = inc;
            return par;
        }

        /// <summary>
        /// Any first option other than "YES 1" switches to the French set. After this runs,
        /// ActiveStringsDefined stops further calls from Parse.
        /// </summary>
        private void DefineActiveStrings(string yes1)
        {
            // The == on strings is an exact, case-sensitive comparison. Any difference from "YES
            // 1", even a trailing space, selects the French set.
            if (yes1 == ActiveOutput1En)
            {
                ActiveOutput1 = ActiveOutput1En;
                ActiveOutput2 = ActiveOutput2En;
                ActiveOutputAll = ActiveOutputAllEn;
                ActiveNo = ActiveNoEn;
            }
            else
            {
                // ActiveNoFr and ActiveNoEn hold the same text, so the inactive check behaves the
                // same in both languages.
                ActiveOutput1 = ActiveOutput1Fr;        
                ActiveOutput2 = ActiveOutput2Fr;           
                ActiveOutputAll = ActiveOutputAllFr;        
                ActiveNo = ActiveNoFr;    
            }
            // Once set, the flag is never cleared on this instance. A later Parse fills a new
            // object, which starts again from English.
            ActiveStringsDefined = true;
        }

        #endregion

        /// <summary>
        /// Actualizar los valores de la seccion existente con los valores de la seccion parseada de S1
        /// </summary>
        /// <param name="moduleType"></param>
        /// <param name="newOutputServices"></param>
        public void UpdateValues(ModuleTypes moduleType, S21OutputServices newOutputServices)
        {
            // ListOfServices and ListOfServicesCopy both end up as the other instance's
            // ListOfServices object. An element written through either property is seen by both,
            // and the ProgramNumber comparison finds no difference until one property is given a
            // new list.
            ListOfServices = newOutputServices.ListOfServices;
            OutputMuxBw = newOutputServices.OutputMuxBw;
            ListOfServicesCopy = newOutputServices.ListOfServices;
            OutputMuxBwCopy = newOutputServices.OutputMuxBw;

            // Pass-Through only applies to Acm/Dmt. The second list and bandwidth only apply to
            // the listed twin and Fransat types. Other module types keep their old values for
            // these fields.
            switch (moduleType)
            {
                // The type switch only adds fields. The first list and OutputMuxBw are taken above
                // for every module type.
                case ModuleTypes.Acm8000:
                case ModuleTypes.Dmt8000:
                    PassThrough = newOutputServices.PassThrough;
                    PassThroughCopy = newOutputServices.PassThrough;
                    break;
                case ModuleTypes.FransatD8000:
                case ModuleTypes.SctTwin8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.SttTwinMs8000:
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.TttTwinCi8000:
                    // The second list uses the same aliasing as the first: live and Copy both
                    // become the other instance's ListOfServices2. OutputMuxBw2 and its Copy get
                    // the same text.
                    ListOfServices2 = newOutputServices.ListOfServices2;
                    OutputMuxBw2 = newOutputServices.OutputMuxBw2;
                    ListOfServices2Copy = newOutputServices.ListOfServices2;
                    OutputMuxBw2Copy = newOutputServices.OutputMuxBw2;
                    break;
            }

        }

        /// <summary>
        /// Actualiza los valores de la lista de programas, cuando haces el copy del spc
        /// </summary>
        /// <param name="moduleType"></param>
        /// <param name="newOutputServices"></param>
        public void SetProgramValues(ModuleTypes moduleType, S21OutputServices newOutputServices)
        {
            // Unlike UpdateValues, only live fields change here, and the Copy lists keep their old
            // entries. The next ToXml or ToXmlBytes compares the new programs with the old copies
            // by ProgramNumber and sends those whose tracked fields differ.
            ListOfServices = newOutputServices.ListOfServices;
            switch (moduleType)
            {
                case ModuleTypes.Acm8000:
                case ModuleTypes.Dmt8000:
                    PassThrough = newOutputServices.PassThrough;
                    break;
                case ModuleTypes.FransatD8000:
                case ModuleTypes.SctTwin8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.SttTwinMs8000:
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.TttTwinCi8000:
                    ListOfServices2 = newOutputServices.ListOfServices2;
                    break;
            }
        }

        /// <summary>
        /// Devuelve el string a enviar para reflejar los cambios en el ordenador
        /// 
        /// Hay que enviar el parametro de read solo cuando haya algo mas que enviar, ya que es readonly,
        /// para los parámetros de readonly en movil, recibiremos el parámetro pero no lo intentaremos editar,
        /// solo lo mostraremos.
        /// 
        /// Cambio en el DMT/ACM, igual que para el otro, lo añado a TODO LO DEMÁS que envía el XML, añadir string vacio
        /// en el caso de que no haya cambios
        /// </summary>
        /// <returns></returns>
        public string ToXml(ModuleTypes tipoEquipo)
        {
            // Every check is computed once, before any Copy field is updated, so all branches
            // below compare against the same baseline. Moving these calls after an assignment such
            // as ReadServicesCopy = ReadServices would change the result.
            List<ProgramStruct> changedPrograms = this.CambiosEnAvaliableListOfPrograms(tipoEquipo);
            bool allServicesAreActive = this.TodosLosServiciosEstanActivos(tipoEquipo);
            bool allServicesAreInactive = this.TodosLosServiciosEstanInactivos(tipoEquipo);
            bool anyChangeOnLCNHDIDEditServiceNameEd = this.HayAlgunCambioEnLCNHDIDEditServiceNameEd(tipoEquipo);
            string xml;
            // These are the Dmt/Acm modules. A message is built when Clear All or Read Services
            // changed, or when Pass-Through is off and some program changed, or when Pass-Through
            // itself changed. Otherwise the method returns "".
            if (tipoEquipo == ModuleTypes.Dmt8000 || tipoEquipo == ModuleTypes.Acm8000)
            {
                // Example: a Dmt with Pass-Through on, one changed program and no flag changes.
                // The first part is !(true && true && true), which is false, and the second is
                // !(true == true), also false. So "" is returned and the change stays pending.
                if (!(ClearAll == ClearAllCopy && ReadServices == ReadServicesCopy && (PassThrough || changedPrograms.Count <= 0)) ||
                    !(PassThrough == PassThroughCopy))
                {

                    bool validarProgram = true;
                    // Header lines are separated by carriage returns. Every message that opens
                    // here ends with "</s>\r" before returning.
                    xml = "<s>\r21\rOUTPUT SERVICES\r";

                    if (!(ReadServices == ReadServicesCopy))
                    {
                        xml += Parameter.ParameterBeginToXml(1, "Read Services");
                        // Read Services is sent with its live value. Clear All below always sends
                        // true.
                        xml += Parameter.ButtonToXml(ReadServices);
                        xml += Parameter.ParameterEndToXml();
                        ReadServicesCopy = ReadServices;
                    }

                    // The single & evaluates both sides. Both are plain bools already computed, so
                    // this has no side effect. A Clear All button is forced when all services are
                    // inactive and nothing else in the list was edited.
                    if (ClearAll != ClearAllCopy || (!anyChangeOnLCNHDIDEditServiceNameEd & allServicesAreInactive))
                    {
                        // Example: Pass-Through toggled while every service is inactive and no LCN
                        // or ID was edited. Clear All goes out together with Pass-Through,
                        // although ClearAll itself did not change.
                        xml += Parameter.ParameterBeginToXml(2, "Clear All");
                        xml += Parameter.ButtonToXml(true);
                        xml += Parameter.ParameterEndToXml();
                        // The Copy catches up even when the button was forced by the all-inactive
                        // rule. In that case ClearAll and ClearAllCopy were already equal, and
                        // this assignment changes nothing.
                        ClearAllCopy = ClearAll;
                        validarProgram = false;
                    }

                    // With Pass-Through on, the module handles all services itself, so the list is
                    // skipped. Its Copy is not refreshed, so the changes are kept for later.
                    if (!PassThrough) //Si activamos pasthrough no hay que enviar la ListOfServices
                    {
                        // Sending Clear All sets validarProgram to false, so the list is dropped.
                        // The Copy list is left as it is in that case, and the same programs are
                        // found again on the next call.
                        if (validarProgram && changedPrograms.Count > 0)
                        {
                            // The parameter 4 header is followed by "0\r" and then one <g> group
                            // per changed program. Each group carries sub-parameters 5 to 9, 11
                            // and 14.
                            xml += Parameter.ParameterBeginToXml(4, "List of Programs");
                            xml += "0\r";

                            string tmp;
                            foreach (var progr in changedPrograms)
                            {
                                // Dmt/Acm groups never carry HD, Active Output or the edited name,
                                // whatever values the struct holds.
                                xml += "<g>\r";
                                xml += Parameter.ParameterBeginToXml(5, "Service Name");
                                tmp = progr.ServiceName;
                                xml += Parameter.TextToXml(progr.ServiceName);
                                xml += Parameter.ParameterEndToXml();
                                xml += Parameter.ParameterBeginToXml(6, "Active");
                                xml += Parameter.BooleanToXml(progr.Active);
                                xml += Parameter.ParameterEndToXml();
                                xml += Parameter.ParameterBeginToXml(7, "Service BW(%)");
                                xml += Parameter.TextToXml(progr.ServiceBw);
                                xml += Parameter.ParameterEndToXml();
                                xml += Parameter.ParameterBeginToXml(8, "Program Number");
                                xml += Parameter.TextToXml(progr.ProgramNumber);
                                xml += Parameter.ParameterEndToXml();
                                xml += Parameter.ParameterBeginToXml(9, "Encrypted");
                                xml += Parameter.BooleanToXml(progr.Encrypted);
                                xml += Parameter.ParameterEndToXml();
                                xml += Parameter.ParameterBeginToXml(11, "LCN");
                                xml += Parameter.IntegerToXml(progr.Lcn);
                                xml += Parameter.ParameterEndToXml();
                                xml += Parameter.ParameterBeginToXml(14, "ID Editable");
                                xml += Parameter.IntegerToXml(progr.IdEdit);
                                xml += Parameter.ParameterEndToXml();
                                xml += "</g>\r";
                            }
                            xml += Parameter.ParameterEndToXml();
                            // The Copy list and the live list become the same object from here on.
                            ListOfServicesCopy = ListOfServices;
                        }
                    }

                    // The outer branch has already limited this to Dmt/Acm, so this test is always
                    // true here.
                    if (tipoEquipo == ModuleTypes.Dmt8000 || tipoEquipo == ModuleTypes.Acm8000)
                    {
                        // Pass-Through is written last, after any list, and its Copy is updated
                        // here. A Pass-Through change alone therefore produces a message with only
                        // this parameter.
                        if (!(PassThrough == PassThroughCopy))
                        {
                            xml += Parameter.ParameterBeginToXml(13, "Pass-Through");
                            xml += Parameter.BooleanToXml(PassThrough);
                            xml += Parameter.ParameterEndToXml();
                            PassThroughCopy = PassThrough;
                        }
                    }
                    xml += "</s>\r";
                    return xml;
                }
                else
                    return "";
            }
            else
            {
                // This text branch covers every non-Dmt/Acm module, including twin modules. Only
                // the first input list is checked and sent. A change in ActivateAll alone does not
                // start a message.
                if (!(ClearAll == ClearAllCopy && ReadServices == ReadServicesCopy) || changedPrograms.Count > 0)
                {
                    // Example: on a Tct8000, one program's LCN changed. The message opens, but
                    // Read Services is skipped. Activate All is also skipped because the LCN
                    // change makes anyChangeOnLCNHDIDEditServiceNameEd true, and the list block
                    // sends that one program.
                    bool validarProgram = true;
                    xml = "<s>\r21\rOUTPUT SERVICES\r";

                    if (!(ReadServices == ReadServicesCopy))
                    {
                        // Read Services is handled the same way in all three module groups, before
                        // any group-specific button.
                        xml += Parameter.ParameterBeginToXml(1, "Read Services");
                        xml += Parameter.ButtonToXml(ReadServices);
                        xml += Parameter.ParameterEndToXml();
                        ReadServicesCopy = ReadServices;
                    }

                    // This set of module types includes the Tct twin models, which
                    // ToXmlAllCurrentValues and the byte versions do not list for Activate All.
                    if (tipoEquipo == ModuleTypes.Tct8000 || tipoEquipo == ModuleTypes.TctCi8000 || tipoEquipo == ModuleTypes.TctTwin8000 || tipoEquipo == ModuleTypes.TctTwinCi8000 ||
                        tipoEquipo == ModuleTypes.Ttt8000 || tipoEquipo == ModuleTypes.TttCi8000 || tipoEquipo == ModuleTypes.TttTwin8000 || tipoEquipo == ModuleTypes.TttTwinCi8000)
                    {
                        // Example: the user activates the last inactive program. changedPrograms
                        // holds it, but the LCN/ID check stays false and every program is now
                        // active. So Activate All is pressed and the list is not sent.
                        if (!(ActivateAll == ActivateAllCopy) || (!anyChangeOnLCNHDIDEditServiceNameEd && allServicesAreActive))
                        {
                            xml += Parameter.ParameterBeginToXml(3, "Activate All");
                            xml += Parameter.ButtonToXml(true);
                            xml += Parameter.ParameterEndToXml();
                            ActivateAllCopy = ActivateAll;
                            validarProgram = false;
                        }

                    }
                    else if (tipoEquipo == ModuleTypes.Sct8000 || tipoEquipo == ModuleTypes.SctCi8000)
                    {
                        // With an empty ListOfServices, both the all-active and the all-inactive
                        // checks are true. If the message opened for a Read Services change, an
                        // Sct module then gets both Clear All and Activate All.
                        if (!(ClearAll == ClearAllCopy) || (!anyChangeOnLCNHDIDEditServiceNameEd && allServicesAreInactive))
                        {
                            xml += Parameter.ParameterBeginToXml(2, "Clear All");
                            xml += Parameter.ButtonToXml(true);
                            xml += Parameter.ParameterEndToXml();
                            ClearAllCopy = ClearAll;
                            validarProgram = false;
                        }
                        if (!(ActivateAll == ActivateAllCopy) || (!anyChangeOnLCNHDIDEditServiceNameEd && allServicesAreActive))
                        {
                            xml += Parameter.ParameterBeginToXml(3, "Activate All");
                            xml += Parameter.ButtonToXml(true);
                            xml += Parameter.ParameterEndToXml();
                            ActivateAllCopy = ActivateAll;
                            validarProgram = false;
                        }
                    }
                    else
                    {
                        // Every other single- or twin-input type reaches this branch. The
                        // all-inactive check uses ActiveNo for twin modules and the Active flag
                        // for the others.
                        if (!(ClearAll == ClearAllCopy) || (!anyChangeOnLCNHDIDEditServiceNameEd && allServicesAreInactive))
                        {
                            xml += Parameter.ParameterBeginToXml(2, "Clear All");
                            xml += Parameter.ButtonToXml(true);
                            xml += Parameter.ParameterEndToXml();
                            ClearAllCopy = ClearAll;
                            validarProgram = false;
                        }
                    }

                    // validarProgram is false if any button was written above, and the program
                    // list is then left for a later call.
                    if (validarProgram && changedPrograms.Count > 0)
                    {
                        xml += Parameter.ParameterBeginToXml(4, "List of Programs");
                        xml += "0\r";

                        string tmp;
                        foreach (var progr in changedPrograms)
                        {
                            xml += "<g>\r";
                            xml += Parameter.ParameterBeginToXml(5, "Service Name");
                            tmp = progr.ServiceName;
                            xml += Parameter.TextToXml(progr.ServiceName);
                            xml += Parameter.ParameterEndToXml();
                            xml += Parameter.ParameterBeginToXml(6, "Active");
                            xml += Parameter.BooleanToXml(progr.Active);
                            xml += Parameter.ParameterEndToXml();
                            xml += Parameter.ParameterBeginToXml(7, "Service BW(%)");
                            xml += Parameter.TextToXml(progr.ServiceBw);
                            xml += Parameter.ParameterEndToXml();
                            xml += Parameter.ParameterBeginToXml(8, "Program Number");
                            xml += Parameter.TextToXml(progr.ProgramNumber);
                            xml += Parameter.ParameterEndToXml();
                            xml += Parameter.ParameterBeginToXml(9, "Encrypted");
                            xml += Parameter.BooleanToXml(progr.Encrypted);
                            xml += Parameter.ParameterEndToXml();
                            xml += Parameter.ParameterBeginToXml(11, "LCN");
                            xml += Parameter.IntegerToXml(progr.Lcn);
                            xml += Parameter.ParameterEndToXml();
                            // The HD parameter exists only for Fransat8000, so other modules never
                            // receive field 12.
                            if (tipoEquipo == ModuleTypes.Fransat8000)
                            {
                                xml += Parameter.ParameterBeginToXml(12, "HD");
                                xml += Parameter.IntegerToXml(progr.Hd);
                                xml += Parameter.ParameterEndToXml();
                            }
                            xml += Parameter.ParameterBeginToXml(14, "ID Editable");
                            xml += Parameter.IntegerToXml(progr.IdEdit);
                            xml += Parameter.ParameterEndToXml();
                            xml += "</g>\r";
                        }
                        xml += Parameter.ParameterEndToXml();
                        // After this, live and Copy share one List object, and any later element
                        // edit is seen by both.
                        ListOfServicesCopy = ListOfServices;
                    }

                    // A message that opened only because ReadServices changed ends up holding just
                    // the header, Read Services and the closing line.
                    xml += "</s>\r";
                    return xml;
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Compara cada posicion de la lista, si hay algo que sea diferente agrega 
        /// el programa a una lista que es la que devuelve
        /// </summary>
        /// <returns></returns>
        private List<ProgramStruct> CambiosEnAvaliableListOfPrograms(ModuleTypes tipoEquipo)
        {
            // Programs are matched by ProgramNumber, not by position. A live entry with no
            // matching copy is never reported. If ProgramNumber is duplicated, the same entry can
            // be added once per match.
            List<ProgramStruct> listaCambios = new List<ProgramStruct>();

            foreach (var progrmStruc in ListOfServices)
            {
                foreach (var progrmStrucCopy in ListOfServicesCopy)
                {
                    // ProgramNumber is compared by string value. A live entry is compared with
                    // every copy that has the same number, not only with the first one.
                    if (progrmStruc.ProgramNumber == progrmStrucCopy.ProgramNumber)
                    {
                        // Which fields count as a change depends on the module. Fransat compares
                        // Active, ID, LCN and HD. Twin modules compare ActiveOutput, ID, LCN and
                        // the edited name. The rest compare Active, ID and LCN. ServiceName,
                        // bandwidth and encryption are never compared.
                        if (tipoEquipo == ModuleTypes.Fransat8000)
                        {
                            // Example: live and copy share ProgramNumber, Active, IdEdit and Lcn,
                            // but HD is 1 against 0. The second clause is true, so the program is
                            // added.
                            if (!(progrmStruc.Active == progrmStrucCopy.Active && progrmStruc.IdEdit == progrmStrucCopy.IdEdit && progrmStruc.Lcn == progrmStrucCopy.Lcn) ||
                                   (!(progrmStruc.Hd == progrmStrucCopy.Hd)))
                                listaCambios.Add(progrmStruc);
                        }
                        else if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                        {
                            // On twin modules, the Active flag is not compared. A change of the
                            // selected Active Output text, ID, LCN or edited name counts instead.
                            if (!(progrmStruc.ActiveOutput == progrmStrucCopy.ActiveOutput && progrmStruc.IdEdit == progrmStrucCopy.IdEdit && progrmStruc.Lcn == progrmStrucCopy.Lcn) ||
                                   (!(progrmStruc.ServiceNameEd == progrmStrucCopy.ServiceNameEd)))
                                listaCambios.Add(progrmStruc);
                        }
                        else
                        {
                            // For other modules, Active, ID Editable and LCN count as changes. HD
                            // is stored but ignored here.
                            if (!(progrmStruc.Active == progrmStrucCopy.Active && progrmStruc.IdEdit == progrmStrucCopy.IdEdit) ||
                                   (!(progrmStruc.Lcn == progrmStrucCopy.Lcn)))
                                listaCambios.Add(progrmStruc);
                        }
                    }
                }
            }
            // The result holds struct copies taken at this moment. Edits made to ListOfServices
            // after the call do not change the returned entries.
            return listaCambios;
        }
        /// <summary>
        /// Compara cada posicion de la lista, si hay algo que sea diferente agrega 
        /// el programa a una lista que es la que devuelve
        /// En este caso: S21 de la SttTwinCi, SttTwinCi, SttTwinMs, TttTwinCi y TttTwin que se maneja un activeOutput
        /// en vez de un activo como en el resto de S21
        /// </summary>
        /// <returns></returns>
        private List<ProgramStruct> CambiosEnAvaliableListOfPrograms2()
        {
            // This is only used for the second input of twin modules, where ActiveOutput text
            // replaces the Active flag.
            List<ProgramStruct> listaCambios2 = new List<ProgramStruct>();

            // List 2 is compared on ActiveOutput, IdEdit, Lcn and ServiceNameEd, matched by
            // ProgramNumber, whatever the module type passed to the writer.
            foreach (var progrmStruc in ListOfServices2)
            {
                foreach (var progrmStrucCopy in ListOfServices2Copy)
                {
                    if (progrmStruc.ProgramNumber == progrmStrucCopy.ProgramNumber)
                    {
                        if (!(progrmStruc.ActiveOutput == progrmStrucCopy.ActiveOutput && progrmStruc.IdEdit == progrmStrucCopy.IdEdit && progrmStruc.Lcn == progrmStrucCopy.Lcn) ||
                               (!(progrmStruc.ServiceNameEd == progrmStrucCopy.ServiceNameEd)))
                            listaCambios2.Add(progrmStruc);
                    }
                }
            }
            return listaCambios2;
        }

        /// <summary>
        /// Comprueba si hay algún cambio en los parámetros LCN, ID Editable o en el Service Name Ed
        /// </summary>
        /// <returns></returns>
        private bool HayAlgunCambioEnLCNHDIDEditServiceNameEd(ModuleTypes tipoEquipo)
        {
            // Active and ActiveOutput are left out here on purpose in the checks below. Switching
            // a service on or off does not set this flag, which lets the Clear All and Activate
            // All shortcuts fire for such a change.
            bool hayUnCambioEnLCNID = false;
            //Hay algún cambio de LCN o ID Editable en el input 1          
            foreach (var progrmStruc in ListOfServices)
            {
                foreach (var progrmStrucCopy in ListOfServicesCopy)
                {
                    if (progrmStruc.ProgramNumber == progrmStrucCopy.ProgramNumber)
                    {
                        if (tipoEquipo == ModuleTypes.Fransat8000)
                        {
                            // For Fransat, HD also counts, in addition to ID Editable and LCN.
                            if (!(progrmStruc.IdEdit == progrmStrucCopy.IdEdit && progrmStruc.Lcn == progrmStrucCopy.Lcn) ||
                                   (!(progrmStruc.Hd == progrmStrucCopy.Hd)))
                            {
                                hayUnCambioEnLCNID = true;
                                // This break only leaves the inner loop. The check after the inner
                                // loop ends the outer loop as well.
                                break;
                            }
                        }
                        else if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                        {
                            // Twin modules add the edited name to the ID and LCN check.
                            if (!(progrmStruc.IdEdit == progrmStrucCopy.IdEdit && progrmStruc.Lcn == progrmStrucCopy.Lcn) ||
                                   (!(progrmStruc.ServiceNameEd == progrmStrucCopy.ServiceNameEd)))
                            {
                                hayUnCambioEnLCNID = true;
                                break;
                            }
                        }
                        else
                        {
                            // The default case checks only ID Editable and LCN.
                            if (!(progrmStruc.IdEdit == progrmStrucCopy.IdEdit) ||
                                   (!(progrmStruc.Lcn == progrmStrucCopy.Lcn)))
                            {
                                hayUnCambioEnLCNID = true;
                                break;
                            }
                        }
                    }
                }
                if (hayUnCambioEnLCNID)
                {
                    break;
                }
            }
            //Hay algún cambio de LCN o ID Editable en el input 2
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                // The second list is checked only for twin modules of the S18/S19 kind, the same
                // test that the writers use to emit list 2.
                foreach (var progrmStruc in ListOfServices2)
                {
                    foreach (var progrmStrucCopy in ListOfServices2Copy)
                    {
                        if (progrmStruc.ProgramNumber == progrmStrucCopy.ProgramNumber)
                        {
                            if (!(progrmStruc.IdEdit == progrmStrucCopy.IdEdit && progrmStruc.Lcn == progrmStrucCopy.Lcn) ||
                                   (!(progrmStruc.ServiceNameEd == progrmStrucCopy.ServiceNameEd)))
                            {
                                hayUnCambioEnLCNID = true;
                                break;
                            }
                        }
                    }
                    // If list 1 already set the flag, this loop stops after its first entry's
                    // inner pass. The result is true either way.
                    if (hayUnCambioEnLCNID)
                    {
                        break;
                    }
                }
            }
            return hayUnCambioEnLCNID;
        }

        /// <summary>
        /// Comprueba si todos los servicios están activos para mandar el parámetro de Activate All
        /// </summary>
        /// <param name="tipoEquipo"></param>
        /// <returns></returns>
        private bool TodosLosServiciosEstanActivos(ModuleTypes tipoEquipo)
        {
            // The flag starts true and only a mismatch clears it, so an empty ListOfServices
            // counts as all active.
            bool todosActivos = true;

            // The comparison uses the localized strings chosen in DefineActiveStrings. If those
            // were never set, the English defaults apply.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                // On twin modules, only list 1 is checked for all-active, while the inactive check
                // below covers both lists.
                foreach (var servicio in ListOfServices)
                {
                    // Example, in English: an entry with ActiveOutput "YES 1" does not match "YES
                    // ALL", so the result is false even though the service is on.
                    if (!(servicio.ActiveOutput == ActiveOutputAll))
                    {
                        todosActivos = false;
                        break;
                    }
                }
            }
            else
            {
                foreach (var servicio in ListOfServices)
                {
                    // For non-twin modules, the Active flag decides, and ActiveOutput is ignored.
                    if (!servicio.Active)
                    {
                        todosActivos = false;
                        break;
                    }
                }
            }
            return todosActivos;
        }

        /// <summary>
        /// Comprueba si todos los servicios están inactivos para mandar el parámetro de Clear All
        /// </summary>
        /// <param name="tipoEquipo"></param>
        /// <returns></returns>
        private bool TodosLosServiciosEstanInactivos(ModuleTypes tipoEquipo)
        {
            // An empty list leaves the flag true. A module with no programs therefore counts as
            // all inactive and can trigger the forced Clear All.
            bool todosInactivos = true;
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                foreach (var servicio in ListOfServices)
                {
                    // For twin modules, an entry counts as inactive only when its ActiveOutput
                    // equals ActiveNo exactly. A null or empty text counts as active here.
                    if (!(servicio.ActiveOutput == ActiveNo))
                    {
                        todosInactivos = false;
                        break;
                    }
                }
                // On twin modules, both inputs must be entirely "NO". This loop runs even when the
                // first loop has already found an active service, which does not change the
                // result.
                foreach (var servicio2 in ListOfServices2)
                {
                    if (!(servicio2.ActiveOutput == ActiveNo))
                    {
                        todosInactivos = false;
                        break;
                    }
                }
            }
            else
            {
                // For non-twin modules, any single Active entry makes the result false.
                foreach (var servicio in ListOfServices)
                {
                    if (servicio.Active)
                    {
                        todosInactivos = false;
                        break;
                    }
                }
            }
            return todosInactivos;
        }

        /// <summary>
        /// Devuelve todos los parámetros a enviar en una string xml, para que puedas soportar el modo offline
        /// sin errores al enviar.
        /// </summary>
        /// <returns></returns>
        public string ToXmlAllCurrentValues(ModuleTypes tipoEquipo)
        {
            string xml;

            // Every value comes from a Copy field, so this reproduces the last parsed or sent
            // state and changes no field.
            xml = "<s>\r21\rOUTPUT SERVICES\r";

            // The button is written with its stored Copy value, which can be false, unlike the
            // forced true in the change-only writers.
            xml += Parameter.ParameterBeginToXml(1, "Read Services");
            xml += Parameter.ButtonToXml(ReadServicesCopy);
            xml += Parameter.ParameterEndToXml();


            // Because TctTwin8000 and TctTwinCi8000 are not in this set, they fall to the last
            // branch and get a Clear All entry from ClearAllCopy.
            if (tipoEquipo == ModuleTypes.Tct8000 || tipoEquipo == ModuleTypes.TctCi8000 || tipoEquipo == ModuleTypes.Ttt8000 || tipoEquipo == ModuleTypes.TttCi8000 ||
                tipoEquipo == ModuleTypes.TttTwin8000 || tipoEquipo == ModuleTypes.TttTwinCi8000)
            {
                xml += Parameter.ParameterBeginToXml(3, "Activate All");
                xml += Parameter.ButtonToXml(ActivateAllCopy);
                xml += Parameter.ParameterEndToXml();
            }
            else if (tipoEquipo == ModuleTypes.Sct8000 || tipoEquipo == ModuleTypes.SctCi8000)
            {
                xml += Parameter.ParameterBeginToXml(2, "Clear All");
                xml += Parameter.ButtonToXml(ClearAllCopy);
                xml += Parameter.ParameterEndToXml();
                xml += Parameter.ParameterBeginToXml(3, "Activate All");
                xml += Parameter.ButtonToXml(ActivateAllCopy);
                xml += Parameter.ParameterEndToXml();
            }
            else
            {
                xml += Parameter.ParameterBeginToXml(2, "Clear All");
                xml += Parameter.ButtonToXml(ClearAllCopy);
                xml += Parameter.ParameterEndToXml();
            }


            // The emptiness check uses the live list, but the loop walks the Copy list. The two
            // can differ in length only when they are different objects.
            if (ListOfServices.Count > 0)
            {
                // The list header is written with no parameter type. ToXmlComplete uses the IO
                // form for the same parameter.
                xml += Parameter.ParameterBeginToXml(4, "List of Programs");
                xml += "0\r";
                foreach (var progr in ListOfServicesCopy)
                {
                    xml += "<g>\r";
                    xml += Parameter.ParameterBeginToXml(5, "Service Name");
                    xml += Parameter.TextToXml(progr.ServiceName);
                    xml += Parameter.ParameterEndToXml();
                    // Twin modules get Active Output text (15) further down instead of the Active
                    // flag (6).
                    if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    {
                        xml += Parameter.ParameterBeginToXml(6, "Active");
                        xml += Parameter.BooleanToXml(progr.Active);
                        xml += Parameter.ParameterEndToXml();
                    }
                    xml += Parameter.ParameterBeginToXml(7, "Service BW(%)");
                    xml += Parameter.TextToXml(progr.ServiceBw);
                    xml += Parameter.ParameterEndToXml();
                    xml += Parameter.ParameterBeginToXml(8, "Program Number");
                    xml += Parameter.TextToXml(progr.ProgramNumber);
                    xml += Parameter.ParameterEndToXml();
                    xml += Parameter.ParameterBeginToXml(9, "Encrypted");
                    xml += Parameter.BooleanToXml(progr.Encrypted);
                    xml += Parameter.ParameterEndToXml();
                    xml += Parameter.ParameterBeginToXml(11, "LCN");
                    xml += Parameter.IntegerToXml(progr.Lcn);
                    xml += Parameter.ParameterEndToXml();
                    // HD is written for Fransat8000 only, from the Copy entry's value.
                    if (tipoEquipo == ModuleTypes.Fransat8000)
                    {
                        xml += Parameter.ParameterBeginToXml(12, "HD");
                        xml += Parameter.IntegerToXml(progr.Hd);
                        xml += Parameter.ParameterEndToXml();
                    }
                    xml += Parameter.ParameterBeginToXml(14, "ID Editable");
                    xml += Parameter.IntegerToXml(progr.IdEdit);
                    xml += Parameter.ParameterEndToXml();
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    {
                        xml += Parameter.ParameterBeginToXml(15, "Active");
                        // Only the selected text is written, with no option list. ToXmlComplete
                        // sends both.
                        xml += Parameter.TextListToXml(progr.ActiveOutput);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(19, "Service Name Ed");
                        xml += Parameter.TextToXml(progr.ServiceNameEd);
                        xml += Parameter.ParameterEndToXml();
                    }

                    xml += "</g>\r";
                }
                xml += Parameter.ParameterEndToXml();
            }


            if (tipoEquipo == ModuleTypes.Dmt8000 || tipoEquipo == ModuleTypes.Acm8000)
            {
                xml += Parameter.ParameterBeginToXml(13, "Pass-Through");
                // Pass-Through is sent for Dmt8000 and Acm8000 only, from its Copy value.
                xml += Parameter.BooleanToXml(PassThroughCopy);
                xml += Parameter.ParameterEndToXml();
            }

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                // The second list is written only when live ListOfServices2 has entries. Its
                // groups come from ListOfServices2Copy.
                if (ListOfServices2.Count > 0)
                {
                    xml += Parameter.ParameterBeginToXml(16, "List of Programs 2");
                    xml += "0\r";
                    foreach (var progr in ListOfServices2Copy)
                    {
                        xml += "<g>\r";
                        xml += Parameter.ParameterBeginToXml(5, "Service Name");
                        xml += Parameter.TextToXml(progr.ServiceName);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(7, "Service BW(%)");
                        xml += Parameter.TextToXml(progr.ServiceBw);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(8, "Program Number");
                        xml += Parameter.TextToXml(progr.ProgramNumber);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(9, "Encrypted");
                        xml += Parameter.BooleanToXml(progr.Encrypted);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(11, "LCN");
                        xml += Parameter.IntegerToXml(progr.Lcn);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(14, "ID Editable");
                        xml += Parameter.IntegerToXml(progr.IdEdit);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(15, "Active");
                        xml += Parameter.TextListToXml(progr.ActiveOutput);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(19, "Service Name Ed");
                        xml += Parameter.TextToXml(progr.ServiceNameEd);
                        xml += Parameter.ParameterEndToXml();
                        xml += "</g>\r";
                    }
                    xml += Parameter.ParameterEndToXml();
                }
            }

            xml += "</s>\r";
            return xml;
        }

        /// <summary>
        /// This is the full description, including parameter types (IO or O) and LCN/HD/ID ranges,
        /// built from the live values, not the Copy values. The Sct branch differs: it writes Clear
        /// All and Activate All from the Copy fields with no type argument.
        /// </summary>
        public string ToXmlComplete(ModuleTypes tipoEquipo)
        {
            string xml;
            // The complete description reads live fields throughout, except Sct's Clear All and
            // Activate All. It updates no Copy field, so repeated calls give the same text until
            // the values change.
            xml = "<s>\r21\rOUTPUT SERVICES\r";

            // The type argument marks editable entries as IO and display-only ones as O.
            // Change-only writers omit it.
            xml += Parameter.ParameterBeginToXml(1, "Read Services", ParameterTypes.IO);
            xml += Parameter.ButtonToXml(ReadServices);
            xml += Parameter.ParameterEndToXml();

            if (tipoEquipo == ModuleTypes.Tct8000 || tipoEquipo == ModuleTypes.TctCi8000 || tipoEquipo == ModuleTypes.Ttt8000 ||
                tipoEquipo == ModuleTypes.TttCi8000 || tipoEquipo == ModuleTypes.TttTwin8000 || tipoEquipo == ModuleTypes.TttTwinCi8000)
            {
                xml += Parameter.ParameterBeginToXml(3, "Activate All", ParameterTypes.IO);
                xml += Parameter.ButtonToXml(ActivateAll);
                xml += Parameter.ParameterEndToXml();
            }
            else if (tipoEquipo == ModuleTypes.Sct8000 || tipoEquipo == ModuleTypes.SctCi8000)
            {
                xml += Parameter.ParameterBeginToXml(2, "Clear All");
                xml += Parameter.ButtonToXml(ClearAllCopy);
                xml += Parameter.ParameterEndToXml();
                xml += Parameter.ParameterBeginToXml(3, "Activate All");
                xml += Parameter.ButtonToXml(ActivateAllCopy);
                xml += Parameter.ParameterEndToXml();
            }
            else
            {
                xml += Parameter.ParameterBeginToXml(2, "Clear All", ParameterTypes.IO);
                xml += Parameter.ButtonToXml(ClearAll);
                xml += Parameter.ParameterEndToXml();
            }


            // Nothing about list 1 is written when it is empty. Output Mux BW below is written in
            // every case.
            if (ListOfServices.Count > 0)
            {
                xml += Parameter.ParameterBeginToXml(4, "List of Programs", ParameterTypes.IO);
                xml += "0\r";
                foreach (var progr in ListOfServices)
                {
                    xml += "<g>\r";
                    xml += Parameter.ParameterBeginToXml(5, "Service Name", ParameterTypes.O);
                    xml += Parameter.TextToXml(progr.ServiceName);
                    xml += Parameter.ParameterEndToXml();
                    if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    {
                        xml += Parameter.ParameterBeginToXml(6, "Active", ParameterTypes.IO);
                        xml += Parameter.BooleanToXml(progr.Active);
                        xml += Parameter.ParameterEndToXml();
                    }
                    xml += Parameter.ParameterBeginToXml(7, "Service BW(%)", ParameterTypes.O);
                    xml += Parameter.TextToXml(progr.ServiceBw);
                    xml += Parameter.ParameterEndToXml();
                    xml += Parameter.ParameterBeginToXml(8, "Program Number", ParameterTypes.O);
                    xml += Parameter.TextToXml(progr.ProgramNumber);
                    xml += Parameter.ParameterEndToXml();
                    xml += Parameter.ParameterBeginToXml(9, "Encrypted", ParameterTypes.O);
                    xml += Parameter.BooleanToXml(progr.Encrypted);
                    xml += Parameter.ParameterEndToXml();
                    xml += Parameter.ParameterBeginToXml(11, "LCN", ParameterTypes.IO);
                    // The range comes from each program's own min, max and increment, not from the
                    // global limits, and is sent without any gate.
                    xml += Parameter.IntegerToXml(progr.Lcn, progr.LcnMin, progr.LcnMax, progr.LcnInc);
                    xml += Parameter.ParameterEndToXml();
                    if (tipoEquipo == ModuleTypes.Fransat8000)
                    {
                        xml += Parameter.ParameterBeginToXml(12, "HD", ParameterTypes.IO);
                        xml += Parameter.IntegerToXml(progr.Hd, progr.HdMin, progr.HdMax, progr.HdInc);
                        xml += Parameter.ParameterEndToXml();
                    }
                    xml += Parameter.ParameterBeginToXml(14, "ID Editable", ParameterTypes.IO);
                    xml += Parameter.IntegerToXml(progr.IdEdit, progr.IdEditMin, progr.IdEditMax, progr.IdEditInc);
                    xml += Parameter.ParameterEndToXml();
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    {
                        xml += Parameter.ParameterBeginToXml(15, "Active", ParameterTypes.IO);
                        // The option list goes out with the selected value, so a receiver can
                        // offer the same choices that Parse read.
                        xml += Parameter.TextListToXml(progr.ActiveOutput, progr.ActiveOutputList);
                        xml += Parameter.ParameterEndToXml();

                        xml += Parameter.ParameterBeginToXml(19, "Service Name Ed", ParameterTypes.IO);
                        xml += Parameter.TextToXml(progr.ServiceNameEd);
                        xml += Parameter.ParameterEndToXml();
                    }
                    xml += "</g>\r";
                }
                xml += Parameter.ParameterEndToXml();
            }

            // Output Mux BW is always present, even for module types that never use it elsewhere.
            xml += Parameter.ParameterBeginToXml(10, "Output Mux BW(%)", ParameterTypes.O);
            xml += Parameter.TextToXml(OutputMuxBw);
            xml += Parameter.ParameterEndToXml();
            if (tipoEquipo == ModuleTypes.Dmt8000 || tipoEquipo == ModuleTypes.Acm8000)
            {
                xml += Parameter.ParameterBeginToXml(13, "Pass-Through", ParameterTypes.IO);
                xml += Parameter.BooleanToXml(PassThrough);
                xml += Parameter.ParameterEndToXml();
            }
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                if (ListOfServices2.Count > 0)
                {
                    xml += Parameter.ParameterBeginToXml(16, "List of Programs 2", ParameterTypes.IO);
                    xml += "0\r";
                    foreach (var progr in ListOfServices2)
                    {
                        xml += "<g>\r";
                        xml += Parameter.ParameterBeginToXml(5, "Service Name", ParameterTypes.O);
                        xml += Parameter.TextToXml(progr.ServiceName);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(7, "Service BW(%)", ParameterTypes.O);
                        xml += Parameter.TextToXml(progr.ServiceBw);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(8, "Program Number", ParameterTypes.O);
                        xml += Parameter.TextToXml(progr.ProgramNumber);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(9, "Encrypted", ParameterTypes.O);
                        xml += Parameter.BooleanToXml(progr.Encrypted);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(11, "LCN", ParameterTypes.IO);
                        xml += Parameter.IntegerToXml(progr.Lcn, progr.LcnMin, progr.LcnMax, progr.LcnInc);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(14, "ID Editable", ParameterTypes.IO);
                        xml += Parameter.IntegerToXml(progr.IdEdit, progr.IdEditMin, progr.IdEditMax, progr.IdEditInc);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(15, "Active", ParameterTypes.IO);
                        xml += Parameter.TextListToXml(progr.ActiveOutput, progr.ActiveOutputList);
                        xml += Parameter.ParameterEndToXml();
                        xml += Parameter.ParameterBeginToXml(19, "Service Name Ed", ParameterTypes.IO);
                        xml += Parameter.TextToXml(progr.ServiceNameEd);
                        xml += Parameter.ParameterEndToXml();
                        xml += "</g>\r";
                    }
                    xml += Parameter.ParameterEndToXml();
                }
                // Output 2 Mux BW is written for every twin module of this kind, even when the
                // second list is empty.
                xml += Parameter.ParameterBeginToXml(17, "Output 2 Mux BW(%)", ParameterTypes.O);
                xml += Parameter.TextToXml(OutputMuxBw2);
                xml += Parameter.ParameterEndToXml();
            }
            xml += "</s>\r";
            return xml;
        }

        /// <summary>
        /// This builds the byte form of the change-only message. The three module-type branches
        /// differ in which parameters they may emit. After each block is written, its Copy fields
        /// are set to the live values, so a second call right after returns an empty array unless
        /// more edits happen in between.
        /// </summary>
        public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
        {


            // An untouched ByteBuffer gives an empty array. That is the result whenever none of
            // the branches below opens a message.
            ByteBuffer codedXMLBytes = new ByteBuffer();
            List<ProgramStruct> changedPrograms = this.CambiosEnAvaliableListOfPrograms(tipoEquipo);
            bool allServicesAreActive = this.TodosLosServiciosEstanActivos(tipoEquipo);
            bool allServicesAreInactive = this.TodosLosServiciosEstanInactivos(tipoEquipo);
            bool anyChangeOnLCNHDIDEditServiceNameEd = this.HayAlgunCambioEnLCNHDIDEditServiceNameEd(tipoEquipo);
            // These are the Dmt/Acm modules. A message is built when Read Services or Clear All
            // changed, or when Pass-Through is off and some program changed, or when Pass-Through
            // itself changed. With Pass-Through on and nothing else changed, the method returns an
            // empty byte array.
            if (tipoEquipo == ModuleTypes.Dmt8000 || tipoEquipo == ModuleTypes.Acm8000)
            {
                if (!(ReadServices == ReadServicesCopy && ClearAll == ClearAllCopy && (PassThrough || changedPrograms.Count <= 0)) ||
                    !(PassThrough == PassThroughCopy))
                {

                    // validarProgram has the same role as in ToXml. A written Clear All or
                    // Activate All drops the program list for this call.
                    bool validarProgram = true;
                    codedXMLBytes.Append("<s>\r21\rOUTPUT SERVICES\r");

                    if (!(ReadServices == ReadServicesCopy))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(1, "Read Services"));
                        codedXMLBytes.Append(Parameter.ButtonToXml(ReadServices));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        ReadServicesCopy = ReadServices;
                    }

                    // Clear All goes out as a pressed button (true) when the flag changed, or when
                    // nothing was edited in LCN, ID Editable or name and every service is
                    // inactive. Once it is sent, validarProgram blocks the program list, because a
                    // clear replaces the per-service states.
                    if (ClearAll != ClearAllCopy || (!anyChangeOnLCNHDIDEditServiceNameEd & allServicesAreInactive))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(2, "Clear All"));
                        codedXMLBytes.Append(Parameter.ButtonToXml(true));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        ClearAllCopy = ClearAll;
                        validarProgram = false;
                    }

                    // With Pass-Through on, the program list is never sent, even if programs
                    // changed. Their Copy list is left untouched, so those changes are still
                    // pending once Pass-Through is turned off.
                    if (!PassThrough)
                    {
                        if (validarProgram && changedPrograms.Count > 0) //Si hay que borrarlo todo, no se envía el List of Programs
                        {
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(4, "List of Programs"));
                            codedXMLBytes.Append("0\r");

                            foreach (var progr in changedPrograms)
                            {
                                codedXMLBytes.Append("<g>\r");
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(5, "Service Name"));
                                // Names are encoded by serviceNameToXMLBytes, which writes its own
                                // text markers, instead of Parameter.TextToXml as in ToXml.
                                codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceName));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(6, "Active"));
                                codedXMLBytes.Append(Parameter.BooleanToXml(progr.Active));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(7, "Service BW(%)"));
                                codedXMLBytes.Append(Parameter.TextToXml(progr.ServiceBw));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(8, "Program Number"));
                                codedXMLBytes.Append(Parameter.TextToXml(progr.ProgramNumber));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(9, "Encrypted"));
                                codedXMLBytes.Append(Parameter.BooleanToXml(progr.Encrypted));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(11, "LCN"));
                                codedXMLBytes.Append(Parameter.IntegerToXml(progr.Lcn));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                // ID Editable is only written when a global ID Editable range was
                                // found (max and increment both above zero). On the Dmt/Acm
                                // branch, LCN has no such check.
                                if (IdEditablMax > 0 && IdEditablInc > 0)
                                {
                                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(14, "ID Editable"));
                                    codedXMLBytes.Append(Parameter.IntegerToXml(progr.IdEdit));
                                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                }
                                codedXMLBytes.Append("</g>\r");
                            }
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            // The Copy list now refers to the same list object as the live list.
                            // Later comparisons only see differences after one of the two
                            // properties is given a new list.
                            ListOfServicesCopy = ListOfServices;
                        }
                    }

                    // This is the only place in the Dmt/Acm branch where PassThroughCopy is
                    // updated. The check comes after the list, so the list is tested against the
                    // old Pass-Through state.
                    if (!(PassThrough == PassThroughCopy))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(13, "Pass-Through"));
                        codedXMLBytes.Append(Parameter.BooleanToXml(PassThrough));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        PassThroughCopy = PassThrough;
                    }
                    // A Dmt/Acm message that opened only for a Read Services change holds just
                    // that parameter and the closing line.
                    codedXMLBytes.Append("</s>\r");
                }
            }
            else if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                // Only the second input's list is compared here. CambiosEnAvaliableListOfPrograms2
                // has no module-type cases, because every caller on this branch is already a twin
                // module.
                List<ProgramStruct> changedPrograms2 = this.CambiosEnAvaliableListOfPrograms2();
                // Example: only list 2 changed. The first part is !(true && true && true), which
                // is false, and the second part is true. The message opens, the list 1 block is
                // skipped, and list 2 is sent.
                if (!(ReadServices == ReadServicesCopy && ClearAll == ClearAllCopy && changedPrograms.Count <= 0) || changedPrograms2.Count > 0)
                {
                    bool validarProgram = true;
                    codedXMLBytes.Append("<s>\r21\rOUTPUT SERVICES\r");

                    if (!(ReadServices == ReadServicesCopy))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(1, "Read Services"));
                        codedXMLBytes.Append(Parameter.ButtonToXml(ReadServices));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        ReadServicesCopy = ReadServices;
                    }

                    // On twin modules, the all-inactive test covers both lists, so a forced Clear
                    // All needs every entry of both inputs set to ActiveNo.
                    if (ClearAll != ClearAllCopy || (!anyChangeOnLCNHDIDEditServiceNameEd & allServicesAreInactive))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(2, "Clear All"));
                        codedXMLBytes.Append(Parameter.ButtonToXml(true));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        ClearAllCopy = ClearAll;
                        validarProgram = false;
                    }

                    // The two input lists are independent. Either, both or neither can be emitted,
                    // but neither is emitted after a Clear All has been written in this call.
                    if (validarProgram)
                    {
                        // The list 1 block here adds Active Output (15) and the edited name (19),
                        // and has no Active flag (6).
                        if (changedPrograms.Count > 0) //Si hay que borrarlo todo, no se envía el List of Programs
                        {
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(4, "List of Programs"));
                            codedXMLBytes.Append("0\r");

                            foreach (var progr in changedPrograms)
                            {
                                codedXMLBytes.Append("<g>\r");
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(5, "Service Name"));
                                codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceName));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(7, "Service BW(%)"));
                                codedXMLBytes.Append(Parameter.TextToXml(progr.ServiceBw));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(8, "Program Number"));
                                codedXMLBytes.Append(Parameter.TextToXml(progr.ProgramNumber));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(9, "Encrypted"));
                                codedXMLBytes.Append(Parameter.BooleanToXml(progr.Encrypted));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(11, "LCN"));
                                codedXMLBytes.Append(Parameter.IntegerToXml(progr.Lcn));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(14, "ID Editable"));
                                codedXMLBytes.Append(Parameter.IntegerToXml(progr.IdEdit));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(15, "Active"));
                                // Only the selected Active Output text is sent, and the option
                                // list stays local.
                                codedXMLBytes.Append(Parameter.TextListToXml(progr.ActiveOutput));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(19, "Service Name Ed"));
                                // The edited name goes through the same charset selection as the
                                // original name, so its first character picks the encoding too.
                                codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceNameEd));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append("</g>\r");
                            }
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            // After list 1 is sent, its Copy is aliased to the live list, whether
                            // or not list 2 is sent too.
                            ListOfServicesCopy = ListOfServices;
                        }
                        // List 2 goes out whenever it has changes and no button was written,
                        // independently of list 1.
                        if (changedPrograms2.Count > 0) //Si hay que borrarlo todo, no se envía el List of Programs
                        {
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(16, "List of Programs 2"));
                            codedXMLBytes.Append("0\r");

                            foreach (var progr in changedPrograms2)
                            {
                                codedXMLBytes.Append("<g>\r");
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(5, "Service Name"));
                                codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceName));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(7, "Service BW(%)"));
                                codedXMLBytes.Append(Parameter.TextToXml(progr.ServiceBw));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(8, "Program Number"));
                                codedXMLBytes.Append(Parameter.TextToXml(progr.ProgramNumber));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(9, "Encrypted"));
                                codedXMLBytes.Append(Parameter.BooleanToXml(progr.Encrypted));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(11, "LCN"));
                                codedXMLBytes.Append(Parameter.IntegerToXml(progr.Lcn));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(14, "ID Editable"));
                                codedXMLBytes.Append(Parameter.IntegerToXml(progr.IdEdit));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(15, "Active"));
                                codedXMLBytes.Append(Parameter.TextListToXml(progr.ActiveOutput));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(19, "Service Name Ed"));
                                codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceNameEd));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                                codedXMLBytes.Append("</g>\r");
                            }
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            // This is the same aliasing as for the first input:
                            // ListOfServices2Copy now refers to the live ListOfServices2 object.
                            ListOfServices2Copy = ListOfServices2;
                        }
                    }

                    codedXMLBytes.Append("</s>\r");
                }
            }
            else
            {
                // These are single-input, non-Dmt/Acm modules. Unlike ToXml, a change in Activate
                // All alone is also enough to build a message.
                if (!(ReadServices == ReadServicesCopy && ClearAll == ClearAllCopy && ActivateAll == ActivateAllCopy) || changedPrograms.Count > 0)
                {
                    // Example: on an Sct8000, only ActivateAll was toggled. The condition opens
                    // the message, Activate All goes out as true, and its Copy is updated.
                    bool validarProgram = true;
                    codedXMLBytes.Append("<s>\r21\rOUTPUT SERVICES\r");

                    if (!(ReadServices == ReadServicesCopy))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(1, "Read Services"));
                        codedXMLBytes.Append(Parameter.ButtonToXml(ReadServices));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        ReadServicesCopy = ReadServices;
                    }

                    // The Tct/Ttt family only has Activate All. It is sent when the flag changed,
                    // or when nothing was edited in LCN, ID Editable or name and every service is
                    // active.
                    if (tipoEquipo == ModuleTypes.Tct8000 || tipoEquipo == ModuleTypes.TctCi8000 || tipoEquipo == ModuleTypes.Ttt8000 ||
                        tipoEquipo == ModuleTypes.TttCi8000 || tipoEquipo == ModuleTypes.TttTwin8000 || tipoEquipo == ModuleTypes.TttTwinCi8000)
                    {
                        // This set excludes the Tct twin types, which therefore fall through to
                        // the Clear All branch below.
                        if (!(ActivateAll == ActivateAllCopy) || (!anyChangeOnLCNHDIDEditServiceNameEd && allServicesAreActive))
                        {
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(3, "Activate All"));
                            codedXMLBytes.Append(Parameter.ButtonToXml(true));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            ActivateAllCopy = ActivateAll;
                            validarProgram = false;
                        }
                    }
                    else if (tipoEquipo == ModuleTypes.Sct8000 || tipoEquipo == ModuleTypes.SctCi8000)
                    {
                        // The Sct types test both buttons in turn, so one message can carry both.
                        // Either one blocks the program list.
                        if (!(ClearAll == ClearAllCopy) || (!anyChangeOnLCNHDIDEditServiceNameEd && allServicesAreInactive))
                        {
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(2, "Clear All"));
                            codedXMLBytes.Append(Parameter.ButtonToXml(true));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            ClearAllCopy = ClearAll;
                            validarProgram = false;
                        }
                        if (!(ActivateAll == ActivateAllCopy) || (!anyChangeOnLCNHDIDEditServiceNameEd && allServicesAreActive))
                        {
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(3, "Activate All"));
                            codedXMLBytes.Append(Parameter.ButtonToXml(true));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            ActivateAllCopy = ActivateAll;
                            validarProgram = false;
                        }
                    }
                    else
                    {
                        // All remaining single-input types only have Clear All, forced when every
                        // program is inactive and nothing else was edited.
                        if (!(ClearAll == ClearAllCopy) || (!anyChangeOnLCNHDIDEditServiceNameEd && allServicesAreInactive))
                        {
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(2, "Clear All"));
                            codedXMLBytes.Append(Parameter.ButtonToXml(true));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            ClearAllCopy = ClearAll;
                            validarProgram = false;
                        }
                    }

                    if (validarProgram && changedPrograms.Count > 0)
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(4, "List of Programs"));
                        codedXMLBytes.Append("0\r");

                        foreach (var progr in changedPrograms)
                        {
                            codedXMLBytes.Append("<g>\r");
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(5, "Service Name"));
                            // Service names go through serviceNameToXMLBytes so that the leading
                            // code chooses the byte encoding.
                            codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceName));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(6, "Active"));
                            codedXMLBytes.Append(Parameter.BooleanToXml(progr.Active));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(7, "Service BW(%)"));
                            codedXMLBytes.Append(Parameter.TextToXml(progr.ServiceBw));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(8, "Program Number"));
                            codedXMLBytes.Append(Parameter.TextToXml(progr.ProgramNumber));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(9, "Encrypted"));
                            codedXMLBytes.Append(Parameter.BooleanToXml(progr.Encrypted));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            // LCN and ID Editable are written only when the global limits show the
                            // field exists (max and increment above zero). HD is only written for
                            // Fransat8000, with no limit check.
                            if (LcnMax > 0 && LcnInc > 0)
                            {
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(11, "LCN"));
                                codedXMLBytes.Append(Parameter.IntegerToXml(progr.Lcn));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            }
                            // HD is sent for Fransat8000 with no check on the global HD limits.
                            if (tipoEquipo == ModuleTypes.Fransat8000)
                            {
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(12, "HD"));
                                codedXMLBytes.Append(Parameter.IntegerToXml(progr.Hd));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            }
                            if (IdEditablMax > 0 && IdEditablInc > 0)
                            {
                                codedXMLBytes.Append(Parameter.ParameterBeginToXml(14, "ID Editable"));
                                codedXMLBytes.Append(Parameter.IntegerToXml(progr.IdEdit));
                                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                            }
                            codedXMLBytes.Append("</g>\r");
                        }
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        // After this, live and Copy share one List, and the next call sees no
                        // program changes unless one property gets a new list.
                        ListOfServicesCopy = ListOfServices;
                    }

                    codedXMLBytes.Append("</s>\r");
                }
            }
            // The bytes accumulated so far are returned. The result is empty when no branch opened
            // a message.
            return codedXMLBytes.Bytes;
        }

        /// <summary>
        /// This builds a full snapshot from the Copy lists, that is, the last values sent or
        /// parsed, not the live edits. There is no Read Services, Clear All or Activate All here,
        /// so only the list, Pass-Through and the second list go out. The first block is still
        /// gated on ListOfServices.Count and the second on ListOfServices2.Count, while the loops
        /// walk the Copy lists.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes tipoEquipo)
        {
            ByteBuffer codedXMLBytes = new ByteBuffer();

            // The header is written unconditionally, so the result always holds at least the
            // header and closing line, even with no lists.
            codedXMLBytes.Append("<s>\r21\rOUTPUT SERVICES\r");

            if (ListOfServices.Count > 0)
            {
                codedXMLBytes.Append(Parameter.ParameterBeginToXml(4, "List of Programs"));
                codedXMLBytes.Append("0\r");
                foreach (var progr in ListOfServicesCopy)
                {
                    codedXMLBytes.Append("<g>\r");
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(5, "Service Name"));
                    // Names use the charset selection here as well, unlike ToXmlAllCurrentValues,
                    // which uses Parameter.TextToXml.
                    codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceName));
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(6, "Active"));
                        codedXMLBytes.Append(Parameter.BooleanToXml(progr.Active));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(7, "Service BW(%)"));
                    codedXMLBytes.Append(Parameter.TextToXml(progr.ServiceBw));
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(8, "Program Number"));
                    codedXMLBytes.Append(Parameter.TextToXml(progr.ProgramNumber));
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(9, "Encrypted"));
                    codedXMLBytes.Append(Parameter.BooleanToXml(progr.Encrypted));
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    // In list 1, LCN depends on the global LCN limits. The list 2 block below
                    // writes LCN with no such check.
                    if (LcnMax > 0 && LcnInc > 0)
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(11, "LCN"));
                        codedXMLBytes.Append(Parameter.IntegerToXml(progr.Lcn));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }
                    if (tipoEquipo == ModuleTypes.Fransat8000)
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(12, "HD"));
                        codedXMLBytes.Append(Parameter.IntegerToXml(progr.Hd));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }
                    if (IdEditablMax > 0 && IdEditablInc > 0)
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(14, "ID Editable"));
                        codedXMLBytes.Append(Parameter.IntegerToXml(progr.IdEdit));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }
                    // Twin modules get the selected Active Output text and the encoded edited name
                    // after ID Editable.
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(15, "Active"));
                        codedXMLBytes.Append(Parameter.TextListToXml(progr.ActiveOutput));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(19, "Service Name Ed"));
                        codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceNameEd));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }

                    codedXMLBytes.Append("</g>\r");
                }
                codedXMLBytes.Append(Parameter.ParameterEndToXml());
            }


            if (tipoEquipo == ModuleTypes.Dmt8000 || tipoEquipo == ModuleTypes.Acm8000)
            {
                codedXMLBytes.Append(Parameter.ParameterBeginToXml(13, "Pass-Through"));
                // Pass-Through comes from its Copy value and is written only for Dmt8000 and
                // Acm8000.
                codedXMLBytes.Append(Parameter.BooleanToXml(PassThroughCopy));
                codedXMLBytes.Append(Parameter.ParameterEndToXml());
            }

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                if (ListOfServices2.Count > 0)
                {
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(16, "List of Programs 2"));
                    codedXMLBytes.Append("0\r");
                    foreach (var progr in ListOfServices2Copy)
                    {
                        codedXMLBytes.Append("<g>\r");
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(5, "Service Name"));
                        codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceName));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(7, "Service BW(%)"));
                        codedXMLBytes.Append(Parameter.TextToXml(progr.ServiceBw));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(8, "Program Number"));
                        codedXMLBytes.Append(Parameter.TextToXml(progr.ProgramNumber));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(9, "Encrypted"));
                        codedXMLBytes.Append(Parameter.BooleanToXml(progr.Encrypted));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(11, "LCN"));
                        codedXMLBytes.Append(Parameter.IntegerToXml(progr.Lcn));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        // In list 2, ID Editable keeps the same global-limits gate as list 1.
                        if (IdEditablMax > 0 && IdEditablInc > 0)
                        {
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(14, "ID Editable"));
                            codedXMLBytes.Append(Parameter.IntegerToXml(progr.IdEdit));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        }
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(15, "Active"));
                        codedXMLBytes.Append(Parameter.TextListToXml(progr.ActiveOutput));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(19, "Service Name Ed"));
                        codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceNameEd));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append("</g>\r");
                    }
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                }
            }

            codedXMLBytes.Append("</s>\r");
            return codedXMLBytes.Bytes;
        }

        /// <summary>
        /// This is the full byte description from live values. Unlike ToXmlComplete, LCN and ID
        /// Editable here depend on the global limits, and the Sct branch uses the live flags with
        /// IO type.
        /// </summary>
        public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
        {
            ByteBuffer codedXMLBytes = new ByteBuffer();
            // Live values are used throughout, and no Copy field changes, so this output does not
            // affect later change detection.
            codedXMLBytes.Append("<s>\r21\rOUTPUT SERVICES\r");

            codedXMLBytes.Append(Parameter.ParameterBeginToXml(1, "Read Services", ParameterTypes.IO));
            codedXMLBytes.Append(Parameter.ButtonToXml(ReadServices));
            codedXMLBytes.Append(Parameter.ParameterEndToXml());

            if (tipoEquipo == ModuleTypes.Tct8000 || tipoEquipo == ModuleTypes.TctCi8000 || tipoEquipo == ModuleTypes.Ttt8000 ||
                tipoEquipo == ModuleTypes.TttCi8000 || tipoEquipo == ModuleTypes.TttTwin8000 || tipoEquipo == ModuleTypes.TttTwinCi8000)
            {
                codedXMLBytes.Append(Parameter.ParameterBeginToXml(3, "Activate All", ParameterTypes.IO));
                codedXMLBytes.Append(Parameter.ButtonToXml(ActivateAll));
                codedXMLBytes.Append(Parameter.ParameterEndToXml());
            }
            else if (tipoEquipo == ModuleTypes.Sct8000 || tipoEquipo == ModuleTypes.SctCi8000)
            {
                // In this byte version, the Sct branch writes the live Clear All and Activate All
                // with the IO type, while the text ToXmlComplete uses the Copy values.
                codedXMLBytes.Append(Parameter.ParameterBeginToXml(2, "Clear All", ParameterTypes.IO));
                codedXMLBytes.Append(Parameter.ButtonToXml(ClearAll));
                codedXMLBytes.Append(Parameter.ParameterEndToXml());
                codedXMLBytes.Append(Parameter.ParameterBeginToXml(3, "Activate All", ParameterTypes.IO));
                codedXMLBytes.Append(Parameter.ButtonToXml(ActivateAll));
                codedXMLBytes.Append(Parameter.ParameterEndToXml());
            }
            else
            {
                codedXMLBytes.Append(Parameter.ParameterBeginToXml(2, "Clear All", ParameterTypes.IO));
                codedXMLBytes.Append(Parameter.ButtonToXml(ClearAll));
                codedXMLBytes.Append(Parameter.ParameterEndToXml());
            }


            // List 1 is written only when it has entries. The Output Mux BW entry below is written
            // regardless.
            if (ListOfServices.Count > 0)
            {
                codedXMLBytes.Append(Parameter.ParameterBeginToXml(4, "List of Programs", ParameterTypes.IO));
                codedXMLBytes.Append("0\r");
                foreach (var progr in ListOfServices)
                {
                    codedXMLBytes.Append("<g>\r");
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(5, "Service Name", ParameterTypes.O));
                    codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceName));
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(6, "Active", ParameterTypes.IO));
                        codedXMLBytes.Append(Parameter.BooleanToXml(progr.Active));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(7, "Service BW(%)", ParameterTypes.O));
                    codedXMLBytes.Append(Parameter.TextToXml(progr.ServiceBw));
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(8, "Program Number", ParameterTypes.O));
                    codedXMLBytes.Append(Parameter.TextToXml(progr.ProgramNumber));
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(9, "Encrypted", ParameterTypes.O));
                    codedXMLBytes.Append(Parameter.BooleanToXml(progr.Encrypted));
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    // LCN is gated on the global limits and carries each program's own range.
                    if (LcnMax > 0 && LcnInc > 0)
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(11, "LCN", ParameterTypes.IO));
                        codedXMLBytes.Append(Parameter.IntegerToXml(progr.Lcn, progr.LcnMin, progr.LcnMax, progr.LcnInc));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }
                    if (tipoEquipo == ModuleTypes.Fransat8000)
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(12, "HD", ParameterTypes.IO));
                        codedXMLBytes.Append(Parameter.IntegerToXml(progr.Hd, progr.HdMin, progr.HdMax, progr.HdInc));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }
                    if (IdEditablMax > 0 && IdEditablInc > 0)
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(14, "ID Editable", ParameterTypes.IO));
                        codedXMLBytes.Append(Parameter.IntegerToXml(progr.IdEdit, progr.IdEditMin, progr.IdEditMax, progr.IdEditInc));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    {
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(15, "Active", ParameterTypes.IO));
                        // The option list read by Parse is sent with the selected text, as in
                        // ToXmlComplete.
                        codedXMLBytes.Append(Parameter.TextListToXml(progr.ActiveOutput, progr.ActiveOutputList));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());

                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(19, "Service Name Ed", ParameterTypes.IO));
                        codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceNameEd));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                    }
                    codedXMLBytes.Append("</g>\r");
                }
                codedXMLBytes.Append(Parameter.ParameterEndToXml());
            }

            // Output Mux BW is output-only and always written.
            codedXMLBytes.Append(Parameter.ParameterBeginToXml(10, "Output Mux BW(%)", ParameterTypes.O));
            codedXMLBytes.Append(Parameter.TextToXml(OutputMuxBw));
            codedXMLBytes.Append(Parameter.ParameterEndToXml());
            if (tipoEquipo == ModuleTypes.Dmt8000 || tipoEquipo == ModuleTypes.Acm8000)
            {
                codedXMLBytes.Append(Parameter.ParameterBeginToXml(13, "Pass-Through", ParameterTypes.IO));
                codedXMLBytes.Append(Parameter.BooleanToXml(PassThrough));
                codedXMLBytes.Append(Parameter.ParameterEndToXml());
            }

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                if (ListOfServices2.Count > 0)
                {
                    codedXMLBytes.Append(Parameter.ParameterBeginToXml(16, "List of Programs 2", ParameterTypes.IO));
                    codedXMLBytes.Append("0\r");
                    foreach (var progr in ListOfServices2)
                    {
                        codedXMLBytes.Append("<g>\r");
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(5, "Service Name", ParameterTypes.O));
                        codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceName));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(7, "Service BW(%)", ParameterTypes.O));
                        codedXMLBytes.Append(Parameter.TextToXml(progr.ServiceBw));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(8, "Program Number", ParameterTypes.O));
                        codedXMLBytes.Append(Parameter.TextToXml(progr.ProgramNumber));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(9, "Encrypted", ParameterTypes.O));
                        codedXMLBytes.Append(Parameter.BooleanToXml(progr.Encrypted));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        // List 2 writes LCN with its per-program range and no global-limits gate,
                        // unlike list 1.
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(11, "LCN", ParameterTypes.IO));
                        codedXMLBytes.Append(Parameter.IntegerToXml(progr.Lcn, progr.LcnMin, progr.LcnMax, progr.LcnInc));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        if (IdEditablMax > 0 && IdEditablInc > 0)
                        {
                            codedXMLBytes.Append(Parameter.ParameterBeginToXml(14, "ID Editable", ParameterTypes.IO));
                            codedXMLBytes.Append(Parameter.IntegerToXml(progr.IdEdit, progr.IdEditMin, progr.IdEditMax, progr.IdEditInc));
                            codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        }
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(15, "Active", ParameterTypes.IO));
                        codedXMLBytes.Append(Parameter.TextListToXml(progr.ActiveOutput, progr.ActiveOutputList));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append(Parameter.ParameterBeginToXml(19, "Service Name Ed", ParameterTypes.IO));
                        codedXMLBytes.Append(serviceNameToXMLBytes(progr.ServiceNameEd));
                        codedXMLBytes.Append(Parameter.ParameterEndToXml());
                        codedXMLBytes.Append("</g>\r");
                    }
                    codedXMLBytes.Append(Parameter.ParameterEndToXml());
                }
                // Output 2 Mux BW is written for twin modules even when the second list is empty.
                codedXMLBytes.Append(Parameter.ParameterBeginToXml(17, "Output 2 Mux BW(%)", ParameterTypes.O));
                codedXMLBytes.Append(Parameter.TextToXml(OutputMuxBw2));
                codedXMLBytes.Append(Parameter.ParameterEndToXml());
            }

            codedXMLBytes.Append("</s>\r");

            return codedXMLBytes.Bytes;
        }

        /// <summary>
        /// Método que comprueba los identificadores para cada transmodulacion que existe de Service Name y 
        /// en base a ello devuelve un xml parseado en el idioma concreto para poder verlo bien en android
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private byte[] serviceNameToXMLBytes(string name)
        {
            // strBytes starts empty. Any path that picks no encoding leaves it that way, and only
            // the text markers are written.
            ByteBuffer codedXMLBytes = new ByteBuffer();
            byte[] strBytes = new byte[0]; ;

            // An empty name produces an empty text element: "<t>\r\r</t>\r".
            if (name.Length > 0)
            {
                // The code point of the first character chooses the charset. The whole name,
                // including that leading character, is passed to GetBytes.
                int idioma = name[0];
                //Transmodulations to create a common title
                switch (idioma)
                {
                    // Example: a name whose first character has code 3 is encoded with iso-8859-7,
                    // and its third character plays no part.
                    case 1: strBytes = Encoding.GetEncoding("iso-8859-5").GetBytes(name); break;       // Cyrillic Alphabet
                    case 2: strBytes = Encoding.GetEncoding("iso-8859-6").GetBytes(name); break;       // Arabic alphabet
                    case 3: strBytes = Encoding.GetEncoding("iso-8859-7").GetBytes(name); break;       // Greek Alphabet
                    case 4: strBytes = Encoding.GetEncoding("iso-8859-8").GetBytes(name); break;       // Hebrew alphabet
                    case 5: strBytes = Encoding.GetEncoding("iso-8859-9").GetBytes(name); break;       // Turkish alphabet
                    // Codes 6 and 10 use the project's own Latin6Nordic and Latin8Celtic classes
                    // instead of Encoding.GetEncoding.
                    case 6: strBytes = new Classes.Latin6Nordic().GetBytes(name); break;               // Latin 6 Nordic
                    case 7: strBytes = Encoding.GetEncoding("windows-874").GetBytes(name); break;      // Thai Alphabet
                    case 9: strBytes = Encoding.GetEncoding("iso-8859-13").GetBytes(name); break;      // Latin 7 Baltic (Ansi)
                    case 10: strBytes = new Classes.Latin8Celtic().GetBytes(name); break;              // Latin 8 Celtic  
                    case 11: strBytes = Encoding.GetEncoding("iso-8859-15").GetBytes(name); break;     // Latin 9
                    // For code 16, name[2] is read without a length check, so the name must have
                    // at least three characters.
                    case 16:
                        // Example: first character code 16 and third character code 2 select
                        // iso-8859-2. The second character is not examined.
                        int letra = name[2]; //3rd value is the equivalent on the first switch
                        switch (letra)
                        {
                            case 1: strBytes = Encoding.GetEncoding("iso-8859-1").GetBytes(name); break;       // Latin 1          
                            case 2: strBytes = Encoding.GetEncoding("iso-8859-2").GetBytes(name); break;       // Latin 2          
                            case 3: strBytes = Encoding.GetEncoding("iso-8859-3").GetBytes(name); break;       // Latin 3          
                            case 4: strBytes = Encoding.GetEncoding("iso-8859-4").GetBytes(name); break;       // Latin 4          
                            case 5: strBytes = Encoding.GetEncoding("iso-8859-5").GetBytes(name); break;       // Latin - Cyrillic 
                            case 6: strBytes = Encoding.GetEncoding("iso-8859-6").GetBytes(name); break;       // Latin - Arabic   
                            case 7: strBytes = Encoding.GetEncoding("iso-8859-7").GetBytes(name); break;       // Latin - Greek    
                            case 8: strBytes = Encoding.GetEncoding("iso-8859-8").GetBytes(name); break;       // Latin - Hebrew   
                            case 9: strBytes = Encoding.GetEncoding("iso-8859-9").GetBytes(name); break;       // Latin - Turkish  
                            case 10: strBytes = new Classes.Latin6Nordic().GetBytes(name); break;              // Latin 6 Nordic
                            case 11: strBytes = Encoding.GetEncoding("windows-874").GetBytes(name); break;     // Thai Alphabet
                            case 13: strBytes = Encoding.GetEncoding("iso-8859-13").GetBytes(name); break;      // Latin 7 Baltic (Ansi)
                            case 14: strBytes = new Classes.Latin8Celtic().GetBytes(name); break;              // Latin 8 Celtic
                            case 15: strBytes = Encoding.GetEncoding("iso-8859-15").GetBytes(name); break;     // Latin 9    
                            // A code-16 name whose third character has no mapping is sent as an
                            // empty text body, not as UTF-8.
                            default: break; //Caso en el que llegue un identificador de los de la pestaña basico
                        }
                        break;
                    // Any first character without a case, including ordinary letters, falls back
                    // to UTF-8.
                    default: strBytes = Encoding.UTF8.GetBytes(name); break;
                }
            }

            // The raw bytes go between the text markers, so the name is not escaped or re-encoded
            // by Parameter.TextToXml.
            codedXMLBytes.Append("<t>\r");            //Servicename normal
            // The encoded bytes are written unchanged between "<t>\r" and "\r</t>\r", with no
            // escaping.
            codedXMLBytes.Append(strBytes);
            codedXMLBytes.Append("\r</t>\r");         //Servicename normal
            return codedXMLBytes.Bytes;
        }

        /// <summary>
        /// Equality covers the live values only. Copy fields, limits and selections are ignored, so
        /// two objects with different pending changes can be equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            // The as cast gives null for any other type, and the method then returns false.
            S21OutputServices objParam = obj as S21OutputServices;
            if (objParam != null)
            {
                // Limits, selections, Copy fields and the language strings are not part of the
                // comparison.
                if (this.ReadServices.Equals(objParam.ReadServices) && this.ActivateAll.Equals(objParam.ActivateAll) &&
                    this.ClearAll.Equals(objParam.ClearAll) && HelperMethods.ListsAreEquals(this.ListOfServices, objParam.ListOfServices) &&
                    this.PassThrough.Equals(objParam.PassThrough) && HelperMethods.StringsAreEquals(this.OutputMuxBw, objParam.OutputMuxBw) &&
                    HelperMethods.ListsAreEquals(this.ListOfServices2, objParam.ListOfServices2) &&
                    HelperMethods.StringsAreEquals(this.OutputMuxBw2, objParam.OutputMuxBw2))

                    retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// This is a value type. Entries read from a list are copies, so changing a field of a loop
        /// variable does not change the list.
        /// </summary>
        public struct ProgramStruct
        {
            /// <summary>
            /// Input is 1 for entries parsed from parameter 4 and 2 for parameter 16.
            /// ProgramStruct.Equals compares it, but the change detectors do not.
            /// </summary>
            public int Input;
            /// <summary>
            /// The raw name can begin with a charset code. serviceNameToXMLBytes reads that code
            /// when encoding.
            /// </summary>
            public string ServiceName;
            public string ServiceNameEd;
            public bool Active;
            public string ActiveOutput;
            /// <summary>
            /// Copying the struct copies only this reference, so two copies of one entry share the
            /// same List object.
            /// </summary>
            public List<string> ActiveOutputList;
            public bool Encrypted;
            public string ServiceBw;
            /// <summary>
            /// ProgramNumber is the key that links live entries to Copy entries in every change
            /// check. Entries with equal numbers are compared with each other.
            /// </summary>
            public string ProgramNumber;
            /// <summary>
            /// The value and its range travel together. Only the Complete writers send the range.
            /// </summary>
            public int Lcn;
            public int LcnMin;
            public int LcnMax;
            public int LcnInc;
            public int Hd;
            public int HdMin;
            public int HdMax;
            public int HdInc;
            public int IdEdit;
            public int IdEditMin;
            public int IdEditMax;
            public int IdEditInc;

            /// <summary>
            /// -1 marks an unset number and "" an unset text. The constructor instead leaves
            /// numbers at 0 and strings null.
            /// </summary>
            public static ProgramStruct GetDefault()
            {
                // GetDefault sets -1 for numbers and "" for texts. It also creates an empty
                // ActiveOutputList instead of null.
                ProgramStruct progr = new ProgramStruct();
                progr.Input = 0;
                progr.ServiceName = "";
                progr.ServiceNameEd = "";
                progr.Active = false;
                progr.ActiveOutput = "";
                progr.ActiveOutputList = new List<string>();
                progr.Encrypted = false;
                progr.ServiceBw = "";
                progr.ProgramNumber = "";
                progr.Lcn = -1;
                progr.LcnMin = -1;
                progr.LcnMax = -1;
                progr.LcnInc = -1;
                progr.Hd = -1;
                progr.HdMin = -1;
                progr.HdMax = -1;
                progr.HdInc = -1;
                progr.IdEdit = -1;
                progr.IdEditMin = -1;
                progr.IdEditMax = -1;
                progr.IdEditInc = -1;
                return progr;
            }

            /// <summary>
            /// Every field is compared here, including Input and all ranges, while the change
            /// detectors compare only a few tracked fields.
            /// </summary>
            public override bool Equals(object obj)
            {
                bool retVal = false;

                // The unchecked cast throws for null or any non-ProgramStruct argument.
                ProgramStruct objParam = (ProgramStruct)obj;

                // For reference fields, the shared HelperMethods helpers are used. For value
                // fields, the built-in Equals is used.
                retVal =
                    this.Input.Equals(objParam.Input) &&
                    HelperMethods.StringsAreEquals(this.ServiceName, objParam.ServiceName) &&
                    HelperMethods.StringsAreEquals(this.ServiceNameEd, objParam.ServiceNameEd) &&
                    this.Active.Equals(objParam.Active) &&
                    HelperMethods.StringsAreEquals(this.ActiveOutput, objParam.ActiveOutput) &&
                    HelperMethods.ListsAreEquals(this.ActiveOutputList, objParam.ActiveOutputList) &&
                    this.Encrypted.Equals(objParam.Encrypted) &&
                    HelperMethods.StringsAreEquals(this.ServiceBw, objParam.ServiceBw) &&
                    HelperMethods.StringsAreEquals(this.ProgramNumber, objParam.ProgramNumber) &&
                    this.Lcn.Equals(objParam.Lcn) &&
                    this.LcnMin.Equals(objParam.LcnMin) &&
                    this.LcnMax.Equals(objParam.LcnMax) &&
                    this.LcnInc.Equals(objParam.LcnInc) &&
                    this.Hd.Equals(objParam.Hd) &&
                    this.HdMin.Equals(objParam.HdMin) &&
                    this.HdMax.Equals(objParam.HdMax) &&
                    this.HdInc.Equals(objParam.HdInc) &&
                    this.IdEdit.Equals(objParam.IdEdit) &&
                    this.IdEditMin.Equals(objParam.IdEditMin) &&
                    this.IdEditMax.Equals(objParam.IdEditMax) &&
                    this.IdEditInc.Equals(objParam.IdEditInc);

                return retVal;
            }
        }
    }
}
