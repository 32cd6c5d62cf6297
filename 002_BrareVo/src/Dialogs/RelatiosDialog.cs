/*
 * Shows every reference in a Book to one item, variable or page, and deletes the references the
 * user leaves checked. The constructor picks the subject's kind, asks the Book to find the
 * relations, and has the Book fill the list view with one row per relation. Each row carries a
 * 1-based page in column 2 and a 1-based place in column 3, and its group's Tag holds the
 * Book.RelationTypes value. The remove, activate and check handlers all read these three values
 * back. After Hide, the caller reads FoundRelation and AllRelationsRemoved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrareVo.Localization.Strings;
using BraneTec;

namespace BrareVo.Dialogs;

/// <summary>
/// Modal dialog built on one subject; all of its relation state lives in the fields below, and it
/// is hidden rather than closed when done.
/// </summary>
public class RelatiosDialog : Form
{
    /// <summary>
    /// Sets up only the controls and theming, with no Book or subject, so the relation fields stay
    /// null.
    /// </summary>
    public RelatiosDialog()
    {
        InitializeComponent();
        GUIHandler.UpdateControlsTheming(this);
    }

    /// <summary>
    /// Subject decides the mode: a UserItem, a UserVariable or an int page index. Any other type
    /// leaves ObjectType null, so InitializeListView adds no groups and FoundRelation stays false.
    /// </summary>
    public RelatiosDialog(Book book, object Subject)
    {
        InitializeComponent();
        GUIHandler.UpdateControlsTheming(this);
        MyBook = book;
        switch (Subject)
        {
            case UserItem _:
                ObjectType = "Item";
                ObjectTypeShown = BrareVo.Localization.Strings.LocalizationStrings.Item;
                ItemSubject = (UserItem)Subject;
                break;
            case UserVariable _:
                ObjectType = "Var";
                ObjectTypeShown = BrareVo.Localization.Strings.LocalizationStrings.Var;
                VarSubject = (UserVariable)Subject;
                break;
            case int _:
                ObjectType = "Page";
                ObjectTypeShown = BrareVo.Localization.Strings.LocalizationStrings.Page;
                break;
        }

        // Rows are all checked at first (the dialog starts with AllRelationMarked true), so the
        // button starts with the full remove wording plus the localized subject name.
        btnRemove.Text = BrareVo.Localization.Strings.LocalizationStrings.RemoveRelationsButton + " " + ObjectTypeShown;
        AllRelationMarked = true;
        // Runs before Load, so the ItemChecked handler is not yet attached while the Book fills
        // and checks the rows.
        InitializeListView(Subject);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout; ApplyResources loads localized text, sizes and positions from the form's
    /// resources under each control's name.
    /// </summary>
    private void InitializeComponent()
    {
        var componentResourceManager = new ComponentResourceManager(typeof(RelatiosDialog));
        lvRelations = new ListView();
        btnRemove = new Button();
        vtnCancel = new Button();
        Explanation = new Label();
        dividerPanel1 = new DividerPanel.DividerPanel();
        label7 = new Label();
        label5 = new Label();
        dividerPanel2 = new DividerPanel.DividerPanel();
        dividerPanel1.SuspendLayout();
        dividerPanel2.SuspendLayout();
        SuspendLayout();
        lvRelations.Activation = ItemActivation.OneClick;
        lvRelations.BackColor = Color.FromArgb(240, 245, 235);
        lvRelations.CheckBoxes = true;
        componentResourceManager.ApplyResources(lvRelations, "lvRelations");
        lvRelations.FullRowSelect = true;
        lvRelations.GridLines = true;
        lvRelations.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvRelations.HotTracking = true;
        lvRelations.HoverSelection = true;
        lvRelations.Name = "lvRelations";
        lvRelations.UseCompatibleStateImageBehavior = false;
        lvRelations.View = View.Details;
        lvRelations.ItemActivate += lvRelations_ItemActivate;
        componentResourceManager.ApplyResources(btnRemove, "btnRemove");
        btnRemove.Name = "btnRemove";
        btnRemove.UseVisualStyleBackColor = true;
        btnRemove.Click += btnRemove_Click;
        vtnCancel.DialogResult = DialogResult.Cancel;
        componentResourceManager.ApplyResources(vtnCancel, "vtnCancel");
        vtnCancel.Name = "vtnCancel";
        vtnCancel.UseVisualStyleBackColor = true;
        vtnCancel.Click += vtnCancel_Click;
        componentResourceManager.ApplyResources(Explanation, "Explanation");
        Explanation.MaximumSize = new Size(60, 0);
        Explanation.Name = "Explanation";
        dividerPanel1.BackColor = Color.White;
        dividerPanel1.BorderSide = Border3DSide.Bottom;
        dividerPanel1.Controls.Add(label7);
        dividerPanel1.Controls.Add(label5);
        componentResourceManager.ApplyResources(dividerPanel1, "dividerPanel1");
        dividerPanel1.Name = "dividerPanel1";
        componentResourceManager.ApplyResources(label7, "label7");
        label7.Name = "label7";
        componentResourceManager.ApplyResources(label5, "label5");
        label5.Name = "label5";
        dividerPanel2.BackColor = Color.Transparent;
        dividerPanel2.Border3DStyle = Border3DStyle.SunkenInner;
        dividerPanel2.BorderSide = Border3DSide.Top;
        dividerPanel2.Controls.Add(btnRemove);
        dividerPanel2.Controls.Add(vtnCancel);
        componentResourceManager.ApplyResources(dividerPanel2, "dividerPanel2");
        dividerPanel2.Name = "dividerPanel2";
        AcceptButton = btnRemove;
        componentResourceManager.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(228, 234, 207);
        CancelButton = vtnCancel;
        Controls.Add(dividerPanel2);
        Controls.Add(dividerPanel1);
        Controls.Add(Explanation);
        Controls.Add(lvRelations);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "RelatiosDialog";
        Load += RelatiosDialog_Load;
        dividerPanel1.ResumeLayout(false);
        dividerPanel1.PerformLayout();
        dividerPanel2.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// True while every row is checked; lvRelations_ItemChecked keeps it current and
    /// btnRemove_Click copies it into AllRelationsRemoved.
    /// </summary>
    public bool AllRelationMarked = true;
    private IContainer components;
    private ListView lvRelations;
    private Button btnRemove;
    private Button vtnCancel;
    private Label Explanation;
    private DividerPanel.DividerPanel dividerPanel1;
    private Label label7;
    private Label label5;
    private DividerPanel.DividerPanel dividerPanel2;

    // Add extra variables
    // 1. Main book
    private Book MyBook;
    // 2. Subject type and how we show it
    private string ObjectType;
    /// <summary>
    /// Localized subject name appended to the remove button text; ObjectType holds the fixed key
    /// the code branches on.
    /// </summary>
    private string ObjectTypeShown;
    // 3. Subject var
    private UserVariable VarSubject;
    // 4. Subject item
    private UserItem ItemSubject;
    // 5. Max PageIndex to search
    private int MaxPageSubject;
    // 7. List of relations
    private List<int[]> ItemActionRelation;
    /// <summary>
    /// Filled by the Book's Find*Relations calls. Item and Var mode use only ItemActionRelation and
    /// ItemPathRelation, while Page mode uses all six and reuses those two for the actions and rule
    /// paths of the page's items.
    /// </summary>
    private List<int[]> ItemPathRelation;
    private List<int[]> PagePathRelation;
    private List<int[]> PageRulePathRelation;
    private List<int[]> PageOpenPathRelation;
    private List<int[]> PageItemRelation;
    // 8. If any relation was found
    public bool FoundRelation;
    // 9. If all relations were removed
    public bool AllRelationsRemoved;
    // 10. Block recursion on item check
    private bool BlockRecusrse;


    /// <summary>
    /// Deletes each checked row's target from the Book. Rows are processed in list order, so each
    /// deletion shifts later indexes in the same list down by one. The per-page counters undo that
    /// shift.
    /// </summary>
    private void btnRemove_Click(object sender, EventArgs e)
    {
        var removedItems = 0;
        var removedActionsOnPage = new Dictionary<string, int>();
        var removedPathsOnPage = new Dictionary<string, int>();
        foreach (ListViewItem listViewItem in lvRelations.Items)
        {
            if (!listViewItem.Checked)
            {
                continue;
            }

            // A page text that fails to parse becomes 0, and after the decrement the page index is
            // -1.
            int.TryParse(listViewItem.SubItems[2].Text, out var page);
            page--;
            switch ((Book.RelationTypes)listViewItem.Group.Tag)
            {
                case Book.RelationTypes.ItemActions:
                case Book.RelationTypes.VarActions:
                case Book.RelationTypes.pageItemsActions:
                {
                    // Actions and paths are separate lists, so each page text has its own action
                    // counter and path counter. The first removal on a page gets offset 0.
                    if (removedActionsOnPage.ContainsKey(listViewItem.SubItems[2].Text))
                    {
                        removedActionsOnPage[listViewItem.SubItems[2].Text]++;
                    }
                    else
                    {
                        removedActionsOnPage.Add(listViewItem.SubItems[2].Text, 0);
                    }

                    // Example: places 3 and 5 on page 2 are both checked. The first removes index
                    // 2. The counter then becomes 1, so the second removes 5-1-1=3, which is where
                    // place 5 sits after the first removal. This holds when earlier-removed places
                    // on that page come first in the list.
                    var actionIndex = int.Parse(listViewItem.SubItems[3].Text) - 1 - removedActionsOnPage[listViewItem.SubItems[2].Text];
                    MyBook[page].RemoveAction(actionIndex);
                    break;
                }
                case Book.RelationTypes.ItemRules:
                case Book.RelationTypes.VarRules:
                case Book.RelationTypes.pagePaths:
                case Book.RelationTypes.pageRules:
                case Book.RelationTypes.pageOpenPath:
                case Book.RelationTypes.pageItemRulePaths:
                {
                    if (removedPathsOnPage.ContainsKey(listViewItem.SubItems[2].Text))
                    {
                        removedPathsOnPage[listViewItem.SubItems[2].Text]++;
                    }
                    else
                    {
                        removedPathsOnPage.Add(listViewItem.SubItems[2].Text, 0);
                    }

                    var pathIndex = int.Parse(listViewItem.SubItems[3].Text) - 1 - removedPathsOnPage[listViewItem.SubItems[2].Text];
                    MyBook[page].RemovePath(pathIndex);
                    break;
                }
                case Book.RelationTypes.pageItems:
                {
                    // Items belong to the whole Book, not a page, so one counter shifts every
                    // later item removal regardless of its page column.
                    var itemIndex = int.Parse(listViewItem.SubItems[3].Text) - 1 - removedItems;
                    removedItems++;
                    MyBook.RemoveItem(itemIndex);
                    break;
                }
            }
        }

        // The subject counts as fully detached only if every row was checked when Remove was
        // pressed.
        AllRelationsRemoved = AllRelationMarked;
        Hide();
    }

    /// <summary>
    /// Maps the activated row's group to the kind of object the composer should show, then passes
    /// page and place as 0-based indexes.
    /// </summary>
    private void lvRelations_ItemActivate(object sender, EventArgs e)
    {
        string objectType;
        switch ((Book.RelationTypes)lvRelations.SelectedItems[0].Group.Tag)
        {
            case Book.RelationTypes.ItemActions:
                objectType = "Action";
                break;
            case Book.RelationTypes.ItemRules:
                objectType = "Path";
                break;
            case Book.RelationTypes.VarActions:
                objectType = "Action";
                break;
            case Book.RelationTypes.VarRules:
                objectType = "Path";
                break;
            case Book.RelationTypes.pagePaths:
                objectType = "Path";
                break;
            case Book.RelationTypes.pageRules:
                objectType = "Path";
                break;
            case Book.RelationTypes.pageOpenPath:
                objectType = "Path";
                break;
            case Book.RelationTypes.pageItems:
                objectType = "Item";
                break;
            case Book.RelationTypes.pageItemRulePaths:
                objectType = "Path";
                break;
            case Book.RelationTypes.pageItemsActions:
                objectType = "Action";
                break;
            default:
                objectType = string.Empty;
                break;
        }

        int pageIndex;
        if (objectType != "Item")
        {
            pageIndex = int.Parse(lvRelations.SelectedItems[0].SubItems[2].Text) - 1;
        }
        else
        {
            // Items have no page, so -1 stands in as the page index.
            pageIndex = -1;
        }

        var placeIndex = int.Parse(lvRelations.SelectedItems[0].SubItems[3].Text) - 1;
        (Owner as ComposerForm).MoveTo(objectType, pageIndex, placeIndex);
    }

    /// <summary>
    /// Only in Page mode, keeps an item row and the rows that refer to that item checked or
    /// unchecked together. Then, in every mode, it updates the button text and AllRelationMarked.
    /// </summary>
    private void lvRelations_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
        var IsItem = false;
        var IsPath = false;
        var relatedItem = new UserItem();

        // Avoid recursion on remove relations on Item pages
        if (!BlockRecusrse && ObjectType == "Page")   // Keep items and the relations that reference them checked together
        {
            // Column texts are parsed back to 0-based page and relation indexes, which index
            // straight into the Book's page Paths, Actions or Items.
            int.TryParse(e.Item.SubItems[2].Text, out var pageInt);
            pageInt--;
            int.TryParse(e.Item.SubItems[3].Text, out var relationInt);
            relationInt--;
            switch ((Book.RelationTypes)e.Item.Group.Tag)
            {
                case Book.RelationTypes.pageItemRulePaths:
                    relatedItem = ((RulePath_ItemPosession)MyBook[pageInt].Paths[relationInt]).Item;
                    IsItem = false;
                    IsPath = true;
                    break;
                case Book.RelationTypes.pageItemsActions:
                    relatedItem = (UserItem)MyBook[pageInt].Actions[relationInt].Subject;
                    IsItem = false;
                    IsPath = true;
                    break;
                case Book.RelationTypes.pageItems:
                    relatedItem = MyBook.Items[relationInt];
                    IsItem = true;
                    IsPath = false;
                    break;
                // A page rule path counts as item-related only if its item also appears in the
                // page-items group "PI".
                case Book.RelationTypes.pageRules when MyBook[pageInt].Paths[relationInt] is RulePath_ItemPosession:
                {
                    foreach (ListViewItem listViewItem in lvRelations.Groups["PI"].Items)
                    {
                        if (((RulePath_ItemPosession)MyBook[pageInt].Paths[relationInt]).ItemIndex == MyBook.Items[int.Parse(listViewItem.SubItems[3].Text) - 1].ItemIndex)
                        {
                            relatedItem = ((RulePath_ItemPosession)MyBook[pageInt].Paths[relationInt]).Item;
                            IsItem = false;
                            IsPath = true;
                            break;
                        }
                    }

                    break;
                }
            }

            // An item row was toggled: copy its checked state to every item-rule-path, item-action
            // and page-rule row whose item index matches the item's.
            if (IsItem)
            {
                // Every row in "PIR" is cast to RulePath_ItemPosession, so that group must hold
                // only item-possession paths.
                foreach (ListViewItem listViewItem in lvRelations.Groups["PIR"].Items)
                {
                    pageInt = int.Parse(listViewItem.SubItems[2].Text) - 1;
                    relationInt = int.Parse(listViewItem.SubItems[3].Text) - 1;
                    if (((RulePath_ItemPosession)MyBook[pageInt].Paths[relationInt]).ItemIndex == relatedItem.ItemIndex)
                    {
                        BlockRecusrse = true;
                        listViewItem.Checked = e.Item.Checked;
                        BlockRecusrse = false;
                    }
                }

                foreach (ListViewItem listViewItem in lvRelations.Groups["PIA"].Items)
                {
                    pageInt = int.Parse(listViewItem.SubItems[2].Text) - 1;
                    relationInt = int.Parse(listViewItem.SubItems[3].Text) - 1;
                    if (MyBook[pageInt].Actions[relationInt].SubjectIndex == relatedItem.ItemIndex)
                    {
                        BlockRecusrse = true;
                        listViewItem.Checked = e.Item.Checked;
                        BlockRecusrse = false;
                    }
                }

                // The "PR" group mixes rule kinds, so the type test comes before the cast.
                foreach (ListViewItem listViewItem in lvRelations.Groups["PR"].Items)
                {
                    pageInt = int.Parse(listViewItem.SubItems[2].Text) - 1;
                    relationInt = int.Parse(listViewItem.SubItems[3].Text) - 1;
                    if (MyBook[pageInt].Paths[relationInt] is RulePath_ItemPosession && ((RulePath_ItemPosession)MyBook[pageInt].Paths[relationInt]).ItemIndex == relatedItem.ItemIndex)
                    {
                        BlockRecusrse = true;
                        listViewItem.Checked = e.Item.Checked;
                        BlockRecusrse = false;
                    }
                }
            }
            else if (IsPath)
            {
                foreach (ListViewItem listViewItem in lvRelations.Groups["PI"].Items)
                {
                    if (relatedItem.ItemIndex == int.Parse(listViewItem.SubItems[3].Text) - 1)
                    {
                        BlockRecusrse = false;
                        listViewItem.Checked = e.Item.Checked;
                        break;
                    }
                }
            }
        }


        // Counts every row in the view, so the full remove wording appears only when no row in any
        // group is unchecked.
        if (lvRelations.CheckedItems.Count == lvRelations.Items.Count)
        {
            btnRemove.Text = BrareVo.Localization.Strings.LocalizationStrings.RemoveRelationsButton + " " + ObjectTypeShown;
            AllRelationMarked = true;
        }
        else
        {
            btnRemove.Text = BrareVo.Localization.Strings.LocalizationStrings.RemoveRelationsOnlyButton;
            AllRelationMarked = false;
        }
    }

    /// <summary>
    /// Cancel reports that nothing was detached. Like Remove, it only hides the form, so the caller
    /// can still read the public fields.
    /// </summary>
    private void vtnCancel_Click(object sender, EventArgs e)
    {
        AllRelationsRemoved = false;
        Hide();
    }

    // Fill listview with relations
    private void InitializeListView(object Subject)
    {
        var SubjectItem = Subject as UserItem;
        var SubjectVar = Subject as UserVariable;
        // A non-int subject gets page -1, which is used only in Page mode.
        var SubjectPage = Subject is int ? (int)Subject : -1;

        lvRelations.GridLines = true;
        if (ObjectType == "Item")
        {
            // Add groups on listbox
            lvRelations.Groups.Add("IA", BrareVo.Localization.Strings.LocalizationStrings.relationItemActions);
            // Item and Var modes share the group keys "IA" and "IP". The Tag decides which
            // RelationTypes the handlers see.
            lvRelations.Groups.Add("IP", BrareVo.Localization.Strings.LocalizationStrings.relationItemRulePaths);
            lvRelations.Groups["IA"].Tag = Book.RelationTypes.ItemActions;
            lvRelations.Groups["IP"].Tag = Book.RelationTypes.ItemRules;
            FoundRelation = MyBook.FindItemRelations(SubjectItem.ItemIndex, out ItemActionRelation, out ItemPathRelation);
        }
        else if (ObjectType == "Var")
        {
            // Add groups on listbox
            lvRelations.Groups.Add("IA", BrareVo.Localization.Strings.LocalizationStrings.relationVariableActions);
            lvRelations.Groups.Add("IP", BrareVo.Localization.Strings.LocalizationStrings.relationVariableRulePaths);
            lvRelations.Groups["IA"].Tag = Book.RelationTypes.VarActions;
            lvRelations.Groups["IP"].Tag = Book.RelationTypes.VarRules;
            FoundRelation = MyBook.FindVarRelations(SubjectVar.index, out ItemActionRelation, out ItemPathRelation);
        }
        else if (ObjectType == "Page")
        {
            // Add groups on listbox
            lvRelations.Groups.Add("PP", BrareVo.Localization.Strings.LocalizationStrings.relationPagePaths);
            lvRelations.Groups.Add("PR", BrareVo.Localization.Strings.LocalizationStrings.relationPageRulePaths);
            lvRelations.Groups.Add("PO", BrareVo.Localization.Strings.LocalizationStrings.relationPageOpenPaths);
            // The check handler looks these page groups up by key ("PI", "PIR", "PIA", "PR"), so
            // the keys must match there.
            lvRelations.Groups.Add("PI", BrareVo.Localization.Strings.LocalizationStrings.relationPageItems);
            lvRelations.Groups.Add("PIR", BrareVo.Localization.Strings.LocalizationStrings.relationPageItemsRulePaths);
            lvRelations.Groups.Add("PIA", BrareVo.Localization.Strings.LocalizationStrings.relationPageItemsActions);
            lvRelations.Groups["PP"].Tag = Book.RelationTypes.pagePaths;
            lvRelations.Groups["PR"].Tag = Book.RelationTypes.pageRules;
            lvRelations.Groups["PO"].Tag = Book.RelationTypes.pageOpenPath;
            lvRelations.Groups["PI"].Tag = Book.RelationTypes.pageItems;
            lvRelations.Groups["PIR"].Tag = Book.RelationTypes.pageItemRulePaths;
            lvRelations.Groups["PIA"].Tag = Book.RelationTypes.pageItemsActions;
            FoundRelation = MyBook.FindPagesRelations(SubjectPage, out PagePathRelation, out PageRulePathRelation, out PageOpenPathRelation, out PageItemRelation, out ItemPathRelation, out ItemActionRelation);
        }

        if (FoundRelation)
        {
            // Add columns do main listview
            lvRelations.Columns.Add(string.Empty, 30);
            lvRelations.Columns.Add(BrareVo.Localization.Strings.LocalizationStrings.columnCommand, 250);
            lvRelations.Columns.Add(BrareVo.Localization.Strings.LocalizationStrings.columnPage, 50);
            lvRelations.Columns.Add(BrareVo.Localization.Strings.LocalizationStrings.columnPlace, 50);

            // Fill listview
            if (ObjectType == "Item")
            {
                MyBook.FillRelationsList(SubjectItem, lvRelations, MyBook, ItemActionRelation, ItemPathRelation);
            }
            else if (ObjectType == "Var")
            {
                MyBook.FillRelationsList(SubjectVar, lvRelations, MyBook, ItemActionRelation, ItemPathRelation);
            }
            else if (ObjectType == "Page")
            {
                MyBook.FillRelationsList(SubjectPage, lvRelations, MyBook, PagePathRelation, PageRulePathRelation, PageOpenPathRelation, PageItemRelation, ItemPathRelation, ItemActionRelation);
            }
        }
        else
        {
            // With no relations, the subject is already free, so it is reported as fully detached
            // without any removal.
            AllRelationsRemoved = true;
        }
    }

    /// <summary>
    /// Attaching the check handler only here keeps the checks made during filling from running its
    /// linking logic or changing the button text.
    /// </summary>
    private void RelatiosDialog_Load(object sender, EventArgs e)
    {
        lvRelations.ItemChecked += lvRelations_ItemChecked;
    }
}
