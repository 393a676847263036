/*
 * Runs one sample check end to end: loads the rule JSON named by the first argument into
 * RuleFactory, runs WallThicknessCheck, and writes its IssueModel twice, as issues.json through
 * IssueResultOutput and as reviews.json through BimReviewResultOutput, in the folder named by the
 * second argument. Initialize has to run before Check, because Check reads its threshold through
 * RuleFactory.GetRule.
 */
using FENBEVO.DesignRule;
using FENBEVO.IDBCommon;
using FENBEVO.IDBModel.DataDefinition;
using System;
using System.Collections.Generic;
using System.IO;

namespace Example
{
    /// <summary>
    /// Usage: dotnet run --project example -- example/rules.json OUTPUT_FOLDER
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Both arguments are required; args[0] must be the rule file and args[1] the output
            // folder, which CreateDirectory leaves alone if it exists.
            RuleFactory.Initialize(File.ReadAllText(args[0]));
            Directory.CreateDirectory(args[1]);

            IssueResult result = new IssueResult();
            result.IssueList.Add(new WallThicknessCheck().Check());

            IssueResultOutput issueOutput = new IssueResultOutput();
            issueOutput.WriteResult(result);
            issueOutput.OutputResult(Path.Combine(args[1], "issues.json"));

            BimReviewResultOutput reviewOutput = new BimReviewResultOutput();
            reviewOutput.WriteResult(result);
            reviewOutput.OutputResult(Path.Combine(args[1], "reviews.json"));
        }
    }

    /// <summary>
    /// The parameterless GetRule in Check finds clause 6.2.2 through this attribute, as
    /// RuleFactoryTests shows with its own attributed class.
    /// </summary>
    [ClauseIndex(Number = "6.2.2")]
    public class WallThicknessCheck
    {
        public IssueModel Check()
        {
            InspectRule rule = RuleFactory.GetRule();
            // The rule file must give clause 6.2.2 a first sub-item whose first rule item holds a
            // numeric minThickness; GetRule returns null for a clause without rule items.
            int minThickness = (int)rule.SubItems[0].RuleItems[0]["minThickness"];

            Description description = new Description("墙体", true);
            description.Append("厚度150", Separator.Colon);
            // Append puts its separator before the new text, so with minThickness 200 the text
            // reads "墙体：厚度150，小于200".
            description.Append("小于" + minThickness, Separator.Comma);

            IssueDic issueDic = new IssueDic();
            issueDic.AddComponent(new IssueCaseInfo("error", description), new Component
            {
                Id = "W-1",
                Guid = "3f2c9a1e",
                ViewableId = "view-1",
                Name = "基本墙",
                StoreyNo = 1,
                StoreyName = "1F",
                UserLabel = "墙"
            });

            // This detail has no IssueCase, so the IssueModel reports it as a warning with status
            // Ignore.
            List<DetailComponent> details = new List<DetailComponent>
            {
                new DetailComponent { Object = new Wall("W-2"), Status = DetailStatus.Ignore, StoreyNo = 1, Description = "未找到墙厚" }
            };

            // StandardEntry is written as standardCode in reviews.json.
            return new IssueModel(issueDic, details) { StandardEntry = "6.2.2" };
        }
    }

    public class Wall : IModelObject
    {
        private readonly string _id;

        public Wall(string id)
        {
            _id = id;
        }

        public string GetComponentId()
        {
            return _id;
        }
    }
}
