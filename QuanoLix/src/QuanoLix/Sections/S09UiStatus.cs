/*
 * Holds the values of parameter section 9 ("UISTATUS") of a module as text, each paired with a
 * copy field that records the value last parsed, and turns them back into section text. Parse is
 * the only way to build an instance: it fills each value and its copy with the same parameter
 * data, so a fresh instance has nothing to report. UpdateValues then overwrites only the live
 * fields with newer readings. ToXml emits just the parameters whose live value differs from its
 * copy, and ToXmlComplete emits every parameter that applies to the module type. The byte variants
 * UTF-8 encode those two strings, and Equals compares every live and copy field.
 */
using System;
using QuanoLix.Classes;

namespace QuanoLix.Sections
{

   /// <summary>
   /// Each live property below has a matching "Copy" property. The copy is written only by Parse,
   /// so it keeps the parsed value while UpdateValues moves the live one; that difference is what
   /// ToXml reports.
   /// </summary>
   public class S09UiStatus
   {
      #region PROPERTIES

      /// <summary>
      /// Not set by the constructor or by Parse, and not compared by Equals, so it stays at its
      /// default of 0 unless a caller assigns it.
      /// </summary>
      public int OrdenVisualizacionPestaña { get; set; }
      /// <summary>
      /// Parameter 1, the only boolean value; ToXml writes it as a button and ToXmlComplete marks
      /// it IO, while every other parameter is output-only text.
      /// </summary>
      public bool RefreshValues { get; set; }
      /// <summary>
      /// Parameters 2 and 4 through 13 of the first channel, all kept as raw text exactly as the
      /// parameter supplied it.
      /// </summary>
      public string Ber { get; set; }
      public string Sn { get; set; }
      public string InputLevel { get; set; }
      public string DecoderStatus { get; set; }
      public string PsiFiltered { get; set; }
      public string OutputMuxBw { get; set; }
      public string CurrFifoLevel { get; set; }
      public string MaxFifoLevel { get; set; }
      public string Temperature { get; set; }
      public string InPowerDbuv { get; set; }
      public string DeviceCode { get; set; }

      /// <summary>
      /// Second-channel counterparts, parameters 14, 15 and 17 to 21; only the
      /// IsTwinModuleWithS18OrS19AndS21 check lets them into the generated text, and only seven
      /// module types pass them through UpdateValues.
      /// </summary>
      public string Ber2 { get; set; }
      public string Sn2 { get; set; }
      public string PsiFiltered2 { get; set; }
      public string OutputMuxBw2 { get; set; }
      public string CurrFifoLevel2 { get; set; }
      public string MaxFifoLevel2 { get; set; }
      public string InPowerDbuv2 { get; set; }

      /// <summary>
      /// Baseline copies; ToXml compares each live field against its copy with string value
      /// equality, and nothing in this class writes these after Parse.
      /// </summary>
      public bool RefreshValuesCopy { get; set; }
      public string BerCopy { get; set; }
      public string SnCopy { get; set; }
      public string InputLevelCopy { get; set; }
      public string DecoderStatusCopy { get; set; }
      public string PsiFilteredCopy { get; set; }
      public string OutputMuxBwCopy { get; set; }
      public string CurrFifoLevelCopy { get; set; }
      public string MaxFifoLevelCopy { get; set; }
      public string TemperatureCopy { get; set; }
      public string InPowerDbuvCopy { get; set; }
      public string DeviceCodeCopy { get; set; }

      /// <summary>
      /// Second-channel baselines, compared in ToXml's outer test for every module type even though
      /// the matching parameters are emitted only for modules that pass the twin check.
      /// </summary>
      public string Ber2Copy { get; set; }
      public string Sn2Copy { get; set; }
      public string PsiFiltered2Copy { get; set; }
      public string OutputMuxBw2Copy { get; set; }
      public string CurrFifoLevel2Copy { get; set; }
      public string MaxFifoLevel2Copy { get; set; }
      public string InPowerDbuv2Copy { get; set; }

      #endregion PROPERTIES

      #region CONSTRUCTORS

