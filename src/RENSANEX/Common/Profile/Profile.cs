using System;
using System.Globalization;

namespace NewInsManager.RENSANEX.Common.Profile
{
    /// <summary>
    /// 변경 종류
    /// </summary>
    public enum ProfileChangeType
    {
        Name,
        ReadOnly,
        SetValue,
        RemoveEntry,
        RemoveSection,
        Other
    }

    /// <summary>
    /// 섹션/엔트리 단위로 값을 읽고 쓰는 환경 설정 저장소
    /// </summary>
    public abstract class Profile
    {
        /// <summary>
        /// 엔트리 값을 읽는다. 없으면 null
        /// </summary>
        public abstract object GetValue(string section, string entry);

        /// <summary>
        /// 엔트리 값을 쓴다.
        /// </summary>
        public abstract void SetValue(string section, string entry, object value);

        public string GetValue(string section, string entry, string defaultValue)
        {
            object objValue = GetValue(section, entry);
            return objValue == null ? defaultValue : objValue.ToString();
        }

        public int GetValue(string section, string entry, int defaultValue)
        {
            int nValue;
            object objValue = GetValue(section, entry);
            return objValue != null && int.TryParse(objValue.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue) ? nValue : defaultValue;
        }

        public bool GetValue(string section, string entry, bool defaultValue)
        {
            object objValue = GetValue(section, entry);
            if (objValue == null) { return defaultValue; }

            string szValue = objValue.ToString().Trim();
            bool bValue;
            if (bool.TryParse(szValue, out bValue)) { return bValue; }
            int nValue;
            return int.TryParse(szValue, out nValue) ? nValue != 0 : defaultValue;
        }
    }
}
