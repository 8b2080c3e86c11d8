using System.Xml;

namespace NewInsManager.RENSANEX.Common.Profile
{
    /// <summary>
    /// 문자열에 담긴 XML 환경 설정 (Xml 과 같은 형식)
    /// </summary>
    public class XmlMemory : Xml
    {
        private string _szStream;

        public XmlMemory()
        {
        }

        public void SetStream(string xml)
        {
            _szStream = xml;
        }

        public string GetStream()
        {
            return _szStream;
        }

        protected override XmlDocument LoadDocument()
        {
            if (string.IsNullOrEmpty(_szStream)) { return null; }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_szStream);
            return doc;
        }

        protected override void SaveDocument(XmlDocument doc)
        {
            _szStream = doc.OuterXml;
        }
    }
}
