using FENBEVO.IDBCommon;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using Xunit;

namespace FENBEVO.IDBCommon.Tests
{
    public class OutputTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static IssueResult NewResult(string description)
        {
            IssueDic issueDic = new IssueDic();
            issueDic.AddComponent(new IssueCaseInfo("error", description), new Component { Id = "W1", Guid = "g1", UserLabel = "墙", StoreyName = "1F" });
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
            Assert.Equal("PROCESSING", (string)json["status"]);
            Assert.Equal("墙厚不足", (string)json["issueList"][0]["issueCases"][0]["description"]);
            JArray errors = JArray.Parse(File.ReadAllText(Path.Combine(folder, "issues_exceptions.dump")));
            Assert.Equal("读取失败", (string)errors[0]["message"]);

            output.WriteResult(NewResult("门宽不足"));
            output.OutputResult(Path.Combine(folder, "clean.json"));
            Assert.True(File.Exists(Path.Combine(folder, "clean.json")));
            Assert.False(File.Exists(Path.Combine(folder, "clean_exceptions.dump")));
        }
    }
}
