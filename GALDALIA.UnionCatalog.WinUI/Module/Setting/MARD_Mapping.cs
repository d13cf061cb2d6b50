/*
 * Lets the user choose which MARC field mappings are in use and in what order, using two grids:
 * the left grid lists entries of MarcMapping.marcFieldMappingList that are not yet used, and the
 * right grid lists MarcMapping.marcFieldMappingUsedList with an editable DBFieldName column.
 * MyDataBind fills both grids on Load. Add and Del move checked rows from one grid to the other,
 * the move columns reorder the right grid, and Save writes the right grid back into the shared
 * static list. In both grids a row's check state is kept as "0" or "1" in the checkbox cell's Tag,
 * and the image in Value is only for display. The first CommonBLL.MaxFixedRowCount rows of the
 * right grid are locked: they cannot be checked, moved or removed, and no row can be moved above
 * them.
 */
using GALDALIA.UnionCatalog.BLL;
using GALDALIA.UnionCatalog.ExFormUI;
using GALDALIA.UnionCatalog.Config;
using GALDALIA.UnionCatalog.Marc;
using GALDALIA.UnionCatalog.Model;
using GALDALIA.UnionCatalog.WinUI.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GALDALIA.UnionCatalog.WinUI.Module.Setting
{
    public partial class MARD_Mapping : ExModalFrom
    {
        /// <summary>
        /// Set to true only after a successful write in btnSave_Click; closing the form any other
        /// way leaves it false.
        /// </summary>
        public bool IsSaved = false;

        public MARD_Mapping()
        {
            InitializeComponent();
        }

        private void MARD_Mapping_Load(object sender, EventArgs e)
        {
            MyDataBind();
        }

        /// <summary>
        /// Column indexes follow the designer order of gvMarcMappingUsed: 0 Choose, 1 RowNum, 2
        /// MappingFieldName, 3 DBFieldName, 4 MoveDown, 5 MoveUp, 6 and 7 hidden. Reordering the
        /// columns in the designer would break these checks. Header clicks (row -1) are ignored,
        /// and so are clicks on the checkbox or move cells of locked rows.
        /// </summary>
        private void gvMarcMappingUsed_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            //没有上移下移
            if ((e.ColumnIndex == 4 || e.ColumnIndex == 5) && e.RowIndex < CommonBLL.MaxFixedRowCount) return;
            if ((e.ColumnIndex == 0) && e.RowIndex < CommonBLL.MaxFixedRowCount) return;
            //勾选
            if (e.ColumnIndex == 0)
            {
                // The toggle reads Tag, not the image, so every row must have a Tag; MyDataBind
                // and btnAdd_Click give each new row "0", and a missing Tag would throw here.
                if (gvMarcMappingUsed.Rows[e.RowIndex].Cells["Choose"].Tag.ToString() == "0")
                {
                    gvMarcMappingUsed.Rows[e.RowIndex].Cells[0].Value = Resources.复选框_勾选;
                    gvMarcMappingUsed.Rows[e.RowIndex].Cells["Choose"].Tag = "1";
                }
                else
                {
                    gvMarcMappingUsed.Rows[e.RowIndex].Cells[0].Value = Resources.复选框_未勾选;
                    gvMarcMappingUsed.Rows[e.RowIndex].Cells["Choose"].Tag = "0";
                }
            }
            //上移  
            else if (e.ColumnIndex == 5)
            {
                // The move acts on the selected row rather than on e.RowIndex; MultiSelect is off,
                // so at most one row is selected.
                if (gvMarcMappingUsed.SelectedRows.Count == 0)
                {
                    _msgDlg.WarnInfo("请选择一条记录");
                }
                else if (gvMarcMappingUsed.SelectedRows[0].Index == CommonBLL.MaxFixedRowCount)
                {
                    // Index MaxFixedRowCount is the first movable row, and moving it up would swap
                    // it with a locked row. For example, with MaxFixedRowCount 3, a row at index 3
                    // stops here, while a row at index 4 swaps with index 3.
                    _msgDlg.WarnInfo("已经到顶了，无法上移操作");
                }
                else
                {
                    // Commits any pending DBFieldName edit, so the typed text is swapped along
                    // with the row; RefreshEdit below then redisplays the edited cell with its new
                    // content.
                    gvMarcMappingUsed.EndEdit();
                    var rowSelectedIndex = gvMarcMappingUsed.SelectedRows[0].Index;
                    var rowNeighbourIndex = rowSelectedIndex - 1;
                    var lastColumnIndex = gvMarcMappingUsed.Columns.Count - 1;
                    // Rows are moved by swapping their contents, not by moving the rows: the Value
                    // and Tag of each column trade places, except RowNum at index 1, so the
                    // numbers stay 1..n where they are.
                    for (int jj = 0; jj <= lastColumnIndex; jj++)
                    {
                        if (jj == 1)//序号列要单独
                        {
                            continue;
                        }
                        var temp = gvMarcMappingUsed.Rows[rowSelectedIndex].Cells[jj].Value;
                        gvMarcMappingUsed.Rows[rowSelectedIndex].Cells[jj].Value = gvMarcMappingUsed.Rows[rowNeighbourIndex].Cells[jj].Value;
                        gvMarcMappingUsed.Rows[rowNeighbourIndex].Cells[jj].Value = temp;
                        // The checked state lives in Tag, so it is swapped with the image.
                        var tempTag = gvMarcMappingUsed.Rows[rowSelectedIndex].Cells[jj].Tag;
                        gvMarcMappingUsed.Rows[rowSelectedIndex].Cells[jj].Tag = gvMarcMappingUsed.Rows[rowNeighbourIndex].Cells[jj].Tag;
                        gvMarcMappingUsed.Rows[rowNeighbourIndex].Cells[jj].Tag = tempTag;
                    }
                    gvMarcMappingUsed.RefreshEdit();
                    // The selection follows the moved content to the row above, so repeated clicks
                    // keep moving the same entry.
                    gvMarcMappingUsed.Rows[rowSelectedIndex - 1].Selected = true;
                    gvMarcMappingUsed.Rows[rowSelectedIndex - 1].Cells[1].Selected = true;
                }
            }
            //下移
            else if (e.ColumnIndex == 4)
            {
                if (gvMarcMappingUsed.SelectedRows.Count == 0)
                {
                    _msgDlg.WarnInfo("请选择一条记录");
                }
                else if (gvMarcMappingUsed.SelectedRows[0].Index == gvMarcMappingUsed.Rows.Count - 1)
                {
                    // The last row cannot move down. Locked rows never reach this branch because
                    // clicks on them return early.
                    _msgDlg.WarnInfo("本条记录是第最后条记录，无法下移操作");
                }
                else
                {
                    // Mirrors the move-up branch, with the row below as the neighbour.
                    gvMarcMappingUsed.EndEdit();
                    var rowSelectedIndex = gvMarcMappingUsed.SelectedRows[0].Index;
                    var rowNeighbourIndex = rowSelectedIndex + 1;
                    var lastColumnIndex = gvMarcMappingUsed.Columns.Count - 1;
                    for (int jj = 0; jj <= lastColumnIndex; jj++)
                    {
                        if (jj == 1)//序号列要单独
                        {
                            continue;
                        }
                        var temp = gvMarcMappingUsed.Rows[rowSelectedIndex].Cells[jj].Value;
                        gvMarcMappingUsed.Rows[rowSelectedIndex].Cells[jj].Value = gvMarcMappingUsed.Rows[rowNeighbourIndex].Cells[jj].Value;
                        gvMarcMappingUsed.Rows[rowNeighbourIndex].Cells[jj].Value = temp;
                        // The checked state lives in Tag, so it is swapped with the image.
                        var tempTag = gvMarcMappingUsed.Rows[rowSelectedIndex].Cells[jj].Tag;
                        gvMarcMappingUsed.Rows[rowSelectedIndex].Cells[jj].Tag = gvMarcMappingUsed.Rows[rowNeighbourIndex].Cells[jj].Tag;
                        gvMarcMappingUsed.Rows[rowNeighbourIndex].Cells[jj].Tag = tempTag;
                    }

                    gvMarcMappingUsed.RefreshEdit();
                    gvMarcMappingUsed.Rows[rowSelectedIndex + 1].Selected = true;
                    gvMarcMappingUsed.Rows[rowSelectedIndex + 1].Cells[1].Selected = true;
                }

            }
        }
        private void gvMarcMapping_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Left grid columns are 0 Choose1, 1 RowNum1, 2 MappingFieldName1, 3 FieldName1
            // (hidden) and 4 SubFieldName1 (hidden); only clicks on the checkbox column have an
            // effect.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 0)
            {
                if (gvMarcMapping.Rows[e.RowIndex].Cells["Choose1"].Tag.ToString() == "0")
                {
                    gvMarcMapping.Rows[e.RowIndex].Cells["Choose1"].Value = Resources.复选框_勾选;
                    gvMarcMapping.Rows[e.RowIndex].Cells["Choose1"].Tag = "1";
                }
                else
                {
                    gvMarcMapping.Rows[e.RowIndex].Cells["Choose1"].Value = Resources.复选框_未勾选;
                    gvMarcMapping.Rows[e.RowIndex].Cells["Choose1"].Tag = "0";
                }
            }
        }

        private void btnChooseAllUsed_Click(object sender, EventArgs e)
        {
            // The Panel acts as a header checkbox with its own state in its Tag. Each click flips
            // that state and forces every unlocked row to match, whatever state the rows had. Rows
            // below index MaxFixedRowCount are skipped, so they keep their grey box.
            if (btnChooseAllUsed.Tag.ToString() == "0")
            {
                btnChooseAllUsed.BackgroundImage = Resources.复选框_勾选;
                btnChooseAllUsed.Tag = "1";

                for (int ii = CommonBLL.MaxFixedRowCount; ii < gvMarcMappingUsed.Rows.Count; ii++)
                {
                    gvMarcMappingUsed.Rows[ii].Cells["Choose"].Value = Resources.复选框_勾选;
                    gvMarcMappingUsed.Rows[ii].Cells["Choose"].Tag = "1";
                }
            }
            else
            {
                btnChooseAllUsed.BackgroundImage = Resources.复选框_未勾选;
                btnChooseAllUsed.Tag = "0";

                for (int ii = CommonBLL.MaxFixedRowCount; ii < gvMarcMappingUsed.Rows.Count; ii++)
                {
                    gvMarcMappingUsed.Rows[ii].Cells["Choose"].Value = Resources.复选框_未勾选;
                    gvMarcMappingUsed.Rows[ii].Cells["Choose"].Tag = "0";
                }
            }

        }
        private void btnChooseAll_Click(object sender, EventArgs e)
        {
            // Same toggle for the left grid, which has no locked rows, so the loop starts at index
            // 0.
            if (btnChooseAll.Tag.ToString() == "0")
            {
                btnChooseAll.BackgroundImage = Resources.复选框_勾选;
                btnChooseAll.Tag = "1";

                for (int ii = 0; ii < gvMarcMapping.Rows.Count; ii++)
                {
                    gvMarcMapping.Rows[ii].Cells[0].Value = Resources.复选框_勾选;
                    gvMarcMapping.Rows[ii].Cells[0].Tag = "1";
                }
            }
            else
            {
                btnChooseAll.BackgroundImage = Resources.复选框_未勾选;
                btnChooseAll.Tag = "0";

                for (int ii = 0; ii < gvMarcMapping.Rows.Count; ii++)
                {
                    gvMarcMapping.Rows[ii].Cells[0].Value = Resources.复选框_未勾选;
                    gvMarcMapping.Rows[ii].Cells[0].Tag = "0";
                }
            }

        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every row of the right grid, locked rows included, is saved in on-screen order, and
            // that order becomes the order of the used list. FieldName and SubFieldName come from
            // the hidden columns. DBFieldName is the only value the user can type here.
            var selMarcFieldMapping = new List<MarcFieldMapping>();
            for (int ii = 0; ii < gvMarcMappingUsed.Rows.Count; ii++)
            {
                var marcField = new MarcFieldMapping();
                marcField.MappingFieldName = gvMarcMappingUsed.Rows[ii].Cells["MappingFieldName"].Value.ToString();
                marcField.DBFieldName = gvMarcMappingUsed.Rows[ii].Cells["DBFieldName"].Value.ToString();
                marcField.FieldName = gvMarcMappingUsed.Rows[ii].Cells["FieldName"].Value.ToString();
                marcField.SubFieldName = gvMarcMappingUsed.Rows[ii].Cells["SubFieldName"].Value.ToString();
                selMarcFieldMapping.Add(marcField);
            }

            // The shared list is replaced before it is written out, and put back if the write fails.
            var oldMarcFieldMapping = MarcMapping.marcFieldMappingUsedList;
            try
            {
                MarcMapping.marcFieldMappingUsedList= selMarcFieldMapping;
                // On true, the form closes with IsSaved set. On false, the previous list is
                // restored and the form stays open for another try.
                if (MarcMapping.WriteMarcMappingUsed())
                {
                    IsSaved = true;
                    _msgDlg.MsgInfo("保存成功");
                    this.Close();
                }
                else
                {
                    MarcMapping.marcFieldMappingUsedList = oldMarcFieldMapping;
                    _msgDlg.MsgError("保存失败，请重试");
                }                  
            }
            catch (Exception ex)
            {
                // An exception is reported and the form stays open.
                _msgDlg.MsgError(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Walks the left grid and moves each checked row to the end of the right grid;
            // selCount counts the moved rows so that an empty selection can be reported.
            int selCount = 0;
            for (int ii = 0; ii < gvMarcMapping.Rows.Count; ii++)
            {
                if (gvMarcMapping.Rows[ii].Cells[0].Tag.ToString() != "0")
                {
                    var rowData = gvMarcMapping.Rows[ii];
                    var rowDataModel = new MarcFieldMapping();
                    rowDataModel.MappingFieldName = rowData.Cells["MappingFieldName1"].Value.ToString();
                    // A new used mapping starts with an empty database field, which the user fills
                    // in the right grid before saving.
                    rowDataModel.DBFieldName = "";
                    rowDataModel.FieldName = rowData.Cells["FieldName1"].Value.ToString();
                    rowDataModel.SubFieldName = rowData.Cells["SubFieldName1"].Value.ToString();

                    //删除左边
                    gvMarcMapping.Rows.Remove(rowData);
                    // Removing a row shifts the following rows up by one, so ii steps back to
                    // examine the same index again. For example, removing index 2 puts the old
                    // index 3 at index 2.
                    ii--;

                    //右边添加
                    int rowRIndex = gvMarcMappingUsed.Rows.Count + 1;
                    gvMarcMappingUsed.Rows.Add();
                    rowData = gvMarcMappingUsed.Rows[gvMarcMappingUsed.Rows.Count - 1];
                    rowData.Cells["Choose"].Value = Resources.复选框_未勾选;
                    rowData.Cells["Choose"].Tag = "0";
                    rowData.Cells["RowNum"].Value = rowRIndex;
                    rowData.Cells["MappingFieldName"].Value = rowDataModel.MappingFieldName;
                    rowData.Cells["DBFieldName"].Value = rowDataModel.DBFieldName;
                    rowData.Cells["FieldName"].Value = rowDataModel.FieldName;
                    rowData.Cells["SubFieldName"].Value = rowDataModel.SubFieldName;
                    rowData.Cells["MoveDown"].Value = Resources.下移;
                    rowData.Cells["MoveUp"].Value = Resources.上移;

                    gvMarcMappingUsed.FirstDisplayedScrollingRowIndex = rowRIndex - 1;


                    selCount++;
                }
            }

            // Nothing was moved, so the left numbering is unchanged and the method returns early.
            if (selCount == 0)
            {
                _msgDlg.WarnInfo("请选择左边至少一条记录");
                return;
            }
            //重新设置序号
            for (int ii = 0; ii < gvMarcMapping.Rows.Count; ii++)
            {
                // Removals leave gaps in RowNum1, so the left grid is renumbered 1..n.
                gvMarcMapping.Rows[ii].Cells["RowNum1"].Value = ii + 1;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Only unlocked rows, from MaxFixedRowCount on, are checked for removal. The
            // DBFieldName a row had is dropped, because the left grid has no column for it.
            int selCount = 0;
            for (int ii = CommonBLL.MaxFixedRowCount; ii < gvMarcMappingUsed.Rows.Count; ii++)
            {
                if (gvMarcMappingUsed.Rows[ii].Cells[0].Tag.ToString() != "0")
                {
                    var rowData = gvMarcMappingUsed.Rows[ii];
                    var rowDataModel = new MarcFieldMapping();
                    rowDataModel.MappingFieldName = rowData.Cells["MappingFieldName"].Value.ToString();
                    rowDataModel.DBFieldName = rowData.Cells["DBFieldName"].Value.ToString();
                    rowDataModel.FieldName = rowData.Cells["FieldName"].Value.ToString();
                    rowDataModel.SubFieldName = rowData.Cells["SubFieldName"].Value.ToString();

                    //删除右边
                    gvMarcMappingUsed.Rows.Remove(rowData);
                    ii--;

                    //添加到左边
                    int insertIndex = -1;
                    // The returned row goes before the first left row whose FieldName sorts after
                    // its own, or whose FieldName is equal and SubFieldName sorts after. This
                    // keeps the left grid ordered only if it was already ordered by those two
                    // keys. Example: with left rows (200,a), (200,c), (210,a), a returned (200,b)
                    // gets insertIndex 1. An equal pair goes after the existing ones. String
                    // CompareTo is culture-sensitive.
                    for (int jj = 0; jj < gvMarcMapping.Rows.Count; jj++)
                    {
                        var fieldName = gvMarcMapping.Rows[jj].Cells["FieldName1"].Value.ToString();
                        var subFieldName = gvMarcMapping.Rows[jj].Cells["SubFieldName1"].Value.ToString();
                        if (fieldName.CompareTo(rowDataModel.FieldName) < 0)
                        {
                            continue;
                        }
                        else if (fieldName.CompareTo(rowDataModel.FieldName) == 0)
                        {
                            if (subFieldName.CompareTo(rowDataModel.SubFieldName) <= 0)
                            {
                                continue;
                            }
                            else
                            {
                                insertIndex = jj;
                                break;
                            }
                        }
                        else
                        {
                            insertIndex = jj;
                            break;
                        }
                    }
                    // No later row was found, so the row is appended at the end.
                    if (insertIndex == -1) insertIndex = gvMarcMapping.Rows.Count;
                    gvMarcMapping.Rows.Insert(insertIndex, 1);

                    rowData = gvMarcMapping.Rows[insertIndex];
                    rowData.Cells["Choose1"].Value = Resources.复选框_未勾选;
                    rowData.Cells["Choose1"].Tag = "0";
                    // This number is overwritten at once by the renumbering loop below.
                    rowData.Cells["RowNum1"].Value = insertIndex;
                    rowData.Cells["MappingFieldName1"].Value = rowDataModel.MappingFieldName;
                    rowData.Cells["FieldName1"].Value = rowDataModel.FieldName;
                    rowData.Cells["SubFieldName1"].Value = rowDataModel.SubFieldName;
                    // The left grid is renumbered after each insert, because the insert shifts
                    // every later row down by one.
                    for (int jj = 0; jj < gvMarcMapping.Rows.Count; jj++)
                    {
                        gvMarcMapping.Rows[jj].Cells["RowNum1"].Value = jj + 1;
                    }


                    selCount++;
                }
            }

            if (selCount == 0)
            {
                _msgDlg.WarnInfo("请选择右边至少一条记录");
                return;
            }
            //重新设置序号
            for (int ii = 0; ii < gvMarcMappingUsed.Rows.Count; ii++)
            {
                // The right grid is renumbered once, after all removals.
                gvMarcMappingUsed.Rows[ii].Cells["RowNum"].Value = ii + 1;
            }
        }
        /// <summary>
        /// Clears the right grid but not the left one; in the shown code it runs only on Load.
        /// </summary>
        private void MyDataBind()
        {
            gvMarcMappingUsed.Rows.Clear();
            var ii = 1;
            foreach (var item in MarcMapping.marcFieldMappingUsedList)
            {
                gvMarcMappingUsed.Rows.Add();
                var rowData = gvMarcMappingUsed.Rows[gvMarcMappingUsed.Rows.Count - 1];
                rowData.Cells["Choose"].Value = Resources.复选框_未勾选;
                rowData.Cells["Choose"].Tag = "0";
                rowData.Cells["RowNum"].Value = ii;
                rowData.Cells["MappingFieldName"].Value = item.MappingFieldName;
                rowData.Cells["DBFieldName"].Value = item.DBFieldName;
                rowData.Cells["FieldName"].Value = item.FieldName;
                rowData.Cells["SubFieldName"].Value = item.SubFieldName;
                // ii is 1-based, so rows 1..MaxFixedRowCount (indexes 0..MaxFixedRowCount-1) are
                // locked. They get a grey box, a Tag of "0" so they never count as checked, and
                // blank move images.
                if (ii <= CommonBLL.MaxFixedRowCount)
                {
                    rowData.Cells["Choose"].Value = Resources.复选框_灰;
                    rowData.Cells["Choose"].Tag = "0";
                    rowData.Cells["MoveUp"].Value = Resources.上移下移空白;
                    rowData.Cells["MoveDown"].Value = Resources.上移下移空白;
                }
                else
                {
                    rowData.Cells["MoveDown"].Value = Resources.下移;
                    rowData.Cells["MoveUp"].Value = Resources.上移;
                }
                ii++;
            }

            ii = 1;
            foreach (var marcFieldMappingModel in MarcMapping.marcFieldMappingList)
            {
                // Mappings already in use, matched by MappingFieldName only, are left out of the
                // left grid, so at load no field appears on both sides. RowNum1 counts only the
                // rows actually added.
                if (MarcMapping.marcFieldMappingUsedList.FindIndex(n => n.MappingFieldName == marcFieldMappingModel.MappingFieldName) >= 0) continue;
                gvMarcMapping.Rows.Add();
                var rowData = gvMarcMapping.Rows[gvMarcMapping.Rows.Count - 1];
                rowData.Cells["Choose1"].Value = Resources.复选框_未勾选;
                rowData.Cells["Choose1"].Tag = "0";
                rowData.Cells["RowNum1"].Value = ii++;
                rowData.Cells["MappingFieldName1"].Value = marcFieldMappingModel.MappingFieldName;
                rowData.Cells["FieldName1"].Value = marcFieldMappingModel.FieldName;
                rowData.Cells["SubFieldName1"].Value = marcFieldMappingModel.SubFieldName;
            }
        }
    }
}
