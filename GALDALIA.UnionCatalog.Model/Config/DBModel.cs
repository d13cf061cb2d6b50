namespace GALDALIA.UnionCatalog.Model.Config
{
	/// <summary>
	/// 数据库配置
	/// </summary>
	public class DBModel
	{
		/// <summary>
		/// 服务器地址
		/// </summary>
		public string IP { get; set; }
		/// <summary>
		/// 数据库名称
		/// </summary>
		public string DBName { get; set; }
		/// <summary>
		/// 用户名
		/// </summary>
		public string User { get; set; }
		/// <summary>
		/// 密码（明文）
		/// </summary>
		public string PassWord { get; set; }
	}
}
