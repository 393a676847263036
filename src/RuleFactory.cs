/*
 * Keeps a static map from clause index to InspectRule. Initialize must run first; it empties the
 * map and refills it from rule JSON. After that, a lookup goes either by an explicit index or by
 * the ClauseIndex attribute on the calling class.
 */
using Newtonsoft.Json;
using FENBEVO.DesignRule;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace FENBEVO.IDBCommon
{
    public class RuleFactory
    {
        private static Dictionary<string, InspectRule> InspectRules = new Dictionary<string, InspectRule>();

        /// <summary>
        /// 初始化规则工厂，生成规则树
        /// </summary>
        public static void Initialize(string ruleJson)
        {
            // Clearing first means a second call replaces the rules instead of merging them.
            InspectRules.Clear();
            var inputJsonParser = new InputJsonParser(ruleJson);
            foreach (var index in inputJsonParser.AllSCIndexes)
            {
                var clauseItem = inputJsonParser.GetClauseItem(index);
                // An index gets no entry when its clause is missing, when it has no sub-items, or
                // when none of its sub-items holds a rule item. A lookup for that index then
                // returns null.
                if (clauseItem == null)
                {
                    continue;
                }
                var subItems = clauseItem.SubItems;
                if (subItems == null)
                {
                    continue;
                }
                if (!subItems.Any(x => x.RuleItems.Any()))
                {
                    continue;
                }
                var inspectRule = new InspectRule(subItems);
                // Dictionary.Add throws if the same index comes up twice.
                InspectRules.Add(index, inspectRule);
            }
        }

        /// <summary>
        /// 根据条文编号返回对应的规则
        /// </summary>
        /// <param name="index">条文编号</param>
        /// <returns></returns>
        public static InspectRule GetRule(string index)
        {
            InspectRule rule;
            // TryGetValue leaves rule null for an unknown index, so callers must handle null.
            InspectRules.TryGetValue(index, out rule);
            return rule;
        }

        /// <summary>
        /// 根据调用这个方法的类上面标记的ClauseIndex定位规则
        /// </summary>
        /// <returns></returns>
        public static InspectRule GetRule()
        {
            // Passing false skips file and line information, which this lookup does not use.
            StackTrace st = new StackTrace(false);
            //frame 0 is this method, so use index 1 to get the calling member
            var clsInfo = st.GetFrame(1).GetMethod().DeclaringType;

            // Only the declaring type of the direct caller is checked. A method in a class without
            // the attribute gets null.
            ClauseIndexAttribute attri = clsInfo.GetCustomAttribute<ClauseIndexAttribute>();
            if (attri == null)
            {
                return null;
            }
            return GetRule(attri.Number);
        }
    }
}
