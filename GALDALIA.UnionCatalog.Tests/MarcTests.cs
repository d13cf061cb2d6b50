/*
 * Tests Core's parsing of ISO 2709 MARC text. The tests cover splitting a list of records into a
 * table with success and failure counts, parsing a single record into fields, and MarcToTable
 * turning mapped fields into DataTable columns. Records supplies the sample records from
 * Data/records.mrc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using GALDALIA.UnionCatalog.Marc;
using Xunit;

namespace GALDALIA.UnionCatalog.Tests
{
    public class MarcTests
    {
        /// <summary>
        /// The ISO 2709 records that the test Zebra server also holds, one string each.
        /// </summary>
        public static List<string> Records()
        {
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "records.mrc"), Encoding.UTF8);
            return text.Split((char)29).Where(r => r.Length > 0).Select(r => r + (char)29).ToList();
        }

        [Fact]
        public void MarcTextListToTable_CountsAndParsesFields()
        {
            var list = Records();
            // The bad string is counted as a failure without stopping the others: three successes
            // and one failure.
            list.Add("not a marc record");

            MarcTableModel table = Core.MarcTextListToTable(list, out int success, out int failure);

            Assert.Equal(3, success);
            Assert.Equal(1, failure);
            Assert.Equal(list[1], table.MarcItemList[1].MarcText);
            MarcFieldModel title = table.MarcItemList[1].MarcFieldList.Single(f => f.FieldName == "200" && f.SubFieldName == "a");
            // FirstTwoStr holds the field's two indicator characters.
            Assert.Equal("1 ", title.FirstTwoStr);
            Assert.Equal("红楼梦", title.SubFieldValue);
            Assert.Equal("曹雪芹著", table.MarcItemList[1].MarcFieldList.Single(f => f.FieldName == "200" && f.SubFieldName == "f").SubFieldValue);
            Assert.Equal("0253333490", table.MarcItemList[0].MarcFieldList.Single(f => f.FieldName == "010" && f.SubFieldName == "a").SubFieldValue);
        }

        [Fact]
        public void MarcTextToItem_RejectsDirectoryLongerThanData()
        {
            // Two directory entries more than the record has fields make the whole record fail.
            string rec = Records()[0];
            // Leader positions 12 to 16 hold the base address of the data. Raising it by 24, from
            // the sample's 00073 to 00097, covers two added 12-character directory entries, each
            // with tag 606, length 0005 and start 00000. rec.Substring(72) resumes at the original
            // field terminator.
            string broken = rec.Substring(0, 12) + "00097" + rec.Substring(17, 55) + "606000500000606000500000" + rec.Substring(72);
            Assert.NotNull(Core.MarcTextToItem(rec));
            Assert.Null(Core.MarcTextToItem(broken));
        }

        [Fact]
        public void MarcTextToItem_KeepsRepeatedSubfieldsAndAtSignsInData()
        {
            string rec = "00144nam0 2200073   450 001000800000200002000008300003000028606001200058\u001ecat0004\u001e1 \u001faTitle\u001feone\u001fetwo\u001e  \u001faContact press@example.com\u001e0 \u001faSubject\u001e\u001d";

            var fields = Core.MarcTextToItem(rec).MarcFieldList;

            Assert.Equal(new[] { "one", "two" }, fields.Where(f => f.FieldName == "200" && f.SubFieldName == "e").Select(f => f.SubFieldValue));
            Assert.Equal("Contact press@example.com", fields.Single(f => f.FieldName == "300" && f.SubFieldName == "a").SubFieldValue);
            Assert.Equal("Subject", fields.Single(f => f.FieldName == "606" && f.SubFieldName == "a").SubFieldValue);
        }

        [Fact]
        public void MarcToTable_FillsMappedColumns()
        {
            var mappings = new List<MarcFieldMapping>
            {
                new MarcFieldMapping { MappingFieldName = "ISBN", FieldName = "010", SubFieldName = "a" },
                new MarcFieldMapping { MappingFieldName = "题名", FieldName = "200", SubFieldName = "a" },
                new MarcFieldMapping { MappingFieldName = "主题", FieldName = "606", SubFieldName = "a" },
            };
            var records = Records();

            // The success and failure counts are discarded here.
            DataTable dt = Core.MarcTextListToTable(records, out _, out _).MarcToTable(mappings);

            Assert.Equal(3, dt.Rows.Count);
            // Columns appear in mapping order, followed by marctext, which holds the raw record.
            Assert.Equal(new[] { "ISBN", "题名", "主题", "marctext" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("Sample title", dt.Rows[0]["题名"]);
            // A record without 606$a gives DBNull, not an empty string.
            Assert.Equal(DBNull.Value, dt.Rows[0]["主题"]);
            Assert.Equal("章回小说", dt.Rows[1]["主题"]);
            Assert.Equal("7020002207", dt.Rows[1]["ISBN"]);
            Assert.Equal(records[1], dt.Rows[1]["marctext"]);
        }
    }
}
