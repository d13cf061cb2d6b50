/*
 * Loads MARC field mappings from two XML files under CurrPath into static lists shared across the
 * process, and writes the used list back. CurrPath must be set before Init or either Read method
 * is called. Init reads the full mapping list and then the used list, stopping at the first
 * failure. Each Read method clears its list before parsing, and every method reports errors by
 * returning false rather than throwing.
 */
using System.Collections.Generic;

using GALDALIA.Tool.XML;
using GALDALIA.UnionCatalog.Marc;

namespace GALDALIA.UnionCatalog.Config
{
	public class MarcMapping
	{
		#region 属性
		/// <summary>
		/// 当前路径
		/// </summary>
		public static string CurrPath;
		/// <summary>
		/// MARC字段映射
		/// </summary>
		public static List<MarcFieldMapping> marcFieldMappingList = new List<MarcFieldMapping>();
		/// <summary>
		/// 已用MARC字段映射
		/// </summary>
		public static List<MarcFieldMapping> marcFieldMappingUsedList = new List<MarcFieldMapping>();
		#endregion

		#region 方法
		#region public
		/// <summary>
		/// 初始化，读取配置文件信息
		/// </summary>
		/// <returns></returns>
		public static bool Init()
		{
			// The && skips ReadMarcMappingUsed when the first read fails, leaving
			// marcFieldMappingUsedList as it was.
			return ReadMarcMapping() && ReadMarcMappingUsed();
		}
		/// <summary>
		/// 读取MarcMapping.xml文件，获得信息
		/// </summary>
		/// <returns>bool</returns>
		public static bool ReadMarcMapping()
		{
			// Cleared outside the try, so a failed read leaves the list empty or holding only the
			// mappings parsed before the error.
			marcFieldMappingList.Clear();

			try
			{
				XmlDocumentExtender doc = new XmlDocumentExtender();
				doc.Load(CurrPath + "Config\\MarcMapping.xml");

				System.Xml.XmlNodeList nodeList = doc.GetElementsByTagName("MarcFieldMapping");
				foreach (System.Xml.XmlNode node in nodeList)
				{
					GALDALIA.UnionCatalog.Marc.MarcFieldMapping info = new MarcFieldMapping();
					// A missing attribute makes the indexer return null and .Value throw, which
					// the catch turns into false.
					info.MappingFieldName = node.Attributes["MappingFieldName"].Value;
					info.FieldName = node.Attributes["FieldName"].Value;
					info.SubFieldName = node.Attributes["SubFieldName"].Value;

					marcFieldMappingList.Add(info);
				}

				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 读取MarcMappingUsed.xml文件，获得信息
		/// </summary>
		/// <returns>bool</returns>
		public static bool ReadMarcMappingUsed()
		{
			marcFieldMappingUsedList.Clear();

			try
			{
				XmlDocumentExtender doc = new XmlDocumentExtender();
				doc.Load(CurrPath + "Config\\MarcMappingUsed.xml");

				System.Xml.XmlNodeList nodeList = doc.GetElementsByTagName("MarcFieldMapping");
				foreach (System.Xml.XmlNode node in nodeList)
				{
					GALDALIA.UnionCatalog.Marc.MarcFieldMapping info = new MarcFieldMapping();
					info.MappingFieldName = node.Attributes["MappingFieldName"].Value;
					info.FieldName = node.Attributes["FieldName"].Value;
					info.SubFieldName = node.Attributes["SubFieldName"].Value;
					// Only the used file carries DBFieldName, matching the fourth attribute that
					// WriteMarcMappingUsed writes.
					info.DBFieldName = node.Attributes["DBFieldName"].Value;

					marcFieldMappingUsedList.Add(info);
				}

				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 将已用MARC字段映射，写入到MarcMappingUsed.xml文件
		/// </summary>
		/// <returns></returns>
		public static bool WriteMarcMappingUsed()
		{
			try
			{
				XmlDocumentExtender doc = new XmlDocumentExtender();
				doc.Load(CurrPath + "Config\\MarcMappingUsed.xml");

				System.Xml.XmlNodeList nodeList = doc.GetElementsByTagName("MarcFieldMappingList");
				if (nodeList.Count == 0)
				{
					return false;
				}

				// RemoveAll clears every child and attribute of the first MarcFieldMappingList
				// element, so that element ends up holding just the current used list.
				nodeList[0].RemoveAll();

				foreach (MarcFieldMapping info in marcFieldMappingUsedList)
				{
					System.Xml.XmlElement newChild = doc.CreateElement("MarcFieldMapping");
					newChild.SetAttribute("MappingFieldName", info.MappingFieldName);
					newChild.SetAttribute("FieldName", info.FieldName);
					newChild.SetAttribute("SubFieldName", info.SubFieldName);
					newChild.SetAttribute("DBFieldName", info.DBFieldName);

					nodeList[0].AppendChild(newChild);
				}

				doc.Save(CurrPath + "Config\\MarcMappingUsed.xml");

				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion
		#endregion
	}
}
