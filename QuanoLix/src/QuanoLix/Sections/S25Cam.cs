/*
 * Holds the CAM section (number 25) of a module as pairs of values: a working value that callers
 * edit and a Copy value that records what was last parsed, taken over or sent. The public Parse
 * overloads find section 25 in a parsed ModuleBase and hand each of its parameters to the private
 * Parse, which fills both members of every pair from the same Parameter. UpdateValues and
 * SetProgramValues then take values from another S25Cam. The three XML writers turn the section
 * into text: ToXml emits only working values that differ from their copies and then syncs those
 * copies, ToXmlAllCurrentValues emits copies, and ToXmlComplete emits working values with their
 * option lists. Whether parameters 16 and 17 are written depends on the ModuleTypes value passed
 * in and on HasMultidescramble.
 */
using System;
using System.Collections.Generic;
using System.Text;

using static QuanoLix.Constants;
using QuanoLix.Classes;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Sección CAM
    /// </summary>
    public class S25Cam
    {
        //Propiedades
        #region Properties
        /// <summary>
        /// Indica el orden en el que se muestra la pestaña del parámetro con el que se corresponde esta clase.
        /// </summary>
        public int OrdenVisualizacionPestaña
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public string MmiCommand
        {
            // Working value of parameter 1; ToXml writes it through Parameter.TextListToXml only
            // when it differs from MmiCommandCopy.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public List<string> MmiCommandOptions
        {
            // Stays null until Parse meets parameter 1, which fills a new list from the
            // parameter's TextOptions; UpdateValues instead assigns the other object's list
            // reference, so both objects then share one list.
            get;
            set;
        } = null;

        /// <summary>
        /// 
        /// </summary>
        public string Title
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public string Subtitle
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public string BottomEnquiry
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public string MenuList
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public List<string> MenuListOptions
        {
            get;
            set;
        } = null;

        /// <summary>
        /// 
        /// </summary>
        public int Choice
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int ChoiceMin
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int ChoiceMax
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int ChoiceInc
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public bool BlindAnswer
        {
            get;
            set;
        } = false;

        /// <summary>
        /// 
        /// </summary>
        public int AnswerLength
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int AnswerLengthMin
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int AnswerLengthMax
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int AnswerLengthInc
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public string Text
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public string CamPosition
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public List<string> CamPositionOptions
        {
            get;
            set;
        } = null;

        /// <summary>
        /// 
        /// </summary>
        public string Multidescramble
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public List<string> MultidescrambleOptions
        {
            get;
            set;
        } = null;


        /// <summary>
        /// 
        /// </summary>
        public string MmiCommandCopy
        {
            // Each property ending in Copy mirrors the working property of the same name: Parse
            // sets both from one Parameter, and ToXml treats a working value that differs from its
            // copy as a change to send, then overwrites the copy.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public List<string> MmiCommandOptionsCopy
        {
            get;
            set;
        } = null;

        /// <summary>
        /// 
        /// </summary>
        public string TitleCopy
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public string SubtitleCopy
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public string BottomEnquiryCopy
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public string MenuListCopy
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public List<string> MenuListOptionsCopy
        {
            get;
            set;
        } = null;

        /// <summary>
        /// 
        /// </summary>
        public int ChoiceCopy
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int ChoiceMinCopy
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int ChoiceMaxCopy
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int ChoiceIncCopy
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public bool BlindAnswerCopy
        {
            get;
            set;
        } = false;

        /// <summary>
        /// 
        /// </summary>
        public int AnswerLengthCopy
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int AnswerLengthMinCopy
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int AnswerLengthMaxCopy
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public int AnswerLengthIncCopy
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// 
        /// </summary>
        public string TextCopy
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public string CamPositionCopy
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public List<string> CamPositionOptionsCopy
        {
            get;
            set;
        } = null;

        /// <summary>
        /// 
        /// </summary>
        public string MultidescrambleCopy
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public List<string> MultidescrambleOptionsCopy
        {
            get;
            set;
        } = null;


        /// <summary>
        /// 
        /// </summary>
        public bool HasMultidescramble
        {
            // Set to true only by Parse on parameter 17 and never reset in this class; together
            // with an SttTwinCi8000 module it decides whether parameter 17 is written and whether
            // SetProgramValues takes the multidescramble values.
            get;
            set;
        } = false;

        #endregion

        //Constructores
        #region CONSTRUCTORES
        /// <summary>
        /// 
        /// </summary>
        public S25Cam()
        {

            // Repeats the property initializers: strings start empty, numbers at zero, flags false
            // and every option list null, so a property whose parameter never appears in section
            // 25 keeps these values after Parse.
            MmiCommand = string.Empty;
            MmiCommandOptions = null;
            Title = string.Empty;
            Subtitle = string.Empty;
            BottomEnquiry = string.Empty;
            MenuList = string.Empty;
            MenuListOptions = null;
            Choice = 0;
            ChoiceMax = 0;
            ChoiceMin = 0;
            ChoiceInc = 0;
            BlindAnswer = false;
            AnswerLength = 0;
            AnswerLengthMax = 0;
            AnswerLengthMin = 0;
            AnswerLengthInc = 0;
            Text = string.Empty;
            CamPosition = string.Empty;
            CamPositionOptions = null;
            Multidescramble = string.Empty;
            MultidescrambleOptions = null;


            // The copies start equal to the working values, so ToXml on a fresh object returns an
            // empty string until a working value is changed.
            MmiCommandCopy = string.Empty;
            MmiCommandOptionsCopy = null;
            TitleCopy = string.Empty;
            SubtitleCopy = string.Empty;
            BottomEnquiryCopy = string.Empty;
            MenuListCopy = string.Empty;
            MenuListOptionsCopy = null;
            ChoiceCopy = 0;
            ChoiceMaxCopy = 0;
            ChoiceMinCopy = 0;
            ChoiceIncCopy = 0;
            BlindAnswerCopy = false;
            AnswerLengthCopy = 0;
            AnswerLengthMaxCopy = 0;
            AnswerLengthMinCopy = 0;
            AnswerLengthIncCopy = 0;
            TextCopy = string.Empty;
            CamPositionCopy = string.Empty;
            CamPositionOptionsCopy = null;
            MultidescrambleCopy = string.Empty;
            MultidescrambleOptionsCopy = null;
        }

        #endregion

        #region Métodos
        /// <summary>
        /// 
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public static S25Cam Parse(ModuleBase module)
        {
            // The object is built before the search but is returned only if a section numbered 25
            // exists; otherwise it is dropped and the caller gets null.
            S25Cam cam = new S25Cam();

            // Sections are scanned in order and only the first one numbered 25 is read, because
            // the return inside the loop ends the search there.
            for (int i = 0; i < module.Sections.Count; i++)
            {
                if (module.Sections[i].Number == 25)
                {
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                    {
                        // Parameters are applied in list order, so if two share a number the later
                        // one overwrites what the earlier one set; numbers the switch does not
                        // know are skipped.
                        Parse(module.Sections[i].Parameters[j], ref cam);
                    }
                    return cam;
                }
            }

            // Reached when the module has no section 25, including when it has no sections at all,
            // so callers must handle null.
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="informacion"></param>
        /// <param name="informacionCabecera"></param>
        /// <returns></returns>
        public static S25Cam Parse(ModuleBase informacion, ModuleBase informacionCabecera)
        {
            // One object collects parameters from both modules: header values are written first,
            // and the second loop overwrites any parameter number that also appears in the main
            // module.
            S25Cam cam = new S25Cam();

            //Parseo primero la parte de la cabecera por que en algunos equipos
            //hay parametros que no existen y apareceran los de la parte de la cabecera
            for(int i = 0; i < informacionCabecera.Sections.Count; i++)
            {
                if (informacionCabecera.Sections[i].Number == 25)
                {
                    for (int j = 0; j < informacionCabecera.Sections[i].Parameters.Count; j++)
                    {
                        Parse(informacionCabecera.Sections[i].Parameters[j], ref cam);
                    }
                    // break rather than return: the header alone never produces a result, and the
                    // main module must still supply its own section 25.
                    break;
                }
            }
            // Example: header section 25 holds parameters 1 and 16, main section 25 holds 1 and 6;
            // the result keeps 16 from the header, takes 6 from the main module, and takes 1 from
            // the main module because it is parsed last.
            for (int i = 0; i < informacion.Sections.Count; i++)
            {
                if (informacion.Sections[i].Number == 25)
                {
                    for (int j = 0; j < informacion.Sections[i].Parameters.Count; j++)
                    {
                        Parse(informacion.Sections[i].Parameters[j], ref cam);
                    }
                    return cam;
                }
            }

            // Returns null when the main module has no section 25, even if the header had one and
            // its values were already parsed into cam.
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="cam"></param>
        private static void Parse(Parameter parameter, ref S25Cam cam)
        {
            // Dispatches on the parameter number within section 25; each case writes the working
            // property and its copy from the same Parameter field, so right after parsing every
            // pair handled by that case is equal.
            switch (parameter.Number)
            {
                case 1: //MMI_COMMAND
                        //Valor actual
                    cam.MmiCommand = parameter.TextValue;
                    // A new list is built on every parse, so the option lists held here do not
                    // share storage with parameter.TextOptions, and a second parameter 1 replaces
                    // the list rather than appending to it.
                    cam.MmiCommandOptions = new List<string>();
                    foreach (string text in parameter.TextOptions)
                    {
                        cam.MmiCommandOptions.Add(text);
                    }
                    //Valor de copia
                    cam.MmiCommandCopy = parameter.TextValue;
                    // The copy gets its own list filled from the same options, so adding to or
                    // removing from one list does not show in the other.
                    cam.MmiCommandOptionsCopy = new List<string>();
                    foreach (string text in parameter.TextOptions)
                    {
                        cam.MmiCommandOptionsCopy.Add(text);
                    }
                    break;
                case 2: //TITLE
                    // Title, subtitle, bottom of enquiry and text carry only a TextValue and have
                    // no option lists.
                    cam.Title = parameter.TextValue;
                    cam.TitleCopy = parameter.TextValue;
                    break;
                case 3: //SUBTITLE
                    cam.Subtitle = parameter.TextValue;
                    cam.SubtitleCopy = parameter.TextValue;
                    break;
                case 4: //BOTTOM OF ENQUIRY
                    cam.BottomEnquiry = parameter.TextValue;
                    cam.BottomEnquiryCopy = parameter.TextValue;
                    break;
                case 5: //MENU LIST
                    cam.MenuList = parameter.TextValue;
                    cam.MenuListOptions = new List<string>();
                    foreach (string text in parameter.TextOptions)
                    {
                        cam.MenuListOptions.Add(text);
                    }
                    cam.MenuListCopy = parameter.TextValue;
                    cam.MenuListOptionsCopy = new List<string>();
                    foreach (string text in parameter.TextOptions)
                    {
                        cam.MenuListOptionsCopy.Add(text);
                    }                  
                    break;
                case 6: //! CHOICE !
                    // Choice keeps its allowed range and step next to the value; ToXml writes only
                    // the value, while the range fields take part in Equals and are carried over
                    // by UpdateValues.
                    cam.ChoiceMin = parameter.IntegerValueMin;
                    cam.ChoiceMax = parameter.IntegerValueMax;
                    cam.ChoiceInc = parameter.IntegerValueInc;
                    cam.Choice = parameter.IntegerValue;
                    cam.ChoiceMinCopy = parameter.IntegerValueMin;
                    cam.ChoiceMaxCopy = parameter.IntegerValueMax;
                    cam.ChoiceIncCopy = parameter.IntegerValueInc;
                    cam.ChoiceCopy = parameter.IntegerValue;
                    break;
                case 7: //BLIND ANSWER
                    // Read from BooleanValue; BlindAnswer is stored, carried over and compared,
                    // but none of the XML methods in this class write it.
                    cam.BlindAnswer = parameter.BooleanValue;
                    cam.BlindAnswerCopy = parameter.BooleanValue;
                    break;
                case 8: // Answer length
                    // Same min, max, step and value layout as Choice, read from the integer fields
                    // of the Parameter.
                    cam.AnswerLengthMin = parameter.IntegerValueMin;
                    cam.AnswerLengthMax = parameter.IntegerValueMax;
                    cam.AnswerLengthInc = parameter.IntegerValueInc;
                    cam.AnswerLength = parameter.IntegerValue;
                    cam.AnswerLengthMinCopy = parameter.IntegerValueMin;
                    cam.AnswerLengthMaxCopy = parameter.IntegerValueMax;
                    cam.AnswerLengthIncCopy = parameter.IntegerValueInc;
                    cam.AnswerLengthCopy = parameter.IntegerValue;
                    break;
                case 9: //TEXT
                    cam.Text = parameter.TextValue;
                    cam.TextCopy = parameter.TextValue;
                    break;
                case 16: //CAM position
                    // CAM position is a text value picked from a list; the writers emit it as
                    // parameter 16 only for the four module types their switches list.
                    cam.CamPosition = parameter.TextValue;
                    cam.CamPositionOptions = new List<string>();
                    foreach (string text in parameter.TextOptions)
                    {
                        cam.CamPositionOptions.Add(text);
                    }
                    cam.CamPositionCopy = parameter.TextValue;
                    cam.CamPositionOptionsCopy = new List<string>();
                    foreach (string text in parameter.TextOptions)
                    {
                        cam.CamPositionOptionsCopy.Add(text);
                    }
                    break;
                case 17: //Multidescramble
                    cam.Multidescramble = parameter.TextValue;
                    cam.MultidescrambleOptions = new List<string>();
                    foreach (string text in parameter.TextOptions)
                    {
                        cam.MultidescrambleOptions.Add(text);
                    }
                    cam.MultidescrambleCopy = parameter.TextValue;
                    cam.MultidescrambleOptionsCopy = new List<string>();
                    foreach (string text in parameter.TextOptions)
                    {
                        cam.MultidescrambleOptionsCopy.Add(text);
                    }
                    // Only this case sets HasMultidescramble, so with the two-module Parse the
                    // flag is set if parameter 17 was seen in either module.
                    cam.HasMultidescramble = true;
                    break;

                // Numbers without a case, such as 10 to 15, leave cam unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="moduleType"></param>
        /// <param name="newCam"></param>
        public void UpdateValues(ModuleTypes moduleType, S25Cam newCam)
        {
            // Working values for parameters 1 to 9 are taken from newCam; list properties are
            // assigned by reference, so this object and newCam share the same option lists
            // afterwards.
            this.MmiCommandOptions = newCam.MmiCommandOptions;
            this.MmiCommand = newCam.MmiCommand;

            this.Title = newCam.Title;
            this.Subtitle = newCam.Subtitle;
            this.BottomEnquiry = newCam.BottomEnquiry;
            this.MenuListOptions = newCam.MenuListOptions;
            this.MenuList = newCam.MenuList;
            this.Choice = newCam.Choice;
            this.ChoiceMin = newCam.ChoiceMin;
            this.ChoiceMax = newCam.ChoiceMax;
            this.ChoiceInc = newCam.ChoiceInc;
            this.BlindAnswer = newCam.BlindAnswer;
            this.AnswerLength = newCam.AnswerLength;
            this.AnswerLengthMin = newCam.AnswerLengthMin;
            this.AnswerLengthMax = newCam.AnswerLengthMax;
            this.AnswerLengthInc = newCam.AnswerLengthInc;
            this.Text = newCam.Text;

            // The copies are set from newCam's working values, not its copies, so after this call
            // each of these pairs is equal and ToXml reports no change for them until one is
            // edited.
            this.MmiCommandOptionsCopy = newCam.MmiCommandOptions;
            this.MmiCommandCopy = newCam.MmiCommand;

            this.TitleCopy = newCam.Title;
            this.SubtitleCopy = newCam.Subtitle;
            this.BottomEnquiryCopy = newCam.BottomEnquiry;
            this.MenuListOptionsCopy = newCam.MenuListOptions;
            this.MenuListCopy = newCam.MenuList;
            this.ChoiceCopy = newCam.Choice;
            this.ChoiceMinCopy = newCam.ChoiceMin;
            this.ChoiceMaxCopy = newCam.ChoiceMax;
            this.ChoiceIncCopy = newCam.ChoiceInc;
            this.BlindAnswerCopy = newCam.BlindAnswer;
            this.AnswerLengthCopy = newCam.AnswerLength;
            this.AnswerLengthMinCopy = newCam.AnswerLengthMin;
            this.AnswerLengthMaxCopy = newCam.AnswerLengthMax;
            this.AnswerLengthIncCopy = newCam.AnswerLengthInc;
            this.TextCopy = newCam.Text;

            // CAM position and multidescramble are taken only into the copies and only for the
            // listed module types; the working CamPosition and Multidescramble keep their values
            // here and are set by SetProgramValues.
            switch(moduleType)
            {
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.FransatD8000:
                case ModuleTypes.TttTwinCi8000:
                    this.CamPositionOptionsCopy = newCam.CamPositionOptions;
                    this.CamPositionCopy = newCam.CamPosition;
                    break;
                // Only SttTwinCi8000 also takes the multidescramble copies, and it does so without
                // checking newCam.HasMultidescramble.
                case ModuleTypes.SttTwinCi8000:
                    this.CamPositionOptionsCopy = newCam.CamPositionOptions;
                    this.CamPositionCopy = newCam.CamPosition;

                    this.MultidescrambleOptionsCopy = newCam.MultidescrambleOptions;
                    this.MultidescrambleCopy = newCam.Multidescramble;

                    break;
                // Other module types take no CAM position or multidescramble values from newCam.
                default:
                    break;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="moduleType"></param>
        /// <param name="newCam"></param>
        public void SetProgramValues(ModuleTypes moduleType, S25Cam newCam)
        {
            // Sets working values only and leaves the copies alone, so a CAM position that differs
            // from CamPositionCopy is written by the next ToXml call for the four module types its
            // switch lists.
            this.CamPositionOptions = newCam.CamPositionOptions;
            this.CamPosition = newCam.CamPosition;

            // Multidescramble values are taken only when the target module is SttTwinCi8000 and
            // newCam parsed parameter 17; otherwise the current working values stay.
            if(moduleType == ModuleTypes.SttTwinCi8000 && newCam.HasMultidescramble)
            {
                this.MultidescrambleOptions = newCam.MultidescrambleOptions;
                this.Multidescramble = newCam.Multidescramble;
            }
        }

        #endregion

        #region Exportar
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string ToXml(ModuleTypes tipoEquipo)
        {
            // The section is built only if at least one of the five tracked pairs differs;
            // otherwise the method returns an empty string.
            if ((this.MmiCommand != this.MmiCommandCopy) ||
                (this.Choice != this.ChoiceCopy) ||
                (this.Text != this.TextCopy) ||
                (this.CamPosition != this.CamPositionCopy)
                || (this.Multidescramble != this.MultidescrambleCopy))
            {
                // Section header: opening tag, section number 25 and the name CAM, each followed
                // by a carriage return, the same framing the other writers use.
                string xml = "<s>\r25\rCAM\r";

                //Parámetro 1
                if (this.MmiCommand != this.MmiCommandCopy)
                {
                    xml += Parameter.ParameterBeginToXml(1, "MMI Command");
                    // Only the selected command is sent; the option list is not part of the change
                    // message.
                    xml += Parameter.TextListToXml(this.MmiCommand);
                    xml += Parameter.ParameterEndToXml();

                    // The copy is synced once the parameter is written, so a later call does not
                    // send the same MMI command again.
                    this.MmiCommandCopy = this.MmiCommand;
                }

                //Parámetro 6
                if (!(this.Choice == this.ChoiceCopy))
                {
                    // Example: when only Choice differs, Choice 3 with ChoiceCopy 1 yields the
                    // section header, a parameter 6 block holding 3 and the closing tag, and sets
                    // ChoiceCopy to 3, so an immediate second call returns an empty string.
                    xml += Parameter.ParameterBeginToXml(6, "Choice");
                    xml += Parameter.IntegerToXml(this.Choice);
                    xml += Parameter.ParameterEndToXml();

                    this.ChoiceCopy = this.Choice;
                }
                //Parámetro 9
                if (this.Text != this.TextCopy)
                {
                    xml += Parameter.ParameterBeginToXml(9, "Text");
                    // Text is written with TextToXml, while MMI command, CAM position and
                    // multidescramble, which carry option lists, use TextListToXml.
                    xml += Parameter.TextToXml(this.Text);
                    xml += Parameter.ParameterEndToXml();

                    this.TextCopy = this.Text;
                }

                //Parámetro 16
                switch(tipoEquipo)
                {
                    // Parameter 16 is written only for these four module types; for any other type
                    // a changed CamPosition is neither sent nor synced into its copy.
                    case ModuleTypes.SctTwinCi8000:
                    case ModuleTypes.SttTwinCi8000:
                    case ModuleTypes.TttTwinCi8000:
                    case ModuleTypes.FransatD8000:
                        if (this.CamPosition != this.CamPositionCopy)
                        {
                            xml += Parameter.ParameterBeginToXml(16, "CAM Position");
                            xml += Parameter.TextListToXml(this.CamPosition);
                            xml += Parameter.ParameterEndToXml();

                            this.CamPositionCopy = this.CamPosition;
                        }
                        break;
                    default:
                        break;
                }

                //Parámetro 17
                if (tipoEquipo == ModuleTypes.SttTwinCi8000 && this.HasMultidescramble)
                {
                    // Parameter 17 also needs SttTwinCi8000 and a parsed parameter 17; as with the
                    // other parameters, the copy is synced only when the block is written.
                    if (this.Multidescramble != this.MultidescrambleCopy)
                    {
                        xml += Parameter.ParameterBeginToXml(17, "Multidescramble");
                        xml += Parameter.TextListToXml(this.Multidescramble);
                        xml += Parameter.ParameterEndToXml();

                        this.MultidescrambleCopy = this.Multidescramble;
                    }
                }

                xml += "</s>\r";

                // ToXml both builds the text and changes state, so calling it, including through
                // ToXmlBytes, marks the written values as sent.
                return xml;
            }
            else return "";
        }

        /// <summary>
        /// Method to generate the XML, filling it with all the current values. Mainly, this is used for the "FastProgram" function
        /// </summary>
        /// <returns></returns>
        public string ToXmlAllCurrentValues(ModuleTypes tipoEquipo)
        {
            // Starts empty and stays empty for module types outside the four cases, so those
            // modules get no CAM section from this writer.
            string xml = string.Empty;
            switch (tipoEquipo)
            {
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.TttTwinCi8000:
                case ModuleTypes.FransatD8000:
                    xml = "<s>\r25\rCAM\r";
                    xml += Parameter.ParameterBeginToXml(16, "CAM Position");
                    // Uses the copy, the last parsed, taken-over or sent value, rather than the
                    // working value; parameters 1 to 9 are not written in this form at all.
                    xml += Parameter.TextListToXml(this.CamPositionCopy);
                    xml += Parameter.ParameterEndToXml();

                    // Parameter 17 follows the same rule as in ToXml: an SttTwinCi8000 module with
                    // HasMultidescramble set.
                    if (tipoEquipo == ModuleTypes.SttTwinCi8000 && HasMultidescramble)
                    {
                        xml += Parameter.ParameterBeginToXml(17, "Multidescramble");
                        xml += Parameter.TextListToXml(this.MultidescrambleCopy);
                        xml += Parameter.ParameterEndToXml();
                    }

                    xml += "</s>\r";
                    break;
                default:
                    break;
            }
            return xml;
        }

        /// <summary>
        /// Method to convert the data to an XML format with all the required data to indicate every posible value of the install file
        /// that is going to be generated from the Program File
        /// </summary>
        /// <returns></returns>
        public string ToXmlComplete(ModuleTypes tipoEquipo)
        {
            // Like ToXmlAllCurrentValues, returns an empty string for module types outside the
            // four cases.
            string xml = string.Empty;
            switch (tipoEquipo)
            {
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.TttTwinCi8000:
                case ModuleTypes.FransatD8000:
                    xml = "<s>\r25\rCAM\r";
                    // Unlike the other writers, the type ParameterTypes.IO is passed here, and the
                    // option list is passed along with the value.
                    xml += Parameter.ParameterBeginToXml(16, "CAM Position", ParameterTypes.IO);
                    // Writes the working position, and the multidescramble block below writes
                    // the working value; values changed after parsing therefore appear here.
                    xml += Parameter.TextListToXml(this.CamPosition, this.CamPositionOptions);
                    xml += Parameter.ParameterEndToXml();

                    if (tipoEquipo == ModuleTypes.SttTwinCi8000 && HasMultidescramble)
                    {
                        xml += Parameter.ParameterBeginToXml(17, "Multidescramble", ParameterTypes.IO);
                        xml += Parameter.TextListToXml(this.Multidescramble, this.MultidescrambleOptions);
                        xml += Parameter.ParameterEndToXml();
                    }

                    xml += "</s>\r";
                    break;
                default:
                    break;
            }
            return xml;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
        {
            // Encodes the same string ToXml returns, so it also syncs the copies; an unchanged
            // section gives an empty byte array.
            return Encoding.UTF8.GetBytes(this.ToXml(tipoEquipo));

        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes tipoEquipo)
        {
            // UTF-8 bytes of ToXmlAllCurrentValues, which have no side effects and are empty for
            // module types outside the four cases.
            return Encoding.UTF8.GetBytes(this.ToXmlAllCurrentValues(tipoEquipo));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
        {
            return Encoding.UTF8.GetBytes(this.ToXmlComplete(tipoEquipo));
        }
        #endregion

        #region Overrides
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Stays false when obj is null or not an S25Cam, since the as cast then yields null.
            bool result = false;

            S25Cam toCompare = obj as S25Cam;

            if(toCompare != null)
            {
                // Every working field, every copy and HasMultidescramble must match, so two
                // objects with equal working values can still differ once one has had copies
                // synced by ToXml; strings and lists are compared through HelperMethods, value
                // fields with Equals.
                result = HelperMethods.StringsAreEquals(this.MmiCommand, toCompare.MmiCommand) &&
                    HelperMethods.ListsAreEquals(this.MmiCommandOptions, toCompare.MmiCommandOptions) &&
                    HelperMethods.StringsAreEquals(this.Title, toCompare.Title) &&
                    HelperMethods.StringsAreEquals(this.Subtitle, toCompare.Subtitle) &&
                    HelperMethods.StringsAreEquals(this.BottomEnquiry, toCompare.BottomEnquiry) &&
                    HelperMethods.StringsAreEquals(this.MenuList, toCompare.MenuList) &&
                    HelperMethods.ListsAreEquals(this.MenuListOptions, toCompare.MenuListOptions) &&
                    this.Choice.Equals(toCompare.Choice) &&
                    this.ChoiceMin.Equals(toCompare.ChoiceMin) &&
                    this.ChoiceMax.Equals(toCompare.ChoiceMax) &&
                    this.ChoiceInc.Equals(toCompare.ChoiceInc) &&
                    this.BlindAnswer.Equals(toCompare.BlindAnswer) &&
                    this.AnswerLength.Equals(toCompare.AnswerLength) &&
                    this.AnswerLengthMin.Equals(toCompare.AnswerLengthMin) &&
                    this.AnswerLengthMax.Equals(toCompare.AnswerLengthMax) &&
                    this.AnswerLengthInc.Equals(toCompare.AnswerLengthInc) &&
                    HelperMethods.StringsAreEquals(this.Text, toCompare.Text) &&
                    HelperMethods.StringsAreEquals(this.CamPosition, toCompare.CamPosition) &&
                    HelperMethods.ListsAreEquals(this.CamPositionOptions, toCompare.CamPositionOptions) &&
                    HelperMethods.StringsAreEquals(this.Multidescramble, toCompare.Multidescramble) &&
                    HelperMethods.ListsAreEquals(this.MultidescrambleOptions, toCompare.MultidescrambleOptions) &&

                    HelperMethods.StringsAreEquals(this.MmiCommandCopy, toCompare.MmiCommandCopy) &&
                    HelperMethods.ListsAreEquals(this.MmiCommandOptionsCopy, toCompare.MmiCommandOptionsCopy) &&
                    HelperMethods.StringsAreEquals(this.TitleCopy, toCompare.TitleCopy) &&
                    HelperMethods.StringsAreEquals(this.SubtitleCopy, toCompare.SubtitleCopy) &&
                    HelperMethods.StringsAreEquals(this.BottomEnquiryCopy, toCompare.BottomEnquiryCopy) &&
                    HelperMethods.StringsAreEquals(this.MenuListCopy, toCompare.MenuListCopy) &&
                    HelperMethods.ListsAreEquals(this.MenuListOptionsCopy, toCompare.MenuListOptionsCopy) &&
                    this.ChoiceCopy.Equals(toCompare.ChoiceCopy) &&
                    this.ChoiceMinCopy.Equals(toCompare.ChoiceMinCopy) &&
                    this.ChoiceMaxCopy.Equals(toCompare.ChoiceMaxCopy) &&
                    this.ChoiceIncCopy.Equals(toCompare.ChoiceIncCopy) &&
                    this.BlindAnswerCopy.Equals(toCompare.BlindAnswerCopy) &&
                    this.AnswerLengthCopy.Equals(toCompare.AnswerLengthCopy) &&
                    this.AnswerLengthMinCopy.Equals(toCompare.AnswerLengthMinCopy) &&
                    this.AnswerLengthMaxCopy.Equals(toCompare.AnswerLengthMaxCopy) &&
                    this.AnswerLengthIncCopy.Equals(toCompare.AnswerLengthIncCopy) &&
                    HelperMethods.StringsAreEquals(this.TextCopy, toCompare.TextCopy) &&
                    HelperMethods.StringsAreEquals(this.CamPositionCopy, toCompare.CamPositionCopy) &&
                    HelperMethods.ListsAreEquals(this.CamPositionOptionsCopy, toCompare.CamPositionOptionsCopy) &&
                    HelperMethods.StringsAreEquals(this.MultidescrambleCopy, toCompare.MultidescrambleCopy) &&
                    HelperMethods.ListsAreEquals(this.MultidescrambleOptionsCopy, toCompare.MultidescrambleOptionsCopy) &&
                    this.HasMultidescramble.Equals(toCompare.HasMultidescramble);
            }

            return result;

        }
        #endregion
    }
}
