using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace NewInsManager.RENSANEX.Common.Profile
{
    /// <summary>
    /// XML 파일 환경 설정 저장소
    /// &lt;profile&gt;&lt;section name="..."&gt;&lt;entry name="..."&gt;값&lt;/entry&gt;&lt;/section&gt;&lt;/profile&gt;
    /// </summary>
    public class Xml : Profile
    {
        protected static readonly string _szRootName = "profile";

        private readonly string _szFileName;

        public Xml(string fileName)
        {
            _szFileName = fileName;
        }

        protected Xml()
        {
        }

        #region 문서 읽기/쓰기
        /// <summary>
        /// 문서를 읽는다. 없으면 null
        /// </summary>
        protected virtual XmlDocument LoadDocument()
        {
            if (!File.Exists(_szFileName)) { return null; }

            XmlDocument doc = new XmlDocument();
            doc.Load(_szFileName);
            return doc;
        }

        protected virtual void SaveDocument(XmlDocument doc)
        {
            doc.Save(_szFileName);
        }
        #endregion

        #region 값 읽기/쓰기
        public override object GetValue(string section, string entry)
        {
            XmlElement entryNode = FindEntry(LoadDocument(), section, entry);
            return entryNode == null ? null : entryNode.InnerText;
        }

        public override void SetValue(string section, string entry, object value)
        {
            XmlDocument doc = LoadDocument();
            if (doc == null || doc.DocumentElement == null)
            {
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement(_szRootName));
            }

            XmlElement sectionNode = FindSection(doc, section);
            if (sectionNode == null)
            {
                sectionNode = doc.CreateElement("section");
                sectionNode.SetAttribute("name", section);
                doc.DocumentElement.AppendChild(sectionNode);
            }

            XmlElement entryNode = FindEntry(doc, section, entry);
            if (entryNode == null)
            {
                entryNode = doc.CreateElement("entry");
                entryNode.SetAttribute("name", entry);
                sectionNode.AppendChild(entryNode);
            }

            entryNode.InnerText = value == null ? string.Empty : value.ToString();
            SaveDocument(doc);
        }

        /// <summary>
        /// 섹션 이름 목록. 문서가 없으면 null
        /// </summary>
        public string[] GetSectionNames()
        {
            XmlDocument doc = LoadDocument();
            if (doc == null || doc.DocumentElement == null) { return null; }

            return GetNames(doc.DocumentElement.SelectNodes("section"));
        }

        /// <summary>
        /// 섹션의 엔트리 이름 목록. 섹션이 없으면 null
        /// </summary>
        public string[] GetEntryNames(string section)
        {
            XmlElement sectionNode = FindSection(LoadDocument(), section);
            return sectionNode == null ? null : GetNames(sectionNode.SelectNodes("entry"));
        }
        #endregion

        #region 내부 함수
        private static string[] GetNames(XmlNodeList nodes)
        {
            List<string> lstNames = new List<string>();
            foreach (XmlElement node in nodes)
            {
                lstNames.Add(node.GetAttribute("name"));
            }
            return lstNames.ToArray();
        }

        private static XmlElement FindSection(XmlDocument doc, string section)
        {
            if (doc == null || doc.DocumentElement == null) { return null; }

            foreach (XmlElement node in doc.DocumentElement.SelectNodes("section"))
            {
                if (node.GetAttribute("name") == section) { return node; }
            }
            return null;
        }

        private static XmlElement FindEntry(XmlDocument doc, string section, string entry)
        {
            XmlElement sectionNode = FindSection(doc, section);
            if (sectionNode == null) { return null; }

            foreach (XmlElement node in sectionNode.SelectNodes("entry"))
            {
                if (node.GetAttribute("name") == entry) { return node; }
            }
            return null;
        }
        #endregion
    }
}
