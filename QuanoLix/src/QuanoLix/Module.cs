/*
 * Wraps one parsed module description in typed section objects and writes them back as tagged
 * "<m>" text, either as a string or as a byte array. The constructor builds every section from a
 * ModuleBase through each section type's Parse and keeps that ModuleBase. The writers then put
 * selected sections, in ascending section number, after an "<m>\r" opener, and most pass Cfg.Type
 * to the section writers. ToXml, ToXmlAllCurrentValues and their byte forms drop the whole module
 * when no section produced output. The AllSections and BasicSections writers always emit the
 * opener. Clone round-trips through ToXmlAllSectionsBytes and ModuleBase.Parse, and Equals
 * compares section by section.
 */
using QuanoLix.Classes;
using QuanoLix.Sections;
using System;
using System.IO;

namespace QuanoLix
{
    /// <summary>
    /// Any section property can be null. Every writer and Equals check a section for null before
    /// using it, so a module lacking a section simply writes nothing for it.
    /// </summary>
    public class Module : ICloneable
    {
        #region -------------------> Modules Sections <--------------------
        // S00 Configuration
        public S00Cfg Cfg { get; set; }
        // S01 ComStat
        public S01ComStat Comstat { get; set; }
        // S02 ModStatus
        public S02ModStatus ModStatus { get; set; }
        // S03 ModSettings
        public S03ModSettings ModSettings { get; set; }
        // S08 Extended (all models)
        public S08Extended Extended { get; set; }
        // S09 UiStatus (all models)
        public S09UiStatus UiStatus { get; set; }
        // S10 Standard
        public S10Standard Standard { get; set; }
        // S11 RfOutput
        public S11RfOutput RfOutput { get; set; }
        // S12 VideoAudio
        public S12VideoAudio VideoAudio { get; set; }
        // S15 DvbcOutput
        public S15DvbcOutput DvbcOutput { get; set; }
        // S16 DvbtOutput
        public S16DvbtOutput DvbtOutput { get; set; }
        // S17 RfInput
        public S17RfInput RfInput { get; set; }
        // S18 DvbtInput
        public S18DvbtInput DvbtInput { get; set; }
        // S19 SatInput
        public S19SatInput SatInput { get; set; }
        // S21 OutputServices
        public S21OutputServices OutputServices { get; set; }
        // S23 PsiEdit
        public S23PsiEdit PsiEdit { get; set; }
        // S24 Amplifier
        public S24Amplifier Amplifier { get; set; }
        // S25 Cam
        public S25Cam Cam { get; set; }
        // S26 FransatMux
        public S26FransatMux FransatMux { get; set; }
        // S27 Lnb
        public S27Lnb Lnb { get; set; }

        /// <summary>
        /// The ModuleBase the sections were parsed from. Only the constructor sets it, and the
        /// writers and Equals never read it.
        /// </summary>
        public ModuleBase ModuleBase { get; private set; }
        #endregion

        /// <summary>
        /// Module class constructor
        /// </summary>
        public Module(ModuleBase module)
        {
            // Every section is parsed from the same ModuleBase, so which sections come out
            // non-null depends on what that object holds.
            Cfg = S00Cfg.Parse(module);
            Comstat = S01ComStat.Parse(module);
            ModStatus = S02ModStatus.Parse(module);
            ModSettings = S03ModSettings.Parse(module);
            Extended = S08Extended.Parse(module);
            UiStatus = S09UiStatus.Parse(module);
            Standard = S10Standard.Parse(module);
            RfOutput = S11RfOutput.Parse(module);
            VideoAudio = S12VideoAudio.Parse(module);
            DvbcOutput = S15DvbcOutput.Parse(module);
            DvbtOutput = S16DvbtOutput.Parse(module);
            RfInput = S17RfInput.Parse(module);
            DvbtInput = S18DvbtInput.Parse(module);
            SatInput = S19SatInput.Parse(module);
            OutputServices = S21OutputServices.Parse(module);
            PsiEdit = S23PsiEdit.Parse(module);
            Amplifier = S24Amplifier.Parse(module);
            Cam = S25Cam.Parse(module);
            FransatMux = S26FransatMux.Parse(module);
            Lnb = S27Lnb.Parse(module);
            // Update the reference to the module
            this.ModuleBase = module;
        }

