using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DreamPath_StorytellerObjects
{
    /// <summary>
    /// Basic structure that creates a required function for all other path classes
    /// </summary>
    [XmlInclude(typeof(SPath))]
    [XmlInclude(typeof(SRulePath_VariableCheck))]
    [XmlInclude(typeof(SOpenPath))]
    [XmlInclude(typeof(SRulePath_ItemPosession))]
    [Serializable]
    public abstract class SBasePath
    {
        /// <summary>
        /// Each concrete path type must also appear in an XmlInclude on this class, or a
        /// List&lt;SBasePath&gt; holding it cannot be serialized.
        /// </summary>
        protected int _index;
        protected string _Display;

        /// <summary>
        /// Index of the path
        /// </summary>
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Path display text
        /// </summary>
        public virtual string Display
        {
            get { return _Display; }
            set { _Display = value; }
        }

        /// <summary>
        /// Action carried out by the path executing
        /// </summary>
        public abstract int Execute(State state);
        /// <summary>
        /// Determines based on current state if the path should be showen
        /// </summary>
        public abstract bool IsShown(State state);

        /// <summary>
        /// The HTML to display the path
        /// </summary>
        /// <value>HTML representation of the path</value>
        public string PathHtml
        {
            get
            {
                // index becomes the href and Display is inserted as is. Example: index 3, Display
                // "Go" gives <a href="3">Go</a>.
                return "<a href=\"" + index + "\">" + Display + "</a>";
            }
        }

        #region Path Execution
        /// <summary>
        /// Identifiers 0 and above are page indexes and are returned unchanged. -2 means the
        /// previous page and throws when PreviousPage is -1. Every other negative value throws,
        /// including -1.
        /// </summary>
        public static int PageIdentifierToPageIndex(int PageIdentifier, State state)
        {
            //simple case
            if (PageIdentifier > -1)
                return PageIdentifier;

            if (PageIdentifier == 0)
                throw new Exception("Page identifier invalid");

            //-2 is the savedpoint page, we should return to that savedpoint
            if (PageIdentifier == -2)
                if (state.PreviousPage > -1) //we can't allow going to the start page though
                    return state.PreviousPage;
                else
                    throw new Exception("Ther is no 'previous page' to execute path");

            //all other situations are handled
            throw new Exception("Page identifier invalid");
        }
        #endregion
    }

    #region Rule Path Handling
    /// <summary>
    /// Path with rules and not dependant on rules handling
    /// </summary>
    [Serializable()]
    public abstract class SRulePath : SBasePath
    {
        /// <summary>
        /// Defaults to true, so a path whose rule fails is hidden unless this is turned off.
        /// </summary>
        protected bool _HideWhenRuleFailed = true;
        protected int _CorrectDestination;
        protected int _FailedDestination;
        public bool HideWhenRuleFailed
        {
            get { return _HideWhenRuleFailed; }
            set { _HideWhenRuleFailed = value; }
        }
        public int CorrectDestination
        {
            get { return _CorrectDestination; }
            set { _CorrectDestination = value; }
        }
        public int FailedDestination
        {
            get { return _FailedDestination; }
            set { _FailedDestination = value; }
        }
    }
    /// <summary>
    /// Path with rules handling
    /// </summary>
    [Serializable()]
    public class SRulePath_ItemPosession : SRulePath
    {
        /// <summary>
        /// Set by the State constructor, and by StateDeserialization for a loaded state, to that
        /// state's inventory and shared by every item path. Item indexes it by ItemIndex, so
        /// ItemIndex must be the item's position in that list.
        /// </summary>
        public static List<SInventoryItem> Items;

        private int Item_Index;
        protected bool _HasItem;

        public int ItemIndex
        {
            get { return Item_Index; }
            set { Item_Index = value; }
        }
        /// <summary>
        /// Only ItemIndex is persisted. Item is looked up in the static Items list on each access.
        /// </summary>
        [XmlIgnore]
        public SInventoryItem Item
        {
            get { return Items[ItemIndex]; }
            // Stores only the index taken from the given item, not the object.
            set { Item_Index = value.ItemIndex; }
        }
        public bool HasItem
        {
            get { return _HasItem; }
            set { _HasItem = value; }
        }

        #region Constructor overloads
        /// <summary>
        /// Initializes a new Rule path
        /// </summary>
        /// <param name="_Display">Path Text Display</param>
        /// <param name="_Item_Index">Index of item key</param>
        /// <param name="_PathCorrect">Path to go to when rule passes</param>
        /// <param name="_PathFailed">Path to go to when rule fails</param>
        private void Initialize(string _Display, int _Item_Index, bool IsInPossession, int _PathCorrect, int _PathFailed, int _Index)
        {
            this.Display = _Display;
            this.ItemIndex = _Item_Index;
            this.HasItem = IsInPossession;
            this.CorrectDestination = _PathCorrect;
            this.FailedDestination = _PathFailed;
            this.index = _Index;
        }
        /// <summary>
        /// Contructor overload for path with both possible page destinations
        /// </summary>
        /// <param name="_Display">Path Text Display</param>
        /// <param name="_Item_Index">Index of item key</param>
        /// <param name="_PathCorrect">Path to go to when rule passes</param>
        /// <param name="_PathFailed">Path to go to when rule fails</param>
        public SRulePath_ItemPosession(string _Display, SUserItem _Item, bool IsInPossession, int _PathCorrect, int _PathFailed, int _Index)
        {
            Initialize(_Display, _Item.ItemIndex, IsInPossession, _PathCorrect, _PathFailed, _Index);
        }
        /// <summary>
        /// Contructor overload for path only showing a single destination
        /// </summary>
        /// <param name="_Display">Path Text Display</param>
        /// <param name="_PathCorrect">Path to go to when rule passes</param>
        /// <param name="_Item_Index">Index of item key</param>
        public SRulePath_ItemPosession(string _Display, SUserItem _Item, bool IsInPossession, int _PathCorrect, int _Index)
        {
            // A failed rule in this overload goes to page 0, which is the page a new State starts
            // on.
            Initialize(_Display, _Item.ItemIndex, IsInPossession, _PathCorrect, 0, _Index);
        }
        /// <summary>
        /// Overload to copy a New Rule path based on a previous rule path for deserialization
        /// </summary>
        /// <param name="ItemRulePath">Known Rule path for the new path</param>
        public SRulePath_ItemPosession(SRulePath_ItemPosession ItemRulePath, int _Index)
        {
            // Reading Item goes through the static Items list, so a State must exist before
            // copying. The copy takes the new index passed in.
            Initialize(ItemRulePath.Display, ItemRulePath.Item.ItemIndex, ItemRulePath.HasItem, ItemRulePath.CorrectDestination, ItemRulePath.FailedDestination, _Index);
            HideWhenRuleFailed = ItemRulePath.HideWhenRuleFailed;
        }
        /// <summary>
        /// Contructor overload for a default path
        /// </summary>
        public SRulePath_ItemPosession()
        {
            // ItemIndex -1 is a placeholder. Reading Item or calling IsShown before a real index
            // is set indexes the lists with -1 and throws.
            Initialize(string.Empty, -1, true, 0, 0, -1);
        }
        #endregion

        /// <summary>
        /// Executes an item rule path
        /// </summary>
        /// <param name="state">Holds the nesecairy state when excuting</param>
        /// <returns>The destination of the path based on rules</returns>
        public override int Execute(State state)
        {
            //perform the comparison based on the inventory count
            //and the items identifier
            if (RulesManager.EquationResult(state.Inventory[ItemIndex], HasItem))
            {
                //if the test is true, set the current page to the page specified by the test path
                state.MovePage(PageIdentifierToPageIndex(CorrectDestination, state));
            }
            else
            {
                //otherwise set the page based on the failure path
                state.MovePage(PageIdentifierToPageIndex(FailedDestination, state));
            }

            // MovePage has already advanced CurrentPage, so this is the page just moved to.
            return state.CurrentPage;
        }

        /// <summary>
        /// Determines if the rule should display in the UI based on the rule.
        /// </summary>
        /// <param name="state">Current state for the book whihc is running</param>
        /// <returns>True if it is supposed to be shown, false otherwise.</returns>
        public override bool IsShown(State state)
        {
            // Possession means a count above 0. With HasItem false the path shows when the count
            // is 0. A -2 destination with no previous page hides the path whatever
            // HideWhenRuleFailed says, since following it would throw.
            bool test = (state.Inventory[ItemIndex].Count > 0);


            //case for when hiding when false && HideOnFalse || previous page is invalid && points to None
            if ((HideWhenRuleFailed && (test != HasItem)) ||
                ((CorrectDestination == -2 || FailedDestination == -2) && (state.PreviousPage == -1)))
                return false;

            return true;
        }
    }
    /// <summary>
    /// Path with rules handling
    /// </summary>
    [Serializable()]
    public class SRulePath_VariableCheck : SRulePath
    {
        /// <summary>
        /// Set by the SBook constructor to the book's variable definitions, and back to the opening
        /// book's after a failed load. Variable indexes it by VarIndex; IsShown reads the state.
        /// </summary>
        public static List<SUserVariable> Variables;

        private int Var_Index;
        protected string _Operator;
        protected string _Expression;
        public string Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }
        public int VarIndex
        {
            get { return Var_Index; }
            set { Var_Index = value; }
        }
        [XmlIgnore]
        public SUserVariable Variable
        {
            get { return Variables[VarIndex]; }
            // Stores only the variable's index, not the object.
            set { VarIndex = value.index; }
        }
        public string Expression
        {
            get { return _Expression; }
            set { _Expression = value; }
        }

        /// <summary>
        /// Initializes a new variable rule path
        /// </summary>
        private void Initialize(string _Display, int _Var_Index, string _Operator, string _Expression, int _PathCorrect, int _PathFailed, int _Index)
        {
            this.Display = _Display;
            this.VarIndex = _Var_Index;
            this.Operator = _Operator;
            this.CorrectDestination = _PathCorrect;
            this.FailedDestination = _PathFailed;
            this.Expression = _Expression;
            this.index = _Index;
        }

        /// <summary>
        /// Overload to copy a New Rule path based on a previous rule path for deserialization
        /// </summary>
        /// <param name="VarRulePath">Known Rule path for the new path</param>
        public SRulePath_VariableCheck(SRulePath_VariableCheck VarRulePath, int _Index)
        {
            // Reading Variable goes through the static Variables list, so a book must have been
            // constructed before copying.
            Initialize(VarRulePath.Display, VarRulePath.Variable.index, VarRulePath.Operator, VarRulePath.Expression, VarRulePath.CorrectDestination, VarRulePath.FailedDestination, _Index);
            HideWhenRuleFailed = VarRulePath.HideWhenRuleFailed;
        }

        /// <summary>
        /// Contructor overload for a default path
        /// </summary>
        public SRulePath_VariableCheck()
        {
            // VarIndex -1 is a placeholder. Reading Variable or state.Variables with it throws.
            Initialize(string.Empty, -1, string.Empty, string.Empty, 0, 0, -1);
        }

        public override int Execute(State state)
        {
            // When either destination is -2 and there is no previous page, CorrectDestination is
            // taken whatever the rule result.
            if (RulesManager.EquationResult(state, state.Variables[VarIndex], Expression, Operator) ||
                ((CorrectDestination == -2 || FailedDestination == -2) && (state.PreviousPage == -1))) //Allows for the exception handling
                state.MovePage(PageIdentifierToPageIndex(CorrectDestination, state));
            else
                state.MovePage(PageIdentifierToPageIndex(FailedDestination, state));

            return state.CurrentPage;
        }

        /// <summary>
        /// Determines if the rule should display in the UI based on the rule.
        /// </summary>
        /// <param name="state">Current state for the book whihc is running</param>
        /// <returns>True if it is supposed to be shown, false otherwise.</returns>
        public override bool IsShown(State state)
        {
            DreamMathParser MathParser = new DreamMathParser(state);

            // Hidden whatever HideWhenRuleFailed says, matching the item path. For a Boolean
            // variable, StringValue is compared with Expression as text and Operator is ignored.
            if ((CorrectDestination == -2 || FailedDestination == -2) && (state.PreviousPage == -1))
                return false;

            //case for Boolean
            if (state.Variables[VarIndex] is SStoredVariable_Boolean)
                if (HideWhenRuleFailed && (state.Variables[VarIndex].StringValue() != Expression))
                    return false;
                else 
                    return true;
            else
            {
                //case for everything else
                MathParser.Expression = Expression;
                // Non-Boolean variables compare IntValue with the parsed Expression using
                // Operator.
                int ExpressionValue = MathParser.Result();

                // Each case hides only when HideWhenRuleFailed is set and the comparison fails.
                // Example: ">" with value 5 and expression 5 hides. An operator not listed here
                // leaves the path shown.
                switch (Operator)
                {
                    case "=":
                        if (HideWhenRuleFailed && (state.Variables[VarIndex].IntValue() != ExpressionValue))
                            return false;
                        break;
                    case "!=":
                        if (HideWhenRuleFailed && (state.Variables[VarIndex].IntValue() == ExpressionValue))
                            return false;
                        break;
                    case ">":
                        if (HideWhenRuleFailed && (state.Variables[VarIndex].IntValue() <= ExpressionValue))
                            return false;
                        break;

                    case "<":
                        if (HideWhenRuleFailed && (state.Variables[VarIndex].IntValue() >= ExpressionValue))
                            return false;
                        break;

                    case ">=":
                        if (HideWhenRuleFailed && (state.Variables[VarIndex].IntValue() < ExpressionValue))
                            return false;
                        break;

                    case "<=":
                        if (HideWhenRuleFailed && (state.Variables[VarIndex].IntValue() > ExpressionValue))
                            return false;
                        break;
                }
                return true;
            }
        }
    }
    #endregion
}
