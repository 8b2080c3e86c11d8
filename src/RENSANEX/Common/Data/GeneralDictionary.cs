using System.Collections.Generic;

namespace NewInsManager.RENSANEX.Common.Data
{
    /// <summary>
    /// 범용 사전 (검증 옵션 등)
    /// </summary>
    public class GeneralDictionary : Dictionary<string, object>
    {
    }
}
