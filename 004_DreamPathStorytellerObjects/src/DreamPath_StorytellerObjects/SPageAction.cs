using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DreamPath_StorytellerObjects {
	/// <summary>
	/// Holds information about an action to perform on a page. Action has to have a string subject 
	/// that identifies exactly which thing to effect, and then has the action, which determines what 
	/// to do with that element.  It can have a Second string, which is typically used to determine 
	/// a target page. Only used in specific actions that need it.
	/// </summary>
	[System.Serializable()]
	public class SPageAction {
		// Hold index of action.
		protected int m_index;

		public int index {
			get { return m_index; }
			set { m_index = value; }
		}

		public enum Action {
			GiveItem,  //Item in SubjectIndex, quantity to add in SubjectString
			TakeItem,
			NumEquals,
			BoolEquals,
			DynamicTextUseVar,
			DynamicTextUseItem,
			DynamicTextUseNone,
			EnableSave,
			DisableSave,
			SavePoint
		}

		//Holds list of items that the StoryManager holds.
		public static List<SUserItem> Items;
		//Holds list of variables that the StoryManager holds.
		public static List<SUserVariable> Variables;
		//Holds list of SPages the StoryManager holds.
		public static List<SPage> Pages;

		protected Action m_Task;

		public Action Task {
			get { return m_Task; }
			set { m_Task = value; }
		}

		protected int m_SubjectIndex;

		//This is either in the enum of items, or the enum of variables.  The type is determined by whether the Task is 
		//Item handling or another
		public int SubjectIndex {
			get { return m_SubjectIndex; }
			set { m_SubjectIndex = value; }
		}

		/// <summary>
		/// Kept out of XML so only SubjectIndex is stored; the object is rebuilt from the static
		/// Items or Variables lists, which must be filled before this is read.
		/// </summary>
		[XmlIgnore()]
		public object Subject {
			get {
				if (IsVariableHandling()) {
					return Variables[SubjectIndex];
				} else if (IsItemHandling()) {
					return Items[SubjectIndex];
				} else {
					// Text-only and saving actions have no subject, so reading it throws.
					throw new Exception("Action doesn't have a Subject");
				}
			}
			// For actions with no subject the assignment is silently ignored. The cast throws if
			// the object does not match the kind of subject the Task uses.
			set {
				if (IsVariableHandling()) {
					SubjectIndex = ((SUserVariable)value).index;
				} else if (IsItemHandling()) {
					SubjectIndex = ((SUserItem)value).ItemIndex;
				}
			}
		}

		// Used on Action.NumEquals, Action.BoolEquals, Action.GiveItem (for number added), Action.TakeItem (for number taken), and the dynamic text actions (for the condition).
		protected string m_SubjectString;

		public string SubjectString {
			get { return m_SubjectString; }
			set { m_SubjectString = value; }
		}

		// Used in the dynamic text actions to hold the tag to search for.
		protected string m_SubjectString2;

		public string SubjectString2 {
			get { return m_SubjectString2; }
			set { m_SubjectString2 = value; }
		}

		// Used in the dynamic text actions to hold the replacement text.
		protected string m_SubjectString3;

		public string SubjectString3 {
			get { return m_SubjectString3; }
			set { m_SubjectString3 = value; }
		}

		public SPageAction() {
		}

		public SPageAction(Action _Task) {
			Task = _Task;
		}

		public SPageAction(Action _Task, object _Subject, int Index) {
			Task = _Task;
			// Task is set first because the Subject setter uses it to choose between an item and a
			// variable.
			Subject = _Subject;
			index = Index;
		}

		public SPageAction(Action _Task, object _Subject, string _SubjectString, int Index) {
			Task = _Task;
			Subject = _Subject;
			SubjectString = _SubjectString;
			index = Index;
		}

		/// <summary>
		/// Constructor with all of the string subjects
		/// </summary>
		/// <param name="task">Action to be done</param>
		/// <param name="subject">subject of the action</param>
		/// <param name="subjectString">The string subject to use.</param>
		/// <param name="Index">Index of page in state object</param>
		public SPageAction(Action task, object subject, string subjectString, string subjectString2, string subjectString3, int Index) {
			Task = task;
			Subject = subject;
			SubjectString = subjectString;
			SubjectString2 = subjectString2;
			SubjectString3 = subjectString3;
			index = Index;
		}

		/// <summary>
		/// Used to decide what subject to use when outputting it
		/// </summary>
		/// <returns></returns>
		public bool IsItemHandling() {
			// DynamicTextUseItem counts as item handling, so its subject comes from the Items
			// list.
			if ((Task == Action.GiveItem) || (Task == Action.TakeItem) || (Task == Action.DynamicTextUseItem)) {
				return true;
			} else {
				return false;
			}
		}

		public bool IsVariableHandling() {
			if ((Task == Action.NumEquals) || (Task == Action.BoolEquals) || (Task == Action.DynamicTextUseVar)) {
				return true;
			} else {
				return false;
			}
		}

		public bool IsTextHandling() {
			if (Task == Action.DynamicTextUseItem || Task == Action.DynamicTextUseVar || Task == Action.DynamicTextUseNone) {
				return true;
			} else {
				return false;
			}
		}

		public bool IsSavingHandling() {
			if (Task == Action.EnableSave || Task == Action.DisableSave || Task == Action.SavePoint) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Applies the action to the game state
		/// </summary>
		public void Execute(State state) {
			switch (Task) {
				case Action.GiveItem:
					// SubjectString must parse as an integer or int.Parse throws before the count
					// changes. The count is clamped to 999 after adding, so 995 plus 10 gives 999.
					state.Inventory[SubjectIndex].Count = state.Inventory[SubjectIndex].Count + int.Parse(SubjectString);
					if (state.Inventory[SubjectIndex].Count > SInventoryItem.MAX_COUNT) {
						state.Inventory[SubjectIndex].Count = SInventoryItem.MAX_COUNT;
					}

					break;
				case Action.TakeItem:
					// Counts never drop below zero: 3 minus 5 gives 0. A negative SubjectString
					// here adds to the count with no upper clamp.
					state.Inventory[SubjectIndex].Count = state.Inventory[SubjectIndex].Count - int.Parse(SubjectString);
					if (state.Inventory[SubjectIndex].Count < 0) {
						state.Inventory[SubjectIndex].Count = 0;
					}
					break;

				case Action.NumEquals:
					// SubjectString is an expression evaluated against the current state, so it
					// can refer to other values in the state.
					DreamMathParser dmp = new DreamMathParser(state);
					dmp.Expression = SubjectString;
					((SStoredVariable_Numerical)state.Variables[SubjectIndex]).Value = dmp.Result();
					break;

				case Action.BoolEquals:
					((SStoredVariable_Boolean)state.Variables[SubjectIndex]).Value = ((SubjectString == "On") ? true : false);
					break;

				case Action.EnableSave:
					state.SavingAvailabilty = State.SavingOptions.Enabled;
					break;

				case Action.DisableSave:
					state.SavingAvailabilty = State.SavingOptions.Disabled;
					break;

				case Action.SavePoint:
					// A save point remembers whether saving was enabled or disabled when it was
					// reached; repeating a save point keeps the current save point state.
					switch (state.SavingAvailabilty) {
						case State.SavingOptions.Disabled:
							state.SavingAvailabilty = State.SavingOptions.SavePointInDisabled;
							break;
						case State.SavingOptions.Enabled:
							state.SavingAvailabilty = State.SavingOptions.SavePointInEnabled;
							break;
						case State.SavingOptions.SavePointInDisabled:
							state.SavingAvailabilty = State.SavingOptions.SavePointInDisabled;
							break;
						case State.SavingOptions.SavePointInEnabled:
							state.SavingAvailabilty = State.SavingOptions.SavePointInEnabled;
							break;
					}
					break;

				// Text actions are applied through the overload that takes the page text.
				case Action.DynamicTextUseItem:
					throw new NotSupportedException("Text action does does not support this method. please use polymorphed varation");

				case Action.DynamicTextUseVar:
					throw new NotSupportedException("Text action does does not support this method. please use polymorphed varation");

				case Action.DynamicTextUseNone:
					throw new NotSupportedException("Text action does does not support this method. please use polymorphed varation");
			}
		}

		/// <summary>
		/// Outputs based on the type of output
		/// </summary>
		/// <param name="state">Game state to be used for item check</param>
		/// <param name="PageDisplay">String onto which data will be added.</param>
		/// <returns>String to display</returns>
		public string Execute(State state, string PageDisplay) {

			//Escape angle brackets to match the page text
			string sub3 = SubjectString3;
			// The page text holds tags in escaped form, so the replacement text is escaped the
			// same way before it is inserted. A null SubjectString3 throws here, so this overload
			// needs it set even for actions that throw below.
			sub3 = sub3.Replace("<", "&lt;");
			sub3 = sub3.Replace(">", "&gt;");

			switch (Task) {
				case Action.GiveItem:
					throw new NotSupportedException("Item action does does not support this method. please use polymorphed varation");

				case Action.TakeItem:
					throw new NotSupportedException("Item action does does not support this method. please use polymorphed varation");

				case Action.NumEquals:
					throw new NotSupportedException("Variable action does does not support this method. please use polymorphed varation");

				case Action.BoolEquals:
					throw new NotSupportedException("Variable action does does not support this method. please use polymorphed varation");

				case Action.DynamicTextUseItem:
					SInventoryItem item = state.Inventory[SubjectIndex];
					bool expectVal;
					// Only the exact string "Y" means true; any other value, including "y" or
					// null, expects false.
					if (SubjectString == "Y") {
						expectVal = true;
					} else {
						expectVal = false;
					}

					if (RulesManager.EquationResult(item, expectVal)) {
						// The tag searched for is the escaped form of "<+" followed by
						// SubjectString2 and ">"; every occurrence is replaced. With
						// SubjectString2 "gold" the page must contain "&lt;+gold&gt;".
						return PageDisplay.Replace("&lt;+" + SubjectString2 + "&gt;", sub3);
					} else {
						return PageDisplay;
					}

				case Action.DynamicTextUseVar:
					SStoredVariable var = state.Variables[SubjectIndex];
					string[] substringss = new string[2];
					// SubjectString is read as two comma-separated parts, with the second part
					// passed before the first. A string with no comma throws
					// IndexOutOfRangeException at substringss[1]; parts after a second comma are
					// ignored.
					substringss = SubjectString.Split(',');


					if (RulesManager.EquationResult(state, var, substringss[1], substringss[0])) {
						return PageDisplay.Replace("&lt;+" + SubjectString2 + "&gt;", sub3);
					} else {
						return PageDisplay;
					}

				case Action.DynamicTextUseNone:
					return PageDisplay.Replace("&lt;+" + SubjectString2 + "&gt;", sub3);
			}

			// Reached only for the saving actions, which change nothing in the page and return an
			// empty string, not the page unchanged.
			return string.Empty;
		}
	}
}
