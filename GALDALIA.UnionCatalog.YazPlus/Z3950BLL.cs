/*
 * Runs searches against a Z39.50 server through the Zoom.Net YAZ binding and returns the matching
 * records as text. The enums hold Bib-1 attribute codes, and their numeric values are written into
 * prefix query strings. Z3950BLL keeps the connection settings, query attributes, encoding and
 * latest results in instance fields. The public QueryByISBN stores its arguments in those fields
 * and builds the query through the private overload; Query then opens a connection, searches, and
 * saves the hit count and records. Each call overwrites this shared state, so results read
 * afterwards belong to the most recent query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Zoom.Net;
using Zoom.Net.YazSharp;

namespace GALDALIA.UnionCatalog.YazPlus
{
    /// <summary>
    /// Bib-1属性枚举
    /// </summary>
    public enum RelationAttributes
    {
        /// <summary>
        /// Values follow declaration order, so LessThan_1 is 1 through GreaterThan_5 is 5. None (0)
        /// tells the query builders to omit the relation attribute.
        /// </summary>
        None = 0,
        LessThan_1,
        LessThanOrEqual_2,
        Equal_3,
        GreaterThanOrEqual_4,
        GreaterThan_5,
    }

    /// <summary>
    /// Bib-1属性枚举
    /// </summary>
    public enum PositionAttributes
    {
        /// <summary>
        /// None is 0 and the named positions take 1 to 3 in declaration order.
        /// </summary>
        None = 0,
        FirstInField_1,
        FirstInSubField_2,
        AnyPositionInField_3,
    }

    /// <summary>
    /// Bib-1属性枚举
    /// </summary>
    public enum StructureAttributes
    {
        None = 0,
        Phrase_1,
        Word_2,
        Key_3,
        Year_4,
        DateNormalized_5,
        WordList_6,
        /// <summary>
        /// The explicit 100 restarts numbering, so NameNormalized_101 is 101 and NumericString_109
        /// is 109; the members above run 1 to 6.
        /// </summary>
        DateUnNormalized_100 = 100,
        NameNormalized_101,
        NameUnNormalized_102,
        Structure_103,
        Urx_104,
        FreeFormText_105,
        DocumentText_106,
        LocalNumber_107,
        String_108,
        NumericString_109,
    }

    /// <summary>
    /// Bib-1属性枚举
    /// </summary>
    public enum TruncationAttributes
    {
        None = 0,
        RightTruncation_1,
        LeftTruncation_2,
        LeftAndRightTruncation_3,
        /// <summary>
        /// The explicit 100 restarts numbering, so ProcessHashInSearchTerm_101 is 101 through
        /// RegularExpression2_103 at 103.
        /// </summary>
        DoNotTruncate_100 = 100,
        ProcessHashInSearchTerm_101,
        RegularExpression1_102,
        RegularExpression2_103,
    }

    /// <summary>
    /// Bib-1属性枚举
    /// </summary>
    public enum CompletenessAttributes
    {
        None = 0,
        /// <summary>
        /// IncompleteSubfield_1 through CompleteField_3 take 1 to 3 in declaration order.
        /// </summary>
        IncompleteSubfield_1,
        CompleteSubfield_2,
        CompleteField_3,
    }

    /// <summary>
    /// Bib-1属性枚举
    /// </summary>
    public enum UseAttribute
    {
        None = 0,
        PersonalName_1, 
        CorporateName_2, 
        ConferenceName_3, 
        Title_4, 
        TitleSeries_5,
        TitleUniform_6,
        ISBN_7, 
        ISSN_8, 
        LCCardNumber_9,
        BNBCardNumber_10,
        BGFNumber_11, 
        LocalNumber_12, 
        DeweyClassification_13,
        UDCClassification_14, 
        BlissClassification_15,
        LCCallNumber_16, 
        NLMCallNumber_17, 
        NALCallNumber_18, 
        MOSCallNumber_19, 
        LocalClassification_20,
        SubjectHeading_21, 
        SubjectRameau_22, 
        BDIIndexSubject_23,
        INSPECSubject_24, 
        MESHSubject_25, 
        PASubject_26, 
        LCSubjectHeading_27, 
        RVMSubjectHeading_28, 
        LocalSubjectIndex_29, 
        Date_30,
        DateOfPublication_31, 
        DateOfAcquisition_32, 
        TitleKey_33,
        TitleCollective_34, 
        TitleParallel_35, 
        TitleCover_36,
        TitleAddedTitlePage_37, 
        TitleCaption_38, 
        TitleRunning_39,
        TitleSpine_40, 
        TitleOtherVariant_41, 
        TitleFormer_42,
        TitleAbbreviated_43, 
        TitleExpanded_44, 
        SubjectPrecis_45,
        SubjectRswk_46, 
        SubjectSubdivision_47,
        NumberNatlBiblio_48, 
        NumberLegalDeposit_49,
        NumberGovtPub_50,
        NumberMusicPublisher_51, 
        NumberDB_52, 
        NumberLocalCall_53,
        CodeLanguage_54,
        CodeGeographic_55, 
        CodeInstitution_56,
        NameAndTitle_57, 
        NameGeographic_58, 
        PlacePublication_59,
        CODEN_60,
        MicroformGeneration_61, 
        Abstract_62, 
        Note_63,

        /// <summary>
        /// Numbering restarts at 1000 here. The member names end in their implicit values, for
        /// example Name_1002 is 1002.
        /// </summary>
        AuthorTitle_1000 = 1000,
        RecordType_1001,
        Name_1002,
        Author_1003,
        AuthorNamePersonal_1004,
        AuthorNameCorporate_1005,
        AuthorNameConference_1006,
        IdentifierStandard_1007,
        SubjectLCChildrens_1008,
        SubjectNamePersonal_1009, 
        BodyOfText_1010, 
        DateTimeAddedToDB_1011, 
        DateTimeLastModified_1012,
        AuthorityFormatId_1013,
        ConceptText_1014,
        ConceptReference_1015,
        Any_1016,
        ServerChoice_1017, 
        Publisher_1018, 
        RecordSource_1019,
        Editor_1020,
        BibLevel_1021, 
        GeographicClass_1022,
        IndexedBy_1023,
        MapScale_1024, 
        MusicKey_1025, 
        RelatedPeriodical_1026,
        ReportNumber_1027, 
        StockNumber_1028,
        /// <summary>
        /// The explicit 1030 skips 1029, so the members after it continue from 1031.
        /// </summary>
        ThematicNumber_1030 = 1030, 
        MaterialType_1031,
        DocId_1032, 
        HostItem_1033,
        ContentType_1034,
        Anywhere_1035, 
        AuthorTitleSubject_1036
    }

    /// <summary>
    /// Z39.50连接访问表示层逻辑
    /// </summary>
    public class Z3950BLL
    {
        /// <summary>
        /// 查询结果数量
        /// </summary>
        public uint ResultNum { get { return _ResultNum; } }

        /// <summary>
        /// Address passed to ConnectionFactory.Create together with _Port when a query runs.
        /// </summary>
        protected string _ServerIpAddress;

        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerIpAddress
        {
            get { return _ServerIpAddress; }
            set { _ServerIpAddress = value; }
        }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DatabaseName
        {
            get { return _DatabaseName; }
            set { _DatabaseName = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        /// <summary>
        /// Query Type
        /// </summary>
        public UseAttribute QueryType
        {
            get { return _QueryType; }
            set { _QueryType = value; }
        }

        /// <summary>
        /// Relation
        /// </summary>
        public RelationAttributes Relation
        {
            get { return _Relation; }
            set { _Relation = value; }
        }

        /// <summary>
        /// 结果语法
        /// </summary>
        public Zoom.Net.RecordSyntax ResultSyntax
        {
            get { return _ResultSyntax; }
            set { _ResultSyntax = value; }
        }

        /// <summary>
        /// 查询结果
        /// </summary>
        public object[] ResultObject
        {
            get { return _ResultObject; }
            set { _ResultObject = value; }
        }

        /// <summary>
        /// Filled by Query with each record's raw Content only when _ResultType is non-zero;
        /// otherwise a query leaves it untouched.
        /// </summary>
        protected object[] _ResultObject;

        public string[] ResultText
        {
            get { return _ResultText; }
            set { _ResultText = value; }
        }

        protected string[] _ResultText;

        /// <summary>
        /// 编码方式
        /// </summary>
        public Encoding Encode
        {
            get { return _Encode; }
            set { _Encode = value; }
        }

        /// <summary>
        /// Chosen at construction: 0 decodes records into _ResultText, and any other value keeps
        /// the raw bytes in _ResultObject.
        /// </summary>
        protected int _ResultType = 0;
        /// <summary>
        /// Overwritten by Query with the server's hit count, and sizes whichever result array Query
        /// fills.
        /// </summary>
        protected uint _ResultNum = 0;
        protected int _Port = 0;
        protected string _DatabaseName = "";
        protected string _UserName = "";
        protected string _Password = "";
        protected UseAttribute _QueryType = UseAttribute.ISBN_7;
        protected RelationAttributes _Relation = RelationAttributes.None;
        protected Zoom.Net.RecordSyntax _ResultSyntax = Zoom.Net.RecordSyntax.UsMarc;
        /// <summary>
        /// Used to turn record bytes into strings, both in Query and in the public QueryByISBN.
        /// </summary>
        protected Encoding _Encode = Encoding.Default;

        public Z3950BLL()
        {

        }

        /// <summary>
        /// Sets how Query stores records; the parameterless constructor leaves _ResultType at 0,
        /// which gives decoded strings.
        /// </summary>
        public Z3950BLL(int resultType)
        {
            _ResultType = resultType;
        }

        /// <summary>
        /// Overwrites the connection properties and forces QueryType to ISBN_7 and Relation to
        /// Equal_3. Those settings stay on the instance after the call.
        /// </summary>
        public List<string> QueryByISBN(string serverip, int port, string database, string username, string password, string ISBN)
        {
            List<string> result = new List<string>();

            // 设置参数
            this.ServerIpAddress = serverip;
            this.Port = port;

            this.DatabaseName = database;
            this.UserName = username;
            this.Password = password;

            this.QueryType = UseAttribute.ISBN_7;
            this.Relation = RelationAttributes.Equal_3;

            // The private overload builds the query, runs Query, and returns _ResultNum.
            uint resultNum = this.QueryByISBN(ISBN);

            // At most 10 records are returned. For example, 25 hits give 10 strings and 3 hits
            // give 3. Query sized the arrays to the full hit count, so every index used here
            // exists.
            for (int resultIndex = 0; resultIndex < resultNum && resultIndex < 10; resultIndex++)
            {
                // ResultText is filled only when _ResultType is 0. Otherwise the raw record in
                // ResultObject is decoded with Encode.
                result.Add(this._ResultType == 0 ? this.ResultText[resultIndex] : this._Encode.GetString((byte[])this.ResultObject[resultIndex]));
            }

            return result;
        }

        /// <summary>
        /// 连接测试
        /// </summary>
        /// <param name="serverip"></param>
        /// <param name="port"></param>
        /// <param name="database"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool ConnTest(string serverip, int port, string database, string username, string password)
        {
            // Fixed ISBN used only to exercise the connection. A search with zero hits still
            // counts as success.
            string isbn = "0253333490";

            try
            {
                // Overwrites this instance's settings and results just as a normal search would.
                this.QueryByISBN(serverip, port, database, username, password, isbn);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 按ISBN查询 
        /// </summary>
        /// <param name="ISBN">ISBN号码</param>
        /// <returns>返回查询结果数量</returns>
        private uint QueryByISBN(string ISBN)
        {
            StringBuilder sbQuery = new StringBuilder();
            // The use attribute is hard-coded to 7 (ISBN), whatever _QueryType holds.
            sbQuery.Append("@attr 1=7 ");

            // For example, Relation Equal_3 and ISBN 0253333490 produce @attr 1=7 @attr 2=3
            // "0253333490", while Relation None drops the @attr 2 part.
            if (this._Relation != RelationAttributes.None)
            {
                sbQuery.Append("@attr 2=" + ((int)this._Relation).ToString() + " ");
            }

            // The term is quoted, so spaces in it stay part of one term.
            sbQuery.Append("\"" + EscapeTerm(ISBN) + "\"");

            try
            {
                this.Query(sbQuery.ToString());
            }
            catch (Exception e)
            {
                throw e;
            }

            return this._ResultNum;
        }

        /// <summary>
        /// 按照各检索点进行查询
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private uint QueryByOther(string key)
        {
            StringBuilder sbQuery = new StringBuilder();

            // Each attribute is written only when it is not None. For example, Title_4 with
            // Relation None and key abc gives @attr 1=4 "abc".
            if (this._QueryType != UseAttribute.None)
            {
                sbQuery.Append("@attr 1=" + (int)this._QueryType + " ");
            }

            if (this._Relation != RelationAttributes.None)
            {
                sbQuery.Append("@attr 2=" + (int)this._Relation + " ");
            }

            sbQuery.Append("\"" + EscapeTerm(key) + "\"");

            try
            {
                this.Query(sbQuery.ToString());
            }
            catch (Exception e)
            {
                throw e;
            }

            return this._ResultNum;
        }

        /// <summary>
        /// 转义检索词中的反斜杠和引号
        /// </summary>
        /// <param name="term">检索词</param>
        /// <returns>转义后的检索词</returns>
        private static string EscapeTerm(string term)
        {
            // A null term is returned as null. When concatenated, it becomes an empty quoted term.
            if (term == null)
            {
                return term;
            }

            // Backslashes are doubled before quotes are escaped, so the backslashes added for
            // quotes are not doubled again. For example, a"b\c becomes a\"b\\c.
            return term.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// 执行Z39.50查询
        /// </summary>
        /// <param name="queryText">查询文本</param>
        /// <returns>查询结果条数</returns>
        private uint Query(string queryText)
        {
            try
            {
                // A new connection is opened for every query and closed when the query ends.
                using IConnection connection = ConnectionFactory.Create(this._ServerIpAddress, this._Port);
                // Credentials and database are applied before Search, so they must be set on the
                // instance beforehand.
                connection.DatabaseName = this._DatabaseName;
                connection.Username = this._UserName;
                connection.Password = this._Password;
                // Syntax decides the record format the server returns. The default set in the
                // field initialiser is UsMarc.
                connection.Syntax = this._ResultSyntax;

                // The text is sent to the binding as a prefix query using the Bib-1 attribute
                // syntax.
                IPrefixQuery query = new Zoom.Net.YazSharp.PrefixQuery(queryText);

                using IResultSet results = connection.Search(query);

                // Size is the server's total hit count, and the loops below fetch that many
                // records.
                this._ResultNum = results.Size;

                if (this._ResultType == 0)
                {
                    // Replaced on every text-mode query, so an earlier query's strings do not
                    // survive.
                    this._ResultText = new string[this._ResultNum];

                    for (uint index = 0; index < this._ResultNum; index++)
                    {
                        // Each record's Content bytes are decoded with _Encode; a wrong encoding
                        // garbles non-ASCII text but does not throw here.
                        this._ResultText[index] = this._Encode.GetString(results[index].Content);
                    }
                }
                else
                {
                    // Stores Content as object. The public QueryByISBN casts each entry back to
                    // byte[] to decode it.
                    this._ResultObject = new object[this._ResultNum];

                    for (uint index = 0; index < this._ResultNum; index++)
                    {
                        this._ResultObject[index] = results[index].Content;
                    }
                }
            }
            catch (ArgumentNullException e)
            {
                // Rethrown as a plain Exception with a prefixed message; the original is not
                // attached as an inner exception.
                throw new Exception("参数错误：" + e.Message);
            }
            catch (Bib1Exception e)
            {
                // Bib1Exception carries a server diagnostic and is likewise wrapped in a plain
                // Exception with a prefixed message.
                throw new Exception("服务器查询失败： " + e.Message);
            }
            catch (Exception e)
            {
                throw e;
            }

            // The using declarations dispose the result set and connection when the method exits,
            // both on return and on exception.
            return this._ResultNum;
        }
    }
}
