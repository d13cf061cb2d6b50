/*
 * Reads and writes the database connection settings in Config/DB.xml and copies them into the
 * executable's appSettings. SetDBConfig stores the values with the password encrypted and saves
 * the file. It then calls DBConfigToAppConfig, which rereads them through GetDBConfig, rebuilds
 * the connection string and has DbHelperSQL reset its connection. No method here catches
 * exceptions, so a missing file or element reaches the caller.
 */
using GALDALIA.UnionCatalog.Model.Config;
using GALDALIA.Tool.XML;

namespace GALDALIA.UnionCatalog.Config
{
	public static class DBConfig
	{
		#region 方法
		#region public
		/// <summary>
		/// 获得数据配置信息
		/// </summary>
		/// <returns>数据配置</returns>
		public static DBModel GetDBConfig()
		{
			DBModel dbModel = new DBModel();

			XmlDocumentExtender docXml = new XmlDocumentExtender();
			docXml.Load("Config/DB.xml");

			dbModel.IP = docXml.GetSingleNodeByValue("Root/IP").InnerText;
			dbModel.DBName = docXml.GetSingleNodeByValue("Root/DBName").InnerText;
			dbModel.User = docXml.GetSingleNodeByValue("Root/User").InnerText;
			// DB.xml holds the password in DESEncrypt form; callers receive it decrypted.
			dbModel.PassWord = GALDALIA.Tool.DEncrypt.DESEncrypt.Decrypt(
								docXml.GetSingleNodeByValue("Root/PassWord").InnerText);

			return dbModel;

		}
		/// <summary>
		/// 设置数据配置信息
		/// </summary>
		/// <param name="dbModel">数据配置</param>
		public static void SetDBConfig(DBModel dbModel)
		{
			XmlDocumentExtender docXml = new XmlDocumentExtender();
			docXml.Load("Config/DB.xml");

			docXml.GetSingleNodeByValue("Root/IP").InnerText = dbModel.IP;
			docXml.GetSingleNodeByValue("Root/DBName").InnerText = dbModel.DBName;
			docXml.GetSingleNodeByValue("Root/User").InnerText = dbModel.User;
			docXml.GetSingleNodeByValue("Root/PassWord").InnerText =
								GALDALIA.Tool.DEncrypt.DESEncrypt.Encrypt(dbModel.PassWord);

			// Saving must precede DBConfigToAppConfig, because that method reads DB.xml again
			// rather than using dbModel.
			docXml.Save("Config/DB.xml");

			//数据库配置发生变化，同步到应用程序配置
			DBConfigToAppConfig();
		}
		/// <summary>
		/// 根据DB.xml更改应用程序配置中的数据库连接信息
		/// </summary>
		public static bool DBConfigToAppConfig()
		{
			DBModel model = GetDBConfig();

			// AppSettings is read-only at run time, so the values go through the exe configuration.
			System.Configuration.Configuration config =
				System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
			System.Configuration.KeyValueConfigurationCollection settings = config.AppSettings.Settings;
			settings.Remove("ConStringEncrypt");
			settings.Add("ConStringEncrypt", false.ToString());
			// Written back to the config file, which DbHelperSQL.ReSetStrConn reads.
			settings.Remove("ConnectionString");
			// Yields server=IP;database=DBName;uid=User;pwd=PassWord followed by fixed pooling
			// options, with the password in decrypted form, which is why ConStringEncrypt was just
			// set to False.
			settings.Add("ConnectionString",
									string.Format("server={0};database={1};uid={2};pwd={3};Pooling=true;Max Pool Size =1024;",
									model.IP, model.DBName, model.User, model.PassWord));
			config.Save();
			// Drops the cached section so later reads of appSettings see the values just saved.
			System.Configuration.ConfigurationManager.RefreshSection("appSettings");

			GALDALIA.DBUtility.DbHelperSQL.ReSetStrConn();

			return true;
		}
		#endregion
		#endregion
	}
}
