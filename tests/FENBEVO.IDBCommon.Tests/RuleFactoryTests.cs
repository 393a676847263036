/*
 * Tests RuleFactory's static lookup: rules from Initialize are found by clause index or through
 * the ClauseIndex attribute of the calling class, clauses without rule items give null, a later
 * Initialize replaces earlier rules, and a repeated index makes Initialize throw
 * ArgumentException.
 */
using FENBEVO.DesignRule;
using FENBEVO.IDBCommon;
using System;
using Xunit;

namespace FENBEVO.IDBCommon.Tests
{
    /// <summary>
    /// RuleFactory is static, so all its uses stay in this one class.
    /// </summary>
    public class RuleFactoryTests
    {
        private const string Rules = @"[
            {""index"": ""5.5.17"", ""subItems"": [{""ruleItems"": [{""name"": ""疏散距离"", ""max"": 40}]}]},
            {""index"": ""3.1.1"", ""subItems"": [{""ruleItems"": []}]},
            {""index"": ""3.1.2""}
        ]";

        [ClauseIndex(Number = "5.5.17")]
        private class EvacuationCheck
        {
            /// <summary>
            /// Without an argument, GetRule takes the clause from this class's ClauseIndex
            /// attribute.
            /// </summary>
            public InspectRule Rule() => RuleFactory.GetRule();
        }

        [Fact]
        public void GetRuleFindsClauseRulesAfterInitialize()
        {
            RuleFactory.Initialize(Rules);

            InspectRule rule = RuleFactory.GetRule("5.5.17");
            Assert.Equal("疏散距离", (string)rule.SubItems[0].RuleItems[0]["name"]);
            Assert.Equal(40, (int)rule.SubItems[0].RuleItems[0]["max"]);
            // Both lookups return the same InspectRule instance.
            Assert.Same(rule, new EvacuationCheck().Rule());
            // Clause 3.1.1 has an empty rule item list and 3.1.2 has no subItems; both give null.
            Assert.Null(RuleFactory.GetRule("3.1.1"));
            Assert.Null(RuleFactory.GetRule("3.1.2"));
            // The test method's class has no ClauseIndex, so the parameterless lookup finds
            // nothing.
            Assert.Null(RuleFactory.GetRule());

            RuleFactory.Initialize(@"[{""index"": ""6.2.2"", ""subItems"": [{""ruleItems"": [{""name"": ""墙厚""}]}]}]");
            // The second Initialize drops clause 5.5.17 from the first.
            Assert.Null(RuleFactory.GetRule("5.5.17"));
            Assert.NotNull(RuleFactory.GetRule("6.2.2"));

            Assert.Throws<ArgumentException>(() => RuleFactory.Initialize(@"[
                {""index"": ""1.0.1"", ""subItems"": [{""ruleItems"": [{}]}]},
                {""index"": ""1.0.1"", ""subItems"": [{""ruleItems"": [{}]}]}]"));
        }
    }
}
