/*
 * Maps standard names to compulsory-clause categories in both directions through two static
 * dictionaries, each listing the same six pairs. Changing one entry needs the matching change in
 * the other to keep the two lookups symmetric.
 */
using System.Collections.Generic;

namespace FENBEVO.IDBCommon
{
    /// <summary>
    /// 强制条文中文名称和标准中文名称映射
    /// </summary>
    public class StantardNameMapCompulsoryType
    {
        /// <summary>
        /// Keys match by exact ordinal string comparison. A name with extra spaces or different
        /// wording has no entry, and the indexer then throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, CompulsoryType> StantardNameMapCompulsory = new Dictionary<string, CompulsoryType>()
        {
            { "混凝土结构设计规范", CompulsoryType.StructuralDesignMixStandard},
            { "高层建筑混凝土结构技术规程", CompulsoryType.StructuralDesignHighStandard},
            { "建筑抗震设计规范", CompulsoryType.StructuralDesignSeismicStandard},
            { "建筑设计防火规范", CompulsoryType.BuildingFireProtection},
            { "住宅设计规范", CompulsoryType.ResidentialDesign},
            { "无障碍设计规范", CompulsoryType.AccessibilityDesign},

        };
        public static Dictionary<CompulsoryType, string> StandardNameResource = new Dictionary<CompulsoryType, string>()
        {
             { CompulsoryType.StructuralDesignMixStandard, "混凝土结构设计规范"},
            { CompulsoryType.StructuralDesignHighStandard, "高层建筑混凝土结构技术规程"},
            { CompulsoryType.StructuralDesignSeismicStandard, "建筑抗震设计规范"},
            { CompulsoryType.BuildingFireProtection, "建筑设计防火规范"},
            { CompulsoryType.ResidentialDesign, "住宅设计规范"},
            { CompulsoryType.AccessibilityDesign, "无障碍设计规范"},

        };
    }
}