        /// <summary>
        /// Writes sections 10, 11, 12, 15 to 19, 21, 23, 24, 26 and 27. Sections 00 to 09 and Cam
        /// are not part of this string form. Each variable starts as an empty string, so a null
        /// section adds nothing.
        /// </summary>
        public string ToXml()
        {
            string sSec10 = string.Empty;
            string sSec11 = string.Empty;
            string sSec12 = string.Empty;
            string sSec15 = string.Empty;
            string sSec16 = string.Empty;
            string sSec17 = string.Empty;
            string sSec18 = string.Empty;
            string sSec19 = string.Empty;
            string sSec20 = string.Empty;
            string sSec21 = string.Empty;
            string sSec22 = string.Empty;
            string sSec23 = string.Empty;
            string sSec24 = string.Empty;
            string sSec26 = string.Empty;
            string sSec27 = string.Empty;

            // Standard, DvbcOutput, DvbtOutput and Amplifier write without arguments; the other
            // section writers receive Cfg.Type.
            if (Standard != null) sSec10 =  Standard.ToXml();
            if (RfOutput != null) sSec11 = RfOutput.ToXml(Cfg.Type);
            if (VideoAudio != null) sSec12 = VideoAudio.ToXml(Cfg.Type);
            if (DvbcOutput != null) sSec15 = DvbcOutput.ToXml();
            if (DvbtOutput != null) sSec16 = DvbtOutput.ToXml();
            if (RfInput != null) sSec17 = RfInput.ToXml(Cfg.Type);
            if (DvbtInput != null) sSec18 = DvbtInput.ToXml(Cfg.Type);
            if (SatInput != null) sSec19 = SatInput.ToXml(Cfg.Type);
            if (OutputServices != null) sSec21 = OutputServices.ToXml(Cfg.Type);
            if (PsiEdit != null) sSec23 = PsiEdit.ToXml(Cfg.Type);
            if (Amplifier != null) sSec24 = Amplifier.ToXml();
            if (FransatMux != null) sSec26 = FransatMux.ToXml(Cfg.Type);
            if (Lnb != null) sSec27 = Lnb.ToXml(Cfg.Type);


            // If there is nothing in any section, return an empty string:
            if ((sSec10 == string.Empty) && (sSec11 == string.Empty) &&
                (sSec12 == string.Empty) && (sSec15 == string.Empty) && (sSec16 == string.Empty) &&
                (sSec17 == string.Empty) && (sSec18 == string.Empty) && (sSec19 == string.Empty) &&
                (sSec20 == string.Empty) && (sSec21 == string.Empty) && (sSec22 == string.Empty) &&
                (sSec23 == string.Empty) && (sSec24 == string.Empty) &&
                (sSec26 == string.Empty) && (sSec27 == string.Empty))
                return string.Empty;

            //---> Create the string
            string sXml =
                "<m>\r" +
                sSec10 +
                sSec11 +
                sSec12 +
                sSec15 +
                sSec16 +
                sSec17 +
                sSec18 +
                sSec19 +
                sSec20 +
                sSec21 +
                sSec22 +
                sSec23 +
                sSec24 +
                sSec26 +
                sSec27 +
                "</m>\r";

            // The order is fixed by section number. For example, if only Standard and Lnb return
            // text, the result is "<m>\r", then the section 10 text, then the section 27 text,
            // then "</m>\r". When every section text is empty, the method has already returned an
            // empty string, so no bare "<m>" pair is produced.
            return sXml;
        }

        /// <summary>
        /// Same sections, order and empty-result rule as ToXml, but each section writes through its
        /// ToXmlAllCurrentValues variant.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            #region --------------->Variables<---------------
            string sSec10 = string.Empty;
            string sSec11 = string.Empty;
            string sSec12 = string.Empty;
            string sSec15 = string.Empty;
            string sSec16 = string.Empty;
            string sSec17 = string.Empty;
            string sSec18 = string.Empty;
            string sSec19 = string.Empty;
            string sSec20 = string.Empty;
            string sSec21 = string.Empty;
            string sSec22 = string.Empty;
            string sSec23 = string.Empty;
            string sSec24 = string.Empty;
            string sSec26 = string.Empty;
            string sSec27 = string.Empty;

