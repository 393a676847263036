/*
 * Defines the response envelopes. ResultModel carries a status that is written to JSON, along with
 * a document id, a version and an error list that are kept out of it. IssueResult and
 * BimReviewResult each add their item list.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace FENBEVO.IDBCommon
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class ResultModel
    {
        public ResultModel()
        {
            Errors = new List<ExceptionMsg>();
        }

        [JsonIgnore]
        public string DocumentId { get; set; }

        [JsonIgnore]
        public string Version { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty("status")]
        public STATUS Status { get; set; }

        [JsonIgnore]
        public List<ExceptionMsg> Errors { get; set; }
    }

    public class IssueResult : ResultModel
    {
        /// <summary>
        /// Each issue result gets a new N-format GUID document id, version "V1" and PROCESSING
        /// status. BimReviewResult sets none of these, leaving the id and version null and Status
        /// at its default value.
        /// </summary>
        public IssueResult() : base()
        {
            IssueList = new List<IssueModel>();
            DocumentId = Guid.NewGuid().ToString("N");
            Version = "V1";
            Status = STATUS.PROCESSING;
        }

        [JsonProperty("issueList")]
        public List<IssueModel> IssueList { get; set; }
    }

    public class BimReviewResult : ResultModel
    {
        public BimReviewResult()
        {
            ItemList = new List<BimReview>();
        }

        /// <summary>
        /// ItemList has no JsonProperty attribute, so under default settings it is written under
        /// its own property name.
        /// </summary>
        public List<BimReview> ItemList { get; set; }
    }
}
