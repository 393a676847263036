namespace FENBEVO.IDBModel
{
    /// <summary>
    /// Writes a check result: WriteResult takes the result object, OutputResult writes it to a file.
    /// </summary>
    public interface IOutput
    {
        object Result { get; }

        void WriteResult(object obj);

        void OutputResult(string outputPath);
    }
}