            // As in ToXml, the four argument-free writers are Standard, DvbcOutput, DvbtOutput and
            // Amplifier; the rest get Cfg.Type.
            if (Standard != null) sSec10 = Standard.ToXmlAllCurrentValues();
            if (RfOutput != null) sSec11 = RfOutput.ToXmlAllCurrentValues(Cfg.Type);
            if (VideoAudio != null) sSec12 = VideoAudio.ToXmlAllCurrentValues(Cfg.Type);
            if (DvbcOutput != null) sSec15 = DvbcOutput.ToXmlAllCurrentValues();
            if (DvbtOutput != null) sSec16 = DvbtOutput.ToXmlAllCurrentValues();
            if (RfInput != null) sSec17 = RfInput.ToXmlAllCurrentValues(Cfg.Type);
            if (DvbtInput != null) sSec18 = DvbtInput.ToXmlAllCurrentValues(Cfg.Type);
            if (SatInput != null) sSec19 = SatInput.ToXmlAllCurrentValues(Cfg.Type);
            if (OutputServices != null) sSec21 = OutputServices.ToXmlAllCurrentValues(Cfg.Type);
            if (PsiEdit != null) sSec23 = PsiEdit.ToXmlAllCurrentValues(Cfg.Type);
            if (Amplifier != null) sSec24 = Amplifier.ToXmlAllCurrentValues();
            if (FransatMux != null) sSec26 = FransatMux.ToXmlAllCurrentValues(Cfg.Type);
            if (Lnb != null) sSec27 = Lnb.ToXmlAllCurrentValues(Cfg.Type);
            #endregion
            #region --->If NO SECTIONS reguested, return EMPTY String<--
            // If there is nothing in any section, return an empty string:
            if ((sSec10 == string.Empty) && (sSec11 == string.Empty) &&
                (sSec12 == string.Empty) && (sSec15 == string.Empty) && (sSec16 == string.Empty) &&
                (sSec17 == string.Empty) && (sSec18 == string.Empty) && (sSec19 == string.Empty) &&
                (sSec20 == string.Empty) && (sSec21 == string.Empty) && (sSec22 == string.Empty) &&
                (sSec23 == string.Empty) && (sSec24 == string.Empty) &&
                (sSec26 == string.Empty) && (sSec27 == string.Empty))
                return string.Empty;
            #endregion
            #region -------------->Create the string<---------------
            string sXml =
                "<m>\r" +
                sSec10 +
                sSec11 +
                sSec12 +
                sSec15 +
                sSec16 +
                sSec17 +
                sSec18 +
                sSec19 +
                sSec20 +
                sSec21 +
                sSec22 +
                sSec23 +
                sSec24 +
                sSec26 +
                sSec27 +
                "</m>\r";
            #endregion

            // An empty string here means no section produced any current-value text.
            return sXml;
        }

        /// <summary>
        /// This methode return all the configured SECTIONS 
        /// for the Module regardless of whether there are 
        /// any changes or not
        /// </summary>
        public string ToXmlAllSections()
        {
            // Unlike ToXml, the opener is written before any section is checked, so the result is
            // never empty even when every section is null. Cfg writes through its own ToXml, and
            // ModStatus, ModSettings and UiStatus are included here as well.
            string sXmlAllSetiings = "<m>\r";
            //---> S00
            if (Cfg != null) sXmlAllSetiings += Cfg.ToXml();
            //---> S02 any other module
            if (ModStatus != null) sXmlAllSetiings += ModStatus.ToXmlComplete(Cfg.Type);
            //--->S03 Module Settings
            if (ModSettings != null) sXmlAllSetiings += ModSettings.ToXmlComplete(Cfg.Type);
            //--->S09 UiStatus
            if (UiStatus != null) sXmlAllSetiings += UiStatus.ToXmlComplete(Cfg.Type);
            //---> S10
            if (Standard != null) sXmlAllSetiings += Standard.ToXmlComplete();
            //---> S11
            if (RfOutput != null) sXmlAllSetiings += RfOutput.ToXmlComplete(Cfg.Type);
            //---> S12
            if (VideoAudio != null) sXmlAllSetiings += VideoAudio.ToXmlComplete(Cfg.Type);
            //---> S15
            if (DvbcOutput != null) sXmlAllSetiings += DvbcOutput.ToXmlComplete();
            //---> S16
            if (DvbtOutput != null) sXmlAllSetiings += DvbtOutput.ToXmlComplete();
            //---> S17
            if (RfInput != null) sXmlAllSetiings += RfInput.ToXmlComplete(Cfg.Type);
            //---> S18
            if (DvbtInput != null) sXmlAllSetiings += DvbtInput.ToXmlComplete(Cfg.Type);
            //---> S19
            if (SatInput != null) sXmlAllSetiings += SatInput.ToXmlComplete(Cfg.Type);
            //---> S21
            if (OutputServices != null) sXmlAllSetiings += OutputServices.ToXmlComplete(Cfg.Type);
            //---> S23
            if (PsiEdit != null) sXmlAllSetiings += PsiEdit.ToXmlComplete(Cfg.Type);
            //---> S24
            if (Amplifier != null) sXmlAllSetiings += Amplifier.ToXmlComplete();
            //---> S26
            if (FransatMux != null) sXmlAllSetiings += FransatMux.ToXmlComplete(Cfg.Type);
            //---> S27
            if (Lnb != null) sXmlAllSetiings += Lnb.ToXmlComplete(Cfg.Type);

            // The order is 00, 02, 03, 09 and then 10 to 27 without Cam. Comstat and Extended are
            // not written.
            return sXmlAllSetiings;
        }

