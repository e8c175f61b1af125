/*
 * Holds one static string-to-integer dictionary for the assembly, which stays null until assigned.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

class LanguageData {

    internal static Dictionary<string, int> Lookup;
}
