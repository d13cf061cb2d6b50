using System;
using System.Collections.Generic;
using System.Text;

namespace GALDALIA.UnionCatalog.Marc
{
  public class Core
  {
    int _SuccessNum = 0;
    int _FailureNum = 0;
    int _MaxProNum = 2147483646;
    int count = 0;
    protected Encoding _EnCode = System.Text.Encoding.Default;

    /// <summary>
    /// Records that fail to parse are counted in failureNum and left out; successNum + failureNum
    /// always equals the input count.
    /// </summary>
    public static MarcTableModel MarcTextListToTable(List<string> marcTextList, out int successNum, out int failureNum)
    {
      MarcTableModel view = new MarcTableModel();

      successNum = 0;
      failureNum = 0;

      foreach (string sMarc in marcTextList)
      {
        MarcItemModel item = MarcTextToItem(sMarc);

        if (item == null)
        {
          failureNum = failureNum + 1;
          continue;
        }

        view.MarcItemList.Add(item);

        successNum = successNum + 1;
      }

      return view;
    }
 


    public static MarcItemModel MarcTextToItem(string sMarc)
    {
      MarcItemModel view = new MarcItemModel();

      #region MARC解析

      if (string.IsNullOrEmpty(sMarc)) return null;

      Int32 iMRLen;
      Int32 iBaseAD;
      Int32 iDirLen;
      string sDir;
      string sRawData = null;

      iMRLen = 0;
      iBaseAD = 0;
      iDirLen = 0;
      sDir = null;

      try
      {
        // Characters 0-4 are the record length and 12-16 the base address of data; a record
        // shorter than 17 characters or with a non-numeric value makes the parse fail and returns
        // null.
        iMRLen = Int32.Parse(sMarc.Substring(0, 5));

        iBaseAD = Int32.Parse(sMarc.Substring(12, 5));

        // The directory runs from offset 24 up to the base address in 12-character entries, e.g.
        // base address 108 gives (108-24)/12 = 7 entries.
        sDir = sMarc.Substring(24, iBaseAD - 24);
        iDirLen = (iBaseAD - 24) / 12;

        sRawData = sMarc.Substring(iBaseAD, sMarc.Length - iBaseAD);

        //直接用数据流起始位置
        iMRLen = iMRLen - iBaseAD;
      }
      catch
      {
        return null;
      }

      #endregion

      //提取字段
      try
      {
        //分隔符：字段(30) 子字段(31) 记录(29→%)
        char fieldSep;
        char subFieldSep;

        //-------------------------------------------------
        //分隔符：字段(30) 子字段(31) 记录(29→%)
        fieldSep = (char)30;
        subFieldSep = (char)31;

        // Fields are split on separator 30 itself, so a literal '@' or '$' in the data stays in
        // its value.
        sRawData = sRawData.Replace((char)29, '%');
        //-------------------------------------------------

        string[] nItems = sRawData.Split(fieldSep);
        view.MarcText = sMarc;

        for (int index = 0; index < iDirLen; index++)
        {
          // Directory entry i is assumed to describe the i-th field piece; only its 3-character tag
          // is used, and the entry's length and offset are ignored.
          string meta = sDir.Substring(index * 12, 3);


          //字段名称
          if (nItems[index].IndexOf(subFieldSep) >= 0)
          {
            List<MarcFieldModel> marcFieldList = MarcFieldInfo(meta, nItems[index]);

            if (marcFieldList.Count > 0)
            {
              view.MarcFieldList.AddRange(marcFieldList);
            }
          }



        }
      }
      catch
      {
        // A directory that lists more entries than there are field pieces makes the index run out of
        // range, and the whole record is rejected.
        return null;
      }
      return view;
    }

    /// <summary>
    /// 字段信息
    /// </summary>
    /// <param name="fieldName">三位字段名</param>
    /// <param name="fieldData">字段数据字符串</param>
    /// <returns>子字段列表</returns>
    static List<MarcFieldModel> MarcFieldInfo(string fieldName, string fieldData)
    {
      List<MarcFieldModel> marcInfoList = new List<MarcFieldModel>();

      string FirstTwoStr = "";
      char subFieldSep = (char)31;

      // Text before the first subfield separator holds the indicators, e.g. "10$aTitle" gives "10".
      int firstdian = fieldData.IndexOf(subFieldSep);

      if (firstdian == 0)
        FirstTwoStr = ""; //没有标识

      else
        FirstTwoStr = fieldData.Substring(0, firstdian);

      string[] array = fieldData.Split(subFieldSep);

      for (int i = 0; i < array.Length; i++)
      {
        if (array[i].Length == 0) //空
          continue;

        if (array[i][0].ToString().Trim().Length == 0) //首个字符为空
          continue;

        string subFieldName = array[i][0].ToString();

        // The value is read from this occurrence, so a repeated subfield code keeps each value;
        // the text before the first separator (the indicators) yields none.
        string subFieldValue = MarcSubFieldInfo(
          string.Format("{0}{1}", subFieldSep, subFieldName), i == 0 ? array[i] : subFieldSep + array[i]);

        MarcFieldModel view = new MarcFieldModel();
        view.FirstTwoStr = FirstTwoStr;
        view.FieldName = fieldName;
        view.SubFieldName = subFieldName; //子字段名称
        view.SubFieldValue = subFieldValue; //子字段值

        marcInfoList.Add(view);
      }
      return marcInfoList;
    }

    /// <summary>
    /// 子字段
    /// </summary>
    /// <param name="sep">子字段标识（含子字段分隔符）</param>
    /// <param name="fieldData">字段数据字符串</param>
    /// <returns>子字段值</returns>
    private static string MarcSubFieldInfo(string sep, string fieldData)
    {
      string result = "";
      if (fieldData.Contains(sep))
      {

        // Skip the two characters of the separator and the code; when no later separator follows,
        // the value runs to the end of the field.
        int startIndex = fieldData.IndexOf(sep) + 2;     //包含了标识符的长度

        int length = fieldData.IndexOf(sep[0], startIndex) - startIndex;

        if (length < 0)
          length = fieldData.Length - startIndex;

        result = fieldData.Substring(startIndex, length);

      }

      if (string.IsNullOrEmpty(result))
      {
        result = "";
      }
      // Single quotes become typographic quotes in every value.
      return result.Replace("'", "’");
    }
  }
}
