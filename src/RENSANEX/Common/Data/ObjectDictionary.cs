using System.Collections.Generic;

namespace NewInsManager.RENSANEX.Common.Data
{
    /// <summary>
    /// 서비스 파라미터를 담는 사전
    /// </summary>
    public class ObjectDictionary : Dictionary<string, object>
    {
        /// <summary>
        /// 값을 읽는다. 없는 키는 null
        /// </summary>
        public new object this[string szKey]
        {
            get
            {
                object objValue;
                return TryGetValue(szKey, out objValue) ? objValue : null;
            }
            set { base[szKey] = value; }
        }

        /// <summary>
        /// 값을 읽는다. 없는 키나 null 값은 기본값
        /// </summary>
        public object this[string szKey, object objDefault]
        {
            get { return this[szKey] ?? objDefault; }
        }
    }
}