      /// <summary>
      /// Private, so callers must go through Parse. Every string starts empty rather than null, so
      /// a parameter number that never arrives leaves both the value and its copy at String.Empty,
      /// compares equal in ToXml, and is written as empty text by ToXmlComplete.
      /// </summary>
      private S09UiStatus()
      {
         RefreshValues = false;
         Ber             = String.Empty;
         Sn              = String.Empty;
         InputLevel      = String.Empty;
         DecoderStatus   = String.Empty;
         PsiFiltered     = String.Empty;
         OutputMuxBw     = String.Empty;
         CurrFifoLevel   = String.Empty;
         MaxFifoLevel    = String.Empty;
         Temperature     = String.Empty;
         InPowerDbuv     = String.Empty;
         DeviceCode      = String.Empty;

         Ber2            = String.Empty;
         Sn2             = String.Empty;
         PsiFiltered2    = String.Empty;
         OutputMuxBw2    = String.Empty;
         CurrFifoLevel2  = String.Empty;
         MaxFifoLevel2   = String.Empty;
         InPowerDbuv2    = String.Empty;

         RefreshValuesCopy = false;
         BerCopy           = String.Empty;
         SnCopy            = String.Empty;
         InputLevelCopy    = String.Empty;
         DecoderStatusCopy = String.Empty;
         PsiFilteredCopy   = String.Empty;
         OutputMuxBwCopy   = String.Empty;
         CurrFifoLevelCopy = String.Empty;
         MaxFifoLevelCopy  = String.Empty;
         TemperatureCopy   = String.Empty;
         InPowerDbuvCopy   = String.Empty;
         DeviceCodeCopy    = String.Empty;

         Ber2Copy          = String.Empty;
         Sn2Copy           = String.Empty;
         PsiFiltered2Copy  = String.Empty;
         OutputMuxBw2Copy  = String.Empty;
         CurrFifoLevel2Copy= String.Empty;
         MaxFifoLevel2Copy = String.Empty;
         InPowerDbuv2Copy  = String.Empty;
      }

      #endregion CONSTRUCTORS

