/*
 * Converts unit labels between a plain form with ASCII digits, such as m2 or W/m2*K, and a display
 * form. The display form uses degree, squared and cubed characters, or RTF superscript control
 * words in the RTF variant. The caller's reverse flag forces the plain form. Otherwise a
 * configuration setting of 0 forces it, and any other value selects the display form.
 * GetSysNonUnicodeLang and CheckAsianLang look up the machine's system language in the registry.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using BelneLia.EDR.Components.Configuration;

/// <summary>
/// Helper class to convert strings to superscripted characters
/// </summary>
public static class SpecialCharacterHelper
{
    public const int SYMBOL_DEGREE = 176;
    public const int SYMBOL_SQUARED = 178;
    public const int SYMBOL_CUBED = 179;

    public static string ReplaceUnitSpecialCode(string sUnitIn, bool reverse = false)
    {
        // Null, blank and a lone dash pass through unchanged, before any configuration is read.
        if (String.IsNullOrWhiteSpace(sUnitIn) || sUnitIn.Equals("-"))
        {
            return sUnitIn;
        }
        // A true argument always wins; only a false argument lets the setting turn the call into a
        // reverse conversion.
        if (!reverse)
        {
            reverse = ConfigHelper.GetConfigHeper().SettingsSection.Settings.UseSuperscriptedCharacters == 0;
        }

        if (reverse)
        {
            // A leading degree sign marks a temperature unit, so all degree signs are removed and
            // nothing else changes, for example °C becomes C.
            if (sUnitIn.Substring(0, 1) == Convert.ToChar(SYMBOL_DEGREE).ToString())
            {
                sUnitIn = sUnitIn.Replace(Convert.ToChar(SYMBOL_DEGREE).ToString(), "");
            }
            else
            {
                sUnitIn = sUnitIn.Replace(Convert.ToChar(SYMBOL_SQUARED).ToString(), "2");
                sUnitIn = sUnitIn.Replace(Convert.ToChar(SYMBOL_CUBED).ToString(), "3");
                // Dashes become asterisks, which is the inverse of the forward path: W/m²-K
                // becomes W/m2*K.
                sUnitIn = sUnitIn.Replace("-", "*");
                // Restores exponent signs that the previous step broke, so 1E-3 goes to 1E*3 and
                // back to 1E-3.
                sUnitIn = sUnitIn.Replace("E*", "E-");
            }
        }
        else
        {
            // The water-column units are listed first so the 2 in H2O is not turned into a
            // superscript.
            switch (sUnitIn)
            {
                case "inH2O":
                case "mmH2O":
                case "ins H20":
                case "mm H20":
                    break;
                case "F":
                case "R":
                case "C":
                    sUnitIn = Convert.ToChar(SYMBOL_DEGREE).ToString() + sUnitIn;
                    break;
                default:
                    sUnitIn = sUnitIn.Replace("2", Convert.ToChar(SYMBOL_SQUARED).ToString());
                    sUnitIn = sUnitIn.Replace("3", Convert.ToChar(SYMBOL_CUBED).ToString());
                    sUnitIn = sUnitIn.Replace("*", "-");

                    // Undoes the digit replacement right after E+, so 1E+3 becomes 1E+³ above and
                    // then 1E+3 again.
                    sUnitIn = sUnitIn.Replace("E+" + Convert.ToChar(SYMBOL_SQUARED).ToString(), "E+2");
                    sUnitIn = sUnitIn.Replace("E+" + Convert.ToChar(SYMBOL_CUBED).ToString(), "E+3");
                    break;
            }
        }

        return sUnitIn;
    }

    public static string ReplaceUnitSpecialCodeRTF(string sUnitIn, bool reverse = false)
    {
        if (String.IsNullOrWhiteSpace(sUnitIn) || sUnitIn.Equals("-"))
        {
            return sUnitIn;
        }
        if (!reverse)
        {
            reverse = ConfigHelper.GetConfigHeper().SettingsSection.Settings.UseSuperscriptedCharacters == 0;
        }
        // Unlike ReplaceUnitSpecialCode, the plain form here returns the input unchanged and
        // converts nothing back.
        if (reverse)
        {
            return sUnitIn;
        }
        else
        {
            switch (sUnitIn)
            {
                case "inH2O":
                case "mmH2O":
                case "ins H20":
                case "mm H20":
                    break;
                case "F":
                case "R":
                case "C":
                    // A superscript letter o followed by the unit stands in for the degree sign,
                    // for example C becomes \super o\nosupersub C.
                    sUnitIn = @"\super o\nosupersub " + sUnitIn;
                    break;
                default:
                    // Each digit is wrapped in its own superscript group, so m2 becomes m\super
                    // 2\nosupersub, and 4 is handled here as well.
                    sUnitIn = sUnitIn.Replace("2", @"\super 2\nosupersub");
                    sUnitIn = sUnitIn.Replace("3", @"\super 3\nosupersub");
                    sUnitIn = sUnitIn.Replace("4", @"\super 4\nosupersub");

                    sUnitIn = sUnitIn.Replace("*", "-");
                    break;
            }
        }
        return sUnitIn;
    }

    private static System.Globalization.CultureInfo GetSysNonUnicodeLang()
    {
        RegistryKey myLanguageKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Nls\Language\");
        // The named Default value is read first, and the key's unnamed default value is used as a
        // fallback.
        object keyVal = myLanguageKey.GetValue("Default");
        if (keyVal == null)
        {
            keyVal = myLanguageKey.GetValue(null);
        }
        // The match is by substring, so the first specific culture whose LCID, written as four
        // uppercase hex digits, contains the stored text is returned, or null if none does.
        return (System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures).
                          FirstOrDefault(item => item.LCID.ToString("X4").Contains(keyVal.ToString())));
    }
    private static bool CheckAsianLang()
    { //return true if the computer's non-Unicode setting matches the corresponding text font.
        // Each prefix check calls the registry lookup again, so the registry can be read up to
        // three times per call.
        if (GetSysNonUnicodeLang().ToString().StartsWith("zh-"))
        {
            return true;
        }
        if (GetSysNonUnicodeLang().ToString().StartsWith("ja-"))
        {
            return true;
        }
        if (GetSysNonUnicodeLang().ToString().StartsWith("ko-"))
        {
            return true;
        }
        return false;
    }
}
