namespace FENBEVO.IDBCommon
{
    /// <summary>
    /// An error collected in ResultModel.Errors and written to the exceptions dump.
    /// </summary>
    public class ExceptionMsg
    {
        public string Message { get; set; }
    }
}
