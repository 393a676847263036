namespace FENBEVO.IDBModel
{
    /// <summary>
    /// The caller's filter over the model data, handed in through GlobalDataFilter.SetDataFilter.
    /// </summary>
    public interface IDataFilter
    {
    }

    /// <summary>
    /// The caller's model data.
    /// </summary>
    public class DataModelProvider
    {
    }

    /// <summary>
    /// Keeps a model data provider together with the filter to apply to it.
    /// </summary>
    public class DataModelProviderWithContext
    {
        public DataModelProviderWithContext(DataModelProvider provider, IDataFilter dataFilter)
        {
            Provider = provider;
            DataFilter = dataFilter;
        }

        public DataModelProvider Provider { get; }

        public IDataFilter DataFilter { get; }
    }
}
