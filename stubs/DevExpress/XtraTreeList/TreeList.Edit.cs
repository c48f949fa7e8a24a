// Stand-in for DevExpress (XtraTreeList): the TreeList's in-place editing through repository items (CustomNodeCellEdit,
// ShowingEditor/ShownEditor/ValidatingEditor/HiddenEditor, CellValueChanging/CellValueChanged) and the walk over the
// printed cells that raises the modified build's FWJ_* printing hooks (called by the printing part).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        #region Editing
        private BaseEdit mEditor;
        private RepositoryItem mEditItem, mDefaultTextItem, mDefaultCheckItem;
        private TreeListNode mEditNode;
        private TreeListColumn mEditColumn;

        /// <summary>The open in-place editor, or null.</summary>
        public BaseEdit ActiveEditor { get { return mEditor; } }

        /// <summary>The cell's editor: the column's ColumnEdit (or a default text/check item by UnboundType), as
        /// CustomNodeCellEdit handlers change it.</summary>
        internal RepositoryItem GetCellEditItem(TreeListNode node, TreeListColumn column)
        {
            RepositoryItem item = column.ColumnEdit;
            if (item == null)
                item = column.UnboundType == UnboundColumnType.Boolean
                    ? mDefaultCheckItem ?? (mDefaultCheckItem = new RepositoryItemCheckEdit())
                    : mDefaultTextItem ?? (mDefaultTextItem = new RepositoryItemTextEdit());
            if (CustomNodeCellEdit != null)
            {
                var e = new GetCustomNodeCellEditEventArgs(column, node, item);
                CustomNodeCellEdit(this, e);
                item = e.RepositoryItem;
            }
            return item;
        }

        /// <summary>Opens the focused cell's editor (unless the column or item does not allow it, or ShowingEditor
        /// cancels). The editor works on the cell's repository item, starting from the cell value.</summary>
        public void ShowEditor()
        {
            if (mEditor != null) return;
            TreeListNode node = mFocusedNode;
            TreeListColumn column = mFocusedColumn;
            if (node == null || column == null || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
            RepositoryItem item = GetCellEditItem(node, column);
            if (item == null || !item.AllowFocused || item.GetType() == typeof(RepositoryItem)) return;
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[item.EditorTypeName];
            if (info == null) return;
            var cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            MakeNodeVisible(node);
            MakeColumnVisible(column);
            Rectangle bounds = CellBounds(node, column);
            if (bounds.IsEmpty) return;

            // the value is loaded before the editor takes the shared item, so the item's handlers see no change
            object value = node.GetValue(column);
            var editor = (BaseEdit)Activator.CreateInstance(info.EditorType);
            editor.EditValue = value;
            editor.AttachProperties(item);
            editor.OldEditValue = value;
            mEditor = editor; mEditItem = item; mEditNode = node; mEditColumn = column;
            editor.Bounds = bounds;
            editor.EditValueChanged += Editor_EditValueChanged;
            editor.KeyDown += Editor_KeyDown;
            editor.Leave += Editor_Leave;
            Controls.Add(editor);
            editor.Focus();
            if (OptionsBehavior.AutoSelectAllInEditor) editor.SelectAll();
            InvalidateNode(node);
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Posts the editor's value (ValidatingEditor may change it) to the cell and closes the editor.</summary>
        public void CloseEditor()
        {
            if (mEditor == null) return;
            PostEditor();
            HideEditorCore();
        }

        /// <summary>Writes the editor's value to the cell: ValidatingEditor first, then CellValueChanged if it differs.</summary>
        public void PostEditor()
        {
            if (mEditor == null) return;
            TreeListNode node = mEditNode;
            TreeListColumn column = mEditColumn;
            var e = new BaseContainerValidateEditorEventArgs(mEditor.EditValue);
            ValidatingEditor?.Invoke(this, e);
            if (node.mOwner == null || column.mTree != this) return;
            object value = column.ConvertValue(e.Value);
            if (Equals(node.GetValue(column), value)) return;
            node.SetValue(column, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column, node, node.GetValue(column)));
        }

        /// <summary>Closes the editor without posting its value.</summary>
        internal void HideEditorCore()
        {
            BaseEdit editor = mEditor;
            if (editor == null) return;
            TreeListNode node = mEditNode;
            mEditor = null; mEditNode = null; mEditColumn = null;
            editor.EditValueChanged -= Editor_EditValueChanged;
            editor.KeyDown -= Editor_KeyDown;
            editor.Leave -= Editor_Leave;
            bool hadFocus = editor.ContainsFocus;
            if (mEditItem != null && mEditItem.mOwner == editor) mEditItem.mOwner = null;
            mEditItem = null;
            Controls.Remove(editor);
            editor.Dispose();
            if (hadFocus && CanFocus) Focus();
            InvalidateNode(node);
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Keeps the editor over its cell while the tree scrolls or resizes (hidden when scrolled away).</summary>
        private void UpdateEditorBounds()
        {
            if (mEditor == null || mInLayout) return;
            Rectangle r = CellBounds(mEditNode, mEditColumn);
            mEditor.Visible = !r.IsEmpty;
            if (!r.IsEmpty) mEditor.Bounds = r;
        }

        /// <summary>A click on a check cell toggles it at once.</summary>
        private void ToggleCheckEditor()
        {
            if (mEditor is BaseCheckEdit check && !mEditItem.ReadOnly) check.Checked = !check.Checked;
        }

        private void Editor_EditValueChanged(object sender, EventArgs e)
        {
            if (sender == mEditor) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(mEditColumn, mEditNode, mEditor.EditValue));
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender != mEditor || e.Handled) return;
            switch (e.KeyCode)
            {
                case Keys.Enter: e.Handled = true; CloseEditor(); break;
                case Keys.Escape: e.Handled = true; HideEditorCore(); break;
                case Keys.Tab:
                    if (!OptionsBehavior.UseTabKey) return;
                    e.Handled = true;
                    CloseEditor();
                    MoveFocusedColumn(e.Shift ? -1 : 1);
                    break;
            }
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            // focus went to another control of the form: close once the focus change is over (focus in the editor's
            // open drop-down stays with the editor)
            if (sender != mEditor) return;
            if (IsHandleCreated) BeginInvoke(new Action(() => { if (mEditor == sender && !mEditor.ContainsFocus && !(mEditor is PopupBaseEdit p && p.IsPopupOpen)) CloseEditor(); }));
            else CloseEditor();
        }
        #endregion

        #region Printing
        /// <summary>One printed row for the printing part: the node, its level, its cells in the visible columns' order
        /// (column, brick) and its preview brick (or null).</summary>
        internal sealed class PrintRow
        {
            public TreeListNode Node;
            public int Level;
            public List<KeyValuePair<TreeListColumn, VisualBrick>> Cells = new List<KeyValuePair<TreeListColumn, VisualBrick>>();
            public VisualBrick Preview;
        }

        /// <summary>Creates the bricks of the printed tree: walks the nodes as shown (or all of them with
        /// OptionsPrint.PrintAllNodes) and the visible columns, raising FWJ_BeforePrintingCellBrickCreated,
        /// CustomNodeCellEdit, the check items' FWJ_ModifyImageBrick, FWJ_AfterPrintingCellBrickCreated and, for preview
        /// rows, GetPrintPreviewText and FWJ_AfterPrintingPreviewBrickCreated.</summary>
        internal List<PrintRow> CreatePrintRows()
        {
            CloseEditor();
            var rows = new List<PrintRow>();
            List<TreeListColumn> columns = OrderedVisibleColumns().ToList();
            foreach (TreeListNode node in PrintedNodes(mNodes))
            {
                var row = new PrintRow { Node = node, Level = node.Level };
                foreach (TreeListColumn column in columns)
                {
                    FWJ_BeforePrintingCellBrickCreated?.Invoke(this, new RALTALOR_BeforePrintingBrick_Properties(node, column));
                    VisualBrick brick = CreateCellBrick(node, column);
                    FWJ_AfterPrintingCellBrickCreated?.Invoke(this, new RALTALOR_AfterPrintingBrick_Properties(node, column, brick));
                    row.Cells.Add(new KeyValuePair<TreeListColumn, VisualBrick>(column, brick));
                }
                if (OptionsPrint.PrintPreview && GetPrintPreviewText != null)
                {
                    var e = new GetPreviewTextEventArgs(node, string.Empty);
                    GetPrintPreviewText(this, e);
                    if (!string.IsNullOrEmpty(e.PreviewText))
                    {
                        row.Preview = new VisualBrick(e.PreviewText, new BrickStyle(Font, Color.SteelBlue, Color.White));
                        FWJ_AfterPrintingPreviewBrickCreated?.Invoke(this, new RALTALOR_AfterPrintingBrick_Properties(node, null, row.Preview));
                    }
                }
                rows.Add(row);
            }
            return rows;
        }

        private IEnumerable<TreeListNode> PrintedNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes.Items.ToArray())
            {
                if (!n.Visible) continue;
                yield return n;
                if (n.HasChildren && (n.Expanded || OptionsPrint.PrintAllNodes))
                    foreach (TreeListNode c in PrintedNodes(n.Nodes)) yield return c;
            }
        }

        /// <summary>A cell's brick by its editor: a check item gives an image brick of its glyph (the item's
        /// FWJ_ModifyImageBrick handlers may draw it instead), a plain item an empty brick, others the cell's text.</summary>
        private VisualBrick CreateCellBrick(TreeListNode node, TreeListColumn column)
        {
            RepositoryItem item = GetCellEditItem(node, column);
            Font font = column.AppearanceCell.GetFont(Font);
            Color fore = column.AppearanceCell.Options.UseForeColor ? column.AppearanceCell.ForeColor : Color.Black;
            var style = new BrickStyle(font, fore, Color.White);
            if (item is RepositoryItemCheckEdit check)
            {
                CheckState state = ToCheckState(node.GetValue(column));
                Image picture = check.GetPicture(state);
                Size size = picture != null ? picture.Size : new Size(13, 13);
                var bitmap = new Bitmap(size.Width, size.Height);
                var brick = new ImageBrick(bitmap, style);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    var glyph = new Rectangle(Point.Empty, size);
                    var args = new RepositoryItemCheckEdit.RALTALOR_ModifyImageBrickProperties(brick, new CheckObjectInfoArgs(g, glyph, state));
                    if (!check.RaiseModifyImageBrick(this, args))
                    {
                        if (picture != null) g.DrawImage(picture, glyph);
                        else ControlPaint.DrawCheckBox(g, glyph, state == CheckState.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                    }
                }
                return brick;
            }
            string text = item != null && item.GetType() == typeof(RepositoryItem) ? string.Empty : GetDisplayText(node, column);
            return new VisualBrick(text, style);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) { HideEditorCore(); mHoverTimer.Dispose(); mLayer?.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
