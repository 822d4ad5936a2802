using System.Collections.Generic;

namespace FuzzyLogic
{
    /// <summary>
    /// Evaluates rules setup and returns values of rule outputs.
    /// </summary>
    public interface IRuleEvaluator<T> where T : struct, System.IConvertible
    {
        /// <summary>
        /// Evaluates rules setup and returns values of rule outputs.
        /// Returned outputs can contain same output multiple times, based on amount of rule outputs.
        /// </summary>
        FuzzyValue<T>[] EvaluateRules(List<FuzzyRule<T>> rules, FuzzyValueSet inputValueSet);
    }
}
