/*
 * Wraps an IssueCaseInfo into the JSON shape of one issue case. IssueCase exposes the info's
 * description, level, legend and view type as read-only properties and adds a component list.
 * IssueCaseInfo is used as a dictionary key, so its equality and hash rest on Description alone.
 * Two infos that differ only in level, legend or view type are therefore treated as the same case.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace FENBEVO.IDBCommon
{
    public class IssueCase
    {
        [JsonIgnore]
        private readonly IssueCaseInfo _issueCaseInfo;

        /// <summary>
        /// The info is created once here and never replaced, so the four projected properties stay
        /// fixed. Components starts empty and can be swapped out through its setter.
        /// </summary>
        public IssueCase(string issueLevel, string description, LegendId legendId = LegendId.Default, ViewType viewType = ViewType.Default)
        {
            _issueCaseInfo = new IssueCaseInfo(issueLevel, description, legendId, viewType);
            Components = new List<Component>();
        }

        [JsonProperty("description")]
        public string Description => _issueCaseInfo.Description;

        [JsonProperty("issueLevel")]
        public string IssueLevel => _issueCaseInfo.IssueLevel;

        [JsonProperty("legendId")]
        public LegendId LegendId => _issueCaseInfo.LegendId;

        [JsonProperty("viewType")]
        public ViewType ViewType => _issueCaseInfo.ViewType;

        [JsonProperty("components")]
        public List<Component> Components { get; set; }
    }

    public class IssueCaseInfo : IEquatable<IssueCaseInfo>
    {
        public IssueCaseInfo(string issueLevel, string description, LegendId legendId = LegendId.Default, ViewType viewType = ViewType.Default)
        {
            IssueLevel = issueLevel;
            Description = description;
            LegendId = legendId;
            ViewType = viewType;
        }

        /// <summary>
        /// Takes the builder's text at the time of the call, so later appends to that Description
        /// do not change this info.
        /// </summary>
        public IssueCaseInfo(string issueLevel, Description description, LegendId legendId = LegendId.Default, ViewType viewType = ViewType.Default)
        {
            IssueLevel = issueLevel;
            Description = description.ToString();
            LegendId = legendId;
            ViewType = viewType;
        }

        public string Description { get; }

        public string IssueLevel { get; }

        public LegendId LegendId { get; set; }

        public ViewType ViewType { get; set; }

        /// <summary>
        /// A null argument gives false through object's reference comparison. A non-IssueCaseInfo
        /// object becomes null through the as cast and likewise compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return base.Equals(obj);
            }

            return Equals(obj as IssueCaseInfo);
        }

        public bool Equals(IssueCaseInfo other)
        {
            if (other == null)
            {
                return base.Equals(other);
            }

            return Description == other.Description;
        }

        /// <summary>
        /// The hash agrees with Equals by using Description only. A null Description throws here,
        /// so a key needs a description before it goes into a dictionary.
        /// </summary>
        public override int GetHashCode()
        {
            return Description.GetHashCode();
        }
    }
}
