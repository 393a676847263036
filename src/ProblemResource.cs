using FENBEVO.IDBCommon;
using System.Collections.Generic;

namespace FENBEVO.IDBCommon
{
    /// <summary>
    /// 政策法规-》 强制性条文-》一般条文-》标准
    /// </summary>
    public class ProblemResource
    {
        /// <summary>
        /// 问题类型
        /// </summary>
        public static Dictionary<ProblemType, string> ProblemContent = new Dictionary<ProblemType, string>()
        {
            { ProblemType.Policy, "政策法规" },
            { ProblemType.Compulsory, "强制性条文" },
            { ProblemType.NormalWithoutAudit, "一般性条文（未列入审查要点）"},
            { ProblemType.NormalWithAudit, "一般性条文（列入审查要点）" }
        };

        /// <summary>
        /// Reverse lookup for problem type names.
        /// </summary>
        public static Dictionary<string, ProblemType> ProblemTypeResource = new Dictionary<string, ProblemType>()
        {
            { "政策法规" , ProblemType.Policy }  ,
            {  "强制性条文" , ProblemType.Compulsory } ,
            { "一般性条文（未列入审查要点）" , ProblemType.NormalWithoutAudit  },
            { "一般性条文（列入审查要点）" , ProblemType.NormalWithAudit  }
        };
    }
}
