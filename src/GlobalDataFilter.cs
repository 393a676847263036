/*
 * Holds shared static state: SetDataFilter stores the filter and rebuilds Context from that filter
 * and the optional provider.
 */
using FENBEVO.IDBModel;

namespace FENBEVO.IDBCommon
{
    public class GlobalDataFilter
    {
        public static DataModelProviderWithContext Context { get; private set; }
        protected static IDataFilter _data;

        public static void SetDataFilter(IDataFilter data, DataModelProvider provider = null)
        {
            _data = data;
            Context = new DataModelProviderWithContext(provider, data);
        }
    }
}
