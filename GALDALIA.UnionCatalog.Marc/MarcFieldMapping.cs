namespace GALDALIA.UnionCatalog.Marc
{
  /// <summary>
  /// 马克字段映射
  /// </summary>
  public class MarcFieldMapping
  {
    /// <summary>
    /// Indicator text, which the table mapping does not compare.
    /// </summary>
    public string FirstTwoStr;

    /// <summary>
    /// 三位字段名
    /// </summary>
    public string FieldName;

    /// <summary>
    /// 字段名子字段
    /// </summary>
    public string SubFieldName;

    /// <summary>
    /// 映射字段名
    /// </summary>
    public string MappingFieldName;

    /// <summary>
    /// 存储数据库字段名
    /// </summary>
    public string DBFieldName;
  }
}
