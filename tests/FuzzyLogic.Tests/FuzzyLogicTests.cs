/*
 * xUnit tests that follow a reading from membership curves through a fuzzy set into a value set,
 * then through rule expressions and the rule evaluator. Constant and Inputs skip the curves by
 * supplying fixed degrees, including ones outside 0..1. Other tests pin down equality, printed
 * forms and the refusal of non-enum category types.
 */
using System;
using System.Collections.Generic;
using FuzzyLogic;
using FuzzyLogic.Evaluators;
using FuzzyLogic.Expressions;
using FuzzyLogic.MembershipFunctions;
using FuzzyLogic.Utils;
using Xunit;

public class FuzzyLogicTests
{
    enum Temp { Cold, Warm, Hot }
    enum Fan { Off, Slow, Fast }

    /// <summary>
    /// Returns a fixed degree whatever the set holds, so operator tests can feed in values such as
    /// 3 or -1 that no curve would produce.
    /// </summary>
    class Constant : IFuzzyExpression
    {
        private readonly float degree;
        public Constant(float degree) { this.degree = degree; }
        public float Evaluate(FuzzyValueSet set) { return degree; }
    }

    static FuzzyValueSet Inputs(float cold, float warm, float hot)
    {
        var set = new FuzzyValueSet();
        set.Set(new FuzzyValue<Temp>(Temp.Cold, cold));
        set.Set(new FuzzyValue<Temp>(Temp.Warm, warm));
        set.Set(new FuzzyValue<Temp>(Temp.Hot, hot));
        return set;
    }

    [Fact]
    public void CurvesGradeReadingsWithSortedPointsFlatOutsideAndRampsBetween()
    {
        // The points are given out of order, and the asserts show them sorted by x into 10, 15,
        // 20: 12.5 is halfway up at 0.5, 17.5 is halfway down, and 5 and 25 lie flat at 0.
        var triangle = new TriangularMemebershipFunction(new Coords(20, 0), new Coords(10, 0), new Coords(15, 1));
        Assert.Equal(0f, triangle.fX(5));
        Assert.Equal(0.5f, triangle.fX(12.5f));
        Assert.Equal(1f, triangle.fX(15));
        Assert.Equal(0.5f, triangle.fX(17.5f));
        Assert.Equal(0f, triangle.fX(25));

        // The points are reversed here too: the ramp climbs from 0 at 20 to 1 at 30, so 22.5 is a
        // quarter of the way up at 0.25, while 10 stays at 0 and 35 stays at 1.
        var shoulder = new ShoulderMembershipFunction(0, new Coords(30, 1), new Coords(20, 0), 40);
        Assert.Equal(0f, shoulder.fX(10));
        Assert.Equal(0.25f, shoulder.fX(22.5f));
        Assert.Equal(1f, shoulder.fX(35));
    }

    [Fact]
    public void FuzzySetFuzzifiesIntoValueSetKeepingLatestDegreePerCategory()
    {
        var fuzzySet = new FuzzySet<Temp>();
        fuzzySet.Set(Temp.Cold, new ShoulderMembershipFunction(0, new Coords(10, 1), new Coords(20, 0), 40));
        fuzzySet.Set(new FuzzyVariable<Temp>(Temp.Warm, new TriangularMemebershipFunction(new Coords(10, 0), new Coords(20, 1), new Coords(30, 0))));
        // A null variable is accepted without throwing, and the next line replaces the earlier
        // Cold curve, so at 5 Cold reads 0.5 from the 0-to-10 ramp.
        fuzzySet.Set(null);
        fuzzySet.Set(Temp.Cold, new ShoulderMembershipFunction(0, new Coords(0, 1), new Coords(10, 0), 40));

        var values = new FuzzyValueSet();
        // A Fan entry already in the set shows that Evaluate leaves categories of other enum types
        // alone.
        values.Set(new FuzzyValue<Fan>(Fan.Off, 0.9f));
        fuzzySet.Evaluate(5, values);
        Assert.Equal(0.5f, values.Get(Temp.Cold).membershipDegree);
        Assert.Equal(0f, values.Get(Temp.Warm).membershipDegree);
        // Hot was never registered, yet it reads as degree 0.
        Assert.Equal(0f, values.Get(Temp.Hot).membershipDegree);
        Assert.Equal(0.9f, values.Get(Fan.Off).membershipDegree);

        fuzzySet.Evaluate(15, values);
        Assert.Equal(0f, values.Get(Temp.Cold).membershipDegree);
        Assert.Equal(0.5f, values.Get(Temp.Warm).membershipDegree);
    }

    [Fact]
    public void FluentBuilderBuildsRuleThatPrintsItself()
    {
        FuzzyRule<Fan> rule = Temp.Warm.Expr().And(Temp.Hot.Expr().Not()).Then(Fan.Slow);
        Assert.Equal(Fan.Slow, rule.OutputLinguisticVariable);
        Assert.Equal("IF (Warm AND NOT(Hot)) THEN Slow", rule.ToString());
        Assert.Equal("IF (Cold OR Hot) THEN Fast", Temp.Cold.Expr().Or(Temp.Hot.Expr()).Then(Fan.Fast).ToString());
    }