        /// <summary>
        /// Writes only sections 00, 02, 03 and 11, in that order, with the same per-section calls
        /// as ToXmlAllSections.
        /// </summary>
        public string ToXmlBasicSections()
        {
            string sXmlAllSetiings = "<m>\r";
            //---> S00
            if (Cfg != null) sXmlAllSetiings += Cfg.ToXml();
            //---> S02 any other module
            if (ModStatus != null) sXmlAllSetiings += ModStatus.ToXmlComplete(Cfg.Type);
            //--->S03 Module Settings
            if (ModSettings != null) sXmlAllSetiings += ModSettings.ToXmlComplete(Cfg.Type);
            //---> S11
            if (RfOutput != null) sXmlAllSetiings += RfOutput.ToXmlComplete(Cfg.Type);


            return sXmlAllSetiings;
        }

        #region ---------------->  ToXmlBytes<----------------
        /// <summary>
        /// Byte form of ToXml that also includes Cam as section 25. Sections are written in
        /// ascending number, and the module is dropped when no section returns bytes.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            #region --------------->Variables<---------------
            // One flag for each section number from 10 to 27 except 13 and 14. A flag is true when
            // that section will be appended.
            bool inc10, inc11, inc12, inc15, inc16, inc17, inc18, inc19, inc20, inc21, inc22, inc23, inc24, inc25, inc26, inc27;

            // Each array starts empty, so a section that is null counts as absent.
            byte[] bSec10 = new byte[0];
            byte[] bSec11 = new byte[0];
            byte[] bSec12 = new byte[0];
            byte[] bSec15 = new byte[0];
            byte[] bSec16 = new byte[0];
            byte[] bSec17 = new byte[0];
            byte[] bSec18 = new byte[0];
            byte[] bSec19 = new byte[0];
            byte[] bSec20 = new byte[0];
            byte[] bSec21 = new byte[0];
            byte[] bSec22 = new byte[0];
            byte[] bSec23 = new byte[0];
            byte[] bSec24 = new byte[0];
            byte[] bSec25 = new byte[0];
            byte[] bSec26 = new byte[0];
            byte[] bSec27 = new byte[0];

            if (Standard != null) bSec10 = Standard.ToXmlBytes();
            if (RfOutput != null) bSec11 = RfOutput.ToXmlBytes(Cfg.Type);
            if (VideoAudio != null) bSec12 = VideoAudio.ToXmlBytes(Cfg.Type);
            if (DvbcOutput != null) bSec15 = DvbcOutput.ToXmlBytes();
            if (DvbtOutput != null) bSec16 = DvbtOutput.ToXmlBytes();
            if (RfInput != null) bSec17 = RfInput.ToXmlBytes(Cfg.Type);
            if (DvbtInput != null) bSec18 = DvbtInput.ToXmlBytes(Cfg.Type);
            if (SatInput != null) bSec19 = SatInput.ToXmlBytes(Cfg.Type);
            if (OutputServices != null) bSec21 = OutputServices.ToXmlBytes(Cfg.Type);
            if (PsiEdit != null) bSec23 = PsiEdit.ToXmlBytes(Cfg.Type);
            if (Amplifier != null) bSec24 = Amplifier.ToXmlBytes();
            if (Cam != null) bSec25 = Cam.ToXmlBytes(Cfg.Type);
            if (FransatMux != null) bSec26 = FransatMux.ToXmlBytes(Cfg.Type);
            if (Lnb != null) bSec27 = Lnb.ToXmlBytes(Cfg.Type);
            #endregion
            #region -----------> if length== 0 Not Include <------
            // A section is included only when its writer returned a non-null, non-empty array. A
            // section writer that returns null is therefore treated like a missing section.
            inc10 = (bSec10 != null) && (bSec10.Length != 0);
            inc11 = (bSec11 != null) && (bSec11.Length != 0);
            inc12 = (bSec12 != null) && (bSec12.Length != 0);
            inc15 = (bSec15 != null) && (bSec15.Length != 0);
            inc16 = (bSec16 != null) && (bSec16.Length != 0);
            inc17 = (bSec17 != null) && (bSec17.Length != 0);
            inc18 = (bSec18 != null) && (bSec18.Length != 0);
            inc19 = (bSec19 != null) && (bSec19.Length != 0);
            inc20 = (bSec20 != null) && (bSec20.Length != 0);
            inc21 = (bSec21 != null) && (bSec21.Length != 0);
            inc22 = (bSec22 != null) && (bSec22.Length != 0);
            inc23 = (bSec23 != null) && (bSec23.Length != 0);
            inc24 = (bSec24 != null) && (bSec24.Length != 0);
            inc25 = (bSec25 != null) && (bSec25.Length != 0);
            inc26 = (bSec26 != null) && (bSec26.Length != 0);
            inc27 = (bSec27 != null) && (bSec27.Length != 0);
            #endregion
            #region -----Create the bytes array<--------
            // When no flag is set, nothing is appended, and the buffer's bytes come back without
            // any "<m>" wrapper.
            Classes.ByteBuffer bXml = new Classes.ByteBuffer();

