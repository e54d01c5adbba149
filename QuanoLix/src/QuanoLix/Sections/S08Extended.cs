/*
 * Holds the extended parameters of section 8 of a module as pairs of fields: a working value and a
 * Copy that records the value last read from or sent to the module. Parse fills both from the
 * section numbered 8 of a ModuleBase. UpdateValues refreshes both from a newly read instance.
 * SetProgramValues changes only the working values, so any difference between a value and its copy
 * marks a pending edit. ToXml emits only those differing parameters and then sets each copy equal
 * to its value. ToXmlAllCurrentValues builds a fuller section from the copies, and ToXmlComplete
 * builds one from the working values. LpuEth8000 and McuEth8000 use parameters 9 to 14; every
 * other module type uses the ones numbered 1 to 8.
 */
using QuanoLix.Classes;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Extra parameters in Section 8
    /// </summary>
    public class S08Extended
    {
        /* Order in the interface of this parameter */
        public int OrdenVisualizacionPestaña { get; set; }
        /* Parameters of the module */
        public bool InitFpga { get; set; }
        /// <summary>
        /// Text count shown for the FPGA parameter 2. ToXmlComplete writes it with type O, and
        /// ToXml and ToXmlAllCurrentValues never write it.
        /// </summary>
        public string FpgaNumTimes { get; set; }
        /// <summary>
        /// Parameter 3. It is written with BooleanToXml, unlike the button-style parameters 1, 4, 7
        /// and 8, which use ButtonToXml.
        /// </summary>
        public bool FiSineWave { get; set; }
        /// <summary>
        /// Parameter 6. It is only written when ModuleBase.IsTwinModule holds for the module type.
        /// </summary>
        public bool FiSineWave2 { get; set; }
        public bool InitCi { get; set; }
        /// <summary>
        /// Parameter 5. The Min, Max and Inc fields beside it hold the range and step read with it,
        /// and only ToXmlComplete writes them back out.
        /// </summary>
        public int SetTemperature { get; set; }
        public int SetTemperatureMin { get; set; }
        public int SetTemperatureMax { get; set; }
        public int SetTemperatureInc { get; set; }
        /// <summary>
        /// Parameters 7 and 8 (InitTuner and ResetDevice) only take part in the XML when
        /// ModuleBase.IsTwinModuleWithS18OrS19AndS21 holds for the module type.
        /// </summary>
        public bool InitTuner { get; set; }
        public bool ResetDevice { get; set; }
        /// <summary>
        /// Parameters 9 to 14 from here on belong to the LpuEth8000 and McuEth8000 branch of every
        /// method below.
        /// </summary>
        public string Mac { get; set; }
        /// <summary>
        /// Parameter 10. Like SetTemperature and both server ports, it is kept with its own
        /// minimum, maximum and increment.
        /// </summary>
        public int McuPort { get; set; }
        public int McuPortMin { get; set; }
        public int McuPortMax { get; set; }
        public int McuPortInc { get; set; }
        public string ServerIp { get; set; }
        public int ServerPort1 { get; set; }
        public int ServerPort1Min { get; set; }
        public int ServerPort1Max { get; set; }
        public int ServerPort1Inc { get; set; }
        public int ServerPort2 { get; set; }
        public int ServerPort2Min { get; set; }
        public int ServerPort2Max { get; set; }
        public int ServerPort2Inc { get; set; }
        public string ModuleModel { get; set; }
        /// <summary>
        /// Choices offered for ModuleModel. This stays null until Parse meets parameter 14, which
        /// builds a fresh list.
        /// </summary>
        public List<string> ModuleModelOptions { get; set; }
        /* Copies of the last values read from or sent to the module */
        public bool InitFpgaCopy { get; set; }
        /// <summary>
        /// Each Copy field mirrors the field of the same name without the suffix. Parse and
        /// UpdateValues set both sides together, and ToXml resets a copy once it has written the
        /// changed value.
        /// </summary>
        public string FpgaNumTimesCopy { get; set; }
        public bool FiSineWaveCopy { get; set; }
        public bool FiSineWave2Copy { get; set; }
        public bool InitCiCopy { get; set; }
        public int SetTemperatureCopy { get; set; }
        public int SetTemperatureMinCopy { get; set; }
        public int SetTemperatureMaxCopy { get; set; }
        public int SetTemperatureIncCopy { get; set; }
        public bool InitTunerCopy { get; set; }
        public bool ResetDeviceCopy { get; set; }
        public string MacCopy { get; set; }
        public int McuPortCopy { get; set; }
        public int McuPortMinCopy { get; set; }
        public int McuPortMaxCopy { get; set; }
        public int McuPortIncCopy { get; set; }
        public string ServerIpCopy { get; set; }
        public int ServerPort1Copy { get; set; }
        public int ServerPort1MinCopy { get; set; }
        public int ServerPort1MaxCopy { get; set; }
        public int ServerPort1IncCopy { get; set; }
        public int ServerPort2Copy { get; set; }
        public int ServerPort2MinCopy { get; set; }
        public int ServerPort2MaxCopy { get; set; }
        public int ServerPort2IncCopy { get; set; }
        public string ModuleModelCopy { get; set; }
        /// <summary>
        /// Separate list from ModuleModelOptions. Parse fills it with its own new list, so changing
        /// one list does not alter the other.
        /// </summary>
        public List<string> ModuleModelOptionsCopy { get; set; }

        /// <summary>
        /// Starts with every value equal to its copy, so a new instance has no pending changes.
        /// Fields not assigned here, such as the Min, Max and Inc fields and ResetDevice, keep the
        /// C# defaults of 0 or false.
        /// </summary>
        public S08Extended()
        {
            InitFpga = false;
            FpgaNumTimes = string.Empty;
            FiSineWave = false;
            FiSineWave2 = false;
            InitCi = false;
            SetTemperature = 0;
            SetTemperatureMin = 0;
            SetTemperatureMax = 0;
            SetTemperatureInc = 0;
            InitTuner = false;
            Mac = string.Empty;
            McuPort = 0;
            ServerIp = string.Empty;
            ServerPort1 = 0;
            ServerPort2 = 0;
            ModuleModel = string.Empty;
            // Stays null until a parameter 14 is parsed.
            ModuleModelOptions = null;

            InitFpgaCopy = false;
            FpgaNumTimesCopy = string.Empty;
            FiSineWaveCopy = false;
            FiSineWave2Copy = false;
            InitCiCopy = false;
            SetTemperatureCopy = 0;
            SetTemperatureMinCopy = 0;
            SetTemperatureMaxCopy = 0;
            SetTemperatureIncCopy = 0;
            InitTunerCopy = false;
            MacCopy = string.Empty;
            McuPortCopy = 0;
            ServerIpCopy = string.Empty;
            ServerPort1Copy = 0;
            ServerPort2Copy = 0;
            ModuleModelCopy = string.Empty;
            ModuleModelOptionsCopy = null;
        }

        /// <summary>
        /// Create a S08Extended based on the S08 Extended parameters of the ModuleBase
        /// </summary>
        public static S08Extended Parse(ModuleBase module)
        {
            // A single instance is filled in place by the private overload for every parameter of
            // the section.
            S08Extended ext = new S08Extended();

            // Only the first section whose Number is 8 is read, and the method returns as soon as
            // that section's parameters are done.
            for (int i = 0; i < module.Sections.Count; i++)
            {
                if (module.Sections[i].Number == 8)
                {
                    // Parameters are applied in list order. If two parameters share a number, the
                    // later one overwrites the earlier.
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                        S08Extended.Parse(module.Sections[i].Parameters[j], ref ext);
                    return ext;
                }
            }
            // Reached when the module has no section numbered 8, so callers get null rather than
            // an empty instance.
            return null;
        }
        /// <summary>
        /// Maps one parameter onto its field by parameter number and writes the same value into
        /// both the working field and its copy. A freshly parsed instance therefore gives an empty
        /// string from ToXml. Numbers outside 1 to 14 match no case and are ignored.
        /// </summary>
        private static void Parse(Parameter parameter, ref S08Extended ext)
        {
            // Boolean parameters read BooleanValue, text parameters read TextValue, and ranged
            // integers read IntegerValue together with IntegerValueMin, IntegerValueMax and
            // IntegerValueInc.
            switch (parameter.Number)
            {
                case 1:
                    ext.InitFpga = parameter.BooleanValue;
                    ext.InitFpgaCopy = parameter.BooleanValue;
                    break;
                case 2:
                    ext.FpgaNumTimes = parameter.TextValue;
                    ext.FpgaNumTimesCopy = parameter.TextValue;
                    break;
                case 3:
                    ext.FiSineWave = parameter.BooleanValue;
                    ext.FiSineWaveCopy = parameter.BooleanValue;
                    break;
                case 4:
                    ext.InitCi = parameter.BooleanValue;
                    ext.InitCiCopy = parameter.BooleanValue;
                    break;
                // Example: a parameter 5 with value 30, min 10, max 60 and step 1 sets
                // SetTemperature and SetTemperatureCopy to 30. The three range fields and their
                // copies get 10, 60 and 1.
                case 5:
                    ext.SetTemperature = parameter.IntegerValue;
                    ext.SetTemperatureMin = parameter.IntegerValueMin;
                    ext.SetTemperatureMax = parameter.IntegerValueMax;
                    ext.SetTemperatureInc = parameter.IntegerValueInc;
                    ext.SetTemperatureCopy = parameter.IntegerValue;
                    ext.SetTemperatureMinCopy = parameter.IntegerValueMin;
                    ext.SetTemperatureMaxCopy = parameter.IntegerValueMax;
                    ext.SetTemperatureIncCopy = parameter.IntegerValueInc;
                    break;
                case 6:
                    ext.FiSineWave2 = parameter.BooleanValue;
                    ext.FiSineWave2Copy = parameter.BooleanValue;
                    break;
                case 7:
                    ext.InitTuner = parameter.BooleanValue;
                    ext.InitTunerCopy = parameter.BooleanValue;
                    break;
                case 8:
                    ext.ResetDevice = parameter.BooleanValue;
                    ext.ResetDeviceCopy = parameter.BooleanValue;
                    break;
                case 9:
                    ext.Mac = parameter.TextValue;
                    ext.MacCopy = parameter.TextValue;
                    break;
                case 10:
                    ext.McuPort = parameter.IntegerValue;
                    ext.McuPortMin = parameter.IntegerValueMin;
                    ext.McuPortMax = parameter.IntegerValueMax;
                    ext.McuPortInc = parameter.IntegerValueInc;
                    ext.McuPortCopy = parameter.IntegerValue;
                    ext.McuPortMinCopy = parameter.IntegerValueMin;
                    ext.McuPortMaxCopy = parameter.IntegerValueMax;
                    ext.McuPortIncCopy = parameter.IntegerValueInc;
                    break;
                case 11:
                    ext.ServerIp = parameter.TextValue;
                    ext.ServerIpCopy = parameter.TextValue;
                    break;
                case 12:
                    ext.ServerPort1 = parameter.IntegerValue;
                    ext.ServerPort1Min = parameter.IntegerValueMin;
                    ext.ServerPort1Max = parameter.IntegerValueMax;
                    ext.ServerPort1Inc = parameter.IntegerValueInc;
                    ext.ServerPort1Copy = parameter.IntegerValue;
                    ext.ServerPort1MinCopy = parameter.IntegerValueMin;
                    ext.ServerPort1MaxCopy = parameter.IntegerValueMax;
                    ext.ServerPort1IncCopy = parameter.IntegerValueInc;
                    break;
                case 13:
                    ext.ServerPort2 = parameter.IntegerValue;
                    ext.ServerPort2Min = parameter.IntegerValueMin;
                    ext.ServerPort2Max = parameter.IntegerValueMax;
                    ext.ServerPort2Inc = parameter.IntegerValueInc;
                    ext.ServerPort2Copy = parameter.IntegerValue;
                    ext.ServerPort2MinCopy = parameter.IntegerValueMin;
                    ext.ServerPort2MaxCopy = parameter.IntegerValueMax;
                    ext.ServerPort2IncCopy = parameter.IntegerValueInc;
                    break;
                // The options are copied one by one into two newly created lists, so the instance
                // does not share the parameter's own collection.
                case 14:
                    ext.ModuleModel = parameter.TextValue;
                    ext.ModuleModelOptions = new List<string>();
                    foreach (string option in parameter.TextOptions)
                        ext.ModuleModelOptions.Add(option);
                    ext.ModuleModelCopy = parameter.TextValue;
                    ext.ModuleModelOptionsCopy = new List<string>();
                    foreach (string option in parameter.TextOptions)
                        ext.ModuleModelOptionsCopy.Add(option);
                    break;
            }
        }

        /// <summary>
        /// Update values when we have refreshed the module
        /// </summary>
        public void UpdateValues(ModuleTypes moduleType, S08Extended newExtended)
        {
            // Network module types take only the network fields and ModuleModel. All other types
            // take the FPGA, CI and temperature fields.
            if (moduleType == ModuleTypes.LpuEth8000 || moduleType == ModuleTypes.McuEth8000)
            {
                // Each refreshed value is also written into its copy, so values that came back
                // from the module are not seen as pending edits by ToXml.
                this.Mac = newExtended.Mac;
                this.McuPort = newExtended.McuPort;
                this.ServerIp = newExtended.ServerIp;
                this.ServerPort1 = newExtended.ServerPort1;
                this.ServerPort2 = newExtended.ServerPort2;
                this.MacCopy = newExtended.Mac;
                this.McuPortCopy = newExtended.McuPort;
                this.ServerIpCopy = newExtended.ServerIp;
                this.ServerPort1Copy = newExtended.ServerPort1;
                this.ServerPort2Copy = newExtended.ServerPort2;
                // ModuleModel is updated here without touching ModuleModelCopy.
                this.ModuleModel = newExtended.ModuleModel;
            }
            else
            {
                // The Min, Max and Inc fields are not taken from newExtended here. Only the
                // current values and their copies change.
                this.InitFpga = newExtended.InitFpga;
                this.FpgaNumTimes = newExtended.FpgaNumTimes;
                this.FiSineWave = newExtended.FiSineWave;
                this.InitCi = newExtended.InitCi;
                this.SetTemperature = newExtended.SetTemperature;
                this.InitFpgaCopy = newExtended.InitFpga;
                this.FpgaNumTimesCopy = newExtended.FpgaNumTimes;
                this.FiSineWaveCopy = newExtended.FiSineWave;
                this.InitCiCopy = newExtended.InitCi;
                this.SetTemperatureCopy = newExtended.SetTemperature;
                // FiSineWave2 is only refreshed for the twin module types listed in this
                // condition. For other types it keeps its previous value.
                if (moduleType == ModuleTypes.FransatD8000 ||
                    moduleType == ModuleTypes.SctTwin8000 || moduleType == ModuleTypes.SctTwinCi8000 ||
                    moduleType == ModuleTypes.SttTwin8000 || moduleType == ModuleTypes.SttTwinCi8000 ||
                    moduleType == ModuleTypes.SttTwinMs8000 ||
                    moduleType == ModuleTypes.TttTwin8000 || moduleType == ModuleTypes.TttTwinCi8000)
                {
                    this.FiSineWave2 = newExtended.FiSineWave2;
                    this.FiSineWave2Copy = newExtended.FiSineWave2;
                }
            }
        }

        /// <summary>
        /// Update values before program the module
        /// </summary>
        public void SetProgramValues(ModuleTypes moduleType, S08Extended newExtended)
        {
            // Unlike UpdateValues, this writes only the working values and leaves every copy
            // alone. The new values therefore differ from their copies, and the next ToXml call
            // sends them.
            if (moduleType == ModuleTypes.LpuEth8000 || moduleType == ModuleTypes.McuEth8000)
            {
                // Example: if McuPort and McuPortCopy are 5000 and newExtended.McuPort is 5001,
                // McuPort becomes 5001. ToXml then writes parameter 10 with 5001 and sets
                // McuPortCopy to 5001.
                this.Mac = newExtended.Mac;
                this.McuPort = newExtended.McuPort;
                this.McuPortMin = newExtended.McuPortMin;
                this.McuPortMax = newExtended.McuPortMax;
                this.McuPortInc = newExtended.McuPortInc;
                this.ServerIp = newExtended.ServerIp;
                this.ServerPort1 = newExtended.ServerPort1;
                this.ServerPort1Min = newExtended.ServerPort1Min;
                this.ServerPort1Max = newExtended.ServerPort1Max;
                this.ServerPort1Inc = newExtended.ServerPort1Inc;
                this.ServerPort2 = newExtended.ServerPort2;
                this.ServerPort2Min = newExtended.ServerPort2Min;
                this.ServerPort2Max = newExtended.ServerPort2Max;
                this.ServerPort2Inc = newExtended.ServerPort2Inc;
                // The list reference itself is assigned, so this instance and newExtended then
                // share one options list.
                this.ModuleModelOptions = newExtended.ModuleModelOptions;
                this.ModuleModel = newExtended.ModuleModel;
            }
            else
            {
                // The temperature range and step are taken along with the value, so a later
                // ToXmlComplete reports the new range.
                this.InitFpga = newExtended.InitFpga;
                this.FpgaNumTimes = newExtended.FpgaNumTimes;
                this.FiSineWave = newExtended.FiSineWave;
                this.InitCi = newExtended.InitCi;
                this.SetTemperature = newExtended.SetTemperature;
                this.SetTemperatureMin = newExtended.SetTemperatureMin;
                this.SetTemperatureMax = newExtended.SetTemperatureMax;
                this.SetTemperatureInc = newExtended.SetTemperatureInc;
                // Same twin module list as in UpdateValues. FiSineWave2 keeps its previous value
                // for any type not listed.
                if (moduleType == ModuleTypes.FransatD8000 ||
                    moduleType == ModuleTypes.SctTwin8000 || moduleType == ModuleTypes.SctTwinCi8000 ||
                    moduleType == ModuleTypes.SttTwin8000 || moduleType == ModuleTypes.SttTwinCi8000 ||
                    moduleType == ModuleTypes.SttTwinMs8000 ||
                    moduleType == ModuleTypes.TttTwin8000 || moduleType == ModuleTypes.TttTwinCi8000)
                {
                    this.FiSineWave2 = newExtended.FiSineWave2;
                }
            }
        }

        /// <summary>
        /// Create the xml if there are changes
        /// </summary>
        public string ToXml(ModuleTypes moduleType)
        {
            // Builds the section only from parameters whose working value differs from its copy.
            // When nothing differs, it falls through and returns an empty string.
            if ((moduleType == ModuleTypes.LpuEth8000) || (moduleType == ModuleTypes.McuEth8000))
            {
                // This outer test decides whether a section is produced at all, and the inner
                // tests below pick which parameters go into it.
                if ((this.Mac != this.MacCopy) || (this.McuPort != this.McuPortCopy) ||
                    (this.ServerIp != this.ServerIpCopy) || (this.ServerPort1 != this.ServerPort1Copy) ||
                    (this.ServerPort2 != this.ServerPort2Copy) || (this.ModuleModel != this.ModuleModelCopy))
                {
                    // Section header: an s tag, the section number 8 and the section name, each
                    // followed by a carriage return. The closing s tag is appended at the end.
                    string xml = "<s>\r8\rEXTENDED\r";
                    if (this.Mac != this.MacCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(9, "MAC");
                        xml = xml + Parameter.TextToXml(this.Mac);
                        xml = xml + Parameter.ParameterEndToXml();
                        // The copy is synced as soon as the parameter is written. A second ToXml
                        // call with no edits in between therefore returns an empty string, so the
                        // result of each call must be sent or kept by the caller.
                        this.MacCopy = this.Mac;
                    }
                    if (this.McuPort != this.McuPortCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(10, "MCU port");
                        xml = xml + Parameter.IntegerToXml(this.McuPort);
                        xml = xml + Parameter.ParameterEndToXml();
                        this.McuPortCopy = this.McuPort;
                    }
                    if (this.ServerIp != this.ServerIpCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(11, "Server IP");
                        xml = xml + Parameter.TextToXml(this.ServerIp);
                        xml = xml + Parameter.ParameterEndToXml();
                        this.ServerIpCopy = this.ServerIp;
                    }
                    if (this.ServerPort1 != this.ServerPort1Copy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(12, "Server port 1");
                        xml = xml + Parameter.IntegerToXml(this.ServerPort1);
                        xml = xml + Parameter.ParameterEndToXml();
                        this.ServerPort1Copy = this.ServerPort1;
                    }
                    if (this.ServerPort2 != this.ServerPort2Copy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(13, "Server port 2");
                        xml = xml + Parameter.IntegerToXml(this.ServerPort2);
                        xml = xml + Parameter.ParameterEndToXml();
                        this.ServerPort2Copy = this.ServerPort2;
                    }
                    // Only the chosen model is sent, through TextListToXml without the options
                    // list. ToXmlComplete passes the options as well.
                    if (this.ModuleModel != this.ModuleModelCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(14, "Module Model");
                        xml = xml + Parameter.TextListToXml(this.ModuleModel);
                        xml = xml + Parameter.ParameterEndToXml();
                        this.ModuleModelCopy = this.ModuleModel;
                    }
                    // Example: if only Mac differs, the result is the header, one parameter 9
                    // block holding Mac, and the closing tag. MacCopy then equals Mac.
                    xml = xml + "</s>\r";
                    return xml;
                }
            }
            else
            {
                // Parameter 2 is not part of this test, so a change to FpgaNumTimes alone produces
                // no output. InitTuner and ResetDevice only count for types that pass
                // IsTwinModuleWithS18OrS19AndS21.
                if ((this.InitFpga != this.InitFpgaCopy) || (this.FiSineWave != this.FiSineWaveCopy) ||
                    (this.FiSineWave2 != this.FiSineWave2Copy) || (this.InitCi != this.InitCiCopy) ||
                    (this.SetTemperature != this.SetTemperatureCopy) ||
                    (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType) &&
                     ((this.InitTuner != this.InitTunerCopy) || (this.ResetDevice != this.ResetDeviceCopy))))
                {
                    string xml = "<s>\r8\rEXTENDED\r";
                    // Parameters are appended in ascending number order: 1, 3, 4, 5, then 6, 7 and
                    // 8 when the module type allows them.
                    if (this.InitFpga != this.InitFpgaCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(1, "Init FPGA");
                        // Button-style parameters go through ButtonToXml, while FiSineWave goes
                        // through BooleanToXml below.
                        xml = xml + Parameter.ButtonToXml(this.InitFpga);
                        xml = xml + Parameter.ParameterEndToXml();
                        this.InitFpgaCopy = this.InitFpga;
                    }
                    if (this.FiSineWave != this.FiSineWaveCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(3, "FI SineWave");
                        xml = xml + Parameter.BooleanToXml(this.FiSineWave);
                        xml = xml + Parameter.ParameterEndToXml();
                        this.FiSineWaveCopy = this.FiSineWave;
                    }
                    if (this.InitCi != this.InitCiCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(4, "Init CI");
                        xml = xml + Parameter.ButtonToXml(this.InitCi);
                        xml = xml + Parameter.ParameterEndToXml();
                        this.InitCiCopy = this.InitCi;
                    }
                    if (this.SetTemperature != this.SetTemperatureCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(5, "Set Temperature");
                        xml = xml + Parameter.IntegerToXml(this.SetTemperature);
                        xml = xml + Parameter.ParameterEndToXml();
                        this.SetTemperatureCopy = this.SetTemperature;
                    }
                    // Here the twin test is ModuleBase.IsTwinModule, not the explicit type list
                    // used in UpdateValues and SetProgramValues.
                    if (ModuleBase.IsTwinModule(moduleType))
                    {
                        if (this.FiSineWave2 != this.FiSineWave2Copy)
                        {
                            xml = xml + Parameter.ParameterBeginToXml(6, "FI SineWave2");
                            xml = xml + Parameter.BooleanToXml(this.FiSineWave2);
                            xml = xml + Parameter.ParameterEndToXml();
                            this.FiSineWave2Copy = this.FiSineWave2;
                        }
                    }
                    // Init Tuner and Reset Device are written only for module types that pass this
                    // check. For other types their copies are never synced here.
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                    {
                        if (this.InitTuner != this.InitTunerCopy)
                        {
                            xml = xml + Parameter.ParameterBeginToXml(7, "Init Tuner");
                            xml = xml + Parameter.ButtonToXml(this.InitTuner);
                            xml = xml + Parameter.ParameterEndToXml();
                            this.InitTunerCopy = this.InitTuner;
                        }
                        if (this.ResetDevice != this.ResetDeviceCopy)
                        {
                            xml = xml + Parameter.ParameterBeginToXml(8, "Reset Device");
                            xml = xml + Parameter.ButtonToXml(this.ResetDevice);
                            xml = xml + Parameter.ParameterEndToXml();
                            this.ResetDeviceCopy = this.ResetDevice;
                        }
                    }
                    xml = xml + "</s>\r";
                    return xml;
                }
            }
            // Returned when no tracked parameter for the module type differs from its copy.
            // ToXmlBytes then gives an empty byte array.
            return "";
        }

        /// <summary>
        /// Create the xml with all the current values (with *) of all the parameters
        /// </summary>
        public string ToXmlAllCurrentValues(ModuleTypes moduleType)
        {
            // Writes from the Copy fields, meaning the values last read from or sent to the
            // module, not pending edits. Unlike ToXml it changes no field.
            string xml = "<s>\r8\rEXTENDED\r";
            if ((moduleType == ModuleTypes.LpuEth8000) || (moduleType == ModuleTypes.McuEth8000))
            {
                xml = xml + Parameter.ParameterBeginToXml(9, "MAC");
                xml = xml + Parameter.TextToXml(this.MacCopy);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(10, "MCU port");
                xml = xml + Parameter.IntegerToXml(this.McuPortCopy);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(11, "Server IP");
                xml = xml + Parameter.TextToXml(this.ServerIpCopy);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(12, "Server port 1");
                xml = xml + Parameter.IntegerToXml(this.ServerPort1Copy);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(13, "Server port 2");
                xml = xml + Parameter.IntegerToXml(this.ServerPort2Copy);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(14, "Module Model");
                // Writes only the selected model, without the options list.
                xml = xml + Parameter.TextListToXml(this.ModuleModelCopy);
                xml = xml + Parameter.ParameterEndToXml();
            }
            else
            {
                // Parameter 2 is left out. Parameters 1, 3, 4 and 5 are always written, and
                // parameter 6 is written for twin types.
                xml = xml + Parameter.ParameterBeginToXml(1, "Init FPGA");
                xml = xml + Parameter.ButtonToXml(this.InitFpgaCopy);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(3, "FI SineWave");
                xml = xml + Parameter.BooleanToXml(this.FiSineWaveCopy);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(4, "Init CI");
                xml = xml + Parameter.ButtonToXml(this.InitCiCopy);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(5, "Set Temperature");
                xml = xml + Parameter.IntegerToXml(this.SetTemperatureCopy);
                xml = xml + Parameter.ParameterEndToXml();
                if (ModuleBase.IsTwinModule(moduleType))
                {
                    xml = xml + Parameter.ParameterBeginToXml(6, "FI SineWave2");
                    xml = xml + Parameter.BooleanToXml(this.FiSineWave2Copy);
                    xml = xml + Parameter.ParameterEndToXml();
                }
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                {
                    // Parameters 7 and 8 are only added when the working value differs from its
                    // copy, and what is written is the copy.
                    if (this.InitTuner != this.InitTunerCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(7, "Init Tuner");
                        xml = xml + Parameter.ButtonToXml(this.InitTunerCopy);
                        xml = xml + Parameter.ParameterEndToXml();
                    }
                    if (this.ResetDevice != this.ResetDeviceCopy)
                    {
                        xml = xml + Parameter.ParameterBeginToXml(8, "Reset Device");
                        xml = xml + Parameter.ButtonToXml(this.ResetDeviceCopy);
                        xml = xml + Parameter.ParameterEndToXml();
                    }
                }
            }
            xml = xml + "</s>\r";
            return xml;
        }

        /// <summary>
        /// Create the xml with all the parameters with all the values
        /// </summary>
        public string ToXmlComplete(ModuleTypes moduleType)
        {
            // Writes every parameter for the module type from the working values. Each parameter
            // carries a ParameterTypes marker, and ranged integers carry their min, max and
            // increment. No copy is read or changed.
            string xml = "<s>\r8\rEXTENDED\r";
            if ((moduleType == ModuleTypes.LpuEth8000) || (moduleType == ModuleTypes.McuEth8000))
            {
                // The four network address and port parameters are marked IO, while Module Model
                // below is marked I.
                xml = xml + Parameter.ParameterBeginToXml(9, "MAC", ParameterTypes.IO);
                xml = xml + Parameter.TextToXml(this.Mac);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(10, "MCU port", ParameterTypes.IO);
                xml = xml + Parameter.IntegerToXml(this.McuPort, this.McuPortMin, this.McuPortMax, this.McuPortInc);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(11, "Server IP", ParameterTypes.IO);
                xml = xml + Parameter.TextToXml(this.ServerIp);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(12, "Server port 1", ParameterTypes.IO);
                xml = xml + Parameter.IntegerToXml(this.ServerPort1, this.ServerPort1Min, this.ServerPort1Max, this.ServerPort1Inc);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(13, "Server port 2", ParameterTypes.IO);
                xml = xml + Parameter.IntegerToXml(this.ServerPort2, this.ServerPort2Min, this.ServerPort2Max, this.ServerPort2Inc);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(14, "Module Model", ParameterTypes.I);
                // The options list is passed along with the chosen model. If no parameter 14 was
                // parsed, this list is still null.
                xml = xml + Parameter.TextListToXml(this.ModuleModel, this.ModuleModelOptions);
                xml = xml + Parameter.ParameterEndToXml();
            }
            else
            {
                xml = xml + Parameter.ParameterBeginToXml(1, "Init FPGA", ParameterTypes.IO);
                xml = xml + Parameter.ButtonToXml(this.InitFpga);
                xml = xml + Parameter.ParameterEndToXml();
                // FPGA Num. Times and both FI SineWave parameters are marked O, unlike the IO
                // buttons and temperature.
                xml = xml + Parameter.ParameterBeginToXml(2, "FPGA Num. Times", ParameterTypes.O);
                xml = xml + Parameter.TextToXml(this.FpgaNumTimes);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(3, "FI SineWave", ParameterTypes.O);
                xml = xml + Parameter.BooleanToXml(this.FiSineWave);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(4, "Init CI", ParameterTypes.IO);
                xml = xml + Parameter.ButtonToXml(this.InitCi);
                xml = xml + Parameter.ParameterEndToXml();
                xml = xml + Parameter.ParameterBeginToXml(5, "Set Temperature", ParameterTypes.IO);
                // Example: with SetTemperature 35, min 10, max 60 and step 1, all four numbers are
                // passed to IntegerToXml for parameter 5.
                xml = xml + Parameter.IntegerToXml(this.SetTemperature, this.SetTemperatureMin, this.SetTemperatureMax, this.SetTemperatureInc);
                xml = xml + Parameter.ParameterEndToXml();
                if (ModuleBase.IsTwinModule(moduleType))
                {
                    xml = xml + Parameter.ParameterBeginToXml(6, "FI SineWave2", ParameterTypes.O);
                    xml = xml + Parameter.BooleanToXml(this.FiSineWave2);
                    xml = xml + Parameter.ParameterEndToXml();
                }
                // Init Tuner and Reset Device are written for these types whatever their copies
                // hold.
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                {
                    xml = xml + Parameter.ParameterBeginToXml(7, "Init Tuner", ParameterTypes.IO);
                    xml = xml + Parameter.ButtonToXml(this.InitTuner);
                    xml = xml + Parameter.ParameterEndToXml();
                    xml = xml + Parameter.ParameterBeginToXml(8, "Reset Device", ParameterTypes.IO);
                    xml = xml + Parameter.ButtonToXml(this.ResetDevice);
                    xml = xml + Parameter.ParameterEndToXml();
                }
            }
            xml = xml + "</s>\r";
            return xml;
        }

        /// <summary>
        /// Create Xml bytes if there are changes
        /// </summary>
        public byte[] ToXmlBytes(ModuleTypes moduleType)
        {
            // UTF-8 bytes of ToXml, so the call has the same effect of syncing copies for every
            // parameter it writes.
            return Encoding.UTF8.GetBytes(ToXml(moduleType));
        }
        /// <summary>
        /// Create the xml with all the current values (with *) of all the parameters
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes moduleType)
        {
            // UTF-8 bytes of ToXmlAllCurrentValues. No fields are changed.
            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues(moduleType));
        }
        /// <summary>
        /// Create the xml with all the parameters with all the values
        /// </summary>
        public byte[] ToXmlCompleteBytes(ModuleTypes moduleType)
        {
            // UTF-8 bytes of ToXmlComplete. No fields are changed.
            return Encoding.UTF8.GetBytes(ToXmlComplete(moduleType));
        }

        /// <summary>
        /// Override base Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            // Stays false unless obj is an S08Extended and every field matches.
            bool areEquals = false;

            // The as cast yields null for a null argument or any other type, which leaves the
            // result false.
            S08Extended extended2 = obj as S08Extended;
            if (extended2 != null)
            {
                // Compares working values, range fields and copies alike. Two instances with the
                // same values but different pending changes (differing copies) are therefore not
                // equal. FpgaNumTimes, ModuleModel and their copies go through
                // HelperMethods.StringsAreEquals, the options lists through
                // HelperMethods.ListsAreEquals, and the other strings through string.Equals.
                if (this.InitFpga.Equals(extended2.InitFpga) &&
                    HelperMethods.StringsAreEquals(this.FpgaNumTimes, extended2.FpgaNumTimes) &&
                    this.FiSineWave.Equals(extended2.FiSineWave) &&
                    this.FiSineWave2.Equals(extended2.FiSineWave2) &&
                    this.InitCi.Equals(extended2.InitCi) &&
                    this.SetTemperature.Equals(extended2.SetTemperature) &&
                    this.SetTemperatureMin.Equals(extended2.SetTemperatureMin) &&
                    this.SetTemperatureMax.Equals(extended2.SetTemperatureMax) &&
                    this.SetTemperatureInc.Equals(extended2.SetTemperatureInc) &&
                    this.InitTuner.Equals(extended2.InitTuner) &&
                    this.ResetDevice.Equals(extended2.ResetDevice) &&
                    this.Mac.Equals(extended2.Mac) &&
                    this.McuPort.Equals(extended2.McuPort) &&
                    this.McuPortMin.Equals(extended2.McuPortMin) &&
                    this.McuPortMax.Equals(extended2.McuPortMax) &&
                    this.McuPortInc.Equals(extended2.McuPortInc) &&
                    this.ServerIp.Equals(extended2.ServerIp) &&
                    this.ServerPort1.Equals(extended2.ServerPort1) &&
                    this.ServerPort1Min.Equals(extended2.ServerPort1Min) &&
                    this.ServerPort1Max.Equals(extended2.ServerPort1Max) &&
                    this.ServerPort1Inc.Equals(extended2.ServerPort1Inc) &&
                    this.ServerPort2.Equals(extended2.ServerPort2) &&
                    this.ServerPort2Min.Equals(extended2.ServerPort2Min) &&
                    this.ServerPort2Max.Equals(extended2.ServerPort2Max) &&
                    this.ServerPort2Inc.Equals(extended2.ServerPort2Inc) &&
                    HelperMethods.StringsAreEquals(this.ModuleModel, extended2.ModuleModel) &&
                    HelperMethods.ListsAreEquals(this.ModuleModelOptions, extended2.ModuleModelOptions) &&
                    this.InitFpgaCopy.Equals(extended2.InitFpgaCopy) &&
                    HelperMethods.StringsAreEquals(this.FpgaNumTimesCopy, extended2.FpgaNumTimesCopy) &&
                    this.FiSineWaveCopy.Equals(extended2.FiSineWaveCopy) &&
                    this.FiSineWave2Copy.Equals(extended2.FiSineWave2Copy) &&
                    this.InitCiCopy.Equals(extended2.InitCiCopy) &&
                    this.SetTemperatureCopy.Equals(extended2.SetTemperatureCopy) &&
                    this.SetTemperatureMinCopy.Equals(extended2.SetTemperatureMinCopy) &&
                    this.SetTemperatureMaxCopy.Equals(extended2.SetTemperatureMaxCopy) &&
                    this.SetTemperatureIncCopy.Equals(extended2.SetTemperatureIncCopy) &&
                    this.InitTunerCopy.Equals(extended2.InitTunerCopy) &&
                    this.ResetDeviceCopy.Equals(extended2.ResetDeviceCopy) &&
                    this.MacCopy.Equals(extended2.MacCopy) &&
                    this.McuPortCopy.Equals(extended2.McuPortCopy) &&
                    this.McuPortMinCopy.Equals(extended2.McuPortMinCopy) &&
                    this.McuPortMaxCopy.Equals(extended2.McuPortMaxCopy) &&
                    this.McuPortIncCopy.Equals(extended2.McuPortIncCopy) &&
                    this.ServerIpCopy.Equals(extended2.ServerIpCopy) &&
                    this.ServerPort1Copy.Equals(extended2.ServerPort1Copy) &&
                    this.ServerPort1MinCopy.Equals(extended2.ServerPort1MinCopy) &&
                    this.ServerPort1MaxCopy.Equals(extended2.ServerPort1MaxCopy) &&
                    this.ServerPort1IncCopy.Equals(extended2.ServerPort1IncCopy) &&
                    this.ServerPort2Copy.Equals(extended2.ServerPort2Copy) &&
                    this.ServerPort2MinCopy.Equals(extended2.ServerPort2MinCopy) &&
                    this.ServerPort2MaxCopy.Equals(extended2.ServerPort2MaxCopy) &&
                    this.ServerPort2IncCopy.Equals(extended2.ServerPort2IncCopy) &&
                    HelperMethods.StringsAreEquals(this.ModuleModelCopy, extended2.ModuleModelCopy) &&
                    HelperMethods.ListsAreEquals(this.ModuleModelOptionsCopy, extended2.ModuleModelOptionsCopy))
                {
                    areEquals = true;
                }
            }
            return areEquals;
        }
    }
}
