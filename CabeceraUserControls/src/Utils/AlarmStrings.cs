/*
 * Turns a numeric alarm code received as text into a localized, readable message. The text is
 * parsed to an integer and tested against single values and inclusive ranges, and the first match
 * selects one resource key whose string is read for the application's current culture. The strings
 * come from the entry assembly, so the running executable, not this library, must embed the alarm
 * string table. Codes that fail to parse, and numbers outside every listed value, get fallback
 * texts that carry the input or number so the raw code is still visible.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace CabeceraUserControls.Utils
{
    /// <summary>
    /// Holds no state; every call builds its own resource manager, so nothing is cached between
    /// calls.
    /// </summary>
    public static class AlarmStrings
    {
        /// <summary>
        /// Return the message of the alarm.
        /// </summary>
        /// <param name="alarmCode">Alarm in string format.</param>
        public static string GetAlarmStringMessage(string alarmCode)
        {
            // The application's current culture, read at call time, decides which localized
            // resource set answers every lookup below.
            CultureInfo culture = Application.CurrentCulture;
            ResourceManager resources = new ResourceManager("VisualizadorCabecera.AlarmString", Assembly.GetEntryAssembly());

            int alarmNumber;

            // Default integer parsing accepts surrounding whitespace and a leading sign, so " 48"
            // maps like "48", and "-5" parses but reaches the unknown branch.
            if (!int.TryParse(alarmCode, out alarmNumber))
            {
                // This text is not localized; a null code fails to parse and shows empty
                // parentheses.
                return ("ERROR PARSING ALARM CODE (" + alarmCode + ")");
            }

            // Branches are tested top to bottom with inclusive bounds; numbers in the gaps, such
            // as 36 to 46, 51 to 54, 73, 74 and 100 to 200, match nothing and fall through to the
            // unknown branch.
            if (alarmNumber == 0) //OK
            {
                return resources.GetString("OK", culture);
            }
            else if (alarmNumber >= 1 && alarmNumber <= 34) //HW_Failure
            {
                return resources.GetString("HW_FAILURE", culture);
            }
            else if (alarmNumber == 35) //ErrorLimits
            {
                return resources.GetString("ERROR_LIMITS", culture);
            }
            else if (alarmNumber >= 47 && alarmNumber <= 50) //Tuner unlocked
            {
                // Example: "48" parses to 48, fails the tests for 0, 1 to 34 and 35, then lies
                // within 47 to 50 and returns the TUNER_UNLOCKED text.
                return resources.GetString("TUNER_UNLOCKED", culture);
            }
            else if (alarmNumber == 55) //RF out off
            {
                return resources.GetString("RF_OUTPUT_OFF", culture);
            }
            else if (alarmNumber >= 56 && alarmNumber <= 60) //Tables not found
            {
                return resources.GetString("TABLES_NOT_FOUND", culture);
            }
            else if (alarmNumber == 61) //Program missing if string list = enable
            {
                return resources.GetString("PROGRAM_MISSING", culture);
            }
            else if (alarmNumber == 62) //Out bandwith exceeded
            {
                return resources.GetString("OUT_BW_EXCEEDED", culture);
            }
            else if (alarmNumber >= 63 && alarmNumber <= 71) //Out warnings
            {
                return resources.GetString("OUT_WARNING", culture);
            }
            else if (alarmNumber == 72) //Overtemperature
            {
                return resources.GetString("TEMPERATURE", culture);
            }
            else if (alarmNumber == 75) //No descramble
            {
                return resources.GetString("NO_DESCRAMBLE", culture);
            }
            else if (alarmNumber >= 76 && alarmNumber <= 80) //CI warnings
            {
                return resources.GetString("CI_WARNING", culture);
            }
            else if (alarmNumber == 81) //CAM not present
            {
                return resources.GetString("CAM_NOT_PRESENT", culture);
            }
            else if (alarmNumber == 82) //LCN repeated
            {
                return resources.GetString("LCN_REPEATED", culture);
            }
            else if (alarmNumber == 83) //CAM module fail
            {
                return resources.GetString("CAM_MODULE_FAIL", culture);
            }
            else if (alarmNumber == 84) //SID repeated
            {
                return resources.GetString("SID_REPEATED", culture);
            }
            else if (alarmNumber == 85) //Tuner unlocked
            {
                // Codes 85 to 90, and again 91 to 96, reuse the tuner, table, program, bandwidth
                // and output categories above, each with its own key.
                return resources.GetString("TUNER_2_UNLOCKED", culture);
            }
            else if (alarmNumber == 86) //Tables not found
            {
                return resources.GetString("TABLES_2_NOT_FOUND", culture);
            }
            else if (alarmNumber == 87) //Program missing, if string list = enable
            {
                return resources.GetString("PROGRAM_2_MISSING", culture);
            }
            else if (alarmNumber == 88) //Out bandwith exceeded
            {
                return resources.GetString("OUT_BW_2_EXCEEDED", culture);
            }
            else if (alarmNumber == 89 || alarmNumber == 90) //Out warnings
            {
                return resources.GetString("OUT_2_WARNING", culture);
            }
            else if (alarmNumber == 91) //Tuner unlocked
            {
                return resources.GetString("TUNER_12_UNLOCKED", culture);
            }
            else if (alarmNumber == 92) //Tables not found
            {
                return resources.GetString("TABLES_12_NOT_FOUND", culture);
            }
            else if (alarmNumber == 93) //Program missing if string list = enable
            {
                return resources.GetString("PROGRAM_12_MISSING", culture);
            }
            else if (alarmNumber == 94) //Out bandwith exceeded
            {
                return resources.GetString("OUT_BW_12_EXCEEDED", culture);
            }
            else if (alarmNumber == 95 || alarmNumber == 96) //Out warnings
            {
                return resources.GetString("OUT_12_WARNING", culture);
            }
            else if (alarmNumber == 97) //TS1 NO present
            {
                return resources.GetString("TS_1_NO_PRESENT", culture);
            }
            else if (alarmNumber == 98) //TS2 NO present
            {
                return resources.GetString("TS_2_NO_PRESENT", culture);
            }
            else if (alarmNumber == 99) //TS1/2 No present
            {
                return resources.GetString("TS_12_NO_PRESENT", culture);
            }
            else if (alarmNumber == 201) //List changed (channels added or removed)
            {
                // Codes 201 and 202 sit apart from the 0 to 99 block, so any new code between 100
                // and 200 needs its own branch here.
                return resources.GetString("LIST_CHANGED", culture);
            }
            else if (alarmNumber == 202) //Automode Not set
            {
                return resources.GetString("AUTOMODE_NOT_SET", culture);
            }
            else
            {
                // Example: "73" matches no branch and returns the UNKNOWN text plus " (73)"; the
                // parsed number is shown, so "+73" also shows 73.
                return resources.GetString("UNKNOWN", culture) + " (" + alarmNumber.ToString() + ")";
            }
        }
    }
}
