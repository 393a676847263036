/*
 * Tests both writers over an IssueResult built from IssueDic cases: each writes its result file at
 * the given path and, when the result holds errors, a dump named after that file with
 * "_exceptions.dump" appended to its stem. The checks read the files back with Json.NET.
 */
using FENBEVO.IDBCommon;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using Xunit;

namespace FENBEVO.IDBCommon.Tests
{
    public class OutputTests
    {
        /// <summary>
        /// A fresh folder per test keeps files from other runs out of the existence checks.
        /// </summary>
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// One issue with a case per description, each holding one wall on storey 1F.
        /// </summary>
        private static IssueResult NewResult(params string[] descriptions)
        {
            IssueDic issueDic = new IssueDic();
            foreach (string description in descriptions)
            {
                // The same wall goes under every description, so a result built from two
                // descriptions lists it twice.
                issueDic.AddComponent(new IssueCaseInfo("error", description), new Component { Id = "W1", Guid = "g1", UserLabel = "墙", StoreyName = "1F" });
            }
            IssueResult result = new IssueResult();
            result.IssueList.Add(new IssueModel(issueDic) { StandardEntry = "6.2.2" });
            return result;
        }

        [Fact]
        public void IssueResultOutputWritesResultAndCamelCasedDump()
        {
            string folder = NewFolder();
            IssueResult result = NewResult("墙厚不足");
            result.Errors.Add(new ExceptionMsg { Message = "读取失败" });
            IssueResultOutput output = new IssueResultOutput();
            output.WriteResult(result);
            output.OutputResult(Path.Combine(folder, "issues.json"));

            JObject json = JObject.Parse(File.ReadAllText(Path.Combine(folder, "issues.json")));
            // The issue file uses camelCase keys, writes status "PROCESSING", and writes the
            // IssueModel's Id as issueId.
            Assert.Equal("PROCESSING", (string)json["status"]);
            Assert.Equal(result.IssueList[0].Id, (string)json["issueList"][0]["issueId"]);
            Assert.Equal("墙厚不足", (string)json["issueList"][0]["issueCases"][0]["description"]);
            // The dump for issues.json is issues_exceptions.dump, with camelCase keys.
            JArray errors = JArray.Parse(File.ReadAllText(Path.Combine(folder, "issues_exceptions.dump")));
            Assert.Equal("读取失败", (string)errors[0]["message"]);

            // One output object is reused; this result has no errors, so no clean_exceptions.dump
            // is written.
            output.WriteResult(NewResult("门宽不足"));
            output.OutputResult(Path.Combine(folder, "clean.json"));
            Assert.True(File.Exists(Path.Combine(folder, "clean.json")));
            Assert.False(File.Exists(Path.Combine(folder, "clean_exceptions.dump")));
        }

        [Fact]
        public void BimReviewResultOutputWritesEscapedReviewAndDump()
        {
            string folder = NewFolder();
            IssueResult result = NewResult("墙厚\"200\"不足", "门宽不足");
            // The second case now holds the wall and a component with only a Guid.
            result.IssueList[0].IssueCases[1].Components.Add(new Component { Guid = "g2" });
            result.Errors.Add(new ExceptionMsg { Message = "读取失败" });
            BimReviewResultOutput output = new BimReviewResultOutput();
            output.WriteResult(result);
            output.OutputResult(Path.Combine(folder, "reviews.json"));

            JObject review = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(folder, "reviews.json")))[0];
            // The review comment joins the case descriptions with "，", and the quotes survive the
            // round trip.
            Assert.Equal("墙厚\"200\"不足，门宽不足", (string)review["comment"]);
            Assert.Equal("6.2.2", (string)review["standardCode"]);
            Assert.Equal("1", (string)review["problem"]);
            JToken wall = review["componentAnnotations"][0];
            Assert.Equal(new[] { "g1", "墙", "1F" }, new[] { (string)wall["id"], (string)wall["type"], (string)wall["storey"] });
            // One annotation per component across all cases: g1 from each case, then g2.
            Assert.Equal(3, ((JArray)review["componentAnnotations"]).Count);
            // A component without a UserLabel gives a null type.
            Assert.Equal(JTokenType.Null, review["componentAnnotations"][2]["type"].Type);
            Assert.Empty(review["pictureAnnotations"]);
            JArray errors = JArray.Parse(File.ReadAllText(Path.Combine(folder, "reviews_exceptions.dump")));
            // Unlike the issue dump, this dump keeps the PascalCase key "Message".
            Assert.Equal("读取失败", (string)errors[0]["Message"]);
        }
    }
}
