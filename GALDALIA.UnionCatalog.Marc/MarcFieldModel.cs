/*
 * One subfield from a record: indicators, tag, subfield code and value.
 */
namespace GALDALIA.UnionCatalog.Marc
{
  public class MarcFieldModel
  {
    public string FirstTwoStr;
    public string FieldName;
    public string SubFieldName;
    public string SubFieldValue;
  }
}
