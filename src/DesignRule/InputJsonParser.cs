using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace FENBEVO.DesignRule
{
    /// <summary>
    /// Parses rule JSON text: an array of clause items.
    /// </summary>
    public class InputJsonParser
    {
        private readonly List<ClauseItem> _clauseItems;

        public InputJsonParser(string ruleJson)
        {
            _clauseItems = JsonConvert.DeserializeObject<List<ClauseItem>>(ruleJson);
        }

        /// <summary>
        /// The clause indexes in file order; an index given twice is listed twice.
        /// </summary>
        public List<string> AllSCIndexes => _clauseItems.Select(x => x.Index).ToList();

        /// <summary>
        /// The first clause item with this index, else null.
        /// </summary>
        public ClauseItem GetClauseItem(string index)
        {
            return _clauseItems.FirstOrDefault(x => x.Index == index);
        }
    }
}
