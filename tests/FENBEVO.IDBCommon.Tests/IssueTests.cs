/*
 * Tests how IssueModel groups IssueDic cases and turns details without a case into warnings, how
 * Description joins its parts, how an IssueAnnotation serializes inside a Component, how
 * ComponentKey compares in a set, and how GlobalDataFilter keeps its context.
 */
using FENBEVO.IDBCommon;
using FENBEVO.IDBModel;
using FENBEVO.IDBModel.DataDefinition;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace FENBEVO.IDBCommon.Tests
{
    public class IssueTests
    {
        /// <summary>
        /// Minimal model element whose id is set per detail.
        /// </summary>
        private class Element : IModelObject
        {
            public string Id;

            public string GetComponentId() => Id;
        }

        private class Filter : IDataFilter
        {
        }

        [Fact]
        public void IssueModelGroupsCasesByDescriptionAndWarnsOnDetailsWithoutCase()
        {
            // Three calls give two cases: the first two share the description "墙厚不足", once given
            // as a string and once as a Description, so they merge into one case holding W1 then
            // W2, and its level stays "error" from the first call although the second passes
            // "warning".
            IssueDic issueDic = new IssueDic();
            issueDic.AddComponent(new IssueCaseInfo("error", "墙厚不足"), new Component { Id = "W1" });
            issueDic.AddComponent(new IssueCaseInfo("warning", new Description("墙厚不足")), new Component { Id = "W2" });
            issueDic.AddComponent(new IssueCaseInfo("error", "门宽不足"), new Component { Id = "D1" });

            // W1 names a case, so only S1 becomes a warning, and it carries the detail's own
            // Status and StoreyNo.
            IssueModel issue = new IssueModel(issueDic, new List<DetailComponent>
            {
                new DetailComponent { Object = new Element { Id = "W1" }, IssueCase = "墙厚不足" },
                new DetailComponent { Object = new Element { Id = "S1" }, Status = DetailStatus.Cancel, StoreyNo = 2, Description = "无数据" }
            });

            Assert.Equal(2, issue.IssueCases.Count);
            IssueCase wall = issue.IssueCases.Single(c => c.Description == "墙厚不足");
            Assert.Equal("error", wall.IssueLevel);
            Assert.Equal(new[] { "W1", "W2" }, wall.Components.Select(c => c.Id));
            IssueDetail warning = Assert.Single(issue.Warnings);
            Assert.Equal("S1", warning.ComponentId);
            Assert.Equal(DetailStatus.Cancel, warning.Status);
            Assert.Equal(2, warning.StoreyNo);
            // Without a details list, Warnings is null, not an empty list.
            Assert.Null(new IssueModel(issueDic).Warnings);
        }

        [Fact]
        public void DescriptionJoinsWithSeparatorsAndRejectsUnchangedPrefix()
        {
            Description description = new Description();
            Assert.False(description.IsValid());
            description.Append("a", Separator.Comma);
            // A null part is skipped and adds no separator.
            description.Append((string)null, Separator.Comma);
            description.AppendStartLine("b", Separator.Semicolon);
            description.AppendEndLine("c", Separator.Comma);
            // Each separator comes before the text it joins: "a", then "；\nb" from
            // AppendStartLine, then "，c\n" from AppendEndLine.
            Assert.Equal("a；\nb，c\n", description.ToString());

            Description prefixed = new Description("墙体", true);
            // A description holding only its prefix is not valid until more text is appended.
            Assert.False(prefixed.IsValid());
            prefixed.Append(new Description("厚度不足"), Separator.Colon);
            Assert.True(prefixed.IsValid());
            Assert.Equal("墙体：厚度不足", prefixed.ToString());
        }

        [Fact]
        public void AnnotationLeavesOutUnusedCloudsAndArcs()
        {
            IssueAnnotation annotation = new IssueAnnotation();
            // An empty list adds no circle, so the annotation stays invalid.
            annotation.AddIssueCircle(new List<IssueCircle>());
            Assert.False(annotation.IsVaild());
            annotation.AddIssueCircle(new IssueCircle { Radius = 5, CenterPoint = new Point { X = 1 } });
            Assert.True(annotation.IsVaild());

            // Unused clouds and arcs are left out of the JSON, unused polylines are written as
            // null, and a bare Component serializes its result as "Fail".
            JObject json = JObject.Parse(JsonConvert.SerializeObject(new Component { Annotation = annotation }));
            JObject shapes = (JObject)json["annotation"];
            Assert.Null(shapes.Property("clouds"));
            Assert.Null(shapes.Property("arcs"));
            Assert.Equal(JTokenType.Null, shapes["polylines"].Type);
            Assert.Equal(5, (double)shapes["circles"][0]["radius"]);
            Assert.Equal("Fail", (string)json["result"]);
        }

        [Fact]
        public void ComponentKeysCountByViewableId()
        {
            // The three keys hold only two ViewableIds, and the set keeps two, so keys with the
            // same ViewableId count as one whatever their Id.
            HashSet<ComponentKey> keys = new HashSet<ComponentKey>
            {
                new ComponentKey { Id = "1", ViewableId = "v1" },
                new ComponentKey { Id = "2", ViewableId = "v1" },
                new ComponentKey { Id = "1", ViewableId = "v2" }
            };

            Assert.Equal(2, keys.Count);
        }

        [Fact]
        public void SetDataFilterKeepsProviderAndFilterInContext()
        {
            Filter filter = new Filter();
            DataModelProvider provider = new DataModelProvider();

            // The provider and filter are held in the static Context, so the values set here are
            // seen by every later reader.
            GlobalDataFilter.SetDataFilter(filter, provider);

            Assert.Same(provider, GlobalDataFilter.Context.Provider);
            Assert.Same(filter, GlobalDataFilter.Context.DataFilter);
        }
    }
}
