/*
 * Checks that ProblemResource and StantardNameMapCompulsoryType hold name maps that are exact
 * inverses of each other, and that a CompulsoryType value gives its Chinese description.
 */
using FENBEVO.IDBCommon;
using System;
using Xunit;

namespace FENBEVO.IDBCommon.Tests
{
    public class LookupTests
    {
        [Fact]
        public void NameMapsRoundTripAndCompulsoryTypesHaveChineseDescriptions()
        {
            foreach (ProblemType problem in Enum.GetValues(typeof(ProblemType)))
            {
                Assert.Equal(problem, ProblemResource.ProblemTypeResource[ProblemResource.ProblemContent[problem]]);
            }

            // Equal counts plus the key check below rule out a standard name missing from either
            // map.
            Assert.Equal(StantardNameMapCompulsoryType.StandardNameResource.Count, StantardNameMapCompulsoryType.StantardNameMapCompulsory.Count);
            foreach (var standard in StantardNameMapCompulsoryType.StandardNameResource)
            {
                Assert.Equal(standard.Key, StantardNameMapCompulsoryType.StantardNameMapCompulsory[standard.Value]);
            }

            Assert.Equal("住宅设计强条", CompulsoryType.ResidentialDesign.ToDescription());
        }
    }
}
