/*
 * Reads temperatures from the command-line arguments, or 23 when none are given, grades each
 * against overlapping Cold, Warm and Hot curves, and prints those degrees. The same degrees then
 * feed three fan rules through one reused evaluator, and each rule is printed beside the degree it
 * produced. Arguments that don't parse as numbers are reported and skipped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using FuzzyLogic;
using FuzzyLogic.Evaluators;
using FuzzyLogic.Expressions;
using FuzzyLogic.MembershipFunctions;

enum Temperature { Cold, Warm, Hot }
enum Fan { Off, Slow, Fast }

static class Program
{
    static void Main(string[] args)
    {
        var temperature = new FuzzySet<Temperature>();
        temperature.Set(Temperature.Cold, new ShoulderMembershipFunction(-20, new Coords(10, 1), new Coords(18, 0), 50));
        temperature.Set(Temperature.Warm, new TriangularMemebershipFunction(new Coords(10, 0), new Coords(20, 1), new Coords(30, 0)));
        temperature.Set(Temperature.Hot, new ShoulderMembershipFunction(-20, new Coords(22, 0), new Coords(32, 1), 50));

        var rules = new List<FuzzyRule<Fan>>
        {
            Temperature.Cold.Expr().Then(Fan.Off),
            Temperature.Warm.Expr().And(Temperature.Hot.Expr().Not()).Then(Fan.Slow),
            Temperature.Hot.Expr().Or(Temperature.Warm.Expr().And(Temperature.Cold.Expr().Not())).Then(Fan.Fast),
        };
        var evaluator = new RuleEvaluator<Fan>();

        foreach (string arg in args.Length > 0 ? args : new[] { "23" })
        {
            float reading;
            // Invariant culture makes "23.5" parse the same way on machines whose locale uses a
            // comma as the decimal mark.
            if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out reading))
            {
                Console.WriteLine("Skipped '{0}': not a number.", arg);
                continue;
            }

            var inputs = new FuzzyValueSet();
            temperature.Evaluate(reading, inputs);
            Console.WriteLine("Reading {0}:", reading);
            foreach (Temperature category in FuzzyUtils.GetEnumValues<Temperature>())
                Console.WriteLine("  {0}", inputs.Get(category));

            FuzzyValue<Fan>[] outputs = evaluator.EvaluateRules(rules, inputs);
            // The loop runs to rules.Count, not outputs.Length, because the evaluator reuses its
            // array, which can be longer than the current rule list.
            for (int i = 0; i < rules.Count; i++)
                Console.WriteLine("  {0} => {1}", rules[i], outputs[i]);
        }
    }
}
