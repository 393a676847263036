/*
 * Identifies a component reference in JSON, writing Id and ViewableId under component-prefixed
 * names and leaving out Name and CombinedElements when they are null.
 */
using Newtonsoft.Json;
using System;

namespace FENBEVO.IDBCommon
{
    public class ComponentKey : IEquatable<ComponentKey>
    {
        [JsonProperty("componentId")]
        public string Id { get; set; }

        [JsonProperty("componentViewableId")]
        public string ViewableId { get; set; }

        [JsonProperty("componentName", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("combinedElements", NullValueHandling = NullValueHandling.Ignore)]
        public string CombinedElements { get; set; }

        /// <summary>
        /// Equality and hash use ViewableId only, so two keys with the same viewable id but
        /// different component ids are treated as one item in hashed collections that use the
        /// default comparer.
        /// </summary>
        public bool Equals(ComponentKey componentKey)
        {
            return ViewableId == componentKey.ViewableId;
        }

        public override int GetHashCode()
        {
            return ViewableId.GetHashCode();
        }
    }
}