      #region METHODS
      /// <summary>
      /// Returns a status filled from the first section numbered 9, or null when the module has no
      /// such section; callers must check for null before calling UpdateValues or the XML methods.
      /// </summary>
      public static S09UiStatus Parse(ModuleBase module)
      {
         // A new instance is created before the search, but it is only returned when a section 9
         // exists.
         S09UiStatus uiStatus = new S09UiStatus();

         for (int i = 0; i < module.Sections.Count; i++)
         {
            // Only the first section numbered 9 is used; the early return below stops the search,
            // so any later section 9 is never read.
            if (module.Sections[i].Number == 9)
            {
               // Parameters are applied in list order, so if a number appears twice the later
               // parameter's value wins in both the live field and its copy.
               for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                  Parse(module.Sections[i].Parameters[j], ref uiStatus);

               return uiStatus;
            }
         }
         // Reached only when no section carries the number 9.
         return null;
      }
      /// <summary>
      /// Maps one parameter number onto a field pair. Both the field and its copy receive the same
      /// value, which is why a freshly parsed status makes ToXml return an empty string.
      /// </summary>
      private static void Parse(Parameter parameter, ref S09UiStatus status)
      {
         // Numbers with no case, such as 3 and 16 or anything above 21, fall through the switch
         // and change nothing.
         switch (parameter.Number)
         {
            // The only case that reads BooleanValue; every other case reads TextValue.
            case 1:
               status.RefreshValues = parameter.BooleanValue;
               status.RefreshValuesCopy = parameter.BooleanValue;
               break;
            case 2:
               status.Ber = parameter.TextValue;
               status.BerCopy = parameter.TextValue;
               break;
            // Number 3 has no case, so the first-channel values run 2, 4, 5 and onwards.
            case 4:
               status.Sn = parameter.TextValue;
               status.SnCopy = parameter.TextValue;
               break;
            case 5:
               status.InputLevel = parameter.TextValue;
               status.InputLevelCopy = parameter.TextValue;
               break;
            case 6:
               status.DecoderStatus = parameter.TextValue;
               status.DecoderStatusCopy = parameter.TextValue;
               break;
            case 7:
               status.PsiFiltered = parameter.TextValue;
               status.PsiFilteredCopy = parameter.TextValue;
               break;
            case 8:
               status.OutputMuxBw = parameter.TextValue;
               status.OutputMuxBwCopy = parameter.TextValue;
               break;
            case 9:
               status.CurrFifoLevel = parameter.TextValue;
               status.CurrFifoLevelCopy = parameter.TextValue;
               break;
            case 10:
               status.MaxFifoLevel = parameter.TextValue;
               status.MaxFifoLevelCopy = parameter.TextValue;
               break;
            case 11:
               status.Temperature = parameter.TextValue;
               status.TemperatureCopy = parameter.TextValue;
               break;
            case 12:
               status.InPowerDbuv = parameter.TextValue;
               status.InPowerDbuvCopy = parameter.TextValue;
               break;
            case 13:
               status.DeviceCode = parameter.TextValue;
               status.DeviceCodeCopy = parameter.TextValue;
               break;

            // Cases 14 to 21 fill the second-channel fields; there is no case for 16.
            case 14:
               status.Ber2 = parameter.TextValue;
               status.Ber2Copy = parameter.TextValue;
               break;
            case 15:
               status.Sn2 = parameter.TextValue;
               status.Sn2Copy = parameter.TextValue;
               break;
            // Number 16 is skipped, matching the 14, 15, 17 numbering ToXml and ToXmlComplete use
            // for the second channel.
            case 17:
               status.PsiFiltered2 = parameter.TextValue;
               status.PsiFiltered2Copy = parameter.TextValue;
               break;
            case 18:
               status.OutputMuxBw2 = parameter.TextValue;
               status.OutputMuxBw2Copy = parameter.TextValue;
               break;
            case 19:
               status.CurrFifoLevel2 = parameter.TextValue;
               status.CurrFifoLevel2Copy = parameter.TextValue;
               break;
            case 20:
               status.MaxFifoLevel2 = parameter.TextValue;
               status.MaxFifoLevel2Copy = parameter.TextValue;
               break;
            case 21:
               status.InPowerDbuv2 = parameter.TextValue;
               status.InPowerDbuv2Copy = parameter.TextValue;
               break;
         }
      }
      /// <summary>
      /// Copies newer readings into the live fields only and leaves every copy field untouched, so
      /// after this call ToXml reports exactly the values that differ from what Parse stored. For
      /// example, if Parse gave Temperature "40" and newUiStatus carries "41", ToXml then emits
      /// parameter 11 with "41". A null newUiStatus throws at the first line.
      /// </summary>
      public void UpdateValues(ModuleTypes moduleType, S09UiStatus newUiStatus)
      {
         // RefreshValues, InputLevel and DecoderStatus are not among the fields copied here and
         // keep their current values.
         Temperature = newUiStatus.Temperature;
         DeviceCode = newUiStatus.DeviceCode;
         Ber = newUiStatus.Ber;
         Sn = newUiStatus.Sn;
         InPowerDbuv = newUiStatus.InPowerDbuv;
         PsiFiltered = newUiStatus.PsiFiltered;
         OutputMuxBw = newUiStatus.OutputMuxBw;
         CurrFifoLevel = newUiStatus.CurrFifoLevel;
         MaxFifoLevel = newUiStatus.MaxFifoLevel;

         // The second-channel readings are taken over only for these seven module types; for any
         // other type they keep whatever they held before.
         if (moduleType == ModuleTypes.FransatD8000  ||
               moduleType == ModuleTypes.SctTwin8000   ||  
               moduleType == ModuleTypes.SctTwinCi8000 ||
               moduleType == ModuleTypes.SttTwin8000   ||
               moduleType == ModuleTypes.SttTwinCi8000 ||
               moduleType == ModuleTypes.TttTwin8000   ||
               moduleType == ModuleTypes.TttTwinCi8000)
         {
            Ber2          = newUiStatus.Ber2;
            Sn2           = newUiStatus.Sn2;
            InPowerDbuv2  = newUiStatus.InPowerDbuv2;
            PsiFiltered2  = newUiStatus.PsiFiltered2;
            OutputMuxBw2  = newUiStatus.OutputMuxBw2;
            CurrFifoLevel2= newUiStatus.CurrFifoLevel2;
            MaxFifoLevel2 = newUiStatus.MaxFifoLevel2;
         }
      }
      /// <summary>
      /// Builds a section 9 string holding only changed parameters, or String.Empty when every live
      /// field equals its copy. Since copies are never advanced here, calling it twice without a
      /// new Parse returns the same text both times.
      /// </summary>
      public string ToXml(ModuleTypes tipoEquipo)
      {
         // The outer test covers all nineteen pairs regardless of module type, while the emission
         // below is further gated by type, so the returned string can be the section header and
         // closing tag with no parameters between them.
         if( RefreshValues != RefreshValuesCopy ||
               Temperature != TemperatureCopy ||
               DeviceCode  != DeviceCodeCopy ||
               InputLevel  != InputLevelCopy ||
               DecoderStatus != DecoderStatusCopy ||
               Ber         != BerCopy ||
               Sn          != SnCopy ||
               PsiFiltered != PsiFilteredCopy ||
               OutputMuxBw != OutputMuxBwCopy ||
               CurrFifoLevel != CurrFifoLevelCopy ||
               MaxFifoLevel  != MaxFifoLevelCopy || 
               InPowerDbuv   != InPowerDbuvCopy ||
               Ber2          != Ber2Copy ||
               Sn2           != Sn2Copy ||
               PsiFiltered2  != PsiFiltered2Copy ||
               OutputMuxBw2  != OutputMuxBw2Copy ||
               CurrFifoLevel2!= CurrFifoLevel2Copy ||
               MaxFifoLevel2 != MaxFifoLevel2Copy ||
               InPowerDbuv2  != InPowerDbuv2Copy)
         {
            // Section header: opening tag, the section number 9 and the name UISTATUS, each
            // followed by a carriage return; the closing "</s>\r" is appended at the end.
            string xml = "<s>\r9\rUISTATUS\r";

            // Each parameter is written as a begin call with its number and label, a value call
            // and an end call; the blocks follow parameter-number order, so the output order is
            // fixed.
            if (RefreshValues != RefreshValuesCopy)
            {
               xml += Parameter.ParameterBeginToXml(1, "Refresh Values");
               xml += Parameter.ButtonToXml(RefreshValues);
               xml += Parameter.ParameterEndToXml();
            }
            // Worked case: with BerCopy "0" and Ber "5", a module that fails the twin check gets
            // parameter 2 labelled "BER" with text "5", while a twin module gets the same value
            // under "C-BER 1".
            if (Ber != BerCopy)
            {
               // The IsTwinModuleWithS18OrS19AndS21 check picks between the single-channel label
               // and the channel-1 label; the parameter number stays the same either way.
               if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                  xml += Parameter.ParameterBeginToXml(2, "C-BER 1");
               else
                  xml += Parameter.ParameterBeginToXml(2, "BER");

               xml += Parameter.TextToXml(Ber);
               xml += Parameter.ParameterEndToXml();
            }
            if (Sn != SnCopy)
            {
               if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                  xml += Parameter.ParameterBeginToXml(4, "S/N 1(dB)");
               else
                  xml += Parameter.ParameterBeginToXml(4, "SNR");

               xml += Parameter.TextToXml(Sn);
               xml += Parameter.ParameterEndToXml();
            }
            // Input Level is written only for the two Cif types, even if it differs from its copy
            // on any other module.
            if(  tipoEquipo == ModuleTypes.Cif8000 || 
                 tipoEquipo == ModuleTypes.CifTwin8000)
               if (InputLevel != InputLevelCopy)
               {
                  xml += Parameter.ParameterBeginToXml(5, "Input Level");
                  xml += Parameter.TextToXml(InputLevel);
                  xml += Parameter.ParameterEndToXml();
               }
            if (PsiFiltered != PsiFilteredCopy)
            {
               if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                  xml += Parameter.ParameterBeginToXml(7, "1> PSI Filtered");
               else
                  xml += Parameter.ParameterBeginToXml(7, "PSI Filtered");

               xml += Parameter.TextToXml(PsiFiltered);
               xml += Parameter.ParameterEndToXml();
            }
            if (OutputMuxBw != OutputMuxBwCopy)
            {
               if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                  xml += Parameter.ParameterBeginToXml(8, "Out1 Mux BW(%)");
               else
                  xml += Parameter.ParameterBeginToXml(8, "Output Mux BW(%)");

               xml += Parameter.TextToXml(OutputMuxBw);
               xml += Parameter.ParameterEndToXml();
            }
            if (CurrFifoLevel != CurrFifoLevelCopy)
            {
               if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                  xml += Parameter.ParameterBeginToXml(9, "1> Curr FIFO Lev");
               else
                  xml += Parameter.ParameterBeginToXml(9, "Curr FIFO Level");

               xml += Parameter.TextToXml(CurrFifoLevel);
               xml += Parameter.ParameterEndToXml();
            }
            if (MaxFifoLevel != MaxFifoLevelCopy)
            {
               if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                  xml += Parameter.ParameterBeginToXml(10, "1> Max FIFO Lev");
               else
                  xml += Parameter.ParameterBeginToXml(10, "Max FIFO Level");

               xml += Parameter.TextToXml(MaxFifoLevel);
               xml += Parameter.ParameterEndToXml();
            }
            // Temperature has a single label for every module type.
            if (Temperature != TemperatureCopy)
            {
               xml += Parameter.ParameterBeginToXml(11, "Temperature");
               xml += Parameter.TextToXml(Temperature);
               xml += Parameter.ParameterEndToXml();
            }
            if( InPowerDbuv != InPowerDbuvCopy)
            {
               if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                  xml += Parameter.ParameterBeginToXml(12, "A> In Pw (dBuV)");
               else
                  xml += Parameter.ParameterBeginToXml(12, "In Power(dBuV)");

               xml += Parameter.TextToXml(InPowerDbuv);
               xml += Parameter.ParameterEndToXml();
            }
            // The label here is "Device Errors", while ToXmlComplete writes the same parameter 13
            // as "Device Code".
            if (DeviceCode != DeviceCodeCopy)
            {
               xml += Parameter.ParameterBeginToXml(13, "Device Errors");
               xml += Parameter.TextToXml(DeviceCode);
               xml += Parameter.ParameterEndToXml();
            }

            // Parameters 14, 15 and 17 to 21 are written only when the twin check passes; for
            // other modules their differences still satisfy the outer test but add nothing here.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
               if (Ber2 != Ber2Copy)
               {
                  xml += Parameter.ParameterBeginToXml(14, "C-BER 2");
                  xml += Parameter.TextToXml(Ber2);
                  xml += Parameter.ParameterEndToXml();
               }
               if (Sn2  != Sn2Copy)
               {
                  xml += Parameter.ParameterBeginToXml(15, "S/N 2(dB)");
                  xml += Parameter.TextToXml(Sn2);
                  xml += Parameter.ParameterEndToXml();
               }
               if (PsiFiltered2 != PsiFiltered2Copy)
               {
                  xml += Parameter.ParameterBeginToXml(17, "2> PSI Filtered");
                  xml += Parameter.TextToXml(PsiFiltered2);
                  xml += Parameter.ParameterEndToXml();
               }
               if (OutputMuxBw2 != OutputMuxBw2Copy)
               {
                  xml += Parameter.ParameterBeginToXml(18, "Out2 Mux BW(%)");
                  xml += Parameter.TextToXml(OutputMuxBw2);
                  xml += Parameter.ParameterEndToXml();
               }
               if (CurrFifoLevel2 != CurrFifoLevel2Copy)
               {
                  xml += Parameter.ParameterBeginToXml(19, "2> Curr FIFO Lev");
                  xml += Parameter.TextToXml(CurrFifoLevel2);
                  xml += Parameter.ParameterEndToXml();
               }
               if (MaxFifoLevel2 != MaxFifoLevel2Copy)
               {
                  xml += Parameter.ParameterBeginToXml(20, "2> Max FIFO Lev");
                  xml += Parameter.TextToXml(MaxFifoLevel2);
                  xml += Parameter.ParameterEndToXml();
               }
               if (InPowerDbuv2 != InPowerDbuv2Copy)
               {
                  xml += Parameter.ParameterBeginToXml(21, "B> In Pw (dBuV)");
                  xml += Parameter.TextToXml(InPowerDbuv2);
                  xml += Parameter.ParameterEndToXml();
               }
            }
            // Closing tag with its trailing carriage return, matching the header format.
            xml += "</s>\r";
            return xml;
         }
         // No field differs from its copy, so nothing is sent.
         return String.Empty;
      }
      /// <summary>
      /// Builds the whole section regardless of the copy fields, choosing which parameters appear
      /// from the module type. Temperature (11) and Device Code (13) are always written; the rest
      /// depend on the type lists and the twin check. For example, Cif8000 is in none of the lists,
      /// so unless the twin check passes for it, it gets Input Level, Temperature and Device Code
      /// only.
      /// </summary>
      public string ToXmlComplete(ModuleTypes moduleType)
      {
         string xml = "<s>\r9\rUISTATUS\r";
         // Types in this list get Refresh Values, BER and SNR (or their channel-1 labels); Cif
         // types are not in it.
         if (moduleType == ModuleTypes.Acm8000   ||
               moduleType == ModuleTypes.Dmt8000    ||
               moduleType == ModuleTypes.Fransat8000 ||
               moduleType == ModuleTypes.FransatD8000   ||  
               moduleType == ModuleTypes.Sct8000       ||
               moduleType == ModuleTypes.SctCi8000     ||
               moduleType == ModuleTypes.SctTwin8000   ||  
               moduleType == ModuleTypes.SctTwinCi8000 ||
               moduleType == ModuleTypes.Stt8000       ||
               moduleType == ModuleTypes.SttCi8000     ||
               moduleType == ModuleTypes.SttTwin8000   ||
               moduleType == ModuleTypes.SttTwinCi8000 ||
               moduleType == ModuleTypes.SttTwinMs8000 ||
               moduleType == ModuleTypes.Tct8000       ||
               moduleType == ModuleTypes.TctCi8000     ||
               moduleType == ModuleTypes.Tdm8000       ||
               moduleType == ModuleTypes.TdmCi8000     ||
               moduleType == ModuleTypes.Ttt8000       ||
               moduleType == ModuleTypes.TttCi8000     ||
               moduleType == ModuleTypes.TttTwin8000   ||
               moduleType == ModuleTypes.TttTwinCi8000)
         {
            // Refresh Values is the only parameter declared IO; all others below are declared O.
            xml += Parameter.ParameterBeginToXml(1, "Refresh Values", ParameterTypes.IO);
            xml += Parameter.ButtonToXml(RefreshValues);
            xml += Parameter.ParameterEndToXml();
            // Same label choice as in ToXml, so both methods describe parameters 2 and 4
            // identically.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
               xml += Parameter.ParameterBeginToXml(2, "C-BER 1", ParameterTypes.O);
            else
               xml += Parameter.ParameterBeginToXml(2, "BER", ParameterTypes.O);

            xml += Parameter.TextToXml(Ber);
            xml += Parameter.ParameterEndToXml();
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
               xml += Parameter.ParameterBeginToXml(4, "S/N 1(dB)", ParameterTypes.O);
            else
               xml += Parameter.ParameterBeginToXml(4, "SNR", ParameterTypes.O);

            xml += Parameter.TextToXml(Sn);
            xml += Parameter.ParameterEndToXml();
         }
         // Input Level appears only for the two Cif types, mirroring the gate in ToXml.
         if (moduleType == ModuleTypes.Cif8000 ||
            moduleType == ModuleTypes.CifTwin8000)
         {
            xml += Parameter.ParameterBeginToXml(5, "Input Level", ParameterTypes.O);
            xml += Parameter.TextToXml(InputLevel);
            xml += Parameter.ParameterEndToXml();
         }
         // Same type list as the first block, so PSI Filtered, Mux BW and both FIFO levels appear
         // for exactly the modules that got Refresh Values, BER and SNR.
         if (moduleType == ModuleTypes.Acm8000    ||
               moduleType == ModuleTypes.Dmt8000    ||
               moduleType == ModuleTypes.Fransat8000 ||
               moduleType == ModuleTypes.FransatD8000   ||  
               moduleType == ModuleTypes.Sct8000       ||
               moduleType == ModuleTypes.SctCi8000     ||
               moduleType == ModuleTypes.SctTwin8000   ||  
               moduleType == ModuleTypes.SctTwinCi8000 ||
               moduleType == ModuleTypes.Stt8000       ||
               moduleType == ModuleTypes.SttCi8000     ||
               moduleType == ModuleTypes.SttTwin8000   ||
               moduleType == ModuleTypes.SttTwinCi8000 ||
               moduleType == ModuleTypes.SttTwinMs8000 ||
               moduleType == ModuleTypes.Tct8000       ||
               moduleType == ModuleTypes.TctCi8000     ||
               moduleType == ModuleTypes.Tdm8000       ||
               moduleType == ModuleTypes.TdmCi8000     ||
               moduleType == ModuleTypes.Ttt8000       ||
               moduleType == ModuleTypes.TttCi8000     ||
               moduleType == ModuleTypes.TttTwin8000   ||
               moduleType == ModuleTypes.TttTwinCi8000)
         {
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
               xml += Parameter.ParameterBeginToXml(7, "1> PSI Filtered", ParameterTypes.O);
            else
               xml += Parameter.ParameterBeginToXml(7, "PSI Filtered", ParameterTypes.O);

            xml += Parameter.TextToXml(PsiFiltered);
            xml += Parameter.ParameterEndToXml();


            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
               xml += Parameter.ParameterBeginToXml(8, "Out1 Mux BW(%)", ParameterTypes.O);
            else
               xml += Parameter.ParameterBeginToXml(8, "Output Mux BW(%)", ParameterTypes.O);

            xml += Parameter.TextToXml(OutputMuxBw);
            xml += Parameter.ParameterEndToXml();

            
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
               xml += Parameter.ParameterBeginToXml(9, "1> Curr FIFO Lev", ParameterTypes.O);
            else
               xml += Parameter.ParameterBeginToXml(9, "Curr FIFO Level", ParameterTypes.O);

            xml += Parameter.TextToXml(CurrFifoLevel);
            xml += Parameter.ParameterEndToXml();


            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
               xml += Parameter.ParameterBeginToXml(10, "1> Max FIFO Lev", ParameterTypes.O);
            else
               xml += Parameter.ParameterBeginToXml(10, "Max FIFO Level", ParameterTypes.O);

            xml += Parameter.TextToXml(MaxFifoLevel);
            xml += Parameter.ParameterEndToXml();

         }
         // Written for every module type, between the FIFO levels and In Power so the parameter
         // numbers stay in ascending order.
         xml += Parameter.ParameterBeginToXml(11, "Temperature", ParameterTypes.O);
         xml += Parameter.TextToXml(Temperature);
         xml += Parameter.ParameterEndToXml();


         // This list matches the earlier two except that Fransat8000 is absent, so that type gets
         // no parameter 12 while still getting parameters 1 to 10 from the earlier blocks.
         if (moduleType == ModuleTypes.Acm8000    ||
               moduleType == ModuleTypes.Dmt8000    ||
               moduleType == ModuleTypes.FransatD8000   ||  
               moduleType == ModuleTypes.Sct8000       ||
               moduleType == ModuleTypes.SctCi8000     ||
               moduleType == ModuleTypes.SctTwin8000   ||  
               moduleType == ModuleTypes.SctTwinCi8000 ||
               moduleType == ModuleTypes.Stt8000       ||
               moduleType == ModuleTypes.SttCi8000     ||
               moduleType == ModuleTypes.SttTwin8000   ||
               moduleType == ModuleTypes.SttTwinCi8000 ||
               moduleType == ModuleTypes.SttTwinMs8000 ||
               moduleType == ModuleTypes.Tct8000       ||
               moduleType == ModuleTypes.TctCi8000     ||
               moduleType == ModuleTypes.Tdm8000       ||
               moduleType == ModuleTypes.TdmCi8000     ||
               moduleType == ModuleTypes.Ttt8000       ||
               moduleType == ModuleTypes.TttCi8000     ||
               moduleType == ModuleTypes.TttTwin8000   ||
               moduleType == ModuleTypes.TttTwinCi8000)
         {
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
               xml += Parameter.ParameterBeginToXml(12, "A> In Pw (dBuV)", ParameterTypes.O);
            else
               xml += Parameter.ParameterBeginToXml(12, "In Power(dBuV)", ParameterTypes.O);

            xml += Parameter.TextToXml(InPowerDbuv);
            xml += Parameter.ParameterEndToXml();
         }

         // Also unconditional; note that ToXml labels the same parameter "Device Errors".
         xml += Parameter.ParameterBeginToXml(13, "Device Code", ParameterTypes.O);
         xml += Parameter.TextToXml(DeviceCode);
         xml += Parameter.ParameterEndToXml();

         // The second-channel block depends only on the twin check, not on the type lists above.
         if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
         {
            xml += Parameter.ParameterBeginToXml(14, "C-BER 2", ParameterTypes.O);
            xml += Parameter.TextToXml(Ber2);
            xml += Parameter.ParameterEndToXml();

            xml += Parameter.ParameterBeginToXml(15, "S/N 2(dB)", ParameterTypes.O);
            xml += Parameter.TextToXml(Sn2);
            xml += Parameter.ParameterEndToXml();

            xml += Parameter.ParameterBeginToXml(17, "2> PSI Filtered", ParameterTypes.O);
            xml += Parameter.TextToXml(PsiFiltered2);
            xml += Parameter.ParameterEndToXml();

            xml += Parameter.ParameterBeginToXml(18, "Out2 Mux BW(%)", ParameterTypes.O);
            xml += Parameter.TextToXml(OutputMuxBw2);
            xml += Parameter.ParameterEndToXml();

            xml += Parameter.ParameterBeginToXml(19, "2> Curr FIFO Lev", ParameterTypes.O);
            xml += Parameter.TextToXml(CurrFifoLevel2);
            xml += Parameter.ParameterEndToXml();

            xml += Parameter.ParameterBeginToXml(20, "2> Max FIFO Lev", ParameterTypes.O);
            xml += Parameter.TextToXml(MaxFifoLevel2);
            xml += Parameter.ParameterEndToXml();

            xml += Parameter.ParameterBeginToXml(21, "B> In Pw (dBuV)", ParameterTypes.O);
            xml += Parameter.TextToXml(InPowerDbuv2);
            xml += Parameter.ParameterEndToXml();
         }
         // Closes the section in the same way as ToXml.
         xml += "</s>\r";
         return xml;
      }
      /// <summary>
      /// UTF-8 bytes of ToXml, so an empty array when no field has changed.
      /// </summary>
      public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
      {
         return System.Text.Encoding.UTF8.GetBytes(ToXml(tipoEquipo));
      }
      /// <summary>
      /// UTF-8 bytes of ToXmlComplete, which always contains at least the header, Temperature,
      /// Device Code and the closing tag.
      /// </summary>
      public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
      {
         return System.Text.Encoding.UTF8.GetBytes(ToXmlComplete(tipoEquipo));
      }

