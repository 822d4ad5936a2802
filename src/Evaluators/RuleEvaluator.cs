/*
 * Turns a list of fuzzy rules into an array of output values, one per rule, in rule order. The
 * same array is kept and reused across calls, so a later call overwrites what an earlier call
 * returned. The array only grows: after a call with fewer rules, the entries past the rule count
 * keep their old category with a degree of 0.
 */
using System.Collections.Generic;

namespace FuzzyLogic.Evaluators
{
    public class RuleEvaluator<T> : IRuleEvaluator<T> where T : struct, System.IConvertible
    {
        private FuzzyValue<T>[] ruleOutputs;

        public RuleEvaluator()
        {
            FuzzyUtils.IsGenericParameterValid<T>();
        }

        private void ClearOutputs()
        {
            if (ruleOutputs == null)
                return;

            for (int i = 0; i < ruleOutputs.Length; i++)
            {
                ruleOutputs[i].membershipDegree = 0f;
            }
        }

        public FuzzyValue<T>[] EvaluateRules(List<FuzzyRule<T>> rules, FuzzyValueSet inputValueSet)
        {
            int rulelength = rules.Count;

            // A new array is allocated only when the current one is too short. Otherwise the old
            // degrees are zeroed so that slots left unfilled by this call read as 0.
            if (ruleOutputs == null || (ruleOutputs != null && ruleOutputs.Length < rulelength))
                ruleOutputs = new FuzzyValue<T>[rulelength];
            else
                ClearOutputs();

            for (int i = 0; i < rulelength; i++)
            {
                ruleOutputs[i] = rules[i].Evaluate(inputValueSet);
            }

            return ruleOutputs;
        }

    }
}
