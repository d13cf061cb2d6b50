/*
 * One record, keeping its raw text and its subfields in the order they were parsed.
 */
using System.Collections.Generic;

namespace GALDALIA.UnionCatalog.Marc
{
  /// <summary>
  /// 一条马克记录
  /// </summary>
  public class MarcItemModel
  {
    public string MarcText;
    public List<MarcFieldModel> MarcFieldList = new List<MarcFieldModel>();
  }
}
