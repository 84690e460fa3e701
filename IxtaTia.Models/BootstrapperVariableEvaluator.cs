using System;
using System.Collections.Generic;
using System.Linq;

namespace IxtaTia.Models
{
    /// <summary>
    /// Class assists with evaluating boolean Bootstrapper variables
    /// </summary>
    class BootstrapperVariableEvaluator
    {
        /// <summary>
        /// Compared against a lower-cased value, so these entries must stay lower case.
        /// </summary>
        private static readonly List<string> TRUE_VALUES =
            new List<string> { "true", "1", "yes" };

        /// <summary>
        /// Determines is the specified boolean Bootstrapper variable is truthy
        /// </summary>
        /// <param name="var">Bootstrapper variable</param>
        /// <returns></returns>
        public static bool IsTrue(IBootstrapperVariable var)
        {
            // Matching is by substring, so any value containing one of the entries counts as true,
            // for example "10" or "yes please".
            string lowCaseValue = var.Value.ToLower();
            return TRUE_VALUES.Any(s => lowCaseValue.Contains(s));
        }
    }
}
