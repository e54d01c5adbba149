/*
 * Holds the number-10 STANDARD section of a module: the current standard text, its allowed
 * options, and a copy of each that records the last value loaded or sent. Parse fills all four
 * from parameter 1 of that section. UpdateValues and SetProgramValues change the current value
 * later. ToXml emits the section only while the current value differs from the copy, then syncs
 * them. The other serializers write fixed forms without changing state, and the Bytes variants
 * wrap each one in UTF-8.
 */
using System.Collections.Generic;
using System.Text;
using QuanoLix.Classes;

namespace QuanoLix.Sections
{
    public class S10Standard
    {
        #region "Fields"
        public int OrdenVisualizacionPestaña;
        #endregion "Fields"

        #region "Properties"
        public string Standard { get; set; }

        public List<string> StandardOptions { get; set; }

        public string StandardCopy { get; set; }

        public List<string> StandardOptionsCopy { get; set; }
        #endregion "Properties"

        #region "Constructors"
        public S10Standard()
        {
            Standard = string.Empty;
            StandardOptions = null;
            StandardCopy = string.Empty;
            StandardOptionsCopy = null;
        } 
        #endregion "Constructors"

        #region "Methods"
        /// <summary>
        /// Returns the first section numbered 10 after feeding each of its parameters to the
        /// private overload, or null when the module has no such section.
        /// </summary>
        public static S10Standard Parse(ModuleBase module)
        {
            S10Standard s10Standard = new S10Standard();
            for (int i = 0; i < module.Sections.Count; i++)
            {
                if (module.Sections[i].Number == 10)
                {
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                        Parse(module.Sections[i].Parameters[j], ref s10Standard);
                    return s10Standard;
                }
            }
            return null;
        }

        private static void Parse(Parameter parameter, ref S10Standard std)
        {
            switch( parameter.Number)
            {
                // Any parameter number other than 1 falls through and is ignored. The value and
                // options are written to both the current and copy members, with a separate list
                // for each, so a freshly parsed object has nothing pending for ToXml.
                case 1: //STANDARD
                    std.Standard = parameter.TextValue;
                    std.StandardOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        std.StandardOptions.Add(item);
                    std.StandardCopy = parameter.TextValue;
                    std.StandardOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        std.StandardOptionsCopy.Add(item);
                    break;
            }
        }

        /// <summary>
        /// Setting the copy too marks the new value as already synced, so a following ToXml returns
        /// an empty string.
        /// </summary>
        public void UpdateValues (S10Standard newStandard)
        {
            Standard = newStandard.Standard;
            StandardCopy = newStandard.Standard;
        }

        /// <summary>
        /// The copy is left alone, so if the new value differs, the next ToXml will emit it. The
        /// options list is taken by reference and is shared with newStandard.
        /// </summary>
        public void SetProgramValues (S10Standard newStandard)
        {
            StandardOptions = newStandard.StandardOptions;
            Standard = newStandard.Standard;
        }

        public string ToXml()
        {
            // For example, with a copy of "A" and a current value of "B", the first call emits a
            // section holding "B" and sets the copy to "B". A second call then returns "".
            if (Standard != StandardCopy)
            {
                string section = "<s>\r10\rSTANDARD\r";
        
                //PARAMETER 1: STANDARD
                section += Parameter.ParameterBeginToXml(1, "STANDARD");
                section += Parameter.TextListToXml(Standard);
                section += Parameter.ParameterEndToXml();

                section += "</s>\r";
                StandardCopy = Standard;
                return section;
            }
            return "";
        }

        public string ToXmlAllCurrentValues()
        {
            // Writes StandardCopy instead of Standard and does not update the copy.
            string section = "<s>\r10\rSTANDARD\r";

            //PARAMETER 1: STANDARD
            section += Parameter.ParameterBeginToXml(1, "STANDARD");
            section += Parameter.TextListToXml(StandardCopy);
            section += Parameter.ParameterEndToXml();

            section += "</s>\r";
            return section;
        }

        public string ToXmlComplete()
        {
            string section = "<s>\r10\rSTANDARD\r";

            //PARAMETER 1: STANDARD
            section += Parameter.ParameterBeginToXml(1, "STANDARD", ParameterTypes.I);
            // Unlike the other forms, this one also lists the allowed options and tags the
            // parameter with type I.
            section += Parameter.TextListToXml(Standard, StandardOptions);
            section += Parameter.ParameterEndToXml();

            section += "</s>\r";
            return section;
        }

        public byte[] ToXmlBytes()
        {
            return Encoding.UTF8.GetBytes(ToXml());
        }

        public byte[] ToXmlAllCurrentValuesBytes()
        {
            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues());
        }

        public byte[] ToXmlCompleteBytes()
        {
            return Encoding.UTF8.GetBytes(ToXmlComplete());
        }

        public override bool Equals(object obj)
        {
            bool result = false;
            // Any null or non-S10Standard argument leaves the result false.
            S10Standard std = obj as S10Standard;
            if (std != null)
            {
                result =
                        HelperMethods.StringsAreEquals(Standard, std.Standard) &&
                        HelperMethods.ListsAreEquals(StandardOptions, std.StandardOptions) &&
                        HelperMethods.StringsAreEquals(StandardCopy, std.StandardCopy) &&
                        HelperMethods.ListsAreEquals(StandardOptionsCopy, std.StandardOptionsCopy);
            }
            return result;
        }
        #endregion "Methods"
    }
}
