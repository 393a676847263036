namespace FENBEVO.IDBModel.DataDefinition
{
    /// <summary>
    /// The caller's model element.
    /// </summary>
    public interface IModelObject
    {
        string GetComponentId();
    }

    /// <summary>
    /// 构件状态：Ignore/Cancel/Recovery
    /// </summary>
    public enum DetailStatus
    {
        Ignore,
        Cancel,
        Recovery
    }

    /// <summary>
    /// A checked model element. One without an IssueCase becomes a warning of its issue.
    /// </summary>
    public class DetailComponent
    {
        public IModelObject Object { get; set; }

        public string IssueCase { get; set; }

        public DetailStatus Status { get; set; }

        public int? StoreyNo { get; set; }

        public string Description { get; set; }
    }
}
