/*
 * Builds the composer's editing UI on a book of pages by keeping the model and the list boxes in
 * step. Each handler opens a modal dialog and changes MyBook or its current page only when the
 * dialog's ClickedAdd is set. It then disposes the dialog and refills the affected list boxes from
 * the model, so the lists are never edited directly. The editor's HTML and
 * MyBook.CurrentPage.Display are synced by hand: handlers that switch page, save, export, run,
 * duplicate a page or remove a variable first copy editor1.BodyHtml into Display. Some steps
 * change the book's shape: removing an item or variable, or lowering the page count on an existing
 * book. Each of these builds a RelatiosDialog, shows it only when it found relations, and checks
 * its result before changing the book.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RibbonStyle;
using BraneTec;
using BrareVo.Dialogs;
using BrareVo.Localization;
using BrareVo.Localization.Strings;

namespace BrareVo
{
    public partial class ComposerForm : Form
    {
        #region ### BOOK ###

        /// <summary>
        /// Static, so every ComposerForm instance shares it. PastePath acts only when it holds one
        /// of the four path kinds, so while it is null, pasting adds nothing.
        /// </summary>
        private static object DreamClipBoard = null;

        //method to handle events when selecting different pages on the pages listbox
        private void PageSelected(object sender, EventArgs e)
        {
            // CurrentPage still refers to the page being left here, so its text is saved before
            // SelectedPage moves on. Swapping these two steps would drop the edits and write the
            // old text into the new page.
            MyBook.CurrentPage.Display = editor1.BodyHtml;

            MyBook.SelectedPage = lstPages.SelectedIndex;

            // Loads the newly selected page into the editor. The path and action lists below are
            // rebuilt from that page as well.
            editor1.BodyHtml = MyBook.CurrentPage.Display;

            MyBook.CurrentPage.FillPathsInListBox(lstPaths);
            MyBook.CurrentPage.FillActionsInListBox(lstActions);
        }
        #endregion

        #region ### RIBBON ###
        // The text formatting buttons
        private void btnsText_Click(object sender, EventArgs e)
        {
            // Each formatting button's Tag holds the editor command it triggers.
            editor1.TextAction((string)((RibbonButton)sender).Tag);
        }
        #endregion

        #region ### PATHS CONTROL ###

        #region Paths
        /// <summary>
        /// Adds a plain path through PathDialog. The paths list is refilled even when the dialog is
        /// cancelled, which just redraws the same entries.
        /// </summary>
        private void btnAddPath_Click(object sender, EventArgs e)
        {
            // Paths.Count counts plain, rule and open paths together, so all three add handlers
            // and DuplicatePath share one MAX_PATHS limit.
            if (MyBook.CurrentPage.Paths.Count < Page.MAX_PATHS)
            {
                PathDialog pwindow = new PathDialog(MyBook);
                pwindow.ShowDialog();
                if (pwindow.ClickedAdd)
                    MyBook.CurrentPage.AddPath(pwindow.Description, pwindow.Destination);

                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here, after its Description and Destination have been read.
                pwindow.Dispose();

                MyBook.CurrentPage.FillPathsInListBox(lstPaths);
                // Gives focus back to the composer after the modal dialog closes, as the other
                // handlers do.
                Focus();
            }
            else
                MessageBox.Show(LocalizationStrings.PagesLimitDialogMessage, LocalizationStrings.PageLimitDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Removes the selected path and keeps the selection at the same position when an entry is
        /// still there.
        /// </summary>
        private void btnRemovePath_Click(object sender, EventArgs e)
        {
            if (lstPaths.SelectedIndex != -1)
            {
                int CurrentPathIndex = lstPaths.SelectedIndex;
                MyBook.CurrentPage.RemovePath(CurrentPathIndex);
                MyBook.CurrentPage.FillPathsInListBox(lstPaths);
                // Example: with paths 0..2 and index 1 removed, two remain and index 1 is selected
                // again. Removing index 2 leaves a count of 2, so nothing is selected.
                if (CurrentPathIndex < lstPaths.Items.Count)
                    lstPaths.SelectedIndex = CurrentPathIndex;

                Focus();
            }
        }
        #endregion

        #region Rule Paths
        /// <summary>
        /// Adds a rule path. The dialog's RulePath is an item-possession check or a variable check,
        /// and each kind goes to its own Page method together with the book.
        /// </summary>
        private void btnAddRulePath_Click(object sender, EventArgs e)
        {
            if (MyBook.CurrentPage.Paths.Count < Page.MAX_PATHS)
            {
                RulePathDialog rpwindow = new RulePathDialog(MyBook);
                rpwindow.ShowDialog();

                if (rpwindow.ClickedAdd)
                {
                    // The type test picks the Page method. Anything that is not an item-possession
                    // rule is handed on as a variable check.
                    if (rpwindow.RulePath is RulePath_ItemPosession)
                    {
                        RulePath_ItemPosession rpItem = rpwindow.RulePath as RulePath_ItemPosession;
                        MyBook.CurrentPage.AddRulePath_Item(rpItem, MyBook);
                    }
                    else
                    {
                        RulePath_VariableCheck rpVar = rpwindow.RulePath as RulePath_VariableCheck;
                        MyBook.CurrentPage.AddRulePath_Var(rpVar, MyBook);
                    }
                    Focus();
                }

                rpwindow.Dispose();

                MyBook.CurrentPage.FillPathsInListBox(lstPaths);
            }
            else
                MessageBox.Show(LocalizationStrings.PagesLimitDialogMessage, LocalizationStrings.PageLimitDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region Open Path
        /// <summary>
        /// Adds an open path built entirely by OpenPathDialog. Only the finished OpenPath object is
        /// taken from the dialog.
        /// </summary>
        private void btnAddOpenPath_Click(object sender, EventArgs e)
        {
            if (MyBook.CurrentPage.Paths.Count < Page.MAX_PATHS)
            {
                OpenPathDialog OpenPathWindow = new OpenPathDialog(MyBook);
                OpenPathWindow.ShowDialog();

                if (OpenPathWindow.ClickedAdd)
                {
                    OpenPath path = OpenPathWindow.OpenPath;

                    MyBook.CurrentPage.AddOpenPath(path);
                }

                OpenPathWindow.Dispose();

                MyBook.CurrentPage.FillPathsInListBox(lstPaths);
                Focus();
            }
            else
                MessageBox.Show(LocalizationStrings.PagesLimitDialogMessage, LocalizationStrings.PageLimitDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region Paths Clicked functions
        //When the Paths listbox is double clicked, open the Path Editing window
        private void lstPaths_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click reuses the edit handler. The MouseEventArgs fits because it derives
            // from EventArgs.
            btnEditPath_Click(sender, e);
        }

        //Path Edit function
        private void btnEditPath_Click(object sender, EventArgs e)
        {
            // Edits the selected path in a dialog chosen by the path's runtime type. The type
            // tests run in order, Path first, and the first match wins.
            if (lstPaths.SelectedIndex != -1)
            {
                // A plain Path is edited in place: the same object stays in the list and gets its
                // Display and Destination overwritten.
                if (MyBook.CurrentPage.Paths[lstPaths.SelectedIndex] is Path)
                {
                    Path path = MyBook.CurrentPage.Paths[lstPaths.SelectedIndex] as Path;
                    PathDialog pwindow = new PathDialog(path, MyBook);
                    pwindow.ShowDialog();
                    if (pwindow.ClickedAdd)
                    {
                        path.Display = pwindow.Description;
                        path.Destination = pwindow.Destination;
                    }

                    pwindow.Dispose();

                    MyBook.CurrentPage.FillPathsInListBox(lstPaths);
                    Focus();
                }
                else if (MyBook.CurrentPage.Paths[lstPaths.SelectedIndex] is RulePath)
                {
                    // Rule paths are replaced, not edited in place. The object the dialog returns
                    // goes into the list slot.
                    RulePathDialog rpwindow = new RulePathDialog(MyBook, MyBook.CurrentPage.Paths[lstPaths.SelectedIndex]);
                    rpwindow.ShowDialog();

                    if (rpwindow.ClickedAdd)
                    {
                        // The slot takes whichever rule kind the dialog produced, so an edit can
                        // turn an item rule into a variable rule or the other way round.
                        if (rpwindow.RulePath is RulePath_ItemPosession)
                            MyBook.CurrentPage.Paths[lstPaths.SelectedIndex] = rpwindow.RulePath as RulePath_ItemPosession;
                        else
                            MyBook.CurrentPage.Paths[lstPaths.SelectedIndex] = rpwindow.RulePath as RulePath_VariableCheck;
                    }

                    rpwindow.Dispose();

                    MyBook.CurrentPage.FillPathsInListBox(lstPaths);
                }
                else if (MyBook.CurrentPage.Paths[lstPaths.SelectedIndex] is OpenPath)
                {
                    // Open paths are replaced the same way, by the OpenPath the dialog returns.
                    OpenPathDialog OpenPathWindow = new OpenPathDialog(MyBook.CurrentPage.Paths[lstPaths.SelectedIndex] as OpenPath, MyBook);
                    OpenPathWindow.ShowDialog();

                    if (OpenPathWindow.ClickedAdd)
                    {
                        MyBook.CurrentPage.Paths[lstPaths.SelectedIndex] = OpenPathWindow.OpenPath;
                    }

                    OpenPathWindow.Dispose();

                    MyBook.CurrentPage.FillPathsInListBox(lstPaths);
                }

            }
        }
        #endregion

        #region Paths Duplication and Reorder mechanics
        /// <summary>
        /// MovePath is called with false here and with true in btnPathUp_Click. It returns the
        /// path's new index, so the selection follows the moved path after the refill.
        /// </summary>
        private void btnPathDown_Click(object sender, EventArgs e)
        {
            if (lstPaths.SelectedIndex != -1)
            {
                int newIndex = MyBook.CurrentPage.MovePath(lstPaths.SelectedIndex, false);
                MyBook.CurrentPage.FillPathsInListBox(lstPaths);
                lstPaths.SelectedIndex = newIndex;
            }
        }

        private void btnPathUp_Click(object sender, EventArgs e)
        {
            if (lstPaths.SelectedIndex != -1)
            {
                int newIndex = MyBook.CurrentPage.MovePath(lstPaths.SelectedIndex, true);
                MyBook.CurrentPage.FillPathsInListBox(lstPaths);
                lstPaths.SelectedIndex = newIndex;
            }
        }

        /// <summary>
        /// Appends a clone of the selected path to the current page, within the MAX_PATHS limit.
        /// </summary>
        private void DuplicatePath()
        {
            if (lstPaths.SelectedIndex != -1)
            {
                if (MyBook.CurrentPage.Paths.Count < Page.MAX_PATHS)
                {
                    // Inserting at index Paths.Count appends. Example: with 3 paths, the clone
                    // goes to index 3. The clone is added instead of the original so the same
                    // object is not listed twice.
                    MyBook.CurrentPage.AddPath(MyBook.CurrentPage.Paths[lstPaths.SelectedIndex].Clone() as BasePath, MyBook.CurrentPage.Paths.Count);
                    MyBook.CurrentPage.FillPathsInListBox(lstPaths);
                }
                else
                    MessageBox.Show(LocalizationStrings.PagesLimitDialogMessage, LocalizationStrings.PageLimitDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Copying the selected path to other pages happens inside DuplicateObjectDialog. Only the
        /// current page's list is refreshed here, to show it as the dialog left it.
        /// </summary>
        private void DuplicatePathToOtherPages()
        {
            if (lstPaths.SelectedIndex != -1)
            {
                DuplicateObjectDialog dodialog = new DuplicateObjectDialog(MyBook, MyBook.CurrentPage.Paths[lstPaths.SelectedIndex]);
                dodialog.ShowDialog();
                dodialog.Dispose();

                MyBook.CurrentPage.FillPathsInListBox(lstPaths);

                Focus();
            }
        }

        private void PastePath()
        {
            // Only path kinds are pasted here. Anything else on the clipboard is ignored. Each paste
            // adds a clone, so pasted paths do not share state with each other or the copied path.
            if (DreamClipBoard is Path || DreamClipBoard is RulePath_ItemPosession || DreamClipBoard is RulePath_VariableCheck || DreamClipBoard is OpenPath)
                MyBook.CurrentPage.AddPath((DreamClipBoard as BasePath).Clone() as BasePath, MyBook.CurrentPage.Paths.Count);
        }
        #endregion
        #endregion

        #region ### ITEMS CONTROL ###

        #region ### Items ###
        /// <summary>
        /// Items belong to the whole book, not to a page, so the limit checked is Book.MAX_ITEMS
        /// against MyBook.Items.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            if (MyBook.Items.Count < Book.MAX_ITEMS)
            {
                ItemDialog idiow = new ItemDialog(MyBook);
                idiow.ShowDialog();
                if (idiow.ClickedAdd)
                {
                    // The book builds the item from the dialog's label, description and usage
                    // destination.
                    MyBook.AddItem(idiow.ItemLabel, idiow.ItemDescription, idiow.ItemUsageDestination);
                }
                idiow.Dispose();

                MyBook.FillItemsInListBox(lstItems);
                Focus();
            }
            else
                MessageBox.Show(LocalizationStrings.ItemsLimitDialogMessage, LocalizationStrings.ItemsLimitDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Removes the selected item only after RelatiosDialog reports that all of its relations
        /// were removed. The dialog is shown only when FoundRelation is set.
        /// </summary>
        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedIndex != -1)
            {
                RelatiosDialog RDialog = new RelatiosDialog(MyBook, MyBook.Items[lstItems.SelectedIndex]);
                // Setting Owner keeps the relations dialog above the composer while it is open.
                RDialog.Owner = this;

                if (RDialog.FoundRelation) RDialog.ShowDialog();

                // If AllRelationsRemoved is not true, the item stays in the book and only the
                // lists below are refreshed.
                if (RDialog.AllRelationsRemoved == true)
                {
                    int removedIndex = lstItems.SelectedIndex;

                    MyBook.RemoveItem(removedIndex);
                    
                    MyBook.FillItemsInListBox(lstItems);
                    // Keeps the selection at the removed position when an entry is still there.
                    // Example: removing index 4 of 5 items leaves 4, and 4 <= 3 is false, so
                    // nothing is selected.
                    if (removedIndex <= lstItems.Items.Count - 1) lstItems.SelectedIndex = removedIndex;
                }

                // The current page's actions and paths are refilled whether or not the item went,
                // so they show the page after the relations dialog.
                MyBook.CurrentPage.FillActionsInListBox(lstActions);
                MyBook.CurrentPage.FillPathsInListBox(lstPaths);

                Focus();
            }
        }

        /// <summary>
        /// Writes the dialog's fields back into the same Item object, so anything holding that
        /// object sees the new values.
        /// </summary>
        private void btnEditItem_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedIndex != -1)
            {
                ItemDialog idiow = new ItemDialog(MyBook.Items[lstItems.SelectedIndex], MyBook);
                idiow.ShowDialog();
                if (idiow.ClickedAdd)
                {
                    MyBook.Items[lstItems.SelectedIndex].ItemName = idiow.ItemLabel;
                    MyBook.Items[lstItems.SelectedIndex].Description = idiow.ItemDescription;
                    MyBook.Items[lstItems.SelectedIndex].Destination = idiow.ItemUsageDestination;

                }
                idiow.Dispose();

                MyBook.FillItemsInListBox(lstItems);
                // The actions list is rebuilt too, so its entries are redrawn after the item
                // changed.
                MyBook.CurrentPage.FillActionsInListBox(lstActions);
                Focus();
            }
        }

        private void DuplicateItem()
        {
            if (lstItems.SelectedIndex != -1)
            {
                // Passes the selected Item to the book's AddItem overload that takes an Item.
                MyBook.AddItem(MyBook.Items[lstItems.SelectedIndex]);
                MyBook.FillItemsInListBox(lstItems);
            }
        }
        #endregion
        #endregion

        #region ### Variables ###

        /// <summary>
        /// Adds a book-wide variable, limited by Book.MAX_VARIABLES. The dialog supplies the
        /// complete UserVariable.
        /// </summary>
        private void btnAddVariable_Click(object sender, EventArgs e)
        {
            if (MyBook.Variables.Count < Book.MAX_VARIABLES)
            {
                VariableDialog vdwindow = new VariableDialog(MyBook);
                vdwindow.ShowDialog();

                if (vdwindow.ClickedAdd)
                {
                    MyBook.AddVariable(vdwindow.UserVariable);
                }
                vdwindow.Dispose();

                MyBook.FillVariablesInListBox(lstCustomVariables);
                Focus();
            }
            else
                MessageBox.Show(LocalizationStrings.VarsLimitDialogMessage, LocalizationStrings.VarsLimitDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
        }

        /// <summary>
        /// Removes the selected variable once its relations are cleared. The editor text is copied
        /// into Display before the dialog and loaded back after it, so the current page's text goes
        /// through the model during removal.
        /// </summary>
        private void btnRemoveVariable_Click(object sender, EventArgs e)
        {
            if (lstCustomVariables.SelectedIndex != -1)
            {
                // Saved first so the relations dialog works on the page's current text and not on
                // an older Display.
                MyBook.CurrentPage.Display = editor1.BodyHtml;

                RelatiosDialog RDialog = new RelatiosDialog(MyBook, MyBook.Variables[lstCustomVariables.SelectedIndex]);
                RDialog.Owner = this;

                if (RDialog.FoundRelation) RDialog.ShowDialog();

                if (RDialog.AllRelationsRemoved == true)
                {
                    int removedIndex = lstCustomVariables.SelectedIndex;

                    MyBook.RemoveVariable(removedIndex);
                    
                    MyBook.FillVariablesInListBox(lstCustomVariables);
                    // Same rule as for items, written as < Count rather than <= Count - 1.
                    if (removedIndex < lstCustomVariables.Items.Count) lstCustomVariables.SelectedIndex = removedIndex;
                }

                MyBook.CurrentPage.FillActionsInListBox(lstActions);
                MyBook.CurrentPage.FillPathsInListBox(lstPaths);

                // Loads Display back into the editor, so any change the removal made to the
                // current page's text is shown there.
                editor1.BodyHtml = MyBook.CurrentPage.Display;
                Focus();
            }
        }

        /// <summary>
        /// Editing replaces the list slot with the UserVariable the dialog returns, instead of
        /// changing the old object.
        /// </summary>
        private void btnEditVariable_Click(object sender, EventArgs e)
        {
            if (lstCustomVariables.SelectedIndex != -1)
            {
                VariableDialog vdwindow = new VariableDialog(MyBook, MyBook.Variables[lstCustomVariables.SelectedIndex]);
                vdwindow.ShowDialog();

                if (vdwindow.ClickedAdd)
                {
                    MyBook.Variables[lstCustomVariables.SelectedIndex] = vdwindow.UserVariable;
                }
                vdwindow.Dispose();

                MyBook.FillVariablesInListBox(lstCustomVariables);
                MyBook.CurrentPage.FillActionsInListBox(lstActions);
                Focus();
            }
        }
        
        /// <summary>
        /// Duplicates a variable by building a new one from its name and value through the typed
        /// AddVariable overloads.
        /// </summary>
        private void DuplicateVariable()
        {
            if (lstCustomVariables.SelectedIndex != -1)
            {
                UserVariable MyVariable = MyBook.Variables[lstCustomVariables.SelectedIndex];

                // Only boolean and numerical variables are copied. For any other kind nothing is
                // added, but the list is still refilled.
                if (MyVariable is UserVariable_Boolean)
                    MyBook.AddVariable(MyVariable.Name, (MyVariable as UserVariable_Boolean).Value);
                else if (MyVariable is UserVariable_Numercial)
                    MyBook.AddVariable(MyVariable.Name, (MyVariable as UserVariable_Numercial).Value);
                MyBook.FillVariablesInListBox(lstCustomVariables);
            }
        }

        #endregion

        #region ### ACTIONS CONTROL ###

        #region ### Actions ###
        /// <summary>
        /// Adds a variable-change action built from the dialog's action type and equation, and from
        /// the variable at the dialog's VarIndex in MyBook.Variables.
        /// </summary>
        private void btnChangeVariable_Click(object sender, EventArgs e)
        {
            if (MyBook.CurrentPage.Actions.Count < Page.MAX_ACTIONS)
            {
                ActionChangeVariableDialog acvdwindow = new ActionChangeVariableDialog(MyBook);
                acvdwindow.ShowDialog();

                if (acvdwindow.ClickedAdd)
                {
                    // The last argument is Actions.Count, the position the new action will take.
                    // Example: with 2 actions, it is built with index 2 and appended as the third.
                    PageAction pa = new PageAction(acvdwindow.ActionType, MyBook.Variables[acvdwindow.VarIndex], acvdwindow.Equation, MyBook.CurrentPage.Actions.Count);
                    MyBook.CurrentPage.AddAction(pa);
                }
                acvdwindow.Dispose();

                MyBook.CurrentPage.FillActionsInListBox(lstActions);
                Focus();
            }
            else
                MessageBox.Show(LocalizationStrings.ActionsLimitMessage, LocalizationStrings.ActionsLimitTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Item actions come fully built from ActionItemDialog, so nothing is assembled here.
        /// </summary>
        private void ItemAction_Click(object sender, EventArgs e)
        {
            if (MyBook.CurrentPage.Actions.Count < Page.MAX_ACTIONS)
            {
                ActionItemDialog aidwindow = new ActionItemDialog(MyBook);
                aidwindow.ShowDialog();
                if (aidwindow.ClickedAdd)
                {
                    MyBook.CurrentPage.AddAction(aidwindow.Action);
                }
                aidwindow.Dispose();

                MyBook.CurrentPage.FillActionsInListBox(lstActions);

                Focus();
            }
            else
                MessageBox.Show(LocalizationStrings.ActionsLimitMessage, LocalizationStrings.ActionsLimitTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
        }
        
        /// <summary>
        /// Dynamic-text actions come fully built from ActionDynamicTextDialog.
        /// </summary>
        private void btnDynamicTextAction_Click(object sender, EventArgs e)
        {
            if (MyBook.CurrentPage.Actions.Count < Page.MAX_ACTIONS)
            {
                ActionDynamicTextDialog adtdwindow = new ActionDynamicTextDialog(MyBook);
                adtdwindow.ShowDialog();

                if (adtdwindow.ClickedAdd)
                {
                    PageAction paction = adtdwindow.Action;
                    MyBook.CurrentPage.AddAction(paction);
                }
                adtdwindow.Dispose();

                MyBook.CurrentPage.FillActionsInListBox(lstActions);

                Focus();
            }
            else
                MessageBox.Show(LocalizationStrings.ActionsLimitMessage, LocalizationStrings.ActionsLimitTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The save-options dialog is the only action dialog here built without the book.
        /// </summary>
        private void btnSaveOptionsAction_Click(object sender, EventArgs e)
        {
            if (MyBook.CurrentPage.Actions.Count < Page.MAX_ACTIONS)
            {
                ActionSaveDialog sodwindow = new ActionSaveDialog();
                sodwindow.ShowDialog();

                if (sodwindow.ClickedAdd)
                {
                    PageAction paction = sodwindow.Action;
                    MyBook.CurrentPage.AddAction(paction);
                }
                sodwindow.Dispose();

                MyBook.CurrentPage.FillActionsInListBox(lstActions);

                Focus();
            }
            else
                MessageBox.Show(LocalizationStrings.ActionsLimitMessage, LocalizationStrings.ActionsLimitTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Removes the selected action and keeps the selection at the same position if an entry
        /// remains, as path removal does.
        /// </summary>
        private void btnRemoveAction_Click(object sender, EventArgs e)
        {
            if (lstActions.SelectedIndex != -1)
            {
                int actionIndex = lstActions.SelectedIndex;
                MyBook.CurrentPage.RemoveAction(actionIndex);
                MyBook.CurrentPage.FillActionsInListBox(lstActions);
                if (actionIndex < lstActions.Items.Count)
                    lstActions.SelectedIndex = actionIndex;

                Focus();
            }
        }

        /// <summary>
        /// Opens the edit dialog that matches the action's kind. The kind is tested as text, then
        /// item, then variable handling, and the first match decides. An action matching none of
        /// these is left unchanged.
        /// </summary>
        private void btnEditAction_Click(object sender, EventArgs e)
        {
            if (lstActions.SelectedIndex != -1)
            {
                if (MyBook.CurrentPage.Actions[lstActions.SelectedIndex].IsTextHandling())
                {
                    ActionDynamicTextDialog adtdwindow = new ActionDynamicTextDialog(MyBook, MyBook.CurrentPage.Actions[lstActions.SelectedIndex]);
                    adtdwindow.ShowDialog();
                    if (adtdwindow.ClickedAdd)
                    {
                        // The edited action replaces the old one in its slot instead of being
                        // merged into it.
                        MyBook.CurrentPage.Actions[lstActions.SelectedIndex] = adtdwindow.Action;
                    }
                    adtdwindow.Dispose();
                }
                else if (MyBook.CurrentPage.Actions[lstActions.SelectedIndex].IsItemHandling())
                {
                    ActionItemDialog aidwindow = new ActionItemDialog(MyBook, MyBook.CurrentPage.Actions[lstActions.SelectedIndex]);
                    aidwindow.ShowDialog();
                    if (aidwindow.ClickedAdd)
                    {
                        MyBook.CurrentPage.Actions[lstActions.SelectedIndex] = aidwindow.Action;
                    }
                    aidwindow.Dispose();
                }
                else if (MyBook.CurrentPage.Actions[lstActions.SelectedIndex].IsVariableHandling())
                {
                    ActionChangeVariableDialog acvdwindow = new ActionChangeVariableDialog(MyBook, MyBook.CurrentPage.Actions[lstActions.SelectedIndex]);
                    acvdwindow.ShowDialog();
                    if (acvdwindow.ClickedAdd)
                    {
                        // A variable action is rebuilt from the dialog's fields, and the dialog's
                        // ActionIndex is used as its index.
                        PageAction paction = new PageAction(acvdwindow.ActionType, MyBook.Variables[acvdwindow.VarIndex], acvdwindow.Equation, acvdwindow.ActionIndex);
                        MyBook.CurrentPage.Actions[lstActions.SelectedIndex] = paction;
                    }
                    acvdwindow.Dispose();
                }
                MyBook.CurrentPage.FillActionsInListBox(lstActions);
            }
            // Runs even when no action is selected, so focus always returns to the composer.
            Focus();
        }
        #endregion

        #region ### Actions Control ###
        private void btnActionDown_Click(object sender, EventArgs e)
        {
            if (lstActions.SelectedIndex != -1)
            {
                // MoveAction returns the action's new index, so the selection follows the moved
                // action after the list is refilled.
                int newIndex = MyBook.CurrentPage.MoveAction(lstActions.SelectedIndex, false);
                MyBook.CurrentPage.FillActionsInListBox(lstActions);
                lstActions.SelectedIndex = newIndex;
            }
        }

        /// <summary>
        /// Same as btnActionDown_Click with true passed to MoveAction.
        /// </summary>
        private void btnActionUp_Click(object sender, EventArgs e)
        {
            if (lstActions.SelectedIndex != -1)
            {
                int newIndex = MyBook.CurrentPage.MoveAction(lstActions.SelectedIndex, true);
                MyBook.CurrentPage.FillActionsInListBox(lstActions);
                lstActions.SelectedIndex = newIndex;
            }
        }

        /// <summary>
        /// Appends a clone of the selected action to the current page, within the MAX_ACTIONS
        /// limit.
        /// </summary>
        private void DuplicateAction()
        {
            if (lstActions.SelectedIndex != -1)
            {
                if (MyBook.CurrentPage.Actions.Count < Page.MAX_ACTIONS)
                {
                    // The clone, not the original, is added so the same PageAction object is not
                    // held twice on the page.
                    MyBook.CurrentPage.AddAction(MyBook.CurrentPage.Actions[lstActions.SelectedIndex].Clone() as PageAction);
                    MyBook.CurrentPage.FillActionsInListBox(lstActions);
                }
                else
                    MessageBox.Show(LocalizationStrings.ActionsLimitMessage, LocalizationStrings.ActionsLimitTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Copying to other pages is done by DuplicateObjectDialog. Afterwards the current page's
        /// actions are redrawn.
        /// </summary>
        private void DuplicateActionToOtherPages()
        {
            if (lstActions.SelectedIndex != -1)
            {
                DuplicateObjectDialog dodialog = new DuplicateObjectDialog(MyBook, MyBook.CurrentPage.Actions[lstActions.SelectedIndex]);
                dodialog.ShowDialog();
                dodialog.Dispose();

                MyBook.CurrentPage.FillActionsInListBox(lstActions);

                Focus();
            }
        }
        #endregion
        #endregion

        #region ### PAGES CONTROL ###

        /// <summary>
        /// Renames the page at the list's selected index through the book's indexer.
        /// </summary>
        private void btnPageName_Click(object sender, EventArgs e)
        {
            if (lstPages.SelectedIndex != -1)
            {
                PageNameDialog pndialog = new PageNameDialog(MyBook[lstPages.SelectedIndex]);
                pndialog.ShowDialog();
                if (pndialog.ClickedAdd)
                {
                    MyBook[lstPages.SelectedIndex].PageLabel = pndialog.PageLabel;
                }
                pndialog.Dispose();

                // After the refill, the selection is restored from MyBook.SelectedPage.
                MyBook.FillPagesIn(lstPages, false);
                Focus();
                lstPages.SelectedIndex = MyBook.SelectedPage;
            }
        }

        /// <summary>
        /// The editor text is saved into Display first, so the copies the dialog makes carry the
        /// text being edited.
        /// </summary>
        private void DuplicatePageToOtherPages()
        {
            if (lstPages.SelectedIndex != -1)
            {
                MyBook.CurrentPage.Display = editor1.BodyHtml;
                DuplicateObjectDialog dodialog = new DuplicateObjectDialog(MyBook, MyBook[lstPages.SelectedIndex]);
                dodialog.ShowDialog();
                dodialog.Dispose();

                // Refills the page list, since the dialog may have changed the pages.
                MyBook.FillPagesIn(lstPages, false);

                Focus();
            }
        }

        #endregion

        #region ### TOP ###
        //new book
        private void btnNewBook_Click(object sender, EventArgs e)
        {
            // Asks before replacing the open book. Only Yes goes on to build and configure a new
            // one.
            DialogResult result = MessageBox.Show(LocalizationStrings.NewBookDialogMessage, LocalizationStrings.NewBookDialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // The new book replaces MyBook only if its properties dialog is confirmed. Its
                // constructor points the shared lists of actions and rule paths at it, so they are
                // pointed at MyBook again below.
                Book newBook = new Book(1);
                // True when the properties dialog was confirmed. A new book skips the relations
                // check and the list refills in OpenPropertiesWindow.
                bool DidntCancel = OpenPropertiesWindow(newBook, true);

                if (DidntCancel)
                {
                    // The controls are reset only when the new book was accepted. A cancelled one
                    // is dropped.
                    MyBook = newBook;

                    InitializeControls();

                    EmulateWebBroswerClick();
                }
                // Runs after both outcomes. After a cancel, it points the shared lists back at the
                // existing book.
                RulePath_ItemPosession.Items = PageAction.Items = MyBook.Items;
                RulePath_VariableCheck.Variables = PageAction.Variables = MyBook.Variables;
            }
        }

        //Book saving
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The editor text is copied into the current page first, so the save includes unsaved
            // edits.
            MyBook.CurrentPage.Display = editor1.BodyHtml;
            MyBook.SaveBook();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // MyBook is passed as the out argument, so everything after this line works on
            // whatever book OpenBook assigns.
            MyBook.OpenBook(out MyBook);

            // Applies the loaded book's text direction to the editor.
            if (MyBook.RTLText)
                editor1.TextAction("RTL");
            else
                editor1.TextAction("LTR");

            // All list boxes are rebuilt from the loaded book. Pages come before the current
            // page's paths and actions.
            MyBook.FillItemsInListBox(lstItems);

            MyBook.FillVariablesInListBox(lstCustomVariables);

            MyBook.FillPagesIn(lstPages, false);
            
            MyBook.CurrentPage.FillPathsInListBox(lstPaths);
            MyBook.CurrentPage.FillActionsInListBox(lstActions);

            // Shows the loaded book's current page in the editor.
            editor1.BodyHtml = MyBook.CurrentPage.Display;

            lstPages.SelectedIndex = MyBook.SelectedPage;

            lstPages.SelectedIndex = MyBook.CurrentPage.Index;
        }

        // Export and the companion menu
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Syncs the editor text before the export menu is built and shown.
            MyBook.CurrentPage.Display = editor1.BodyHtml;
            MakeMenu("export");

            // Places the popup just below the button, in screen coordinates. The tab strip height
            // is added to the button's bottom edge before converting. Example: button Y 10, height
            // 40, tab strip 25 gives client Y 75, which PointToScreen then converts.
            Point p = new Point();
            p.X = btnExport.Location.X;
            p.Y = btnExport.Location.Y + btnExport.Height + tabStrip1.Height;
            p = this.PointToScreen(p);

            popupMenu.Show(p);
        }
        #endregion

        #region ### DEVELOPER ###
        // Debug and the companion menu
        private void btnRunBook_Click(object sender, EventArgs e)
        {
            // Same pattern as export: sync the text, build the "debug" menu, and show it under the
            // run button.
            MyBook.CurrentPage.Display = editor1.BodyHtml;
            MakeMenu("debug");

            Point p = new Point();
            p.X = btnRunBook.Location.X;
            p.Y = btnRunBook.Location.Y + btnRunBook.Height + tabStrip1.Height;
            p = this.PointToScreen(p);

            popupMenu.Show(p);
        }

        //Preferences
        private void btnProperties_Click(object sender, EventArgs e)
        {
            // The return value only matters for new books, so it is ignored here.
            OpenPropertiesWindow(MyBook, false);
        }

        /// <summary>
        /// Shows the properties dialog for a book and applies its values. It returns true whenever
        /// the dialog was confirmed, even if a page decrease was blocked, and false when it was
        /// cancelled.
        /// </summary>
        private bool OpenPropertiesWindow(Book book, bool IsNewBook)
        {
            Preference PreferenceWindow = new Preference(book);
            PreferenceWindow.ShowDialog();
            // Compares against MyBook, the book that is open in the composer.
            bool PagesDecreased = PreferenceWindow.Pages < MyBook.PagesNumber;
            // A default relations dialog, so the checks below always have an instance. It is
            // replaced only when an existing book loses pages on a confirmed dialog.
            RelatiosDialog RDialog = new RelatiosDialog();

            if (PagesDecreased && PreferenceWindow.ClickedAdd && !IsNewBook)
            {
                RDialog = new RelatiosDialog(MyBook, PreferenceWindow.Pages);
                RDialog.Owner = this;

                if (RDialog.FoundRelation) RDialog.ShowDialog();
            }

            if (PreferenceWindow.ClickedAdd)
            {
                // Values are applied when a page decrease had all its relations removed, or when
                // no relations were found.
                if ((PagesDecreased && RDialog.AllRelationsRemoved) || RDialog.FoundRelation == false)
                {
                    book.Title = PreferenceWindow.Title;
                    book.Author = PreferenceWindow.Author;
                    book.RTLText = PreferenceWindow.RTLText;
                    if (book.RTLText)
                        editor1.TextAction("RTL");
                    else
                        editor1.TextAction("LTR");

                    // Checked before ChangeNumberOfPages, while PagesNumber is still the old page
                    // count, so a selected page that is about to be removed is left first.
                    if (!IsNewBook && book.PagesNumber > PreferenceWindow.Pages && lstPages.SelectedIndex > PreferenceWindow.Pages - 1)
                        lstPages.SelectedIndex = PreferenceWindow.Pages - 1;

                    // Grows or shrinks the page list to the chosen count.
                    book.ChangeNumberOfPages(PreferenceWindow.Pages);

                    if (!IsNewBook)
                    {
                        // For an existing book, every list is rebuilt from the changed book.
                        book.FillPagesIn(lstPages, false);

                        book.FillItemsInListBox(lstItems);

                        book.CurrentPage.FillActionsInListBox(lstActions);
                        book.CurrentPage.FillPathsInListBox(lstPaths);
                        // Keeps the selected page if it still exists, otherwise picks the last
                        // page. Example: with 5 pages, SelectedPage 3 stays at 3, and SelectedPage
                        // 6 becomes 4.
                        lstPages.SelectedIndex = lstPages.Items.Count - 1 >= book.SelectedPage ? book.SelectedPage : lstPages.Items.Count - 1;
                    }
                }
                // Disposed in both branches, only after all its values were read.
                PreferenceWindow.Dispose();
                return true;
            }
            else
            {
                PreferenceWindow.Dispose();
                return false;
            }
        }

        //Exporter Configuration button
        private void btnExporterPhrasersConfig_Click(object sender, EventArgs e)
        {
            // The export configuration dialog works on the book directly. Nothing is read back
            // from it here.
            ExportConfigDialog ecdialog = new ExportConfigDialog(MyBook);
            ecdialog.ShowDialog();
            ecdialog.Dispose();
        }

        //Help
        private void btnAbout_Click(object sender, EventArgs e)
        {
            About aboutwindow = new About();
            aboutwindow.ShowDialog();
            aboutwindow.Dispose();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // UseShellExecute lets the operating system open the address with its default handler.
            // Disposing the Process object frees it but does not close the program it started.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "http://help.example";
            p.StartInfo.UseShellExecute = true;
            p.Start();
            p.Dispose();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // Settings gets both this form and the book. Nothing is refreshed here after it
            // closes.
            Settings sWin = new Settings(this, MyBook);
            sWin.ShowDialog();
            sWin.Dispose();
        }
        #endregion
    }
}