    [Fact]
    public void RuleEvaluatorGivesOneOutputPerRuleAndReusesItsBuffer()
    {
        var rules = new List<FuzzyRule<Fan>>
        {
            Temp.Warm.Expr().And(Temp.Hot.Expr().Not()).Then(Fan.Slow),
            Temp.Cold.Expr().Or(Temp.Hot.Expr()).Then(Fan.Fast),
            Temp.Cold.Expr().Then(Fan.Slow),
        };
        var evaluator = new RuleEvaluator<Fan>();
        // With Cold 0.25, Warm 0.75 and Hot 0.5, the expected degrees match minimum for AND (0.75
        // against 1 - 0.5) and maximum for OR (0.25 against 0.5), with Cold passed straight
        // through.
        FuzzyValue<Fan>[] outputs = evaluator.EvaluateRules(rules, Inputs(0.25f, 0.75f, 0.5f));
        Assert.Equal(new[] { new FuzzyValue<Fan>(Fan.Slow, 0.5f), new FuzzyValue<Fan>(Fan.Fast, 0.5f), new FuzzyValue<Fan>(Fan.Slow, 0.25f) }, outputs);

        // A one-rule call hands back the same three-slot array. Slot 0 gets the new degree 1, and
        // the slots past the rule count are reset to 0 rather than left at 0.5 and 0.25.
        FuzzyValue<Fan>[] again = evaluator.EvaluateRules(rules.GetRange(0, 1), Inputs(0, 1, 0));
        Assert.Same(outputs, again);
        Assert.Equal(1f, again[0].membershipDegree);
        Assert.Equal(0f, again[1].membershipDegree);
        Assert.Equal(0f, again[2].membershipDegree);
    }

    [Fact]
    public void FuzzyValuesCompareByCategoryAndDegree()
    {
        var value = new FuzzyValue<Temp>(Temp.Warm, 0.7f);
        Assert.True(value.Equals((object)new FuzzyValue<Temp>(Temp.Warm, 0.7f)));
        Assert.Equal(value.GetHashCode(), new FuzzyValue<Temp>(Temp.Warm, 0.7f).GetHashCode());
        Assert.NotEqual(value, new FuzzyValue<Temp>(Temp.Hot, 0.7f));
        Assert.NotEqual(value, new FuzzyValue<Temp>(Temp.Warm, 0.6f));
        Assert.False(value.Equals((object)new FuzzyValue<Fan>(Fan.Slow, 0.7f)));
        Assert.Equal("Warm@0.7", value.ToString());
    }

    [Fact]
    public void OperatorsClampOutOfRangeDegreesAndTreatMissingCategoriesAsZero()
    {
        var empty = new FuzzyValueSet();
        // Degrees outside 0..1 never give a result outside that range: 3 AND 2 gives 1, -1 OR -2
        // gives 0, NOT -1 gives 1, and THEN 5 gives 1. An absent category counts as 0.
        Assert.Equal(1f, new Constant(3).And(new Constant(2)).Evaluate(empty));
        Assert.Equal(0f, new Constant(-1).Or(new Constant(-2)).Evaluate(empty));
        Assert.Equal(1f, new Constant(-1).Not().Evaluate(empty));
        Assert.Equal(1f, new Constant(5).Then(Fan.Fast).Evaluate(empty).membershipDegree);
        Assert.Equal(1f, Temp.Hot.Expr().Not().Evaluate(empty));

        var outOfRange = new FuzzyValueSet();
        outOfRange.Set(new FuzzyValue<Temp>(Temp.Hot, 1.5f));
        Assert.Equal(0f, Temp.Hot.Expr().Not().Evaluate(outOfRange));
    }

    [Fact]
    public void NonEnumCategoryTypesAreRefused()
    {
        Assert.Equal(Temp.Hot, new FuzzyRule<Temp>(Temp.Hot, Temp.Hot.Expr()).OutputLinguisticVariable);
        Assert.Throws<ArgumentException>(() => new FuzzyRule<int>(3, Temp.Hot.Expr()));
        Assert.Throws<ArgumentException>(() => new FuzzyValueSet().Set(new FuzzyValue<int>()));
    }

    [Fact]
    public void TypedAndPlainEnumKeysOfOneValueAreEqualBothWays()
    {
        Assert.True(EnumKey.From(Temp.Hot).Equals((object)EnumKey<Temp>.From(Temp.Hot)));
        Assert.True(EnumKey<Temp>.From(Temp.Hot).Equals((object)EnumKey.From(Temp.Hot)));
        Assert.False(EnumKey.From(Temp.Hot).Equals((object)EnumKey<Temp>.From(Temp.Warm)));
        // Fan.Fast and Temp.Hot share the underlying value 2 yet compare unequal, so the enum type
        // is part of the key.
        Assert.False(EnumKey.From(Fan.Fast).Equals((object)EnumKey<Temp>.From(Temp.Hot)));
    }
}
