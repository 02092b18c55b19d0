// Stand-in for the UnityScript runtime library (UnityScript.Lang): parseFloat as UnityScript has
// it, the leading number of the text, or NaN.
using System.Globalization;
using System.Text.RegularExpressions;

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static float parseFloat(string value)
        {
            Match m = Regex.Match(value ?? "", @"^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?");
            return m.Success ? float.Parse(m.Value.Trim(), CultureInfo.InvariantCulture) : float.NaN;
        }
    }
}