            if (inc10 || inc11 || inc12 || inc15 || inc16 || inc17 || inc18 || inc19 ||
                inc20 || inc21 || inc22 || inc23 || inc24 || inc25 || inc26 || inc27)
            {
                // The included sections are appended in ascending section number between "<m>\r"
                // and "</m>\r". For example, with only sections 11 and 25 present, the output is
                // the opener, the section 11 bytes, the section 25 bytes and the closer.
                bXml.Append("<m>\r");
                if (inc10) bXml.Append(bSec10);
                if (inc11) bXml.Append(bSec11);
                if (inc12) bXml.Append(bSec12);
                if (inc15) bXml.Append(bSec15);
                if (inc16) bXml.Append(bSec16);
                if (inc17) bXml.Append(bSec17);
                if (inc18) bXml.Append(bSec18);
                if (inc19) bXml.Append(bSec19);
                if (inc20) bXml.Append(bSec20);
                if (inc21) bXml.Append(bSec21);
                if (inc22) bXml.Append(bSec22);
                if (inc23) bXml.Append(bSec23);
                if (inc24) bXml.Append(bSec24);
                if (inc25) bXml.Append(bSec25);
                if (inc26) bXml.Append(bSec26);
                if (inc27) bXml.Append(bSec27);
                bXml.Append("</m>\r");
            }
            #endregion

