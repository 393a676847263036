using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace FENBEVO.IDBCommon
{
    /// <summary>
    /// Review fields shared by manual reviews and automatic issues. IssueModel keeps one of these
    /// with its own default values.
    /// </summary>
    public class BimReviewPart
    {
        /// <summary>
        /// 问题类型
        /// </summary>
        public ProblemType Problem { get; set; }

        /// <summary>
        /// 条文类型
        /// </summary>
        public CompulsoryType Compulsory { get; set; }

        /// <summary>
        /// 截图标注集合
        /// </summary>
        public List<PictureAnnotation> PictureAnnotations { get; set; }

        /// <summary>
        /// Review category; IssueModel sets it to ReviewCategory.Default.
        /// </summary>
        public ReviewCategory ReviewCategory { get; set; }
    }

    /// <summary>
    /// Bim审查类型
    /// </summary>
    public class BimReview : BimReviewPart
    {
        /// <summary>
        /// 审查ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonIgnore]
        public string UserId { get; set; }

        /// <summary>
        /// 子元素di
        /// </summary>
        [JsonIgnore]
        public string SubdataId { get; set; }

        /// <summary>
        /// 意见
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// 未列入审查要点标准号
        /// </summary>
        public string StandardCode { get; set; }

        /// <summary>
        /// 构建标注集合
        /// </summary>
        public List<ComponentAnnotation> ComponentAnnotations { get; set; }

        /// <summary>
        /// 审查来源：2-点评审查 ，1-图纸审查
        /// </summary>
        public ReviewType ReviewType { get; set; }

        /// <summary>
        /// 审查状态（暂定上传，审查，提交）
        /// </summary>
        public ReviewState ReviewState { get; set; }
    }

    /// <summary>
    /// Screenshot annotation. Data holds the image as base64 text.
    /// </summary>
    public class PictureAnnotation
    {
        public string Id { get; set; }

        /// <summary>
        /// 图元类型
        /// </summary>
        public PictureType Type { get; set; }

        /// <summary>
        /// 截图base64字符
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 截图意见
        /// </summary>
        public string Comment { get; set; }
    }

    /// <summary>
    /// Component reference in a manual review. Storey is free text here, unlike the numeric
    /// StoreyNo used on automatic issues.
    /// </summary>
    public class ComponentAnnotation
    {
        /// <summary>
        /// 构建Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 构件类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 构件所在楼层
        /// </summary>
        public string Storey { get; set; }
    }
}
