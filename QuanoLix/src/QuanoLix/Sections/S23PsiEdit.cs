/*
 * Holds the PSI EDIT settings of section 23 of a module, each value kept twice: a working value
 * that edits change and a Copy baseline holding what was last parsed, taken over by UpdateValues
 * or emitted by ToXml. Parse builds an instance from the module's section 23 parameters and fills
 * both sets alike. SetProgramValues changes only the working set, while UpdateValues changes both.
 * ToXml writes only the parameters whose working value differs from its baseline and then sets
 * that baseline to match, so a written parameter is not written again until it changes once more.
 */
using QuanoLix.Classes;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Nothing in this class checks a value against its Min, Max and Inc fields; ToXmlComplete is
    /// the only method that writes those ranges out, and the other writers send bare values.
    /// </summary>
    public class S23PsiEdit
    {
        public int OrdenVisualizacionPestaña { get; set; }
        /// <summary>
        /// ToXml never sends the value "GLOBAL". ToXmlComplete writes the parameters after NIT Mode
        /// only when this is "LOCAL"; ToXmlAllCurrentValues applies the same test to NitModeCopy.
        /// </summary>
        public string NitMode { get; set; } = string.Empty;
        /// <summary>
        /// Stays null until Parse meets parameter 1 or SetNitModeOptions runs, and ToXmlComplete
        /// passes it on in whatever state it is in.
        /// </summary>
        public List<string> NitModeOptions { get; set; } = null;
        public string NetworkName { get; set; } = string.Empty;
        /// <summary>
        /// Starts at -1 here and in NetworkIdCopy (TsId and TsId2 do the same), so a fresh instance
        /// shows no pending change for these fields in ToXml.
        /// </summary>
        public int NetworkId { get; set; } = -1;
        /// <summary>
        /// Each Min, Max and Inc comes from the parameter's IntegerValueMin, IntegerValueMax and
        /// IntegerValueInc in Parse.
        /// </summary>
        public int NetworkIdMin { get; set; } = 0;
        public int NetworkIdMax { get; set; } = 0;
        public int NetworkIdInc { get; set; } = 0;
        public int TsId { get; set; } = -1;
        public int TsIdMin { get; set; } = 0;
        public int TsIdMax { get; set; } = 0;
        public int TsIdInc { get; set; } = 0;
        public int OrigNetworkId { get; set; } = 0;
        public int OrigNetworkIdMin { get; set; } = 0;
        public int OrigNetworkIdMax { get; set; } = 0;
        public int OrigNetworkIdInc { get; set; } = 0;
        /// <summary>
        /// Written through ButtonToXml. UpdateValues and SetProgramValues leave this field and its
        /// copy as they are, so within this class only Parse sets it.
        /// </summary>
        public bool DefaultValues { get; set; } = false;
        public int VrNit { get; set; } = 0;
        public int VrNitMin { get; set; } = 0;
        public int VrNitMax { get; set; } = 0;
        public int VrNitInc { get; set; } = 0;
        public int VrSdt { get; set; } = 0;
        public int VrSdtMin { get; set; } = 0;
        public int VrSdtMax { get; set; } = 0;
        public int VrSdtInc { get; set; } = 0;
        /// <summary>
        /// Text form of LCN mode, parameter 11, used for module types that neither pass the twin
        /// check nor are Dmt8000.
        /// </summary>
        public string LcnMode { get; set; } = string.Empty;
        public List<string> LcnModeOptions { get; set; } = null;
        /// <summary>
        /// Integer form of LCN mode, parameter 12, used for Dmt8000 and for types passing
        /// ModuleBase.IsTwinModuleWithS18OrS19AndS21.
        /// </summary>
        public int LcnModeInt { get; set; } = 0;
        public int LcnModeIntMin { get; set; } = 0;
        public int LcnModeIntMax { get; set; } = 0;
        public int LcnModeIntInc { get; set; } = 0;
        /// <summary>
        /// Second TS ID, parameter 13. Writers emit it only for types passing the twin check, and
        /// UpdateValues and SetProgramValues take it only for the twin group in their switches.
        /// </summary>
        public int TsId2 { get; set; } = -1;
        public int TsId2Min { get; set; } = 0;
        public int TsId2Max { get; set; } = 0;
        public int TsId2Inc { get; set; } = 0;

        /// <summary>
        /// Baseline mirror of every field above. ToXml decides what to write by comparing each
        /// working field with its Copy, so these must be updated whenever a value is known to match
        /// the module.
        /// </summary>
        public string NitModeCopy { get; set; } = string.Empty;
        /// <summary>
        /// Parse gives this a list of its own, separate from NitModeOptions. UpdateValues instead
        /// points it at the same list object the source instance holds in NitModeOptions.
        /// </summary>
        public List<string> NitModeOptionsCopy { get; set; } = null;
        public string NetworkNameCopy { get; set; } = string.Empty;
        public int NetworkIdCopy { get; set; } = -1;
        public int NetworkIdMinCopy { get; set; } = 0;
        public int NetworkIdMaxCopy { get; set; } = 0;
        public int NetworkIdIncCopy { get; set; } = 0;
        public int TsIdCopy { get; set; } = -1;
        public int TsIdMinCopy { get; set; } = 0;
        public int TsIdMaxCopy { get; set; } = 0;
        public int TsIdIncCopy { get; set; } = 0;
        public int OrigNetworkIdCopy { get; set; } = 0;
        public int OrigNetworkIdMinCopy { get; set; } = 0;
        public int OrigNetworkIdMaxCopy { get; set; } = 0;
        public int OrigNetworkIdIncCopy { get; set; } = 0;
        public bool DefaultValuesCopy { get; set; } = false;
        public int VrNitCopy { get; set; } = 0;
        public int VrNitMinCopy { get; set; } = 0;
        public int VrNitMaxCopy { get; set; } = 0;
        public int VrNitIncCopy { get; set; } = 0;
        public int VrSdtCopy { get; set; } = 0;
        public int VrSdtMinCopy { get; set; } = 0;
        public int VrSdtMaxCopy { get; set; } = 0;
        public int VrSdtIncCopy { get; set; } = 0;
        public string LcnModeCopy { get; set; } = string.Empty;
        public List<string> LcnModeOptionsCopy { get; set; } = null;
        public int LcnModeIntCopy { get; set; } = 0;
        public int LcnModeIntMinCopy { get; set; } = 0;
        public int LcnModeIntMaxCopy { get; set; } = 0;
        public int LcnModeIntIncCopy { get; set; } = 0;
        public int TsId2Copy { get; set; } = -1;
        public int TsId2MinCopy { get; set; } = 0;
        public int TsId2MaxCopy { get; set; } = 0;
        public int TsId2IncCopy { get; set; } = 0;

        /// <summary>
        /// Set true by Parse when parameter 11 or 12 is present. It gates every LCN branch in
        /// UpdateValues, SetProgramValues and the three writers, and both update methods overwrite
        /// it from the other instance.
        /// </summary>
        public bool HasLcnMode { get; set; } = false;

        /// <summary>
        /// Leaves every field at its initializer: -1 for the ID values, 0 for other numbers, empty
        /// strings, false and null option lists.
        /// </summary>
        public S23PsiEdit()
        {

        }

        /// <summary>
        /// Scans module.Sections for the first section numbered 23, feeds each of its parameters to
        /// the private overload and returns the filled instance. Any later section with the same
        /// number is ignored.
        /// </summary>
        public static S23PsiEdit Parse(ModuleBase module)
        {
            S23PsiEdit returnValue = new S23PsiEdit();

            for (int j = 0; j < module.Sections.Count; j++)
            {
                if (module.Sections[j].Number == 23)
                {
                    // Parameters are applied in list order, so if a number appears twice the later
                    // one overwrites both the working field and its copy.
                    for (int k = 0; k < module.Sections[j].Parameters.Count; k++)
                        Parse(module.Sections[j].Parameters[k], ref returnValue);

                    return returnValue;
                }
            }

            // No section 23 gives null rather than an empty instance, so callers must check the
            // result before using it.
            return null;
        }
        /// <summary>
        /// Copies one parameter into both the working field and its Copy, chosen by
        /// parameter.Number. Numbers with no case, such as 6 and 7, fall through the switch and
        /// change nothing. The instance comes by ref, but only its members are set.
        /// </summary>
        private static void Parse(Parameter parameter, ref S23PsiEdit outS)
        {
            switch (parameter.Number)
            {
                case 1: // NIT Mode: IO
                    outS.NitMode = parameter.TextValue;
                    // Two separate lists are built from TextOptions, so a later change to the
                    // working option list does not reach the baseline list.
                    outS.NitModeOptions = new List<string>();
                    for (int i = 0; i < parameter.TextOptions.Count; i++)
                        outS.NitModeOptions.Add(parameter.TextOptions[i]);

                    outS.NitModeCopy = parameter.TextValue;
                    outS.NitModeOptionsCopy = new List<string>();
                    for (int i = 0; i < parameter.TextOptions.Count; i++)
                        outS.NitModeOptionsCopy.Add(parameter.TextOptions[i]);

                    break;

                case 2: // Network Name: IO
                    outS.NetworkName = parameter.TextValue;

                    outS.NetworkNameCopy = parameter.TextValue;
                    break;

                // Integer parameters carry a value and a range, and all four parts go to both
                // sets. For example, IntegerValue 100 with Min 0, Max 65535 and Inc 1 gives
                // NetworkId = NetworkIdCopy = 100 and the same range in both sets.
                case 3: // Network ID: IO
                    outS.NetworkId = parameter.IntegerValue;
                    outS.NetworkIdMin = parameter.IntegerValueMin;
                    outS.NetworkIdMax = parameter.IntegerValueMax;
                    outS.NetworkIdInc = parameter.IntegerValueInc;

                    outS.NetworkIdCopy = parameter.IntegerValue;
                    outS.NetworkIdMinCopy = parameter.IntegerValueMin;
                    outS.NetworkIdMaxCopy = parameter.IntegerValueMax;
                    outS.NetworkIdIncCopy = parameter.IntegerValueInc;
                    break;

                case 4: // TS ID: IO
                    outS.TsId = parameter.IntegerValue;
                    outS.TsIdMin = parameter.IntegerValueMin;
                    outS.TsIdMax = parameter.IntegerValueMax;
                    outS.TsIdInc = parameter.IntegerValueInc;

                    outS.TsIdCopy = parameter.IntegerValue;
                    outS.TsIdMinCopy = parameter.IntegerValueMin;
                    outS.TsIdMaxCopy = parameter.IntegerValueMax;
                    outS.TsIdIncCopy = parameter.IntegerValueInc;
                    break;

                case 5: // Orig Network ID: IO
                    outS.OrigNetworkId = parameter.IntegerValue;
                    outS.OrigNetworkIdMin = parameter.IntegerValueMin;
                    outS.OrigNetworkIdMax = parameter.IntegerValueMax;
                    outS.OrigNetworkIdInc = parameter.IntegerValueInc;

                    outS.OrigNetworkIdCopy = parameter.IntegerValue;
                    outS.OrigNetworkIdMinCopy = parameter.IntegerValueMin;
                    outS.OrigNetworkIdMaxCopy = parameter.IntegerValueMax;
                    outS.OrigNetworkIdIncCopy = parameter.IntegerValueInc;
                    break;

                case 8: // Default Values: IO
                    outS.DefaultValues = parameter.BooleanValue;

                    outS.DefaultValuesCopy = parameter.BooleanValue;
                    break;

                case 9: // Vr. NIT: IO
                    outS.VrNit = parameter.IntegerValue;
                    outS.VrNitMin = parameter.IntegerValueMin;
                    outS.VrNitMax = parameter.IntegerValueMax;
                    outS.VrNitInc = parameter.IntegerValueInc;

                    outS.VrNitCopy = parameter.IntegerValue;
                    outS.VrNitMinCopy = parameter.IntegerValueMin;
                    outS.VrNitMaxCopy = parameter.IntegerValueMax;
                    outS.VrNitIncCopy = parameter.IntegerValueInc;
                    break;

                case 10: // Vr. SDT: IO
                    outS.VrSdt = parameter.IntegerValue;
                    outS.VrSdtMin = parameter.IntegerValueMin;
                    outS.VrSdtMax = parameter.IntegerValueMax;
                    outS.VrSdtInc = parameter.IntegerValueInc;

                    outS.VrSdtCopy = parameter.IntegerValue;
                    outS.VrSdtMinCopy = parameter.IntegerValueMin;
                    outS.VrSdtMaxCopy = parameter.IntegerValueMax;
                    outS.VrSdtIncCopy = parameter.IntegerValueInc;
                    break;


                // Parameters 11 and 12 are the text-list and integer forms of LCN mode. Either one
                // sets HasLcnMode, and a section that lists both fills both forms.
                case 11: // LCN Mode: IO
                    outS.HasLcnMode = true;
                    outS.LcnMode = parameter.TextValue;
                    outS.LcnModeOptions = new List<string>();
                    for (int i = 0; i < parameter.TextOptions.Count; i++)
                        outS.LcnModeOptions.Add(parameter.TextOptions[i]);

                    outS.LcnModeCopy = parameter.TextValue;
                    outS.LcnModeOptionsCopy = new List<string>();
                    for (int i = 0; i < parameter.TextOptions.Count; i++)
                        outS.LcnModeOptionsCopy.Add(parameter.TextOptions[i]);

                    break;

                case 12: // LCN Mode: IO
                    outS.HasLcnMode = true;
                    outS.LcnModeInt = parameter.IntegerValue;
                    outS.LcnModeIntMin = parameter.IntegerValueMin;
                    outS.LcnModeIntMax = parameter.IntegerValueMax;
                    outS.LcnModeIntInc = parameter.IntegerValueInc;

                    outS.LcnModeIntCopy = parameter.IntegerValue;
                    outS.LcnModeIntMinCopy = parameter.IntegerValueMin;
                    outS.LcnModeIntMaxCopy = parameter.IntegerValueMax;
                    outS.LcnModeIntIncCopy = parameter.IntegerValueInc;
                    break;
                // If the section has no parameter 13, TsId2 and TsId2Copy keep their initial -1.
                case 13: // TS ID 2
                    outS.TsId2 = parameter.IntegerValue;
                    outS.TsId2Min = parameter.IntegerValueMin;
                    outS.TsId2Max = parameter.IntegerValueMax;
                    outS.TsId2Inc = parameter.IntegerValueInc;

                    outS.TsId2Copy = parameter.IntegerValue;
                    outS.TsId2MinCopy = parameter.IntegerValueMin;
                    outS.TsId2MaxCopy = parameter.IntegerValueMax;
                    outS.TsId2IncCopy = parameter.IntegerValueInc;
                    break;
            }
        }

        /// <summary>
        /// Takes another instance's current values into both the working and the baseline fields,
        /// so ToXml no longer treats those values as pending changes. Only the values of NIT mode,
        /// network name, IDs and versions are taken. Their Min, Max and Inc stay as they were, and
        /// DefaultValues is not touched. The LCN and TsId2 fields depend on moduleType, and types
        /// missing from the switch take none of them.
        /// </summary>
        public void UpdateValues(ModuleTypes moduleType, S23PsiEdit newPsiEdit)
        {
            // After these lines, NitModeOptions and NitModeOptionsCopy both refer to the list
            // object held by newPsiEdit, so a change to that list shows in all three places.
            NitModeOptions = newPsiEdit.NitModeOptions;
            NitMode = newPsiEdit.NitMode;
            NetworkName = newPsiEdit.NetworkName;
            NetworkId = newPsiEdit.NetworkId;
            TsId = newPsiEdit.TsId;
            OrigNetworkId = newPsiEdit.OrigNetworkId;

            VrNit = newPsiEdit.VrNit;
            VrSdt = newPsiEdit.VrSdt;

            NitModeOptionsCopy = newPsiEdit.NitModeOptions;
            NitModeCopy = newPsiEdit.NitMode;
            NetworkNameCopy = newPsiEdit.NetworkName;
            NetworkIdCopy = newPsiEdit.NetworkId;
            TsIdCopy = newPsiEdit.TsId;
            OrigNetworkIdCopy = newPsiEdit.OrigNetworkId;

            VrNitCopy = newPsiEdit.VrNit;
            VrSdtCopy = newPsiEdit.VrSdt;

            // HasLcnMode is taken before the switch. The branches test newPsiEdit.HasLcnMode,
            // which now holds the same value.
            HasLcnMode = newPsiEdit.HasLcnMode;

            switch (moduleType)
            {
                // Single group: when LCN mode is present, the text value and its option list are
                // taken into both sets.
                case ModuleTypes.Acm8000:
                case ModuleTypes.Fransat8000:
                case ModuleTypes.Sct8000:
                case ModuleTypes.SctCi8000:
                case ModuleTypes.Stt8000:
                case ModuleTypes.SttCi8000:
                case ModuleTypes.Tct8000:
                case ModuleTypes.TctCi8000:
                case ModuleTypes.Ttt8000:
                case ModuleTypes.TttCi8000:
                    if (newPsiEdit.HasLcnMode)
                    {
                        LcnModeOptions = newPsiEdit.LcnModeOptions;
                        LcnMode = newPsiEdit.LcnMode;

                        LcnModeOptionsCopy = newPsiEdit.LcnModeOptions;
                        LcnModeCopy = newPsiEdit.LcnMode;
                    }
                    break;

                // Dmt8000 takes the integer LCN value into both sets but keeps its own Min, Max
                // and Inc.
                case ModuleTypes.Dmt8000:
                    if (newPsiEdit.HasLcnMode)
                    {
                        LcnModeInt = newPsiEdit.LcnModeInt;

                        LcnModeIntCopy = newPsiEdit.LcnModeInt;
                    }
                    break;

                // Twin group: TsId2 is taken whatever HasLcnMode says. The integer LCN value and
                // its range are taken only when LCN mode is present.
                case ModuleTypes.FransatD8000:
                case ModuleTypes.SctTwin8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.SttTwinMs8000:
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.TttTwinCi8000:

                    TsId2 = newPsiEdit.TsId2;

                    TsId2Copy = newPsiEdit.TsId2;

                    if (newPsiEdit.HasLcnMode)
                    {
                        LcnModeInt = newPsiEdit.LcnModeInt;
                        LcnModeIntMax = newPsiEdit.LcnModeIntMax;
                        LcnModeIntMin = newPsiEdit.LcnModeIntMin;
                        LcnModeIntInc = newPsiEdit.LcnModeIntInc;

                        LcnModeIntCopy = newPsiEdit.LcnModeInt;
                        LcnModeIntMaxCopy = newPsiEdit.LcnModeIntMax;
                        LcnModeIntMinCopy = newPsiEdit.LcnModeIntMin;
                        LcnModeIntIncCopy = newPsiEdit.LcnModeIntInc;
                    }
                    break;
            }

        }

        /// <summary>
        /// Does the same as UpdateValues but writes only the working fields and leaves every Copy
        /// as it is. Any taken value that now differs from its baseline becomes a pending change
        /// for the next ToXml call. DefaultValues and the Min, Max and Inc of the common fields are
        /// left alone.
        /// </summary>
        public void SetProgramValues(ModuleTypes moduleType, S23PsiEdit newExtended)
        {
            NitModeOptions = newExtended.NitModeOptions;
            NitMode = newExtended.NitMode;
            // HasLcnMode is assigned before the switch because the branches below test this
            // instance's own field. Moving this line after the switch would gate them on the
            // previous value.
            HasLcnMode = newExtended.HasLcnMode;
            NetworkName = newExtended.NetworkName;
            NetworkId = newExtended.NetworkId;
            TsId = newExtended.TsId;
            OrigNetworkId = newExtended.OrigNetworkId;
            VrNit = newExtended.VrNit;
            VrSdt = newExtended.VrSdt;

            switch (moduleType)
            {
                case ModuleTypes.Acm8000:
                case ModuleTypes.Fransat8000:
                case ModuleTypes.Sct8000:
                case ModuleTypes.SctCi8000:
                case ModuleTypes.Stt8000:
                case ModuleTypes.SttCi8000:
                case ModuleTypes.Tct8000:
                case ModuleTypes.TctCi8000:
                case ModuleTypes.Ttt8000:
                case ModuleTypes.TttCi8000:
                    // Only LcnMode is taken here; LcnModeOptions keeps its current list.
                    if (HasLcnMode)
                    {
                        LcnMode = newExtended.LcnMode;
                    }
                    break;

                case ModuleTypes.Dmt8000:
                    if (HasLcnMode)
                    {
                        LcnModeInt = newExtended.LcnModeInt;
                    }
                    break;

                case ModuleTypes.FransatD8000:
                case ModuleTypes.SctTwin8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.SttTwinMs8000:
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.TttTwinCi8000:

                    // The twin group always takes TsId2, and takes the LCN integer with its range
                    // only when LCN mode is present.
                    TsId2 = newExtended.TsId2;

                    if (HasLcnMode)
                    {
                        LcnModeInt = newExtended.LcnModeInt;
                        LcnModeIntMax = newExtended.LcnModeIntMax;
                        LcnModeIntMin = newExtended.LcnModeIntMin;
                        LcnModeIntInc = newExtended.LcnModeIntInc;
                    }
                    break;
            }
        }
        /// <summary>
        /// Builds a section holding only the changed parameters, and sets each written parameter's
        /// Copy to its working value. Returns an empty string when the outer test finds no
        /// difference. Example: with NetworkIdCopy 100 and NetworkId 200, the result carries
        /// parameter 3 set to 200 and NetworkIdCopy becomes 200.
        /// </summary>
        public string ToXml(ModuleTypes moduleType)
        {
            string returnValue;
            // A NIT mode of "GLOBAL" is never counted as a change, so it is neither written nor
            // copied into NitModeCopy. Every other field counts whenever working and baseline
            // differ, and the LCN pair counts only when HasLcnMode is set.
            if ((NitMode != NitModeCopy && NitMode != "GLOBAL") ||
                (NetworkName != NetworkNameCopy ||
                NetworkId != NetworkIdCopy ||
                TsId != TsIdCopy ||
                TsId2 != TsId2Copy ||
                OrigNetworkId != OrigNetworkIdCopy ||
                DefaultValues != DefaultValuesCopy ||
                VrNit != VrNitCopy ||
                VrSdt != VrSdtCopy ||
                (HasLcnMode && (LcnMode != LcnModeCopy ||
                LcnModeInt != LcnModeIntCopy))))
            {
                // Section header: the opening tag, the number 23 and the section name, each
                // followed by a carriage return. Parameter blocks are appended after it in
                // ascending parameter number, except 13, which comes last.
                returnValue = "<s>\r" + "23\r" + "PSI EDIT\r";

                if (NitMode != NitModeCopy && NitMode != "GLOBAL")
                {
                    returnValue += Parameter.ParameterBeginToXml(1, "NIT Mode");
                    returnValue += Parameter.TextListToXml(NitMode);
                    returnValue += Parameter.ParameterEndToXml();
                    NitModeCopy = NitMode;
                }


                if (NetworkName != NetworkNameCopy)
                {
                    returnValue += Parameter.ParameterBeginToXml(2, "Network Name");
                    returnValue += Parameter.TextToXml(NetworkName);
                    returnValue += Parameter.ParameterEndToXml();
                    NetworkNameCopy = NetworkName;
                }


                if (NetworkId != NetworkIdCopy)
                {
                    returnValue += Parameter.ParameterBeginToXml(3, "Network ID");
                    returnValue += Parameter.IntegerToXml(NetworkId);
                    returnValue += Parameter.ParameterEndToXml();
                    NetworkIdCopy = NetworkId;
                }


                if (TsId != TsIdCopy)
                {
                    // Types passing IsTwinModuleWithS18OrS19AndS21 label parameter 4 "1> TS ID"
                    // and all others use "TS ID". The parameter number stays 4 either way.
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                        returnValue += Parameter.ParameterBeginToXml(4, "1> TS ID");
                    else
                        returnValue += Parameter.ParameterBeginToXml(4, "TS ID");
                    returnValue += Parameter.IntegerToXml(TsId);
                    returnValue += Parameter.ParameterEndToXml();
                    TsIdCopy = TsId;
                }


                if (OrigNetworkId != OrigNetworkIdCopy)
                {
                    returnValue += Parameter.ParameterBeginToXml(5, "Orig Network ID");
                    returnValue += Parameter.IntegerToXml(OrigNetworkId);
                    returnValue += Parameter.ParameterEndToXml();
                    OrigNetworkIdCopy = OrigNetworkId;
                }


                // DefaultValues is written here for every module type, unlike the two full
                // writers, which skip it for twin types.
                if (DefaultValues != DefaultValuesCopy)
                {
                    returnValue += Parameter.ParameterBeginToXml(8, "Default Values");
                    returnValue += Parameter.ButtonToXml(DefaultValues);
                    returnValue += Parameter.ParameterEndToXml();
                    DefaultValuesCopy = DefaultValues;
                }


                if (VrNit != VrNitCopy)
                {
                    returnValue += Parameter.ParameterBeginToXml(9, "Vr. NIT");
                    returnValue += Parameter.IntegerToXml(VrNit);
                    returnValue += Parameter.ParameterEndToXml();
                    VrNitCopy = VrNit;
                }


                if (VrSdt != VrSdtCopy)
                {
                    returnValue += Parameter.ParameterBeginToXml(10, "Vr. SDT");
                    returnValue += Parameter.IntegerToXml(VrSdt);
                    returnValue += Parameter.ParameterEndToXml();
                    VrSdtCopy = VrSdt;
                }


                // The LCN form written depends on module type: integer parameter 12 for Dmt8000
                // and types passing the twin check, text parameter 11 otherwise. The form that is
                // not written keeps its old Copy.
                if (HasLcnMode)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType) || moduleType == ModuleTypes.Dmt8000)
                    {
                        if (LcnModeInt != LcnModeIntCopy)
                        {
                            returnValue += Parameter.ParameterBeginToXml(12, "LCN Mode");
                            returnValue += Parameter.IntegerToXml(LcnModeInt);
                            returnValue += Parameter.ParameterEndToXml();
                            LcnModeIntCopy = LcnModeInt;
                        }
                    }
                    else
                    {
                        if (HasLcnMode && LcnMode != LcnModeCopy)
                        {
                            returnValue += Parameter.ParameterBeginToXml(11, "LCN Mode");
                            returnValue += Parameter.TextListToXml(LcnMode);
                            returnValue += Parameter.ParameterEndToXml();
                            LcnModeCopy = LcnMode;
                        }
                    }
                }

                // Parameter 13 is written only for types passing the twin check, and here it is
                // labelled "TS ID 2", unlike "2> TS ID" in the other two writers.
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                {
                    if (TsId2 != TsId2Copy)
                    {
                        returnValue += Parameter.ParameterBeginToXml(13, "TS ID 2");
                        returnValue += Parameter.IntegerToXml(TsId2);
                        returnValue += Parameter.ParameterEndToXml();
                        TsId2Copy = TsId2;
                    }
                }
                // Closing tag of the section, added only on the branch that wrote the header.
                returnValue += "</s>\r";
            }
            else
                returnValue = "";

            return returnValue;
        }


        /// <summary>
        /// Writes a full section from the baseline (Copy) values, not the working ones, and changes
        /// no field. It therefore reports the last parsed, taken-over or written state and leaves
        /// out pending edits made through SetProgramValues.
        /// </summary>
        public string ToXmlAllCurrentValues(ModuleTypes moduleType)
        {
            string returnValue = "<s>\r" + "23\r" + "PSI EDIT\r";

            returnValue += Parameter.ParameterBeginToXml(1, "NIT Mode");
            returnValue += Parameter.TextListToXml(NitModeCopy);
            returnValue += Parameter.ParameterEndToXml();

            // Every parameter after NIT Mode depends on NitModeCopy being exactly "LOCAL". With
            // "GLOBAL" or "PASS-THROUGH" the section holds parameter 1 alone.
            if (NitModeCopy == "LOCAL")
            {
                returnValue += Parameter.ParameterBeginToXml(2, "Network Name");
                returnValue += Parameter.TextToXml(NetworkNameCopy);
                returnValue += Parameter.ParameterEndToXml();

                returnValue += Parameter.ParameterBeginToXml(3, "Network ID");
                returnValue += Parameter.IntegerToXml(NetworkIdCopy);
                returnValue += Parameter.ParameterEndToXml();

                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                    returnValue += Parameter.ParameterBeginToXml(4, "1> TS ID");
                else
                    returnValue += Parameter.ParameterBeginToXml(4, "TS ID");
                returnValue += Parameter.IntegerToXml(TsIdCopy);
                returnValue += Parameter.ParameterEndToXml();

                returnValue += Parameter.ParameterBeginToXml(5, "Orig Network ID");
                returnValue += Parameter.IntegerToXml(OrigNetworkIdCopy);
                returnValue += Parameter.ParameterEndToXml();


                // Default Values is left out for types passing the twin check.
                if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                {
                    returnValue += Parameter.ParameterBeginToXml(8, "Default Values");
                    returnValue += Parameter.ButtonToXml(DefaultValuesCopy);
                    returnValue += Parameter.ParameterEndToXml();
                }


                returnValue += Parameter.ParameterBeginToXml(9, "Vr. NIT");
                returnValue += Parameter.IntegerToXml(VrNitCopy);
                returnValue += Parameter.ParameterEndToXml();

                returnValue += Parameter.ParameterBeginToXml(10, "Vr. SDT");
                returnValue += Parameter.IntegerToXml(VrSdtCopy);
                returnValue += Parameter.ParameterEndToXml();

                // The same LCN form choice as in ToXml: integer for Dmt8000 and twin-check types,
                // text list otherwise.
                if (HasLcnMode)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType) || moduleType == ModuleTypes.Dmt8000)
                    {
                        returnValue += Parameter.ParameterBeginToXml(12, "LCN Mode");
                        returnValue += Parameter.IntegerToXml(LcnModeIntCopy);
                        returnValue += Parameter.ParameterEndToXml();
                    }
                    else
                    {
                        returnValue += Parameter.ParameterBeginToXml(11, "LCN Mode");
                        returnValue += Parameter.TextListToXml(LcnModeCopy);
                        returnValue += Parameter.ParameterEndToXml();
                    }
                }
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                {
                    // Labelled "2> TS ID" here, matching ToXmlComplete.
                    returnValue += Parameter.ParameterBeginToXml(13, "2> TS ID");
                    returnValue += Parameter.IntegerToXml(TsId2Copy);
                    returnValue += Parameter.ParameterEndToXml();
                }
            }

            returnValue += "</s>\r";

            return returnValue;
        }

        /// <summary>
        /// Writes the working values with their option lists and Min, Max and Inc, marking each
        /// parameter ParameterTypes.IO, and changes no field.
        /// </summary>
        public string ToXmlComplete(ModuleTypes moduleType)
        {
            string returnValue = "<s>\r" + "23\r" + "PSI EDIT\r";

            returnValue += Parameter.ParameterBeginToXml(1, "NIT Mode", ParameterTypes.IO);
            // NitModeOptions is passed as is, so it holds whatever Parse or SetNitModeOptions last
            // put there, or null if neither has run.
            returnValue += Parameter.TextListToXml(NitMode, NitModeOptions);
            returnValue += Parameter.ParameterEndToXml();

            // The LOCAL test here uses the working NitMode, so a pending change to "LOCAL" already
            // brings in the network parameters even before ToXml has sent it.
            if (NitMode == "LOCAL")
            {
                returnValue += Parameter.ParameterBeginToXml(2, "Network Name", ParameterTypes.IO);
                returnValue += Parameter.TextToXml(NetworkName);
                returnValue += Parameter.ParameterEndToXml();

                returnValue += Parameter.ParameterBeginToXml(3, "Network ID", ParameterTypes.IO);
                returnValue += Parameter.IntegerToXml(NetworkId, NetworkIdMin, NetworkIdMax, NetworkIdInc);
                returnValue += Parameter.ParameterEndToXml();

                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                    returnValue += Parameter.ParameterBeginToXml(4, "1> TS ID", ParameterTypes.IO);
                else
                    returnValue += Parameter.ParameterBeginToXml(4, "TS ID", ParameterTypes.IO);
                returnValue += Parameter.IntegerToXml(TsId, TsIdMin, TsIdMax, TsIdInc);
                returnValue += Parameter.ParameterEndToXml();

                returnValue += Parameter.ParameterBeginToXml(5, "Orig Network ID", ParameterTypes.IO);
                returnValue += Parameter.IntegerToXml(OrigNetworkId, OrigNetworkIdMin, OrigNetworkIdMax, OrigNetworkIdInc);
                returnValue += Parameter.ParameterEndToXml();


                if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                {
                    returnValue += Parameter.ParameterBeginToXml(8, "Default Values", ParameterTypes.IO);
                    returnValue += Parameter.ButtonToXml(DefaultValues);
                    returnValue += Parameter.ParameterEndToXml();
                }

                returnValue += Parameter.ParameterBeginToXml(9, "Vr. NIT", ParameterTypes.IO);
                returnValue += Parameter.IntegerToXml(VrNit, VrNitMin, VrNitMax, VrNitInc);
                returnValue += Parameter.ParameterEndToXml();

                returnValue += Parameter.ParameterBeginToXml(10, "Vr. SDT", ParameterTypes.IO);
                returnValue += Parameter.IntegerToXml(VrSdt, VrSdtMin, VrSdtMax, VrSdtInc);
                returnValue += Parameter.ParameterEndToXml();


                if (HasLcnMode)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType) || moduleType == ModuleTypes.Dmt8000)
                    {
                        returnValue += Parameter.ParameterBeginToXml(12, "LCN Mode", ParameterTypes.IO);
                        returnValue += Parameter.IntegerToXml(LcnModeInt, LcnModeIntMin, LcnModeIntMax, LcnModeIntInc);
                        returnValue += Parameter.ParameterEndToXml();
                    }
                    else
                    {
                        returnValue += Parameter.ParameterBeginToXml(11, "LCN Mode", ParameterTypes.IO);
                        returnValue += Parameter.TextListToXml(LcnMode, LcnModeOptions);
                        returnValue += Parameter.ParameterEndToXml();
                    }
                }
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                {
                    returnValue += Parameter.ParameterBeginToXml(13, "2> TS ID", ParameterTypes.IO);
                    returnValue += Parameter.IntegerToXml(TsId2, TsId2Min, TsId2Max, TsId2Inc);
                    returnValue += Parameter.ParameterEndToXml();
                }
            }

            returnValue += "</s>\r";

            return returnValue;
        }

        /// <summary>
        /// Returns the UTF-8 bytes of ToXml and carries the same side effect of updating the Copy
        /// fields. An unchanged section gives an empty array.
        /// </summary>
        public byte[] ToXmlBytes(ModuleTypes moduleType)
        {
            return Encoding.UTF8.GetBytes(ToXml(moduleType));
        }

        /// <summary>
        /// UTF-8 bytes of the baseline section; no field changes.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes moduleType)
        {
            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues(moduleType));
        }

        /// <summary>
        /// UTF-8 bytes of the complete section with ranges and options; no field changes.
        /// </summary>
        public byte[] ToXmlCompleteBytes(ModuleTypes moduleType)
        {
            return Encoding.UTF8.GetBytes(ToXmlComplete(moduleType));
        }


        /// <summary>
        /// True only when obj is an S23PsiEdit whose working fields, Copy fields, ranges and option
        /// lists all match, with strings and lists compared through HelperMethods. HasLcnMode and
        /// OrdenVisualizacionPestaña are not compared, and a null or differently typed obj gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool returnValue = false;
            S23PsiEdit psiEdit = obj as S23PsiEdit;

            if (psiEdit != null)
            {
                returnValue =
                    HelperMethods.StringsAreEquals(NitMode, psiEdit.NitMode) &&
                    HelperMethods.ListsAreEquals(NitModeOptions, psiEdit.NitModeOptions) &&
                    HelperMethods.StringsAreEquals(NetworkName, psiEdit.NetworkName) &&
                    NetworkId.Equals(psiEdit.NetworkId) &&
                    NetworkIdMin.Equals(psiEdit.NetworkIdMin) &&
                    NetworkIdMax.Equals(psiEdit.NetworkIdMax) &&
                    NetworkIdInc.Equals(psiEdit.NetworkIdInc) &&
                    TsId.Equals(psiEdit.TsId) &&
                    TsIdMin.Equals(psiEdit.TsIdMin) &&
                    TsIdMax.Equals(psiEdit.TsIdMax) &&
                    TsIdInc.Equals(psiEdit.TsIdInc) &&
                    OrigNetworkId.Equals(psiEdit.OrigNetworkId) &&
                    OrigNetworkIdMin.Equals(psiEdit.OrigNetworkIdMin) &&
                    OrigNetworkIdMax.Equals(psiEdit.OrigNetworkIdMax) &&
                    OrigNetworkIdInc.Equals(psiEdit.OrigNetworkIdInc) &&
                    DefaultValues.Equals(psiEdit.DefaultValues) &&
                    VrNit.Equals(psiEdit.VrNit) &&
                    VrNitMin.Equals(psiEdit.VrNitMin) &&
                    VrNitMax.Equals(psiEdit.VrNitMax) &&
                    VrNitInc.Equals(psiEdit.VrNitInc) &&
                    VrSdt.Equals(psiEdit.VrSdt) &&
                    VrSdtMin.Equals(psiEdit.VrSdtMin) &&
                    VrSdtMax.Equals(psiEdit.VrSdtMax) &&
                    VrSdtInc.Equals(psiEdit.VrSdtInc) &&
                    HelperMethods.StringsAreEquals(LcnMode, psiEdit.LcnMode) &&
                    HelperMethods.ListsAreEquals(LcnModeOptions, psiEdit.LcnModeOptions) &&
                    LcnModeInt.Equals(psiEdit.LcnModeInt) &&
                    LcnModeIntMin.Equals(psiEdit.LcnModeIntMin) &&
                    LcnModeIntMax.Equals(psiEdit.LcnModeIntMax) &&
                    LcnModeIntInc.Equals(psiEdit.LcnModeIntInc) &&
                    TsId2.Equals(psiEdit.TsId2) &&
                    TsId2Min.Equals(psiEdit.TsId2Min) &&
                    TsId2Max.Equals(psiEdit.TsId2Max) &&
                    TsId2Inc.Equals(psiEdit.TsId2Inc) &&

                    HelperMethods.StringsAreEquals(NitModeCopy, psiEdit.NitModeCopy) &&
                    HelperMethods.ListsAreEquals(NitModeOptionsCopy, psiEdit.NitModeOptionsCopy) &&
                    HelperMethods.StringsAreEquals(NetworkNameCopy, psiEdit.NetworkNameCopy) &&
                    NetworkIdCopy.Equals(psiEdit.NetworkIdCopy) &&
                    NetworkIdMinCopy.Equals(psiEdit.NetworkIdMinCopy) &&
                    NetworkIdMaxCopy.Equals(psiEdit.NetworkIdMaxCopy) &&
                    NetworkIdIncCopy.Equals(psiEdit.NetworkIdIncCopy) &&
                    TsIdCopy.Equals(psiEdit.TsIdCopy) &&
                    TsIdMinCopy.Equals(psiEdit.TsIdMinCopy) &&
                    TsIdMaxCopy.Equals(psiEdit.TsIdMaxCopy) &&
                    TsIdIncCopy.Equals(psiEdit.TsIdIncCopy) &&
                    OrigNetworkIdCopy.Equals(psiEdit.OrigNetworkIdCopy) &&
                    OrigNetworkIdMinCopy.Equals(psiEdit.OrigNetworkIdMinCopy) &&
                    OrigNetworkIdMaxCopy.Equals(psiEdit.OrigNetworkIdMaxCopy) &&
                    OrigNetworkIdIncCopy.Equals(psiEdit.OrigNetworkIdIncCopy) &&
                    DefaultValuesCopy.Equals(psiEdit.DefaultValuesCopy) &&
                    VrNitCopy.Equals(psiEdit.VrNitCopy) &&
                    VrNitMinCopy.Equals(psiEdit.VrNitMinCopy) &&
                    VrNitMaxCopy.Equals(psiEdit.VrNitMaxCopy) &&
                    VrNitIncCopy.Equals(psiEdit.VrNitIncCopy) &&
                    VrSdtCopy.Equals(psiEdit.VrSdtCopy) &&
                    VrSdtMinCopy.Equals(psiEdit.VrSdtMinCopy) &&
                    VrSdtMaxCopy.Equals(psiEdit.VrSdtMaxCopy) &&
                    VrSdtIncCopy.Equals(psiEdit.VrSdtIncCopy) &&
                    HelperMethods.StringsAreEquals(LcnModeCopy, psiEdit.LcnModeCopy) &&
                    HelperMethods.ListsAreEquals(LcnModeOptionsCopy, psiEdit.LcnModeOptionsCopy) &&
                    LcnModeIntCopy.Equals(psiEdit.LcnModeIntCopy) &&
                    LcnModeIntMinCopy.Equals(psiEdit.LcnModeIntMinCopy) &&
                    LcnModeIntMaxCopy.Equals(psiEdit.LcnModeIntMaxCopy) &&
                    LcnModeIntIncCopy.Equals(psiEdit.LcnModeIntIncCopy) &&
                    TsId2Copy.Equals(psiEdit.TsId2Copy) &&
                    TsId2MinCopy.Equals(psiEdit.TsId2MinCopy) &&
                    TsId2MaxCopy.Equals(psiEdit.TsId2MaxCopy) &&
                    TsId2IncCopy.Equals(psiEdit.TsId2IncCopy);
            }

            return returnValue;
        }

        /// <summary>
        /// Replaces NitModeOptions with a new list chosen by module type and globalNit.
        /// NitModeOptionsCopy is never touched, and module types missing from the switch keep their
        /// old options.
        /// </summary>
        public void SetNitModeOptions(ModuleTypes moduleType, bool globalNit)
        {
            switch (moduleType)
            {
                case ModuleTypes.Acm8000:
                case ModuleTypes.Dmt8000:
                case ModuleTypes.Fransat8000:
                case ModuleTypes.Sct8000:
                case ModuleTypes.SctCi8000:
                case ModuleTypes.Stt8000:
                case ModuleTypes.SttCi8000:
                case ModuleTypes.Tct8000:
                case ModuleTypes.TctCi8000:
                case ModuleTypes.Ttt8000:
                case ModuleTypes.TttCi8000:
                    // With globalNit, the only option is "GLOBAL" and NitMode is forced to it, a
                    // value ToXml does not send. Without it, NitMode keeps its value, even if that
                    // value is not in the new list.
                    if (globalNit)
                    {
                        NitModeOptions = new List<string>();
                        NitModeOptions.Add("GLOBAL");
                        NitMode = "GLOBAL";
                    }
                    else
                    {
                        // Single group, which here includes Dmt8000 unlike the LCN switches,
                        // offers "LOCAL" and "PASS-THROUGH".
                        NitModeOptions = new List<string>();
                        NitModeOptions.Add("LOCAL");
                        NitModeOptions.Add("PASS-THROUGH");
                    }
                    break;
                // Twin group: the same globalNit handling, but without globalNit the list offers
                // only "LOCAL".
                case ModuleTypes.FransatD8000:
                case ModuleTypes.SctTwin8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.SttTwinMs8000:
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.TttTwinCi8000:
                    if (globalNit)
                    {
                        NitModeOptions = new List<string>();
                        NitModeOptions.Add("GLOBAL");
                        NitMode = "GLOBAL";
                    }
                    else
                    {
                        // Only "LOCAL" is offered here, so "PASS-THROUGH" cannot be picked from
                        // this list for twin types.
                        NitModeOptions = new List<string>();
                        NitModeOptions.Add("LOCAL");
                    }
                    break;
            }
        }
    }
}
