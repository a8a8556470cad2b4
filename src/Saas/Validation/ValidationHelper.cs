/*
 * Checks whether text looks like an e-mail address. Null or empty text fails before the regex
 * runs.
 */
using System.Text.RegularExpressions;

namespace Mirero.Saas.Validation
{
    public static class ValidationHelper
    {
        public const string EmailRegex = @"^[\w.+-]+@[\w-]+(\.[\w-]+)*\.[A-Za-z]{2,}$";

        public static bool IsEmail(string value)
        {
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, EmailRegex);
        }
    }
}