            // The bytes gathered in the buffer are the whole result; nothing is added after the
            // closer.
            return bXml.Bytes;
        }
        #endregion
        #region --------------->ToXmlAllCurrentValuesBytes<-------------
        /// <summary>
        /// Same flags, order and empty-result rule as ToXmlBytes, including Cam, but each section
        /// writes through its ToXmlAllCurrentValuesBytes variant.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            #region --------------->Variables<---------------
            bool inc10, inc11, inc12, inc15, inc16, inc17, inc18, inc19, inc20, inc21, inc22, inc23, inc24, inc25, inc26, inc27;

            byte[] bSec10 = new byte[0];
            byte[] bSec11 = new byte[0];
            byte[] bSec12 = new byte[0];
            byte[] bSec15 = new byte[0];
            byte[] bSec16 = new byte[0];
            byte[] bSec17 = new byte[0];
            byte[] bSec18 = new byte[0];
            byte[] bSec19 = new byte[0];
            byte[] bSec20 = new byte[0];
            byte[] bSec21 = new byte[0];
            byte[] bSec22 = new byte[0];
            byte[] bSec23 = new byte[0];
            byte[] bSec24 = new byte[0];
            byte[] bSec25 = new byte[0];
            byte[] bSec26 = new byte[0];
            byte[] bSec27 = new byte[0];

            // Standard, DvbcOutput, DvbtOutput and Amplifier take no argument; every other writer
            // gets Cfg.Type.
            if (Standard != null) bSec10 = Standard.ToXmlAllCurrentValuesBytes();
            if (RfOutput != null) bSec11 = RfOutput.ToXmlAllCurrentValuesBytes(Cfg.Type);
            if (VideoAudio != null) bSec12 = VideoAudio.ToXmlAllCurrentValuesBytes(Cfg.Type);
            if (DvbcOutput != null) bSec15 = DvbcOutput.ToXmlAllCurrentValuesBytes();
            if (DvbtOutput != null) bSec16 = DvbtOutput.ToXmlAllCurrentValuesBytes();
            if (RfInput != null) bSec17 = RfInput.ToXmlAllCurrentValuesBytes(Cfg.Type);
            if (DvbtInput != null) bSec18 = DvbtInput.ToXmlAllCurrentValuesBytes(Cfg.Type);
            if (SatInput != null) bSec19 = SatInput.ToXmlAllCurrentValuesBytes(Cfg.Type);
            if (OutputServices != null) bSec21 = OutputServices.ToXmlAllCurrentValuesBytes(Cfg.Type);
            if (PsiEdit != null) bSec23 = PsiEdit.ToXmlAllCurrentValuesBytes(Cfg.Type);
            if (Amplifier != null) bSec24 = Amplifier.ToXmlAllCurrentValuesBytes();
            if (Cam != null) bSec25 = Cam.ToXmlAllCurrentValuesBytes(Cfg.Type);
            if (FransatMux != null) bSec26 = FransatMux.ToXmlAllCurrentValuesBytes(Cfg.Type);
            if (Lnb != null) bSec27 = Lnb.ToXmlAllCurrentValuesBytes(Cfg.Type);
            #endregion
            #region -----------> if length== 0 Not Include <------
            // A null or zero-length result excludes that section, just as in ToXmlBytes.
            inc10 = (bSec10 != null) && (bSec10.Length != 0);
            inc11 = (bSec11 != null) && (bSec11.Length != 0);
            inc12 = (bSec12 != null) && (bSec12.Length != 0);
            inc15 = (bSec15 != null) && (bSec15.Length != 0);
            inc16 = (bSec16 != null) && (bSec16.Length != 0);
            inc17 = (bSec17 != null) && (bSec17.Length != 0);
            inc18 = (bSec18 != null) && (bSec18.Length != 0);
            inc19 = (bSec19 != null) && (bSec19.Length != 0);
            inc20 = (bSec20 != null) && (bSec20.Length != 0);
            inc21 = (bSec21 != null) && (bSec21.Length != 0);
            inc22 = (bSec22 != null) && (bSec22.Length != 0);
            inc23 = (bSec23 != null) && (bSec23.Length != 0);
            inc24 = (bSec24 != null) && (bSec24.Length != 0);
            inc25 = (bSec25 != null) && (bSec25.Length != 0);
            inc26 = (bSec26 != null) && (bSec26.Length != 0);
            inc27 = (bSec27 != null) && (bSec27.Length != 0);
            #endregion
            #region -----Create the bytes array<--------
            // Stays empty when no section produced current values.
            Classes.ByteBuffer bXml = new Classes.ByteBuffer();

            if (inc10 || inc11 || inc12 || inc15 || inc16 || inc17 || inc18 || inc19 ||
                inc20 || inc21 || inc22 || inc23 || inc24 || inc25 || inc26 || inc27)
            {
                // The wrapper is written only inside this branch, so an empty result carries no
                // "<m>" pair.
                bXml.Append("<m>\r");
                if (inc10) bXml.Append(bSec10);
                if (inc11) bXml.Append(bSec11);
                if (inc12) bXml.Append(bSec12);
                if (inc15) bXml.Append(bSec15);
                if (inc16) bXml.Append(bSec16);
                if (inc17) bXml.Append(bSec17);
                if (inc18) bXml.Append(bSec18);
                if (inc19) bXml.Append(bSec19);
                if (inc20) bXml.Append(bSec20);
                if (inc21) bXml.Append(bSec21);
                if (inc22) bXml.Append(bSec22);
                if (inc23) bXml.Append(bSec23);
                if (inc24) bXml.Append(bSec24);
                if (inc25) bXml.Append(bSec25);
                if (inc26) bXml.Append(bSec26);
                if (inc27) bXml.Append(bSec27);
                bXml.Append("</m>\r");
            }
            #endregion

            // The length is zero when no section was included.
            return bXml.Bytes;
        }
        #endregion

        #region ------------>ToXmlAllSectionsBytes<---------------
        /// <summary>
        /// This Method returns all the sections as a Byte Array.
        /// </summary>
        /// <returns></returns>
        public byte[] ToXmlAllSectionsBytes()
        {
            // Writes the "<m>\r" opener and "</m>\r" closer even when every section is null. The
            // sections are 00, 02, 03, 09, then 10 to 27 including Cam as 25. Comstat and Extended
            // are not written. Clone relies on this output to copy a module.
            Classes.ByteBuffer mySb = new Classes.ByteBuffer();


            //---> Create the bytes array
            mySb.Append("<m>\r");//1
            //---> S00
            if (Cfg != null) mySb.Append(Cfg.ToXmlBytes());
            //---> S02 any other module
            if (ModStatus != null) mySb.Append(ModStatus.ToXmlCompleteBytes(Cfg.Type));
            //--->S03 Module Settings
            if (ModSettings != null) mySb.Append(ModSettings.ToXmlCompleteBytes(Cfg.Type));
            //--->S09 UiStatus
            if (UiStatus != null) mySb.Append(UiStatus.ToXmlCompleteBytes(Cfg.Type));
            //---> S10
            if (Standard != null) mySb.Append(Standard.ToXmlCompleteBytes());
            //---> S11
            if (RfOutput != null) mySb.Append(RfOutput.ToXmlCompleteBytes(Cfg.Type));
            //---> S12
            if (VideoAudio != null) mySb.Append(VideoAudio.ToXmlCompleteBytes(Cfg.Type));
            //---> S15
            if (DvbcOutput != null) mySb.Append(DvbcOutput.ToXmlCompleteBytes());
            //---> S16
            if (DvbtOutput != null) mySb.Append(DvbtOutput.ToXmlCompleteBytes());
            //---> S17
            if (RfInput != null) mySb.Append(RfInput.ToXmlCompleteBytes(Cfg.Type));
            //---> S18
            if (DvbtInput != null) mySb.Append(DvbtInput.ToXmlCompleteBytes(Cfg.Type));
            //---> S19
            if (SatInput != null) mySb.Append(SatInput.ToXmlCompleteBytes(Cfg.Type));
            //---> S21
            if (OutputServices != null) mySb.Append(OutputServices.ToXmlCompleteBytes(Cfg.Type));
            //---> S23
            if (PsiEdit != null) mySb.Append(PsiEdit.ToXmlCompleteBytes(Cfg.Type));
            //---> S24
            if (Amplifier != null) mySb.Append(Amplifier.ToXmlCompleteBytes());
            //---> S25
            if (Cam != null) mySb.Append(Cam.ToXmlCompleteBytes(Cfg.Type));
            //---> S26
            if (FransatMux != null) mySb.Append(FransatMux.ToXmlCompleteBytes(Cfg.Type));
            //---> S27
            if (Lnb != null) mySb.Append(Lnb.ToXmlCompleteBytes(Cfg.Type));
            //---> End of the Module
            mySb.Append("</m>\r");//3

            // The full byte form of every non-null section except Comstat and Extended.
            return mySb.Bytes;
        }
        #endregion
        /// <summary>
        /// Byte form of ToXmlBasicSections: sections 00, 02, 03 and 11 inside a wrapper that is
        /// always present.
        /// </summary>
        public byte[] ToXmlBasicSectionsBytes()
        {
            // Filled in the same order as ToXmlBasicSections.
            Classes.ByteBuffer mySb = new Classes.ByteBuffer();


            //---> Create the bytes array
            mySb.Append("<m>\r");//1
            //---> S00
            if (Cfg != null) mySb.Append(Cfg.ToXmlBytes());
            //---> S02 any other module
            if (ModStatus != null) mySb.Append(ModStatus.ToXmlCompleteBytes(Cfg.Type));
            //--->S03 Module Settings
            if (ModSettings != null) mySb.Append(ModSettings.ToXmlCompleteBytes(Cfg.Type));
            //---> S11
            if (RfOutput != null) mySb.Append(RfOutput.ToXmlCompleteBytes(Cfg.Type));
            //---> End of the Module
            mySb.Append("</m>\r");//3

            // Holds at least the opener and closer even when every included section is null.
            return mySb.Bytes;
        }
        #region-----------------> Clone Implementation <------------------
        /// <summary>
        /// Copies by round trip: the module is serialized with ToXmlAllSectionsBytes and parsed
        /// back into a new ModuleBase, which then builds a new Module. Only what that method writes
        /// reaches the clone, and Comstat and Extended are not among those sections.
        /// </summary>
        public object Clone()
        {
            // Stays null only if parsing returns null, in which case the new Module is built from
            // null.
            ModuleBase cloneModule = null;
            // Clonamos el módulo primero
            using (MemoryStream ms = new MemoryStream(ToXmlAllSectionsBytes()))
            {
                using (Classes.ByteStreamReader sr = new Classes.ByteStreamReader(ms))
                {
                    // Skips the first line, which holds the "<m>" opener written by
                    // ToXmlAllSectionsBytes. Parse then starts at the first section, just as
                    // Headend.LoadData reads the "<m>" line before calling ModuleBase.Parse with
                    // the same true argument.
                    sr.ReadLine();
                    cloneModule = ModuleBase.Parse(sr, true);
                }
            }

            // Creamos el objeto para clonar TODAS las secciones configuradas en el modo.
            return new Module(cloneModule);
        }
        #endregion
        #region-----------------> Equals <------------------
        /// <summary>
        /// Returns true only when obj is a Module and each of the twenty section properties is
        /// either null on both sides or equal by that section's Equals. ModuleBase is not compared,
        /// and a null or non-Module argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;

            // The as-cast yields null for a null argument or another type, which keeps retVal
            // false.
            Module auxModule = obj as Module;

            if (auxModule != null)
            {
                if (((Cfg == null && auxModule.Cfg == null) || (Cfg != null && auxModule.Cfg != null && Cfg.Equals(auxModule.Cfg))) &&
                    ((Comstat == null && auxModule.Comstat == null) || (Comstat != null && auxModule.Comstat != null && Comstat.Equals(auxModule.Comstat))) &&
                    ((ModStatus == null && auxModule.ModStatus == null) || (ModStatus != null && auxModule.ModStatus != null && ModStatus.Equals(auxModule.ModStatus))) &&
                    ((ModSettings == null && auxModule.ModSettings == null) || (ModSettings != null && auxModule.ModSettings != null && ModSettings.Equals(auxModule.ModSettings))) &&
                    ((Extended == null && auxModule.Extended == null) || (Extended != null && auxModule.Extended != null && Extended.Equals(auxModule.Extended))) &&
                    ((UiStatus == null && auxModule.UiStatus == null) || (UiStatus != null && auxModule.UiStatus != null && UiStatus.Equals(auxModule.UiStatus))) &&
                    ((Standard == null && auxModule.Standard == null) || (Standard != null && auxModule.Standard != null && Standard.Equals(auxModule.Standard))) &&
                    ((RfOutput == null && auxModule.RfOutput == null) || (RfOutput != null && auxModule.RfOutput != null && RfOutput.Equals(auxModule.RfOutput))) &&
                    ((VideoAudio == null && auxModule.VideoAudio == null) || (VideoAudio != null && auxModule.VideoAudio != null && VideoAudio.Equals(auxModule.VideoAudio))) &&
                    ((DvbcOutput == null && auxModule.DvbcOutput == null) || (DvbcOutput != null && auxModule.DvbcOutput != null && DvbcOutput.Equals(auxModule.DvbcOutput))) &&
                    ((DvbtOutput == null && auxModule.DvbtOutput == null) || (DvbtOutput != null && auxModule.DvbtOutput != null && DvbtOutput.Equals(auxModule.DvbtOutput))) &&
                    ((RfInput == null && auxModule.RfInput == null) || (RfInput != null && auxModule.RfInput != null && RfInput.Equals(auxModule.RfInput))) &&
                    ((DvbtInput == null && auxModule.DvbtInput == null) || (DvbtInput != null && auxModule.DvbtInput != null && DvbtInput.Equals(auxModule.DvbtInput))) &&
                    ((SatInput == null && auxModule.SatInput == null) || (SatInput != null && auxModule.SatInput != null && SatInput.Equals(auxModule.SatInput))) &&
                    ((OutputServices == null && auxModule.OutputServices == null) || (OutputServices != null && auxModule.OutputServices != null && OutputServices.Equals(auxModule.OutputServices))) &&
                    ((PsiEdit == null && auxModule.PsiEdit == null) || (PsiEdit != null && auxModule.PsiEdit != null && PsiEdit.Equals(auxModule.PsiEdit))) &&
                    ((Amplifier == null && auxModule.Amplifier == null) || (Amplifier != null && auxModule.Amplifier != null && Amplifier.Equals(auxModule.Amplifier))) &&
                    ((Cam == null && auxModule.Cam == null) || (Cam != null && auxModule.Cam != null && Cam.Equals(auxModule.Cam))) &&
                    ((FransatMux == null && auxModule.FransatMux == null) || (FransatMux != null && auxModule.FransatMux != null && FransatMux.Equals(auxModule.FransatMux))) &&
                    ((Lnb == null && auxModule.Lnb == null) || (Lnb != null && auxModule.Lnb != null && Lnb.Equals(auxModule.Lnb))))
                {
                    // Reached only when all twenty section comparisons hold; a single side that is
                    // null makes its comparison fail.
                    retVal = true;
                }
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// Formats the module as frame, dot, position, space, name. For example, Frame 2, Position
        /// 5 and Name "Mod" give "2.5 Mod".
        /// </summary>
        public override string ToString()
        {
            // Without a Cfg section there is no frame, position or name, so object's default text,
            // the type name, is used instead.
            if (Cfg == null)
                return base.ToString();

            return (Cfg.Frame.ToString()+"."+Cfg.Position.ToString() + " " + Cfg.Name);
        }
    }
}
