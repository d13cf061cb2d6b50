using System.Xml;

namespace GALDALIA.Tool.XML
{
	/// <summary>
	/// XmlDocument，可按XPath取单个节点
	/// </summary>
	public class XmlDocumentExtender : XmlDocument
	{
		/// <summary>
		/// 按XPath取单个节点，找不到时为null
		/// </summary>
		public XmlNode GetSingleNodeByValue(string path)
		{
			return SelectSingleNode(path);
		}
	}
}
