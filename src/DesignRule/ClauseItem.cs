using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace FENBEVO.DesignRule
{
    /// <summary>
    /// One clause of the rule file.
    /// </summary>
    public class ClauseItem
    {
        [JsonProperty("index")]
        public string Index { get; set; }

        /// <summary>
        /// Null where the clause has no sub-items.
        /// </summary>
        [JsonProperty("subItems")]
        public List<SubItem> SubItems { get; set; }
    }

    public class SubItem
    {
        /// <summary>
        /// Each rule item as the file gives it.
        /// </summary>
        [JsonProperty("ruleItems")]
        public List<JObject> RuleItems { get; set; } = new List<JObject>();
    }
}
