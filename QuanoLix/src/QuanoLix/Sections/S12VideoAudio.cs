/*
 * Keeps the video and audio settings of section 12 of a module as pairs of a current value and a
 * copy, and turns them into section text for the device. Parse builds an object from a ModuleBase
 * and fills each value and its copy from the same parameter. UpdateValues takes a subset of values
 * chosen by module type from another instance and syncs their copies. SetProgramValues takes
 * values and option lists but leaves the copies alone, so what it brings in becomes a pending
 * change. ToXml writes only values that differ from their copies and then syncs each copy it
 * wrote, so it changes state on every call, while ToXmlAllCurrentValues and ToXmlComplete only
 * read. The module type decides which parameter numbers are written: 1 to 5 for Sm8000, SmSt8000,
 * Sdm8000 and Tdm8000, and 6 upward for the twin and Sg types.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuanoLix.Classes;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Video and audio settings of section 12. Each value has a copy holding the value last read
    /// from or sent to the device, and ToXml compares the two to find edits.
    /// </summary>
    public class S12VideoAudio
    {       
        #region Properties
        public int OrdenVisualizacionPestaña { get; set; }
        /// <summary>
        /// Parameter 1, a boolean. It is written only for Sm8000, SmSt8000, Sdm8000 and Tdm8000.
        /// </summary>
        public bool VideoTest { get; set; }
        /// <summary>
        /// Parameter 2, a boolean, in the same single-channel group as VideoTest.
        /// </summary>
        public bool BlackVideo { get; set; }
        /// <summary>
        /// Parameter 3, an integer. ToXml and ToXmlAllCurrentValues write only the number.
        /// ToXmlComplete also writes the three range fields below with it.
        /// </summary>
        public int AudioLevel { get; set; }
        /// <summary>
        /// Min, Max and Inc are set by Parse and SetProgramValues but not by UpdateValues. None of
        /// the three takes part in the pending-change check in ToXml.
        /// </summary>
        public int AudioLevelMin { get; set; }
        public int AudioLevelMax { get; set; }
        public int AudioLevelInc { get; set; }
        /// <summary>
        /// Parameter 4, a text value chosen from AudioModeOptions. The three XML methods write it
        /// only for SmSt8000.
        /// </summary>
        public string AudioMode { get; set; }
        /// <summary>
        /// Stays null until Parse sees parameter 4 or SetProgramValues assigns it. Parse builds a
        /// fresh list, but SetProgramValues shares the list of the object it was given.
        /// </summary>
        public List<String> AudioModeOptions { get; set; }
        /// <summary>
        /// Parameter 5, a text value written for the same single-channel group as parameters 1 to
        /// 3.
        /// </summary>
        public string AudCarrierLvl { get; set; }
        public List<String> AudCarrierLvlOptions { get; set; }
        /// <summary>
        /// Parameter 6. Twin types use it for channel 1. SmSg8000, SmSgW8000 and SmSgSt8000 write
        /// it under the title "Black Video" as their only black video flag.
        /// </summary>
        public bool BlackVideoCh1 { get; set; }
        /// <summary>
        /// Parameter 7, used only by the three twin module types.
        /// </summary>
        public bool BlackVideoCh2 { get; set; }
        /// <summary>
        /// Parameter 8. SmTwinSt8000 writes it as "Audio Mode 1", and SmSgSt8000 writes it as
        /// "Audio Mode".
        /// </summary>
        public string AudioModeCh1 { get; set; }
        public List<String> AudioModeCh1Options { get; set; }
        /// <summary>
        /// Parameter 9, written only for SmTwinSt8000.
        /// </summary>
        public string AudioModeCh2 { get; set; }
        public List<String> AudioModeCh2Options { get; set; }
        /// <summary>
        /// Parameters 10 and 11 hold the carrier levels per channel. ToXml writes them for all
        /// three twin types when they differ from their copies.
        /// </summary>
        public string AudCarrierLvlCh1 { get; set; }
        public List<String> AudCarrierLvlCh1Options { get; set; }
        public string AudCarrierLvlCh2 { get; set; }
        public List<String> AudCarrierLvlCh2Options { get; set; }

        // Properties to know if we have modified or removed...

        public bool VideoTestCopy { get; set; }
        /// <summary>
        /// Each field ending in Copy mirrors the field of the same name without the suffix. A value
        /// counts as a pending change while it differs from its copy, and ToXml clears that state
        /// by assigning the value to the copy once it has written the value.
        /// </summary>
        public bool BlackVideoCopy { get; set; }
        public int AudioLevelCopy { get; set; }
        /// <summary>
        /// These range copies are set only by Parse and read only by Equals. ToXml compares the
        /// value copies, not these.
        /// </summary>
        public int AudioLevelMinCopy { get; set; }
        public int AudioLevelMaxCopy { get; set; }
        public int AudioLevelIncCopy { get; set; }
        public string AudioModeCopy { get; set; }
        /// <summary>
        /// Each option list copy is filled by Parse with its own new list and is otherwise read
        /// only by Equals. No method here sends these lists.
        /// </summary>
        public List<String> AudioModeOptionsCopy { get; set; }
        public string AudCarrierLvlCopy { get; set; }
        public List<String> AudCarrierLvlOptionsCopy { get; set; }
        public bool BlackVideoCh1Copy { get; set; }
        public bool BlackVideoCh2Copy { get; set; }
        public string AudioModeCh1Copy { get; set; }
        public List<String> AudioModeCh1OptionsCopy { get; set; }
        public string AudioModeCh2Copy { get; set; }
        public List<String> AudioModeCh2OptionsCopy { get; set; }
        public string AudCarrierLvlCh1Copy { get; set; }
        public List<String> AudCarrierLvlCh1OptionsCopy { get; set; }
        public string AudCarrierLvlCh2Copy { get; set; }
        public List<String> AudCarrierLvlCh2OptionsCopy { get; set; }
        #endregion

        /// <summary>
        /// Options start as null. Strings start empty, so an unparsed object has no pending
        /// changes.
        /// </summary>
        public S12VideoAudio()
        {
            // The values here and the copies below must start out equal in pairs. ToXml tests each
            // pair, and a default that differs from its copy would make a new object report a
            // change.
            this.VideoTest = false;
            this.BlackVideo = false;
            this.AudioLevel = 0;
            this.AudioLevelMin = 0;
            this.AudioLevelMax = 0;
            this.AudioLevelInc = 0;
            // Text values start as string.Empty, not null. A text value that a caller later sets
            // to null therefore differs from its empty copy in the != checks of ToXml.
            this.AudioMode = string.Empty;
            this.AudioModeOptions = null;
            this.AudCarrierLvl = string.Empty;
            this.AudCarrierLvlOptions = null;
            this.BlackVideoCh1 = false;
            this.BlackVideoCh2 = false;
            this.AudioModeCh1 = string.Empty;
            this.AudioModeCh1Options = null;
            this.AudioModeCh2 = string.Empty;
            this.AudioModeCh2Options = null;
            this.AudCarrierLvlCh1 = string.Empty;
            this.AudCarrierLvlCh1Options = null;
            this.AudCarrierLvlCh2 = string.Empty;
            this.AudCarrierLvlCh2Options = null;
            
            // The copies repeat the value defaults one for one. If a default above changes, the
            // matching line here must change with it.
            this.VideoTestCopy =false;
            this.BlackVideoCopy =false;
            this.AudioLevelCopy = 0;
            this.AudioLevelMinCopy = 0;
            this.AudioLevelMaxCopy = 0;
            this.AudioLevelIncCopy = 0;
            this.AudioModeCopy = string.Empty;
            this.AudioModeOptionsCopy = null;
            this.AudCarrierLvlCopy = string.Empty;
            this.AudCarrierLvlOptionsCopy = null;
            this.BlackVideoCh1Copy = false;
            this.BlackVideoCh2Copy = false;
            this.AudioModeCh1Copy = string.Empty;
            this.AudioModeCh1OptionsCopy = null;
            this.AudioModeCh2Copy = string.Empty;
            this.AudioModeCh2OptionsCopy = null;
            this.AudCarrierLvlCh1Copy = string.Empty;
            this.AudCarrierLvlCh1OptionsCopy = null;
            this.AudCarrierLvlCh2Copy = string.Empty;
            this.AudCarrierLvlCh2OptionsCopy = null;
    }
        
        #region Parse data to objects
        /// <summary>
        /// Builds the section from the first entry in module.Sections whose Number is 12. Returns
        /// null if there is none, so callers must check for null. Parameters after the first
        /// section 12 are ignored.
        /// </summary>
        public static S12VideoAudio Parse(ModuleBase module)
        {
            // The object is created before the search, but it is only returned if a section 12 is
            // found, so a module without that section gives null rather than an object with
            // defaults.
            S12VideoAudio vid = new S12VideoAudio();
            // The loop dereferences module.Sections and each entry, so module, the list and its
            // items must not be null.
            for (int i = 0; i < module.Sections.Count; i++)
            {
                if (module.Sections[i].Number == 12) // then we are looking after Video / Audio
                {
                    // The private overload fills vid in the order the parameters appear. For
                    // parameters numbered 1, 3 and 3, the level, range and increment all come from
                    // the second parameter 3.
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                        S12VideoAudio.Parse(module.Sections[i].Parameters[j], ref vid);

                    // The return leaves both loops, so a second section 12 in the list is never
                    // read.
                    return vid;
                }
            }
            // Also reached when Sections is empty.
            return null;
        }

        /// <summary>
        /// Sets each value and its copy from the same parameter, so a freshly parsed object has no
        /// pending changes for ToXml. Unknown parameter numbers are ignored. If a number appears
        /// twice, the later one wins.
        /// </summary>
        private static void Parse(Parameter parameter, ref S12VideoAudio vid)
        {
            // The parameter number selects the fields. Numbers 1 to 11 map to the value fields in
            // the order they are declared, with parameter 3 also filling the range fields. vid is
            // passed by ref, but only its members are written; the reference is never replaced.
            switch (parameter.Number)
            {
                // Boolean parameters (1, 2, 6 and 7) read only BooleanValue.
                case 1: // Video Test:
                    {
                        // Value and copy are set from the same property, so the pair is equal
                        // after this step and ToXml will not send it until the value is edited.
                        vid.VideoTest = parameter.BooleanValue;
                        vid.VideoTestCopy = parameter.BooleanValue;
                        break;
                    }
                case 2: // Black Video
                    {
                        vid.BlackVideo = parameter.BooleanValue;
                        vid.BlackVideoCopy = parameter.BooleanValue;
                        break;
                    }
                // Parameter 3 is the only integer parameter. It is also the only one that carries
                // a minimum, maximum and increment.
                case 3: // Audio Level
                    {
                        // The range and increment are stored next to the value. Only ToXmlComplete
                        // sends them back to the device.
                        vid.AudioLevelMin = parameter.IntegerValueMin;
                        vid.AudioLevelMax = parameter.IntegerValueMax;
                        vid.AudioLevelInc = parameter.IntegerValueInc;
                        // Value and copy are both set from IntegerValue. Later edits to AudioLevel
                        // are compared with AudioLevelCopy, not with the range, so nothing here
                        // checks that the value lies between Min and Max.
                        vid.AudioLevel = parameter.IntegerValue;
                        vid.AudioLevelMinCopy = parameter.IntegerValueMin;
                        vid.AudioLevelMaxCopy = parameter.IntegerValueMax;
                        vid.AudioLevelIncCopy = parameter.IntegerValueInc;
                        vid.AudioLevelCopy = parameter.IntegerValue;
                        break;
                    }
                case 4: // Audio Mode
                    {
                        vid.AudioMode = parameter.TextValue;
                        // The options are copied into a new list, both for the value and for its
                        // copy, so later edits to either list do not reach the parameter or the
                        // other list. If TextOptions is null, the foreach throws.
                        vid.AudioModeOptions = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudioModeOptions.Add(option);

                        // The copy gets a second list filled from the same TextOptions. The value
                        // list and the copy list therefore start with equal items in the same
                        // order but are different instances.
                        vid.AudioModeCopy = parameter.TextValue;
                        vid.AudioModeOptionsCopy = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudioModeOptionsCopy.Add(option);
                        break;
                    }
                // Same pattern as parameter 4: one text value and two separately built option
                // lists from TextOptions.
                case 5: // Aud Carrier Lvl
                    {
                        vid.AudCarrierLvl = parameter.TextValue;
                        vid.AudCarrierLvlOptions = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudCarrierLvlOptions.Add(option);

                        vid.AudCarrierLvlCopy = parameter.TextValue;
                        vid.AudCarrierLvlOptionsCopy = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudCarrierLvlOptionsCopy.Add(option);
                        break;
                    }
                // Parameters 6 and 7 are per-channel booleans and follow the same value-and-copy
                // pattern as parameters 1 and 2.
                case 6: // Black Video Ch 1
                    {
                        vid.BlackVideoCh1 = parameter.BooleanValue;
                        vid.BlackVideoCh1Copy = parameter.BooleanValue;
                        break;
                    }
                case 7: // Black Video Ch 2
                    {
                        vid.BlackVideoCh2 = parameter.BooleanValue;
                        vid.BlackVideoCh2Copy = parameter.BooleanValue;
                        break;
                    }
                // The per-channel text parameters 8 to 11 repeat the list-building pattern of
                // parameter 4, so a null TextOptions throws in these cases as well.
                case 8: // Audio Mode Ch 1
                    {
                        vid.AudioModeCh1 = parameter.TextValue;
                        vid.AudioModeCh1Options = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudioModeCh1Options.Add(option);

                        vid.AudioModeCh1Copy = parameter.TextValue;
                        vid.AudioModeCh1OptionsCopy = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudioModeCh1OptionsCopy.Add(option);
                        break;
                    }
                // Parameter 9 fills the channel 2 audio mode and its two lists in the same way.
                case 9: // Audio Mode Ch 2
                    {
                        vid.AudioModeCh2 = parameter.TextValue;
                        vid.AudioModeCh2Options = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudioModeCh2Options.Add(option);

                        vid.AudioModeCh2Copy = parameter.TextValue;
                        vid.AudioModeCh2OptionsCopy = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudioModeCh2OptionsCopy.Add(option);
                        break;
                    }
                // Parameters 10 and 11 fill the per-channel carrier levels and their lists.
                case 10: // Aud Carrier Lvl Ch 1
                    {
                        vid.AudCarrierLvlCh1 = parameter.TextValue;
                        vid.AudCarrierLvlCh1Options = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudCarrierLvlCh1Options.Add(option);

                        vid.AudCarrierLvlCh1Copy = parameter.TextValue;
                        vid.AudCarrierLvlCh1OptionsCopy = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudCarrierLvlCh1OptionsCopy.Add(option);
                        break;
                    }
                // Last handled number. Numbers above 11 fall through the switch without a case and
                // change nothing.
                case 11: // Aud Carrier Lvl  Ch 2
                    {
                        vid.AudCarrierLvlCh2 = parameter.TextValue;
                        vid.AudCarrierLvlCh2Options = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudCarrierLvlCh2Options.Add(option);

                        vid.AudCarrierLvlCh2Copy = parameter.TextValue;
                        vid.AudCarrierLvlCh2OptionsCopy = new List<String>();
                        foreach (string option in parameter.TextOptions)
                            vid.AudCarrierLvlCh2OptionsCopy.Add(option);
                        break;
                    }
            }
        }
        #endregion

        #region Update Video Audio Values
        /// <summary>
        /// Only update the values used by the given module type, and their copies
        /// </summary>
        /// <param name="moduleType"></param>
        /// <param name="newVideoAudio"></param>
        public void UpdateValues( ModuleTypes moduleType, S12VideoAudio newVideoAudio)
        {
            // The module type selects which fields are taken from newVideoAudio. A type with no
            // case leaves this object unchanged. newVideoAudio must not be null for any type that
            // has a case.
            switch (moduleType)
            {
                // Sm8000 has no Audio Mode, so unlike SmSt8000 it leaves AudioMode as it is.
                case ModuleTypes.Sm8000:
                    {
                        // Each value and its copy are both set from the same field of
                        // newVideoAudio, so these fields show no pending change afterwards and
                        // ToXml will not resend them. Option lists and the Min, Max and Inc range
                        // fields are not taken.
                        this.VideoTest = newVideoAudio.VideoTest;
                        this.BlackVideo = newVideoAudio.BlackVideo;
                        this.AudioLevel = newVideoAudio.AudioLevel;
                        this.AudCarrierLvl = newVideoAudio.AudCarrierLvl;

                        this.VideoTestCopy = newVideoAudio.VideoTest;
                        this.BlackVideoCopy = newVideoAudio.BlackVideo;
                        this.AudioLevelCopy = newVideoAudio.AudioLevel;
                        this.AudCarrierLvlCopy = newVideoAudio.AudCarrierLvl;
                        break;
                    }
                // The two Sg types share one case and take only the channel 1 black video flag,
                // which they use as their single flag.
                case ModuleTypes.SmSg8000:
                case ModuleTypes.SmSgW8000:
                    {
                        this.BlackVideoCh1 = newVideoAudio.BlackVideoCh1;
                        this.BlackVideoCh1Copy = newVideoAudio.BlackVideoCh1;
                        break;
                    }
                // SmSgSt8000 adds the channel 1 audio mode, which ToXml sends as parameter 8.
                case ModuleTypes.SmSgSt8000:
                    {
                        this.BlackVideoCh1 = newVideoAudio.BlackVideoCh1;
                        this.AudioModeCh1 = newVideoAudio.AudioModeCh1;

                        this.BlackVideoCh1Copy = newVideoAudio.BlackVideoCh1;
                        this.AudioModeCh1Copy = newVideoAudio.AudioModeCh1;
                        break;
                    }
                // SmSt8000 takes the same four fields as Sm8000 plus AudioMode.
                case ModuleTypes.SmSt8000:
                    {
                        this.VideoTest = newVideoAudio.VideoTest;
                        this.BlackVideo = newVideoAudio.BlackVideo;
                        this.AudioLevel = newVideoAudio.AudioLevel;
                        this.AudCarrierLvl = newVideoAudio.AudCarrierLvl;
                        this.AudioMode = newVideoAudio.AudioMode;

                        this.VideoTestCopy = newVideoAudio.VideoTest;
                        this.BlackVideoCopy = newVideoAudio.BlackVideo;
                        this.AudioLevelCopy = newVideoAudio.AudioLevel;
                        this.AudCarrierLvlCopy = newVideoAudio.AudCarrierLvl;
                        this.AudioModeCopy = newVideoAudio.AudioMode;
                        break;
                    }
                // The two twin types without St take both channel flags and both carrier levels.
                case ModuleTypes.SmTwin8000:
                case ModuleTypes.SmTwinW8000:
                    {
                        this.BlackVideoCh1 = newVideoAudio.BlackVideoCh1;
                        this.BlackVideoCh2 = newVideoAudio.BlackVideoCh2;
                        this.AudCarrierLvlCh1 = newVideoAudio.AudCarrierLvlCh1;
                        this.AudCarrierLvlCh2 = newVideoAudio.AudCarrierLvlCh2;

                        this.BlackVideoCh1Copy = newVideoAudio.BlackVideoCh1;
                        this.BlackVideoCh2Copy = newVideoAudio.BlackVideoCh2;
                        this.AudCarrierLvlCh1Copy = newVideoAudio.AudCarrierLvlCh1;
                        this.AudCarrierLvlCh2Copy = newVideoAudio.AudCarrierLvlCh2;
                        break;
                    }
                // SmTwinSt8000 takes the twin set plus the two per-channel audio modes.
                case ModuleTypes.SmTwinSt8000:
                    {
                        this.BlackVideoCh1 = newVideoAudio.BlackVideoCh1;
                        this.BlackVideoCh2 = newVideoAudio.BlackVideoCh2;
                        this.AudCarrierLvlCh1 = newVideoAudio.AudCarrierLvlCh1;
                        this.AudCarrierLvlCh2 = newVideoAudio.AudCarrierLvlCh2;
                        this.AudioModeCh1 = newVideoAudio.AudioModeCh1;
                        this.AudioModeCh2 = newVideoAudio.AudioModeCh2;
                        
                        this.BlackVideoCh1Copy = newVideoAudio.BlackVideoCh1;
                        this.BlackVideoCh2Copy = newVideoAudio.BlackVideoCh2;
                        this.AudCarrierLvlCh1Copy = newVideoAudio.AudCarrierLvlCh1;
                        this.AudCarrierLvlCh2Copy = newVideoAudio.AudCarrierLvlCh2;
                        this.AudioModeCh1Copy = newVideoAudio.AudioModeCh1;
                        this.AudioModeCh2Copy = newVideoAudio.AudioModeCh2;
                        break;
                    }
            }
        }
        #endregion

        #region SetProgramValues
        /// <summary>
        /// Only set the values, with their options, used by the given module type
        /// </summary>
        /// <param name="moduleType"></param>
        /// <param name="newExtended"></param>
        public void SetProgramValues(ModuleTypes moduleType, S12VideoAudio newExtended)
        {
            // Unlike UpdateValues, this method never writes a copy. Example: AudioLevel and its
            // copy are both 5 and newExtended.AudioLevel is 7. After this call AudioLevel is 7
            // while the copy stays 5, so the next ToXml for Sm8000 writes parameter 3 with 7 and
            // then sets the copy to 7.
            switch (moduleType)
            {
                // Sm8000 and SmSt8000 share this case, so Sm8000 also receives AudioMode and its
                // option list, although ToXml writes parameter 4 only for SmSt8000.
                case ModuleTypes.Sm8000:
                case ModuleTypes.SmSt8000:
                    {
                        // The option lists are assigned by reference. This object and newExtended
                        // then share the same list instances, so a change to one list shows in
                        // both.
                        this.AudCarrierLvlOptions = newExtended.AudCarrierLvlOptions;
                        this.AudCarrierLvl = newExtended.AudCarrierLvl;
                        this.AudioModeOptions = newExtended.AudioModeOptions;
                        this.AudioMode = newExtended.AudioMode; 
                        // The range fields are taken along with the level, so ToXmlComplete
                        // afterwards writes the range of newExtended.
                        this.AudioLevel = newExtended.AudioLevel;
                        this.AudioLevelMin = newExtended.AudioLevelMin;
                        this.AudioLevelMax = newExtended.AudioLevelMax;
                        this.AudioLevelInc = newExtended.AudioLevelInc;
                        this.VideoTest = newExtended.VideoTest;
                        this.BlackVideo = newExtended.BlackVideo;
                        break;
                    }
                // The two Sg types take only the channel 1 black video flag; no option list
                // applies to them.
                case ModuleTypes.SmSg8000:
                case ModuleTypes.SmSgW8000:
                    {
                        this.BlackVideoCh1 = newExtended.BlackVideoCh1;
                        break;
                    }
                // SmSgSt8000 takes the channel 1 audio mode together with its option list, shared
                // by reference like the lists above.
                case ModuleTypes.SmSgSt8000:
                    {
                        this.BlackVideoCh1 = newExtended.BlackVideoCh1;
                        this.AudioModeCh1Options = newExtended.AudioModeCh1Options;
                        this.AudioModeCh1 = newExtended.AudioModeCh1;
                        break;
                    }
                // The twin types take both channel flags and both carrier levels with their option
                // lists, all lists shared by reference.
                case ModuleTypes.SmTwin8000:
                case ModuleTypes.SmTwinW8000:
                    {
                        this.BlackVideoCh1 = newExtended.BlackVideoCh1;
                        this.BlackVideoCh2 = newExtended.BlackVideoCh2;
                        this.AudCarrierLvlCh1Options = newExtended.AudCarrierLvlCh1Options;
                        this.AudCarrierLvlCh1 = newExtended.AudCarrierLvlCh1;
                        this.AudCarrierLvlCh2Options = newExtended.AudCarrierLvlCh2Options;
                        this.AudCarrierLvlCh2 = newExtended.AudCarrierLvlCh2;
                        break;
                    }
                // SmTwinSt8000 also takes both per-channel audio modes and their option lists.
                case ModuleTypes.SmTwinSt8000:
                    {
                        this.BlackVideoCh1 = newExtended.BlackVideoCh1;
                        this.BlackVideoCh2 = newExtended.BlackVideoCh2;
                        this.AudCarrierLvlCh1Options = newExtended.AudCarrierLvlCh1Options;
                        this.AudCarrierLvlCh1 = newExtended.AudCarrierLvlCh1;
                        this.AudCarrierLvlCh2Options = newExtended.AudCarrierLvlCh2Options;
                        this.AudCarrierLvlCh2 = newExtended.AudCarrierLvlCh2;
                        this.AudioModeCh1Options = newExtended.AudioModeCh1Options;
                        this.AudioModeCh1 = newExtended.AudioModeCh1;
                        this.AudioModeCh2Options = newExtended.AudioModeCh2Options;
                        this.AudioModeCh2 = newExtended.AudioModeCh2;
                        break;
                    }
            }
        }
        #endregion

        #region Xml Methods        
        /// <summary>
        /// Only the changed values will be sent
        /// </summary>
        public string ToXml(ModuleTypes tipoEquipo)
        {
            // Sends nothing unless at least one value differs from its copy; an empty string is
            // returned, so callers can skip sending. The check covers every field, not only those
            // of the given module type, so a change in an unused field still produces a
            // header-only section.
            if (!VideoTest.Equals(this.VideoTestCopy)      ||
                !BlackVideo.Equals(this.BlackVideoCopy)    ||
                !AudioLevel.Equals(this.AudioLevelCopy)    ||
                AudioMode != AudioModeCopy                 ||
                AudCarrierLvl != AudCarrierLvlCopy         ||
                !BlackVideoCh1.Equals(this.BlackVideoCh1Copy)  ||          
                !BlackVideoCh2.Equals(this.BlackVideoCh2Copy)  ||         
                AudioModeCh1 != AudioModeCh1Copy               ||        
                AudioModeCh2 != AudioModeCh2Copy               ||        
                AudCarrierLvlCh1 != AudCarrierLvlCh1Copy       ||       
                AudCarrierLvlCh2 != AudCarrierLvlCh2Copy)
            {
                // Section header: the section number 12 and its title, with fields separated by
                // carriage returns. The same header is written by all three XML methods.
                string s = "<s>\r12\rVIDEO / AUDIO\r";
                
                // Sdm8000 and Tdm8000 are written here, but UpdateValues and SetProgramValues have
                // no case for them, so their values only come from Parse or direct edits.
                if (tipoEquipo == ModuleTypes.Sm8000 || tipoEquipo == ModuleTypes.SmSt8000 || 
                    tipoEquipo == ModuleTypes.Sdm8000 || tipoEquipo == ModuleTypes.Tdm8000)
                {                    
                    // Each parameter is built from three Parameter helpers: a begin part with the
                    // number and title, the typed value, and an end part. The copy is set only
                    // inside the branch, so unchanged parameters are not written and their copies
                    // are not touched.
                    if (!VideoTest.Equals(VideoTestCopy))
                    {
                        s += Parameter.ParameterBeginToXml(1, "Video Test");
                        s += Parameter.BooleanToXml(VideoTest);
                        s += Parameter.ParameterEndToXml();
                        // Each copy is set to the current value right after it is written. A
                        // second call with no edits in between therefore returns an empty string.
                        // The copy is updated before the text is sent, so if sending fails the
                        // change is no longer seen as pending.
                        this.VideoTestCopy = this.VideoTest;
                    }

                    // Parameter 2 follows the same test, write and sync steps as parameter 1.
                    if (!this.BlackVideo.Equals(this.BlackVideoCopy))
                    {
                        s += Parameter.ParameterBeginToXml(2, "Black Video");
                        s += Parameter.BooleanToXml(this.BlackVideo);
                        s += Parameter.ParameterEndToXml();
                        this.BlackVideoCopy = this.BlackVideo;
                    }

                    // Integer comparison by value. Example: AudioLevel 7 with copy 5 writes
                    // parameter 3 with 7, and the copy becomes 7. The range fields are not written
                    // here.
                    if (!this.AudioLevel.Equals(this.AudioLevelCopy))
                    {
                        s += Parameter.ParameterBeginToXml(3, "Audio Level");
                        s += Parameter.IntegerToXml(this.AudioLevel);
                        s += Parameter.ParameterEndToXml();
                        this.AudioLevelCopy = this.AudioLevel;
                    }

                    // Audio Mode (parameter 4) is written only for SmSt8000, even though Sm8000
                    // shares this branch.
                    if (tipoEquipo == ModuleTypes.SmSt8000)
                    {
                        // Compared with != on strings, so only an exact ordinal difference writes
                        // parameter 4.
                        if (this.AudioMode != this.AudioModeCopy)
                        {
                            s += Parameter.ParameterBeginToXml(4, "Audio Mode");
                            s += Parameter.TextListToXml(this.AudioMode);
                            s += Parameter.ParameterEndToXml();
                            this.AudioModeCopy = this.AudioMode;
                        }
                    }

                    // Aud Carrier Lvl is compared with != on strings, which is an ordinal value
                    // comparison. A null and an empty string count as different.
                    if (this.AudCarrierLvl != this.AudCarrierLvlCopy)
                    {
                        // TextListToXml receives only the chosen text here. The option list is
                        // passed only in ToXmlComplete.
                        s += Parameter.ParameterBeginToXml(5, "Aud Carrier Lvl");
                        s += Parameter.TextListToXml(this.AudCarrierLvl);
                        s += Parameter.ParameterEndToXml();
                        this.AudCarrierLvlCopy = this.AudCarrierLvl;
                    }
                }
                else if (tipoEquipo == ModuleTypes.SmTwin8000 || tipoEquipo == ModuleTypes.SmTwinSt8000 || tipoEquipo == ModuleTypes.SmTwinW8000)
                {
                    // Twin types use parameters 6 and 7 for the two channels. Carrier level per
                    // channel is written as parameters 10 and 11.
                    if (!this.BlackVideoCh1.Equals(this.BlackVideoCh1Copy))
                    {
                        // Channel 1 flag, written as parameter 6 with the title "Black Video 1".
                        s += Parameter.ParameterBeginToXml(6, "Black Video 1");
                        s += Parameter.BooleanToXml(this.BlackVideoCh1);
                        s += Parameter.ParameterEndToXml();
                        this.BlackVideoCh1Copy = this.BlackVideoCh1;
                    }

                    // Channel 2 flag, written as parameter 7 with the title "Black Video 2".
                    if (!this.BlackVideoCh2.Equals(this.BlackVideoCh2Copy))
                    {
                        s += Parameter.ParameterBeginToXml(7, "Black Video 2");
                        s += Parameter.BooleanToXml(this.BlackVideoCh2);
                        s += Parameter.ParameterEndToXml();
                        this.BlackVideoCh2Copy = this.BlackVideoCh2;
                    }
                    // Only SmTwinSt8000 also writes the per-channel audio modes, as parameters 8
                    // and 9.
                    if (tipoEquipo == ModuleTypes.SmTwinSt8000)
                    {
                        // Audio mode of channel 1, parameter 8.
                        if (this.AudioModeCh1 != this.AudioModeCh1Copy)
                        {
                            s += Parameter.ParameterBeginToXml(8, "Audio Mode 1");
                            s += Parameter.TextListToXml(this.AudioModeCh1);
                            s += Parameter.ParameterEndToXml();
                            this.AudioModeCh1Copy = this.AudioModeCh1;
                        }
                        // Audio mode of channel 2, parameter 9.
                        if (this.AudioModeCh2 != this.AudioModeCh2Copy)
                        {
                            s += Parameter.ParameterBeginToXml(9, "Audio Mode 2");
                            s += Parameter.TextListToXml(this.AudioModeCh2);
                            s += Parameter.ParameterEndToXml();
                            this.AudioModeCh2Copy = this.AudioModeCh2;
                        }
                    }
                    // The carrier levels follow the audio modes, so for SmTwinSt8000 the text
                    // lists parameters in the order 6, 7, 8, 9, 10, 11 for whichever of them
                    // changed.
                    if (this.AudCarrierLvlCh1 != this.AudCarrierLvlCh1Copy)
                    {
                        s += Parameter.ParameterBeginToXml(10, "Aud Carrier Lvl 1");
                        s += Parameter.TextListToXml(this.AudCarrierLvlCh1);
                        s += Parameter.ParameterEndToXml();
                        this.AudCarrierLvlCh1Copy = this.AudCarrierLvlCh1;
                    }
                    if (this.AudCarrierLvlCh2 != this.AudCarrierLvlCh2Copy)
                    {
                        s += Parameter.ParameterBeginToXml(11, "Aud Carrier Lvl 2");
                        s += Parameter.TextListToXml(this.AudCarrierLvlCh2);
                        s += Parameter.ParameterEndToXml();
                        this.AudCarrierLvlCh2Copy = this.AudCarrierLvlCh2;
                    }
                }
                else if (tipoEquipo == ModuleTypes.SmSg8000 || tipoEquipo == ModuleTypes.SmSgW8000)
                {
                    // Single-channel Sg types reuse parameter 6 under the title "Black Video",
                    // backed by the BlackVideoCh1 field.
                    if (!this.BlackVideoCh1.Equals(this.BlackVideoCh1Copy))
                    {
                        // The number is 6 and the value is BlackVideoCh1, but the title is the
                        // single-channel "Black Video".
                        s += Parameter.ParameterBeginToXml(6, "Black Video");
                        s += Parameter.BooleanToXml(this.BlackVideoCh1);
                        s += Parameter.ParameterEndToXml();
                        this.BlackVideoCh1Copy = this.BlackVideoCh1;
                    }
                }
                else  if (tipoEquipo == ModuleTypes.SmSgSt8000)
                {
                    // SmSgSt8000 writes the same parameter 6 as the other Sg types before its
                    // audio mode.
                    if (!this.BlackVideoCh1.Equals(this.BlackVideoCh1Copy))
                    {
                        s += Parameter.ParameterBeginToXml(6, "Black Video");
                        s += Parameter.BooleanToXml(this.BlackVideoCh1);
                        s += Parameter.ParameterEndToXml();
                        this.BlackVideoCh1Copy = this.BlackVideoCh1;
                    }
                    // SmSgSt8000 sends its audio mode as parameter 8 with the single-channel title
                    // "Audio Mode".
                    if (this.AudioModeCh1 != this.AudioModeCh1Copy)
                    {
                        // The value comes from AudioModeCh1, the same field that SmTwinSt8000
                        // writes as "Audio Mode 1".
                        s += Parameter.ParameterBeginToXml(8, "Audio Mode");
                        s += Parameter.TextListToXml(this.AudioModeCh1);
                        s += Parameter.ParameterEndToXml();
                        this.AudioModeCh1Copy = this.AudioModeCh1;
                    }
                }
                // A module type that matches no branch still gets an empty section, with a header
                // and a closing tag.
                s += "</s>\r";

                // When at least one compared field differs, the text always starts with the header
                // and ends with the closing tag, even if no parameter of this module type was
                // written between them.
                return s;
            }
            // The empty result is reached only when all eleven compared values equal their copies.
            // The range fields and option lists are not compared, so changing only those returns
            // an empty string.
            return "";
        }

        /// <summary>
        /// Writes every value that applies to the type, taken from the copies rather than the
        /// current values. The result is the last value read or sent, not pending edits. No copies
        /// are changed, so calling this has no effect on the pending changes that ToXml detects.
        /// </summary>
        public string ToXmlAllCurrentValues(ModuleTypes tipoEquipo)
        {
            // Unlike ToXml, the header is written on every call, whether or not any value differs
            // from its copy.
            string s = "<s>\r12\rVIDEO / AUDIO\r";
                
            if (tipoEquipo == ModuleTypes.Sm8000 || tipoEquipo == ModuleTypes.SmSt8000 || 
                    tipoEquipo == ModuleTypes.Sdm8000 || tipoEquipo == ModuleTypes.Tdm8000)
            {
               // Every parameter of the module type is written without a comparison, using the
               // copy fields. Pending edits in the value fields are not included.
               s += Parameter.ParameterBeginToXml(1, "Video Test");
               s += Parameter.BooleanToXml(this.VideoTestCopy);
               s += Parameter.ParameterEndToXml();
                        
               s += Parameter.ParameterBeginToXml(2, "Black Video");
               s += Parameter.BooleanToXml(this.BlackVideoCopy);
               s += Parameter.ParameterEndToXml();

               s += Parameter.ParameterBeginToXml(3, "Audio Level");
               s += Parameter.IntegerToXml(this.AudioLevelCopy);
               s += Parameter.ParameterEndToXml();

                // Parameter 4 is written only for SmSt8000, as in ToXml.
                if (tipoEquipo == ModuleTypes.SmSt8000)
                {
                    s += Parameter.ParameterBeginToXml(4, "Audio Mode");
                    s += Parameter.TextListToXml(this.AudioModeCopy);
                    s += Parameter.ParameterEndToXml();
                }

                // Parameter 5 closes the single-channel group in the same order as ToXml: 1, 2, 3,
                // then 4 for SmSt8000, then 5.
                s += Parameter.ParameterBeginToXml(5, "Aud Carrier Lvl");
                s += Parameter.TextListToXml(this.AudCarrierLvlCopy);
                s += Parameter.ParameterEndToXml();
                
            }
            else if (tipoEquipo == ModuleTypes.SmTwin8000 || tipoEquipo == ModuleTypes.SmTwinSt8000 || tipoEquipo == ModuleTypes.SmTwinW8000)
            {
                // For the twin types this method writes parameters 6 and 7, plus 8 and 9 for
                // SmTwinSt8000.
                s += Parameter.ParameterBeginToXml(6, "Black Video 1");
                s += Parameter.BooleanToXml(this.BlackVideoCh1Copy);
                s += Parameter.ParameterEndToXml();

                s += Parameter.ParameterBeginToXml(7, "Black Video 2");
                s += Parameter.BooleanToXml(this.BlackVideoCh2Copy);
                s += Parameter.ParameterEndToXml();
         
                if (tipoEquipo == ModuleTypes.SmTwinSt8000)
                {
                    s += Parameter.ParameterBeginToXml(8, "Audio Mode 1");
                    s += Parameter.TextListToXml(this.AudioModeCh1Copy);
                    s += Parameter.ParameterEndToXml();

                    s += Parameter.ParameterBeginToXml(9, "Audio Mode 2");
                    s += Parameter.TextListToXml(this.AudioModeCh2Copy);
                    s += Parameter.ParameterEndToXml();
                }
            }
             else if (tipoEquipo == ModuleTypes.SmSg8000 || tipoEquipo == ModuleTypes.SmSgW8000)
            {
                // The two Sg types write only parameter 6 from the channel 1 copy.
                s += Parameter.ParameterBeginToXml(6, "Black Video");
                s += Parameter.BooleanToXml(this.BlackVideoCh1Copy);
                s += Parameter.ParameterEndToXml();
                }
                else  if (tipoEquipo == ModuleTypes.SmSgSt8000)
                {
                // SmSgSt8000 writes parameters 6 and 8, both taken from the channel 1 copies.
                s += Parameter.ParameterBeginToXml(6, "Black Video");
                s += Parameter.BooleanToXml(this.BlackVideoCh1Copy);
                s += Parameter.ParameterEndToXml();

                s += Parameter.ParameterBeginToXml(8, "Audio Mode");
                s += Parameter.TextListToXml(this.AudioModeCh1Copy);
                s += Parameter.ParameterEndToXml();
            }
            // A module type that matches no branch yields only the header and this closing tag.
            s += "</s>\r";

            return s;
        }

        /// <summary>
        /// Writes the current values together with their ranges and option lists, and marks each
        /// parameter with ParameterTypes.I. Like ToXmlAllCurrentValues, it does not touch the
        /// copies.
        /// </summary>
        public string ToXmlComplete(ModuleTypes tipoEquipo)
        {
            // Same header and the same module-type branches as ToXmlAllCurrentValues, but the
            // values come from the current fields, including any pending edits.
            string s = "<s>\r12\rVIDEO / AUDIO\r";
                
            if (tipoEquipo == ModuleTypes.Sm8000 || tipoEquipo == ModuleTypes.SmSt8000 || 
                    tipoEquipo == ModuleTypes.Sdm8000 || tipoEquipo == ModuleTypes.Tdm8000)
            {
                 // The three-argument ParameterBeginToXml passes ParameterTypes.I. The other two
                 // XML methods call the two-argument form.
                 s += Parameter.ParameterBeginToXml(1, "Video Test", ParameterTypes.I);
                // The current value is written, not VideoTestCopy, so the output can differ from
                // ToXmlAllCurrentValues whenever edits are pending.
                s += Parameter.BooleanToXml(this.VideoTest);
                s += Parameter.ParameterEndToXml();

                s += Parameter.ParameterBeginToXml(2, "Black Video", ParameterTypes.I);
                s += Parameter.BooleanToXml(this.BlackVideo);
                s += Parameter.ParameterEndToXml();

                s += Parameter.ParameterBeginToXml(3, "Audio Level", ParameterTypes.I);
                // The integer is written with its minimum, maximum and increment, all taken from
                // the values Parse read.
                s += Parameter.IntegerToXml(this.AudioLevel, this.AudioLevelMin, this.AudioLevelMax, this.AudioLevelInc);
                s += Parameter.ParameterEndToXml();

                if (tipoEquipo == ModuleTypes.SmSt8000)
                {
                    s += Parameter.ParameterBeginToXml(4, "Audio Mode", ParameterTypes.I);
                    // The option lists are null until Parse or SetProgramValues fills them. On a
                    // freshly constructed object, this call receives null.
                    s += Parameter.TextListToXml(this.AudioMode, this.AudioModeOptions);
                    s += Parameter.ParameterEndToXml();
                }

                s += Parameter.ParameterBeginToXml(5, "Aud Carrier Lvl", ParameterTypes.I);
                // The carrier level is written with its option list. That list is null unless
                // Parse read parameter 5 or SetProgramValues assigned it.
                s += Parameter.TextListToXml(this.AudCarrierLvl, this.AudCarrierLvlOptions);
                s += Parameter.ParameterEndToXml();
                
            }
            else if (tipoEquipo == ModuleTypes.SmTwin8000 || tipoEquipo == ModuleTypes.SmTwinSt8000 || tipoEquipo == ModuleTypes.SmTwinW8000)
            {
                // The twin types write parameters 6 and 7 from the current channel flags.
                s += Parameter.ParameterBeginToXml(6, "Black Video 1", ParameterTypes.I);
                s += Parameter.BooleanToXml(this.BlackVideoCh1);
                s += Parameter.ParameterEndToXml();

                s += Parameter.ParameterBeginToXml(7, "Black Video 2", ParameterTypes.I);
                s += Parameter.BooleanToXml(this.BlackVideoCh2);
                s += Parameter.ParameterEndToXml();
         
                if (tipoEquipo == ModuleTypes.SmTwinSt8000)
                {
                    s += Parameter.ParameterBeginToXml(8, "Audio Mode 1", ParameterTypes.I);
                    // The per-channel audio modes are written with their option lists, for
                    // SmTwinSt8000 only.
                    s += Parameter.TextListToXml(this.AudioModeCh1, this.AudioModeCh1Options);
                    s += Parameter.ParameterEndToXml();

                    s += Parameter.ParameterBeginToXml(9, "Audio Mode 2", ParameterTypes.I);
                    s += Parameter.TextListToXml(this.AudioModeCh2, this.AudioModeCh2Options);
                    s += Parameter.ParameterEndToXml();
                }
            }
             else if (tipoEquipo == ModuleTypes.SmSg8000 || tipoEquipo == ModuleTypes.SmSgW8000)
            {
                // The two Sg types write only parameter 6.
                s += Parameter.ParameterBeginToXml(6, "Black Video", ParameterTypes.I);
                s += Parameter.BooleanToXml(this.BlackVideoCh1);
                s += Parameter.ParameterEndToXml();
            }
                else  if (tipoEquipo == ModuleTypes.SmSgSt8000)
            {
                s += Parameter.ParameterBeginToXml(6, "Black Video", ParameterTypes.I);
                s += Parameter.BooleanToXml(this.BlackVideoCh1);
                s += Parameter.ParameterEndToXml();

                // SmSgSt8000 writes its audio mode as parameter 8 together with the channel 1
                // option list.
                s += Parameter.ParameterBeginToXml(8, "Audio Mode", ParameterTypes.I);
                s += Parameter.TextListToXml(this.AudioModeCh1, this.AudioModeCh1Options);
                s += Parameter.ParameterEndToXml();
            }
            // As in the other methods, a module type with no branch gives a header and closing tag
            // only.
            s += "</s>\r";

            return s;
        }
        #endregion

        #region XmlBytes Methods
        /// <summary>
        /// The text is encoded as UTF-8. When ToXml returns an empty string, the array has length
        /// zero.
        /// </summary>
        public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
        {
            // ToXml updates the copies, so calling this method has the same side effect, and a
            // second call returns bytes for an empty string.
            return Encoding.UTF8.GetBytes(this.ToXml(tipoEquipo));
        }
        /// <summary>
        /// Reads only the copies, so repeated calls return the same bytes until Parse, UpdateValues
        /// or ToXml changes a copy.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes tipoEquipo)
        {
            return Encoding.UTF8.GetBytes(this.ToXmlAllCurrentValues(tipoEquipo));
        }
        /// <summary>
        /// Reads only the current fields, so repeated calls return the same bytes until a value,
        /// range or option list changes.
        /// </summary>
        public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
        {
            return Encoding.UTF8.GetBytes(this.ToXmlComplete(tipoEquipo));
        }
        #endregion

        #region Equals
        /// <summary>
        /// Compares every value, option list and copy. Two objects with equal values but different
        /// pending changes are therefore not equal. GetHashCode is not overridden alongside this
        /// method.
        /// </summary>
        public override bool Equals(object obj)
        {
            // res stays false unless obj is an S12VideoAudio whose fields all match.
            bool res = false;
            // A null or an object of another type gives false.
            S12VideoAudio other = obj as S12VideoAudio;
            if (other != null)
            {
                // The && chain stops at the first field that differs. Value-type fields use their
                // own Equals, while strings and lists go through HelperMethods, so their equality
                // follows those helpers. The range copies and option list copies are included too,
                // though ToXml does not read them.
                res = this.VideoTest.Equals(other.VideoTest)     &&
                this.BlackVideo.Equals(other.BlackVideo)     &&
                this.AudioLevel.Equals(other.AudioLevel)     &&
                this.AudioLevelMin.Equals(other.AudioLevelMin)     &&
                this.AudioLevelMax.Equals(other.AudioLevelMax)     &&
                this.AudioLevelInc.Equals(other.AudioLevelInc)     &&
                HelperMethods.StringsAreEquals(this.AudioMode, other.AudioMode)        &&
                HelperMethods.ListsAreEquals(this.AudioModeOptions, other.AudioModeOptions) &&
                HelperMethods.StringsAreEquals(this.AudCarrierLvl, other.AudCarrierLvl)      &&
                HelperMethods.ListsAreEquals(this.AudCarrierLvlOptions, other.AudCarrierLvlOptions) &&
                this.BlackVideoCh1.Equals(other.BlackVideoCh1)  && 
                this.BlackVideoCh2.Equals(other.BlackVideoCh2)  &&
                HelperMethods.StringsAreEquals(this.AudioModeCh1, other.AudioModeCh1) &&
                HelperMethods.ListsAreEquals(this.AudioModeCh1Options, other.AudioModeCh1Options) &&
                HelperMethods.StringsAreEquals(this.AudioModeCh2, other.AudioModeCh2) &&
                HelperMethods.ListsAreEquals(this.AudioModeCh2Options, other.AudioModeCh2Options) &&                
                HelperMethods.StringsAreEquals(this.AudCarrierLvlCh1, other.AudCarrierLvlCh1) &&
                HelperMethods.ListsAreEquals(this.AudCarrierLvlCh1Options, other.AudCarrierLvlCh1Options) &&
                HelperMethods.StringsAreEquals(this.AudCarrierLvlCh2, other.AudCarrierLvlCh2) &&
                HelperMethods.ListsAreEquals(this.AudCarrierLvlCh2Options, other.AudCarrierLvlCh2Options) &&        
                this.VideoTestCopy.Equals(other.VideoTestCopy) &&
                this.BlackVideoCopy.Equals(other.BlackVideoCopy) &&
                this.AudioLevelCopy.Equals(other.AudioLevelCopy) &&
                this.AudioLevelMinCopy.Equals(other.AudioLevelMinCopy) &&
                this.AudioLevelMaxCopy.Equals(other.AudioLevelMaxCopy) &&
                this.AudioLevelIncCopy.Equals(other.AudioLevelIncCopy) &&
                HelperMethods.StringsAreEquals(this.AudioModeCopy, other.AudioModeCopy)        &&
                HelperMethods.ListsAreEquals(this.AudioModeOptionsCopy, other.AudioModeOptionsCopy) &&
                HelperMethods.StringsAreEquals(this.AudCarrierLvlCopy, other.AudCarrierLvlCopy)      &&
                HelperMethods.ListsAreEquals(this.AudCarrierLvlOptionsCopy, other.AudCarrierLvlOptionsCopy) &&
                this.BlackVideoCh1Copy.Equals(other.BlackVideoCh1Copy)  && 
                this.BlackVideoCh2Copy.Equals(other.BlackVideoCh2Copy)  &&
                HelperMethods.StringsAreEquals(this.AudioModeCh1Copy, other.AudioModeCh1Copy) &&
                HelperMethods.ListsAreEquals(this.AudioModeCh1OptionsCopy, other.AudioModeCh1OptionsCopy) &&
                HelperMethods.StringsAreEquals(this.AudioModeCh2Copy, other.AudioModeCh2Copy) &&
                HelperMethods.ListsAreEquals(this.AudioModeCh2OptionsCopy, other.AudioModeCh2OptionsCopy) &&                
                HelperMethods.StringsAreEquals(this.AudCarrierLvlCh1Copy, other.AudCarrierLvlCh1Copy) &&
                HelperMethods.ListsAreEquals(this.AudCarrierLvlCh1OptionsCopy, other.AudCarrierLvlCh1OptionsCopy) &&
                HelperMethods.StringsAreEquals(this.AudCarrierLvlCh2Copy, other.AudCarrierLvlCh2Copy) &&
                HelperMethods.ListsAreEquals(this.AudCarrierLvlCh2OptionsCopy, other.AudCarrierLvlCh2OptionsCopy);
            }
            // Returns the result of the chain, or false when the cast gave null.
            return res;
        }        
        #endregion
    }
}
