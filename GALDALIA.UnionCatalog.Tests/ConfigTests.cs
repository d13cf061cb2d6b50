/*
 * xUnit tests for configuration. They cover DB settings saved through DBConfig, the shipped DB
 * settings opening a real database through CommonDAL, and MarcMapping reading and writing its
 * mapping files. TempConfigFolder gives each test a throwaway copy of the Config folder, as both
 * the working directory and MarcMapping.CurrPath. Parallel runs are disabled because the working
 * directory and MarcMapping's lists are shared across tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using GALDALIA.UnionCatalog.Config;
using GALDALIA.UnionCatalog.DAL;
using GALDALIA.UnionCatalog.Marc;
using GALDALIA.UnionCatalog.Model.Config;
using Xunit;

// The parts keep their settings in static state and the working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GALDALIA.UnionCatalog.Tests
{
    /// <summary>
    /// Runs each test in a temporary folder holding a copy of the shipped Config files,
    /// as the working directory and as MarcMapping.CurrPath.
    /// </summary>
    public abstract class TempConfigFolder : IDisposable
    {
        readonly string oldDir = Directory.GetCurrentDirectory();
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so folders of separate runs do not
        /// collide.
        /// </summary>
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "galdalia_" + Guid.NewGuid().ToString("N"));

        protected TempConfigFolder()
        {
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            // Only the top-level files of Config are copied; subfolders are not.
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config")))
                File.Copy(f, Path.Combine(dir, "Config", Path.GetFileName(f)));
            Directory.SetCurrentDirectory(dir);
            // The trailing separator matches the form of the BaseDirectory value that Program.Main
            // assigns.
            MarcMapping.CurrPath = dir + Path.DirectorySeparatorChar;
        }

        public virtual void Dispose()
        {
            // The old directory is restored before the delete, since Windows does not delete a
            // directory that is current.
            Directory.SetCurrentDirectory(oldDir);
            Directory.Delete(dir, true);
        }
    }

    public class ConfigTests : TempConfigFolder
    {
        [Fact]
        public void SetDBConfig_AfterStart_SavesEncryptedAndUpdatesConnectionString()
        {
            // OpenExeConfiguration writes the test host's own configuration file: restored at the end.
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            // The file's text is kept so that the finally block can restore it even when an
            // assertion fails.
            string saved = File.ReadAllText(config);
            try
            {
                DBConfig.DBConfigToAppConfig();
                DBConfig.SetDBConfig(new DBModel { IP = "127.0.0.2", DBName = "other_db", User = "reader", PassWord = "s3cret" });
                // Only the prefix is compared, so keys that follow pwd do not affect the result.
                Assert.StartsWith("server=127.0.0.2;database=other_db;uid=reader;pwd=s3cret;", GALDALIA.DBUtility.DbHelperSQL.connectionString);
            }
            finally
            {
                File.WriteAllText(config, saved);
            }

            // Checked after the restore: DB.xml in the temporary folder holds the password only in
            // altered form, yet GetDBConfig returns all four values as given, so the password is
            // restored when read.
            var doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "Config", "DB.xml"));
            Assert.NotEqual("s3cret", doc.SelectSingleNode("Root/PassWord").InnerText);
            DBModel model = DBConfig.GetDBConfig();
            Assert.Equal(new[] { "127.0.0.2", "other_db", "reader", "s3cret" }, new[] { model.IP, model.DBName, model.User, model.PassWord });
        }

        [Fact]
        public void ShippedDBConfig_OpensTheDatabase()
        {
            DBModel model = DBConfig.GetDBConfig();
            var dal = new CommonDAL();
            // CreateDB returns false for a name that already exists, so the shipped database name
            // must be absent from the server. It is dropped in finally, and because the name is
            // concatenated unquoted, it must be a plain identifier.
            Assert.True(dal.CreateDB(model.IP, model.User, model.PassWord, model.DBName));
            try
            {
                Assert.True(dal.TestDBConn(model.IP, model.DBName, model.User, model.PassWord));
            }
            finally
            {
                dal.ExecuteSqlTran(model.IP, model.User, model.PassWord, model.DBName, new System.Collections.Generic.List<string> { "DROP DATABASE " + model.DBName });
            }
        }

        [Fact]
        public void MarcMapping_InitReadsShippedFiles_AndWriteReadsBack()
        {
            Assert.True(MarcMapping.Init());
            // These numbers belong to the shipped files: ten mappings, with Title as the second
            // used one.
            Assert.Equal(10, MarcMapping.marcFieldMappingList.Count);
            Assert.Equal("Title", MarcMapping.marcFieldMappingUsedList[1].DBFieldName);

            // Reversing the list makes the order differ from the file's, so the read-back shows
            // that the written order is kept. Each entry is compared as the four properties joined
            // together.
            MarcMapping.marcFieldMappingUsedList.Reverse();
            MarcMapping.marcFieldMappingUsedList[0].DBFieldName = "Pub";
            var written = MarcMapping.marcFieldMappingUsedList.Select(m => m.MappingFieldName + m.FieldName + m.SubFieldName + m.DBFieldName).ToList();
            Assert.True(MarcMapping.WriteMarcMappingUsed());

            // The list is replaced before reading, so the result comes from the file and not from
            // memory.
            MarcMapping.marcFieldMappingUsedList = new System.Collections.Generic.List<MarcFieldMapping>();
            Assert.True(MarcMapping.ReadMarcMappingUsed());
            Assert.Equal(written, MarcMapping.marcFieldMappingUsedList.Select(m => m.MappingFieldName + m.FieldName + m.SubFieldName + m.DBFieldName));
        }

        [Fact]
        public void ReadMarcMapping_FalseWhenAnAttributeIsMissing()
        {
            // The mapping lacks the SubFieldName and DBFieldName attributes, and Init must report
            // false for it.
            File.WriteAllText(Path.Combine(dir, "Config", "MarcMapping.xml"),
                "<MarcFieldMappingList><MarcFieldMapping MappingFieldName=\"ISBN\" FieldName=\"010\" /></MarcFieldMappingList>");

            Assert.False(MarcMapping.Init());
        }
    }
}
