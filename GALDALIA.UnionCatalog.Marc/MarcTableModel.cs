/*
 * Flattens parsed records into a DataTable with one row per record and one column per mapping,
 * plus a raw-text column. Each cell takes the first matching subfield value, and cells with no
 * match stay DBNull.
 */
using System.Collections.Generic;
using System.Data;

namespace GALDALIA.UnionCatalog.Marc
{
  public class MarcTableModel
  {
    #region 属性

    /// <summary>
    /// 马克一组元素集
    /// </summary>
    public List<MarcItemModel> MarcItemList = new List<MarcItemModel>();

    #endregion

    /// <summary>
    /// 把马克记录按字段映射转换为数据表
    /// </summary>
    /// <returns>数据表</returns>
    public DataTable MarcToTable(List<MarcFieldMapping> marcFieldStructList)
    {
      DataTable dt = new DataTable();

      foreach (MarcFieldMapping fieldMap in marcFieldStructList)
      {
        // Column names must be unique, ignoring case by default, so a repeated mapping name or one
        // called marctext makes Add throw.
        dt.Columns.Add(fieldMap.MappingFieldName);
      }

      dt.Columns.Add("marctext");

      foreach (MarcItemModel item in this.MarcItemList)
      {
        DataRow row = dt.NewRow();

        foreach (MarcFieldMapping fieldMap in marcFieldStructList)
        {
          string column, fieldName, subFieldName;

          column = fieldMap.MappingFieldName;
          fieldName = fieldMap.FieldName;
          subFieldName = fieldMap.SubFieldName;

          foreach (MarcFieldModel field in item.MarcFieldList)
          {
            // Indicators are not compared; if a tag and code repeat, the break keeps the first
            // value in parse order.
            if (field.FieldName == fieldName && field.SubFieldName == subFieldName)
            {
              row[column] = field.SubFieldValue;
              break;
            }
          }
        }

        row["marctext"] = item.MarcText;

        dt.Rows.Add(row);
      }

      return dt;
    }
  }
}
