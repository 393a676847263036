/*
 * Declares two marker attributes: ClauseIndex tags classes with a clause Number, and ClauseMethod
 * tags methods with a Name.
 */
using System;

namespace FENBEVO.IDBCommon
{
    /// <summary>
    /// 条文法规标签
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ClauseIndexAttribute : Attribute
    {
        public string Number { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ClauseMethodAttribute : Attribute
    {
        public string Name { get; set; }
    }
}