      #endregion METHODS

      #region EQUALS OVERRIDE
      /// <summary>
      /// Value equality over all nineteen live fields and all nineteen copy fields;
      /// OrdenVisualizacionPestaña is not compared.
      /// </summary>
      public override bool Equals(Object obj)
      {
         bool resultado = false;

         // A null argument or an object of another type makes the cast yield null, so the result
         // stays false.
         S09UiStatus a = obj as S09UiStatus;
         if (a != null)
         {
            // The boolean is compared directly, and every string pair goes through
            // HelperMethods.StringsAreEquals; the && chain stops at the first mismatch, so the
            // copy fields are only checked once every live field matches.
            resultado =
               this.RefreshValues.Equals(a.RefreshValues) &&
               HelperMethods.StringsAreEquals(this.Ber, a.Ber) &&
               HelperMethods.StringsAreEquals(this.Sn, a.Sn) &&
               HelperMethods.StringsAreEquals(this.InputLevel, a.InputLevel) &&
               HelperMethods.StringsAreEquals(this.DecoderStatus, a.DecoderStatus) &&
               HelperMethods.StringsAreEquals(this.PsiFiltered, a.PsiFiltered) &&
               HelperMethods.StringsAreEquals(this.OutputMuxBw, a.OutputMuxBw) &&
               HelperMethods.StringsAreEquals(this.CurrFifoLevel, a.CurrFifoLevel) &&
               HelperMethods.StringsAreEquals(this.MaxFifoLevel, a.MaxFifoLevel) &&
               HelperMethods.StringsAreEquals(this.Temperature, a.Temperature) &&
               HelperMethods.StringsAreEquals(this.InPowerDbuv, a.InPowerDbuv) &&
               HelperMethods.StringsAreEquals(this.DeviceCode, a.DeviceCode) &&
               HelperMethods.StringsAreEquals(this.Ber2, a.Ber2) &&
               HelperMethods.StringsAreEquals(this.Sn2, a.Sn2) &&
               HelperMethods.StringsAreEquals(this.PsiFiltered2, a.PsiFiltered2) &&
               HelperMethods.StringsAreEquals(this.OutputMuxBw2, a.OutputMuxBw2) &&
               HelperMethods.StringsAreEquals(this.CurrFifoLevel2, a.CurrFifoLevel2) &&
               HelperMethods.StringsAreEquals(this.MaxFifoLevel2, a.MaxFifoLevel2) &&
               HelperMethods.StringsAreEquals(this.InPowerDbuv2, a.InPowerDbuv2) &&

               this.RefreshValuesCopy.Equals(a.RefreshValuesCopy) &&
               HelperMethods.StringsAreEquals(this.BerCopy, a.BerCopy) &&
               HelperMethods.StringsAreEquals(this.SnCopy, a.SnCopy) &&
               HelperMethods.StringsAreEquals(this.InputLevelCopy, a.InputLevelCopy) &&
               HelperMethods.StringsAreEquals(this.DecoderStatusCopy, a.DecoderStatusCopy) &&
               HelperMethods.StringsAreEquals(this.PsiFilteredCopy, a.PsiFilteredCopy) &&
               HelperMethods.StringsAreEquals(this.OutputMuxBwCopy, a.OutputMuxBwCopy) &&
               HelperMethods.StringsAreEquals(this.CurrFifoLevelCopy, a.CurrFifoLevelCopy) &&
               HelperMethods.StringsAreEquals(this.MaxFifoLevelCopy, a.MaxFifoLevelCopy) &&
               HelperMethods.StringsAreEquals(this.TemperatureCopy, a.TemperatureCopy) &&
               HelperMethods.StringsAreEquals(this.InPowerDbuvCopy, a.InPowerDbuvCopy) &&
               HelperMethods.StringsAreEquals(this.DeviceCodeCopy, a.DeviceCodeCopy) &&

               HelperMethods.StringsAreEquals(this.Ber2Copy, a.Ber2Copy) &&
               HelperMethods.StringsAreEquals(this.Sn2Copy, a.Sn2Copy) &&
               HelperMethods.StringsAreEquals(this.PsiFiltered2Copy, a.PsiFiltered2Copy) &&
               HelperMethods.StringsAreEquals(this.OutputMuxBw2Copy, a.OutputMuxBw2Copy) &&
               HelperMethods.StringsAreEquals(this.CurrFifoLevel2Copy, a.CurrFifoLevel2Copy) &&
               HelperMethods.StringsAreEquals(this.MaxFifoLevel2Copy, a.MaxFifoLevel2Copy) &&
               HelperMethods.StringsAreEquals(this.InPowerDbuv2Copy, a.InPowerDbuv2Copy);            
         }
         // False unless the argument is an S09UiStatus whose every compared field matches.
         return resultado;
      }

      #endregion
   }

}
