/*
 * UI tests of MARD_Mapping on copies of the shipped mapping files. The constructor runs
 * MarcMapping.Init and shows the form as Program.Main does, then finds the two grids by name. left
 * lists mappings not in use, and used lists those in use. A timer closes every other open form and
 * records its caption, so message boxes do not block. The tests click buttons and cells, then
 * check names, check tags, dialogs and the saved XML.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using GALDALIA.UnionCatalog.Config;
using GALDALIA.UnionCatalog.WinUI.Module.Setting;
using Xunit;

namespace GALDALIA.UnionCatalog.Tests
{
    /// <summary>
    /// The mapping screen as Program.Main opens it, on the shipped mapping files, under Xvfb.
    /// </summary>
    public class WinUITests : TempConfigFolder
    {
        readonly MARD_Mapping form;
        readonly DataGridView left, used;
        readonly List<string> dialogs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, and the modal loop of MessageBox.Show
        /// keeps dispatching its ticks, so the box can be closed while the click waits.
        /// </summary>
        readonly Timer closer = new Timer { Interval = 100 };

        public WinUITests()
        {
            MarcMapping.Init();
            form = new MARD_Mapping();
            form.Show();
            left = (DataGridView)form.Controls.Find("gvMarcMapping", true)[0];
            used = (DataGridView)form.Controls.Find("gvMarcMappingUsed", true)[0];
            // Closes each message box the screen opens and keeps its caption.
            closer.Tick += (s, e) =>
            {
                // ToList takes a copy first, because closing a form changes Application.OpenForms
                // during enumeration.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    dialogs.Add(f.Text);
                    f.Close();
                }
            };
            closer.Start();
        }

        public override void Dispose()
        {
            // The timer goes first so that it cannot tick after the form is gone. base.Dispose
            // then restores and deletes the folder.
            closer.Dispose();
            form.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// The search includes nested containers, and [0] throws when no control has the name.
        /// PerformClick raises Click without any mouse events.
        /// </summary>
        void Click(string button) => ((Button)form.Controls.Find(button, true)[0]).PerformClick();

        /// <summary>
        /// OnCellContentClick is protected, so reflection raises CellContentClick as a click on the
        /// cell's content would, with no mouse coordinates needed.
        /// </summary>
        static void ClickCell(DataGridView grid, int column, int row) =>
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });

        /// <summary>
        /// Value.ToString throws on an empty cell, so every row needs a value in the given column.
        /// </summary>
        static List<string> Names(DataGridView grid, string column) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToList();

        [Fact]
        public void Load_FillsBothGrids_FixedRowsCannotBeChecked()
        {
            Assert.Equal(new[] { "ISBN", "题名", "责任者", "出版者" }, Names(used, "MappingFieldName"));
            Assert.Equal(new[] { "价格", "出版地", "出版日期", "页数", "主题词", "中图分类号" }, Names(left, "MappingFieldName1"));

            // Column 0 is the check column, and its Tag holds "1" or "0". Row 1 (题名) is fixed and
            // stays "0", while row 2 (责任者) becomes "1".
            ClickCell(used, 0, 1);
            ClickCell(used, 0, 2);
            Assert.Equal("0", used.Rows[1].Cells[0].Tag);
            Assert.Equal("1", used.Rows[2].Cells[0].Tag);
        }

        [Fact]
        public void Add_MovesCheckedFieldsRight_Delete_ReturnsThemInOrder()
        {
            // Left rows 0 and 3 are 价格 and 页数. They move to the end of used in that order, and
            // left is renumbered 1 to 4.
            ClickCell(left, 0, 0);
            ClickCell(left, 0, 3);
            Click("btnAdd");
            Assert.Equal(new[] { "ISBN", "题名", "责任者", "出版者", "价格", "页数" }, Names(used, "MappingFieldName"));
            Assert.Equal(new[] { "出版地", "出版日期", "主题词", "中图分类号" }, Names(left, "MappingFieldName1"));
            Assert.Equal(new[] { "1", "2", "3", "4" }, Names(left, "RowNum1"));

            // Used rows 2 (责任者) and 5 (页数) go back. 责任者 returns to the front of left and 页数 lands
            // between 出版日期 and 主题词, so left keeps its original order instead of appending.
            ClickCell(used, 0, 2);
            ClickCell(used, 0, 5);
            Click("btnDel");
            Assert.Equal(new[] { "ISBN", "题名", "出版者", "价格" }, Names(used, "MappingFieldName"));
            Assert.Equal(new[] { "责任者", "出版地", "出版日期", "页数", "主题词", "中图分类号" }, Names(left, "MappingFieldName1"));
            Assert.Equal(new[] { "1", "2", "3", "4" }, Names(used, "RowNum"));
            Assert.Empty(dialogs);
        }

        [Fact]
        public void Move_SwapsNeighbours_FixedRowStays_SaveWritesGridOrder()
        {
            ClickCell(used, 0, 2);
            used.Rows[2].Selected = true;
            // By these expectations, column 4 moves the selected row down and column 5 moves it
            // up.
            ClickCell(used, 4, 2);
            Assert.Equal(new[] { "ISBN", "题名", "出版者", "责任者" }, Names(used, "MappingFieldName"));
            // The checked state moves with its row.
            Assert.Equal(new[] { "0", "1" }, new[] { used.Rows[2].Cells[0].Tag, used.Rows[3].Cells[0].Tag });
            ClickCell(used, 5, 3);
            Assert.Equal(new[] { "ISBN", "题名", "责任者", "出版者" }, Names(used, "MappingFieldName"));
            used.Rows[0].Selected = true;
            // Row 0 is fixed, so moving it down leaves the order unchanged.
            ClickCell(used, 4, 0);
            Assert.Equal(new[] { "ISBN", "题名", "责任者", "出版者" }, Names(used, "MappingFieldName"));

            used.Rows[3].Selected = true;
            ClickCell(used, 5, 3);
            // Row 2 is now 出版者, so its saved DBFieldName becomes Press.
            used.Rows[2].Cells["DBFieldName"].Value = "Press";
            Click("btnSave");

            // Saving shows exactly one 提示 dialog, sets IsSaved, and writes the mappings in grid
            // order.
            Assert.Equal(new[] { "提示" }, dialogs);
            Assert.True(form.IsSaved);
            var doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "Config", "MarcMappingUsed.xml"));
            Assert.Equal(new[] { "ISBN", "Title", "Press", "Author" },
                doc.GetElementsByTagName("MarcFieldMapping").Cast<XmlElement>().Select(e => e.GetAttribute("DBFieldName")));
        }

        [Fact]
        public void Add_WithNothingChecked_OnlyWarns()
        {
            // With nothing checked, the only result is a 警告 dialog; the grids keep 4 and 6 rows.
            Click("btnAdd");

            Assert.Equal(new[] { "警告" }, dialogs);
            Assert.Equal(4, used.Rows.Count);
            Assert.Equal(6, left.Rows.Count);
        }
    }
}
