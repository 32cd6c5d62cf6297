/*
 * Connects the composer form's list boxes for items, custom variables, actions, paths and pages to
 * the same commands as the form's buttons, through double-clicks, keyboard shortcuts and a
 * right-click popup menu. A right-click selects the row under the cursor, then calls MakeMenu with
 * an owner key. MakeMenu stores that key in PopupMenuOwner and rebuilds popupMenu, tagging each
 * entry with a popupActions value. When an entry is clicked, popupMenu_ItemClicked reads the Tag
 * and, for commands shared by several lists, the stored owner key, and forwards to the matching
 * handler. The key strings must match exactly in both methods, because an unmatched key falls
 * through every switch and the click does nothing.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using BraneTec;

namespace BrareVo
{
    public partial class ComposerForm : Form
    {
        #region Listing Events Handling

        /// <summary>
        /// Double-clicking a variable opens the same editor as the edit button. The button handler
        /// is reused with the list as sender and the MouseEventArgs passed as its EventArgs.
        /// </summary>
        private void lstCustomVariables_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnEditVariable_Click(sender, e);
        }
        /// <summary>
        /// Double-clicking an item forwards to the item edit button's handler, with the list as
        /// sender.
        /// </summary>
        private void lstItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnEditItem_Click(sender, e);
        }
        /// <summary>
        /// Double-clicking an action forwards to the action edit button's handler, with the list as
        /// sender.
        /// </summary>
        private void lstActions_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnEditAction_Click(sender, e);
        }
        /// <summary>
        /// Double-clicking a page opens page naming through btnPageName_Click, not an edit dialog.
        /// </summary>
        private void lstPages_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnPageName_Click(sender, e);
        }
        #endregion

        #region Popup Event Handling
        private void popupMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Unboxes the clicked entry's Tag, so every non-separator entry built by MakeMenu must
            // carry a popupActions value. A missing Tag throws here. The menu is hidden first, so
            // it is already closed while an entry's dialog or export runs.
            this.popupMenu.Hide();
            switch ((popupActions)e.ClickedItem.Tag)
            {
                case popupActions.MoveUp:
                    // Moving only applies to actions and paths, the only menus that add MoveUp and
                    // MoveDown entries. Any other owner key leaves the click without effect.
                    switch (this.PopupMenuOwner)
                    {
                        case "lstActions":
                            this.btnActionUp_Click(sender, e);
                            break;
                        case "lstPaths":
                            this.btnPathUp_Click(sender, e);
                            break;
                    }
                    break;

                case popupActions.MoveDown:
                    switch (this.PopupMenuOwner)
                    {
                        case "lstActions":
                            this.btnActionDown_Click(sender, e);
                            break;
                        case "lstPaths":
                            this.btnPathDown_Click(sender, e);
                            break;
                    }
                    break;

                // NamePage does not check the owner, because only the two page menus add it. The
                // variant built for a click on empty space has it disabled.
                case popupActions.NamePage:
                    this.btnPageName_Click(sender, e);
                    break;

                // Duplicating to other pages has three targets. Pages use the "lstPages" key,
                // which MakeMenu sets only when a page row was hit.
                case popupActions.DuplicateToOtherPages :
                    switch (this.PopupMenuOwner)
                    {
                        case "lstActions":
                            this.DuplicateActionToOtherPages();
                            break;
                        case "lstPaths":
                            this.DuplicatePathToOtherPages();
                            break;
                        case "lstPages":
                            this.DuplicatePageToOtherPages();
                            break;
                    }
                    break;

                    // ChangePageAmount opens the properties dialog. It stays enabled in the
                    // "!lstPages" menu, so it also works after a right-click on empty space in the
                    // page list.
                    case popupActions.ChangePageAmount:

                        this.btnProperties_Click(sender, e);

                        break;

                    // Plain duplication has no page case, because the page menus offer only
                    // DuplicateToOtherPages. "lstVariables" is the key MakeMenu assigns for
                    // lstCustomVariables, not the control's own name.
                    case popupActions.Duplicate:
                        switch (PopupMenuOwner)
                        {
                            case "lstItems":
                                DuplicateItem();
                                break;
                            case "lstVariables":
                                DuplicateVariable();
                                break;
                            case "lstActions":
                                DuplicateAction();
                                break;
                            case "lstPaths":
                                DuplicatePath();
                                break;
                        }
                        break;

                    // Edit covers the four lists whose menus add an Edit entry. The page menus
                    // never add one.
                    case popupActions.Edit:
                        switch (this.PopupMenuOwner)
                        {
                            case "lstItems":
                                this.btnEditItem_Click(sender, e);
                                break;
                            case "lstActions":
                                this.btnEditAction_Click(sender, e);
                                break;
                            case "lstPaths":
                                this.btnEditPath_Click(sender, e);
                                break;
                            case "lstVariables":
                                this.btnEditVariable_Click(sender, e);
                                break;
                        }
                        break;

                    // Only the item and variable menus tag an entry with Add. The action and path
                    // menus instead use the specific add kinds handled below.
                    case popupActions.Add:
                        switch (PopupMenuOwner)
                        {
                            case "lstItems":
                                btnAddItem_Click(sender, e);
                                break;
                            case "lstVariables":
                                btnAddVariable_Click(sender, e);
                                break;
                        }
                        break;

                    // The typed add entries for actions and paths appear only in their own list's
                    // menu, so each forwards straight to its button handler without checking
                    // PopupMenuOwner.
                    case popupActions.AddItemAction :
                        
                            this.ItemAction_Click(sender, e);
                        
                        break;
                    case popupActions.AddVarAction:

                        this.btnChangeVariable_Click(sender, e);
                        break;

                    case popupActions.AddDynamicTextAction:

                        this.btnDynamicTextAction_Click(sender, e);
                        break;

                    case popupActions.AddPath:

                        this.btnAddPath_Click(sender, e);

                        break;

                    case popupActions.AddRulePath:

                        this.btnAddRulePath_Click(sender, e);

                        break;

                    case popupActions.AddOpenPath:

                        this.btnAddOpenPath_Click(sender, e);

                        break;

                    // Delete maps to each list's remove button. These handlers are the same ones
                    // the Delete key triggers in the KeyDown handlers below.
                    case popupActions.Delete:
                        switch (PopupMenuOwner)
                        {
                            case "lstItems":
                                btnRemoveItem_Click(sender, e);
                                break;
                            case "lstActions":
                                btnRemoveAction_Click(sender, e);
                                break;
                            case "lstPaths":
                                btnRemovePath_Click(sender, e);
                                break;
                            case "lstVariables":
                                btnRemoveVariable_Click(sender, e);
                                break;
                        }
                        break;

                    // The three export entries come from the "export" menu. They act on the whole
                    // book through MyBook and ignore PopupMenuOwner.
                    case popupActions.ExportToDPS:
                        MyBook.ExportBook();
                        break;
                    case popupActions.ExportToSingleHTML:
                        MyBook.ExportBookToSingleHTML();
                        break;
                    case popupActions.ExportToMultiHTML:
                        MyBook.ExportBookToMultiHTML();
                        break;
                // DebugDPS passes the index of MyBook's current page. The two HTML debug calls
                // take no page argument.
                case popupActions.DebugDPS:
                    MyBook.DebugDPSFile(MyBook.CurrentPage.Index);
                    break;
                case popupActions.DebugSingleHTML:
                    MyBook.DebugSingleHTML();
                    break;
                case popupActions.DebugToMultiHTML:
                    MyBook.DebugMultipleHTML();
                    break;
                }

            }

        /// <summary>
        /// Return triggers renaming whatever the modifiers, so Ctrl+Return still renames. The
        /// Control branch needs Modifiers to equal Control exactly, so Ctrl+Shift+S does nothing
        /// here.
        /// </summary>
        private void lstPages_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnPageName_Click(sender, e);
            }

            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.S:
                        this.DuplicatePageToOtherPages();
                        break;
                }
            }
        }
        /// <summary>
        /// The checks are independent ifs, not else branches, so each key event is tested against
        /// all of them. Ctrl+D duplicates the action on this page, and Ctrl+S copies it to other
        /// pages.
        /// </summary>
        private void lstActions_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnEditAction_Click(sender, e);
            }

            if (e.KeyCode == Keys.Delete)
            {
                this.btnRemoveAction_Click(sender, e);
            }

            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D:
                        this.DuplicateAction();
                        break;
                    case Keys.S:
                        this.DuplicateActionToOtherPages();
                        break;
                }
            }
        }
        /// <summary>
        /// Paths use the same key layout as actions: Return edits, Delete removes, Ctrl+D
        /// duplicates in place and Ctrl+S copies to other pages.
        /// </summary>
        private void lstPaths_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnEditPath_Click(sender, e);
            }

            if (e.KeyCode == Keys.Delete)
            {
                this.btnRemovePath_Click(sender, e);
            }

            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D:
                        this.DuplicatePath();
                        break;
                    case Keys.S:
                        this.DuplicatePathToOtherPages();
                        break;
                }
            }
        }
        /// <summary>
        /// Variables use Return to edit and Delete to remove. Ctrl+D is their only Control
        /// shortcut, and Ctrl+S is not handled.
        /// </summary>
        private void lstCustomVariables_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnEditVariable_Click(sender, e);
            }

            if (e.KeyCode == Keys.Delete)
            {
                this.btnRemoveVariable_Click(sender, e);
            }

            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D:
                        this.DuplicateVariable();
                        break;
                }
            }
        }
        /// <summary>
        /// Items follow the variable layout: Return, Delete and Ctrl+D, with no Ctrl+S.
        /// </summary>
        private void lstItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnEditItem_Click(sender, e);
            }

            if (e.KeyCode == Keys.Delete)
            {
                this.btnRemoveItem_Click(sender, e);
            }

            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D:
                        this.DuplicateItem();
                        break;
                }
            }
        }
        /// <summary>
        /// On a right-click, the row under the cursor is selected before MakeMenu runs, because
        /// MakeMenu reads SelectedIndex to decide which entries to disable.
        /// </summary>
        private void lstItems_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Over empty space IndexFromPoint returns -1, and assigning -1 clears the
                // selection. MakeMenu then sees -1 and disables the entries that need a row.
                this.lstItems.SelectedIndex = this.lstItems.IndexFromPoint(e.X, e.Y);
                this.MakeMenu("lstItems");
            }
        }
        private void lstCustomVariables_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.lstCustomVariables.SelectedIndex = this.lstCustomVariables.IndexFromPoint(e.X, e.Y);
                // The owner key is "lstVariables", not the control name. popupMenu_ItemClicked
                // matches on this same string.
                this.MakeMenu("lstVariables");
            }
        }
        private void lstPaths_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.lstPaths.SelectedIndex = this.lstPaths.IndexFromPoint(e.X, e.Y);
                this.MakeMenu("lstPaths");
            }
        }
        private void lstActions_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.lstActions.SelectedIndex = this.lstActions.IndexFromPoint(e.X, e.Y);
                this.MakeMenu("lstActions");
            }
        }
        /// <summary>
        /// Unlike the other lists, a miss here keeps the current page selection and builds the
        /// "!lstPages" variant instead of clearing the selection.
        /// </summary>
        private void lstPages_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int index = this.lstPages.IndexFromPoint(e.X, e.Y);
                if (index != -1)
                {
                    this.lstPages.SelectedIndex = index;
                    this.MakeMenu("lstPages");
                }
                else
                {
                    this.MakeMenu("!lstPages");
                }
            }
        }
        /// <summary>
        /// MakeMenu records the source as PopupMenuOwner and rebuilds the popup entries. It does
        /// not show the menu itself.
        /// </summary>
        private void MakeMenu(String source)
        {
            this.PopupMenuOwner = source;
            // The entries are cleared on every call so nothing from a previous owner remains. An
            // unrecognised source leaves the menu empty, but PopupMenuOwner is still set to it.
            this.popupMenu.Items.Clear();
            switch (source)
            {
                case "lstItems":
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupEdit, Properties.Resources.Popup_Edit);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupduplicate, Properties.Resources.edit_paste);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupAdd, Properties.Resources.Popup_Add);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDelete, Properties.Resources.Popup_Delete);

                    // Tags are assigned by position right after the adds, so these indices must
                    // follow the Add order above: 0 Edit, 1 Duplicate, 2 Add, 3 Delete. Reordering
                    // the adds without renumbering would route clicks to the wrong command.
                    this.popupMenu.Items[0].Tag = popupActions.Edit;
                    this.popupMenu.Items[1].Tag = popupActions.Duplicate;
                    this.popupMenu.Items[2].Tag = popupActions.Add;
                    this.popupMenu.Items[3].Tag = popupActions.Delete;

                    // With no row selected, only Add (index 2) stays enabled.
                    if (this.lstItems.SelectedIndex == -1)
                    {
                        this.popupMenu.Items[0].Enabled = false;
                        this.popupMenu.Items[1].Enabled = false;
                        this.popupMenu.Items[3].Enabled = false;
                    }
                    break;

                case "lstVariables":
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupEdit, Properties.Resources.Popup_Edit);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupduplicate, Properties.Resources.edit_paste);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupAdd, Properties.Resources.Popup_Add);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDelete, Properties.Resources.Popup_Delete);

                    this.popupMenu.Items[0].Tag = popupActions.Edit;
                    this.popupMenu.Items[1].Tag = popupActions.Duplicate;
                    this.popupMenu.Items[2].Tag = popupActions.Add;
                    this.popupMenu.Items[3].Tag = popupActions.Delete;

                    // Same rule as items: without a selected variable only Add remains usable.
                    if (this.lstCustomVariables.SelectedIndex == -1)
                    {
                        this.popupMenu.Items[0].Enabled = false;
                        this.popupMenu.Items[1].Enabled = false;
                        this.popupMenu.Items[3].Enabled = false;
                    }
                    break;

                // Indices 2 and 5 are separators and get no Tag, so the tagged indices skip them.
                // For example, Edit is the seventh entry added and is therefore index 6, and
                // Delete, the eleventh, is index 10.
                case "lstActions":
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupMoveUp, Properties.Resources.Popup_Up);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupMoveDown, Properties.Resources.Popup_Down);
                    this.popupMenu.Items.Add(new ToolStripSeparator());
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDuplicateToThisPage, Properties.Resources.edit_paste);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDuplicateToOtherPages, Properties.Resources.edit_paste);
                    this.popupMenu.Items.Add(new ToolStripSeparator());
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupEdit, Properties.Resources.Popup_Edit);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupAddItemAction, Properties.Resources.Popup_Add);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupAddVarAction, Properties.Resources.Popup_Add);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupAddDynamicTextAction, Properties.Resources.Popup_Add);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDelete, Properties.Resources.Popup_Delete);

                    this.popupMenu.Items[0].Tag = popupActions.MoveUp;
                    this.popupMenu.Items[1].Tag = popupActions.MoveDown;
                    this.popupMenu.Items[3].Tag = popupActions.Duplicate;
                    this.popupMenu.Items[4].Tag = popupActions.DuplicateToOtherPages;
                    this.popupMenu.Items[6].Tag = popupActions.Edit;
                    this.popupMenu.Items[7].Tag = popupActions.AddItemAction;
                    this.popupMenu.Items[8].Tag = popupActions.AddVarAction;
                    this.popupMenu.Items[9].Tag = popupActions.AddDynamicTextAction;
                    this.popupMenu.Items[10].Tag = popupActions.Delete;

                    // With no selection, move, duplicate, edit and delete (0, 1, 3, 4, 6, 10) are
                    // disabled. The three add entries at 7 to 9 stay enabled, so an empty list can
                    // still gain its first action.
                    if (this.lstActions.SelectedIndex == -1)
                    {
                        this.popupMenu.Items[0].Enabled = false;
                        this.popupMenu.Items[1].Enabled = false;
                        this.popupMenu.Items[3].Enabled = false;
                        this.popupMenu.Items[4].Enabled = false;
                        this.popupMenu.Items[6].Enabled = false;
                        this.popupMenu.Items[10].Enabled = false;
                    }
                    break;

                // The layout matches the action menu index for index. Only entries 7 to 9 differ,
                // offering the three kinds of path to add.
                case "lstPaths":
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupMoveUp, Properties.Resources.Popup_Up);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupMoveDown, Properties.Resources.Popup_Down);
                    this.popupMenu.Items.Add(new ToolStripSeparator());
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDuplicateToThisPage, Properties.Resources.edit_paste);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDuplicateToOtherPages, Properties.Resources.edit_paste);
                    this.popupMenu.Items.Add(new ToolStripSeparator());
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupEdit, Properties.Resources.Popup_Edit);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupAddPath, Properties.Resources.Popup_Add);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupAddRulePath, Properties.Resources.Popup_Add);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupAddOpenPath, Properties.Resources.Popup_Add);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDelete, Properties.Resources.Popup_Delete);

                    this.popupMenu.Items[0].Tag = popupActions.MoveUp;
                    this.popupMenu.Items[1].Tag = popupActions.MoveDown;
                    this.popupMenu.Items[3].Tag = popupActions.Duplicate;
                    this.popupMenu.Items[4].Tag = popupActions.DuplicateToOtherPages;
                    this.popupMenu.Items[6].Tag = popupActions.Edit;
                    this.popupMenu.Items[7].Tag = popupActions.AddPath;
                    this.popupMenu.Items[8].Tag = popupActions.AddRulePath;
                    this.popupMenu.Items[9].Tag = popupActions.AddOpenPath;
                    this.popupMenu.Items[10].Tag = popupActions.Delete;

                    // Same disabling pattern as actions: only the add entries at 7 to 9 stay
                    // usable without a selected path.
                    if (this.lstPaths.SelectedIndex == -1)
                    {
                        this.popupMenu.Items[0].Enabled = false;
                        this.popupMenu.Items[1].Enabled = false;
                        this.popupMenu.Items[3].Enabled = false;
                        this.popupMenu.Items[4].Enabled = false;
                        this.popupMenu.Items[6].Enabled = false;
                        this.popupMenu.Items[10].Enabled = false;
                    }
                    break;

                // There is no selection check, because MouseDown only uses this key after a page
                // row was hit and selected. Entry 2 is a separator, and entry 3, the page amount,
                // is added without an image.
                case "lstPages":
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDuplicateToOtherPages, Properties.Resources.edit_paste);
                    this.popupMenu.Items.Add(Localization.Forms.lanMainForm.btnPageName, Properties.Resources.page_name_new);
                    this.popupMenu.Items.Add(new ToolStripSeparator());
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupPageAmount);

                    this.popupMenu.Items[0].Tag = popupActions.DuplicateToOtherPages;
                    this.popupMenu.Items[1].Tag = popupActions.NamePage;
                    this.popupMenu.Items[3].Tag = popupActions.ChangePageAmount;

                    break;

                // Built for a right-click on empty space in the page list. It has the same four
                // entries, but duplicating and naming are disabled, leaving only the page amount
                // usable.
                case "!lstPages":
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupDuplicateToOtherPages, Properties.Resources.edit_paste);
                    this.popupMenu.Items.Add(Localization.Forms.lanMainForm.btnPageName, Properties.Resources.page_name_new);
                    this.popupMenu.Items.Add(new ToolStripSeparator());
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupPageAmount);

                    this.popupMenu.Items[0].Tag = popupActions.DuplicateToOtherPages;
                    this.popupMenu.Items[1].Tag = popupActions.NamePage;
                    this.popupMenu.Items[3].Tag = popupActions.ChangePageAmount;

                    this.popupMenu.Items[0].Enabled = false;
                    this.popupMenu.Items[1].Enabled = false;
                    
                    break;

                // Builds three entries at indices 0 to 2. No list selection is consulted, since
                // they act on the whole book.
                case "export" :

                        this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupExportToDPS, Properties.Resources.Popup_Dps_Book);
                        this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupExportToSingleHTML, Properties.Resources.Popup_HTML);
                        this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupExportToMultiHTML, Properties.Resources.Popup_MultiHTML);

                        this.popupMenu.Items[0].Tag = popupActions.ExportToDPS;
                        this.popupMenu.Items[1].Tag = popupActions.ExportToSingleHTML;
                        this.popupMenu.Items[2].Tag = popupActions.ExportToMultiHTML;
                        break;
                // Reuses the export menu's labels and images, but the tags route clicks to
                // MyBook's debug methods instead of the export ones.
                case "debug":
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupExportToDPS, Properties.Resources.Popup_Dps_Book);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupExportToSingleHTML, Properties.Resources.Popup_HTML);
                    this.popupMenu.Items.Add(Localization.Strings.LocalizationStrings.popupExportToMultiHTML, Properties.Resources.Popup_MultiHTML);

                    this.popupMenu.Items[0].Tag = popupActions.DebugDPS;
                    this.popupMenu.Items[1].Tag = popupActions.DebugSingleHTML;
                    this.popupMenu.Items[2].Tag = popupActions.DebugToMultiHTML;
                    break;

            }
        }

        #endregion

        #region Useful Events

        /// <summary>
        /// Sends a synthetic pair of messages to lstItems at one pixel in from its top-left corner.
        /// The messages take the point in the list's own client coordinates.
        /// </summary>
        private void EmulateWebBroswerClick()
        {
            // The point is packed with Y in the high 16 bits and X in the low 16. For (1, 1), xy
            // becomes (1 << 16) | 1 = 65537.
            Point pos = new Point(1, 1);
            // Reading Handle creates the list's native window if it does not exist yet.
            IntPtr hWnd = this.lstItems.Handle;
            IntPtr xy = (IntPtr)((pos.Y << 16) | pos.X);
            // Both messages are sent with a zero wParam.
            IntPtr buttonmouse = IntPtr.Zero;
            // SendMessage waits for the list's window procedure to return, so the second message
            // is only sent after the first has been handled.
            SendMessage(hWnd, 0x0201, buttonmouse, xy);
            SendMessage(hWnd, 0x0202, buttonmouse, xy);
        }
        #endregion

        /// <summary>
        /// The components container is disposed only when disposing is true, meaning an explicit
        /// Dispose rather than finalization. base.Dispose always runs so the form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
