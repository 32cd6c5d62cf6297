/*
 * Defines the serializable data objects an editor and exporter work with. ExporterPhrase pairs
 * each phrase kind with an editable template in which [n] marks numbered slots, and derives
 * per-kind facts (support flag, slot count, localized explanation, display name) by switching on
 * PhraseType. UserVariable subclasses keep a boxed value behind typed Value properties. UserItem
 * describes an item and where using it leads. PageAction refers to an item or variable only by
 * index into the static Items and Variables lists, so those lists must be assigned before any
 * PageAction's Subject is read or written.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Localization = ComposerComponents.Localization;

namespace BraneTec
{
	#region ExporterPhrase

	/// <summary>
	/// A phrase kind plus its template text and an ignore flag. The parameterless constructor
	/// leaves PhraseString null, IsPhraseIgnored false and PhraseType at its first member,
	/// RegularPath; only the typed constructor fills in defaults.
	/// </summary>
	[Serializable]
	public class ExporterPhrase
	{
		/// <summary>
		/// Every property below switches on these members. A new member needs a case in each
		/// switch, or it falls through to false, 0 or an empty string.
		/// </summary>
		public enum Phrases
		{
			RegularPath,
			RulePathWithoutHiding,
			RulePathWithHiding,
			OpenPath,
			AddItemAction,
			RemoveItemAction,
			ChangeVariable,
			DynamicTextAction,
			SavingOptions,
			ConditionItemInPossession,
			ConditionItemNotInPossession,
			ConditionNumVarEqual,
			ConditionNumVarDifferent,
			ConditionNumVarEqualOrGreater,
			ConditionNumVarGreater,
			ConditionNumVarEqualOrLower,
			ConditionNumVarLower,
			ConditionBoolVarIsOn,
			ConditionBoolVarIsOff,
			DestinationPreviousPage,
			ItemUsage,
			CubeMark
		}

		public Phrases PhraseType { get; set; }
		public string PhraseString { get; set; }
		public bool IsPhraseIgnored { get; set; }
		/// <summary>
		/// Returns false for RulePathWithoutHiding, OpenPath, SavingOptions, DynamicTextAction and
		/// any unlisted value. These are the same four kinds that the typed constructor marks as
		/// ignored with an empty template.
		/// </summary>
		public bool IsPhraseSupported
		{
			get
			{
				switch( PhraseType )
				{
					case Phrases.RegularPath:				return true;
					case Phrases.RulePathWithoutHiding:		return false;
					case Phrases.RulePathWithHiding:		return true;
					case Phrases.OpenPath:					return false;
					case Phrases.AddItemAction:				return true;
					case Phrases.RemoveItemAction:			return true;
					case Phrases.ChangeVariable:			return true;
					case Phrases.SavingOptions:				return false;
					case Phrases.ConditionItemInPossession: return true;
					case Phrases.ConditionItemNotInPossession: return true;
					case Phrases.ConditionNumVarEqual: return true;
					case Phrases.ConditionNumVarDifferent: return true;
					case Phrases.ConditionNumVarEqualOrGreater: return true;
					case Phrases.ConditionNumVarGreater: return true;
					case Phrases.ConditionNumVarEqualOrLower: return true;
					case Phrases.ConditionNumVarLower: return true;
					case Phrases.ConditionBoolVarIsOn: return true;
					case Phrases.ConditionBoolVarIsOff: return true;
					case Phrases.DynamicTextAction:			return false;
					case Phrases.ItemUsage:					return true;
					case Phrases.DestinationPreviousPage:	return true;
					case Phrases.CubeMark:					return true;
					default:								return false;
				}
			}
		}
		/// <summary>
		/// Returns the localized explanation for the kind. result is never reassigned, so a value
		/// with no case yields an empty string.
		/// </summary>
		public string PhraseExplanation
		{
			get
			{
				string result = string.Empty;

				switch( PhraseType )
				{
					case Phrases.RegularPath:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationRegularPath;
					case Phrases.RulePathWithoutHiding:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationRulePathWithoutHiding;
					case Phrases.RulePathWithHiding:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationRulePathWithHiding;
					case Phrases.OpenPath:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationOpenPath;
					case Phrases.AddItemAction:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationAddItemAction;
					case Phrases.RemoveItemAction:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationRemoveItemAction;
					case Phrases.ChangeVariable:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationChangeVar;
					case Phrases.SavingOptions:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationSavingOptions;
					case Phrases.ConditionItemInPossession:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionItemInPossession;
					case Phrases.ConditionItemNotInPossession:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionItemNotInPossession;
					case Phrases.ConditionNumVarEqual:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionNumVarEqual;
					case Phrases.ConditionNumVarDifferent:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionNumVarDifferent;
					case Phrases.ConditionNumVarEqualOrGreater:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionNumVarEqualOrGreater;
					case Phrases.ConditionNumVarGreater:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionNumVarGreater;
					case Phrases.ConditionNumVarEqualOrLower:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionNumVarEqualOrLower;
					case Phrases.ConditionNumVarLower:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionNumVarLower;
					case Phrases.ConditionBoolVarIsOn:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionBoolVarIsOn;
					case Phrases.ConditionBoolVarIsOff:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationConditionBoolVarIsOff;
					case Phrases.DynamicTextAction:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationDynamicTextAction;
					case Phrases.ItemUsage:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationItemUsage;
					case Phrases.DestinationPreviousPage:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationPreviousPage;
					case Phrases.CubeMark:	return Localization.Strings.LocalizationStringsCBL.phraseExplanationCubeMark;
				}

				return result;
			}
		}
		/// <summary>
		/// Per-kind slot count. For example, RegularPath gives 2, matching [1] and [2] in its
		/// default template "[1] (paragraph [2])". Kinds with no template give 0.
		/// </summary>
		public byte Placeables
		{
			get
			{
				switch( PhraseType )
				{
					case Phrases.RegularPath:				return 2;
					case Phrases.RulePathWithoutHiding:		return 0;
					case Phrases.RulePathWithHiding:		return 3;
					case Phrases.OpenPath:					return 0;
					case Phrases.AddItemAction:				return 2;
					case Phrases.RemoveItemAction:			return 2;
					case Phrases.ChangeVariable:			return 2;
					case Phrases.SavingOptions:				return 0;
					case Phrases.ConditionItemInPossession: return 1;
					case Phrases.ConditionItemNotInPossession: return 1;
					case Phrases.ConditionNumVarEqual: return 2;
					case Phrases.ConditionNumVarDifferent: return 2;
					case Phrases.ConditionNumVarEqualOrGreater: return 2;
					case Phrases.ConditionNumVarGreater: return 2;
					case Phrases.ConditionNumVarEqualOrLower: return 2;
					case Phrases.ConditionNumVarLower: return 2;
					case Phrases.ConditionBoolVarIsOn: return 1;
					case Phrases.ConditionBoolVarIsOff: return 1;
					case Phrases.DynamicTextAction:			return 0;
					case Phrases.ItemUsage:					return 1;
					case Phrases.DestinationPreviousPage:	return 0;
					case Phrases.CubeMark:					return 1;
					default:								return 0;
				}
			}
		}
		/// <summary>
		/// Fixed English labels, unlike the localized PhraseExplanation; an unlisted value gives an
		/// empty string.
		/// </summary>
		public string DisplayName
		{
			get
			{
				switch( PhraseType )
				{
					case Phrases.RegularPath:				return "Regular Paths";
					case Phrases.RulePathWithoutHiding:		return "Rule Paths without hiding";
					case Phrases.RulePathWithHiding:		return "Rule Paths with hiding";
					case Phrases.OpenPath:					return "Open Paths";
					case Phrases.AddItemAction:				return "Action: Add Item";
					case Phrases.RemoveItemAction:			return "Action: Remove Item";
					case Phrases.ChangeVariable:			return "Action: Change Variable";
					case Phrases.SavingOptions:				return "Action: Saving Options";
					case Phrases.DynamicTextAction:			return "Action: Dynamic Text";
					case Phrases.ConditionItemInPossession: return "Condition: Item in possession";
					case Phrases.ConditionItemNotInPossession: return "Condition: Item isn't in posessions";
					case Phrases.ConditionNumVarEqual: return "Condition: Numeric Var =";
					case Phrases.ConditionNumVarDifferent: return "Condition: Numeric Var <>";
					case Phrases.ConditionNumVarEqualOrGreater: return "Condition: Numeric Var => ";
					case Phrases.ConditionNumVarGreater: return "Condition: Numeric Var >";
					case Phrases.ConditionNumVarEqualOrLower: return "Condition: Numeric Var =<";
					case Phrases.ConditionNumVarLower: return "Condition: Numeric Var <";
					case Phrases.ConditionBoolVarIsOn: return "Condition: Switch is On";
					case Phrases.ConditionBoolVarIsOff: return "Condition: Switch is Off";
					case Phrases.ItemUsage:					return "Item Usage";
					case Phrases.CubeMark:					return "Dice Mark in equation";
					case Phrases.DestinationPreviousPage:	return "Destination: Previous";
					default:								return string.Empty;
				}
			}
		}

		/// <summary>
		/// Keeps a public parameterless constructor so the serializer can create instances before
		/// it sets properties.
		/// </summary>
		public ExporterPhrase()
		{
		}

		/// <summary>
		/// The parameter shadows the property, hence the this. qualifier. For example,
		/// Phrases.ChangeVariable yields "[1] is changed to [2]" and is not ignored. A value
		/// outside the enum leaves PhraseString null.
		/// </summary>
		public ExporterPhrase( Phrases PhraseType )
		{
			this.PhraseType = PhraseType;

			switch( PhraseType )
			{
				case Phrases.RegularPath:
					this.PhraseString = "[1] (paragraph [2])";
					IsPhraseIgnored = false;
					break;

				case Phrases.RulePathWithoutHiding:
					this.PhraseString = "";
					IsPhraseIgnored = true;
					break;

				case Phrases.RulePathWithHiding:
					this.PhraseString = "[1] (if [2] move to paragraph [3])";
					IsPhraseIgnored = false;
					break;

				case Phrases.OpenPath:
					this.PhraseString = "";
					IsPhraseIgnored = true;
					break;

				case Phrases.AddItemAction:
					this.PhraseString = "Add [1] [2] to your inventory. [3]";
					IsPhraseIgnored = false;
					break;

				case Phrases.RemoveItemAction:
					this.PhraseString = "Remove [1] [2] from your inventory.";
					IsPhraseIgnored = false;
					break;

				case Phrases.ChangeVariable:
					this.PhraseString = "[1] is changed to [2]";
					IsPhraseIgnored = false;
					break;

				case Phrases.SavingOptions:
					this.PhraseString = "";
					IsPhraseIgnored = true;
					break;

				case Phrases.ConditionItemInPossession:
					this.PhraseString = "[1] is in your posession";
					IsPhraseIgnored = false;
					break;

				case Phrases.ConditionItemNotInPossession:
					this.PhraseString = "[1] is not in your posession";
					IsPhraseIgnored = false;
					break;

				case Phrases.ConditionNumVarEqual:
					this.PhraseString = "[1] equals [2]";
					IsPhraseIgnored = false;
					break;

				case Phrases.ConditionNumVarDifferent:
					this.PhraseString = "[1] is different from [2]";
					IsPhraseIgnored = false;
					break;

				case Phrases.ConditionNumVarEqualOrGreater:
					this.PhraseString = "[1] is greater or equals [2]";
					IsPhraseIgnored = false;
					break;

				case Phrases.ConditionNumVarGreater:
					this.PhraseString = "[1] is greater than [2]";
					IsPhraseIgnored = false;
					break;

				case Phrases.ConditionNumVarEqualOrLower:
					this.PhraseString = "[1] is lower or equals [2]";
					IsPhraseIgnored = false;
					break;

				case Phrases.ConditionNumVarLower:
					this.PhraseString = "[1] is lower than [2]";
					IsPhraseIgnored = false;
					break;

				case Phrases.ConditionBoolVarIsOn:
					this.PhraseString = "[1] is on";
					IsPhraseIgnored = false;
					break;

				case Phrases.ConditionBoolVarIsOff:
					this.PhraseString = "[1] is off";
					IsPhraseIgnored = false;
					break;

				case Phrases.DynamicTextAction:
					this.PhraseString = string.Empty;
					IsPhraseIgnored = true;
					break;

				case Phrases.ItemUsage:
					this.PhraseString = "(When using this item turn to paragraph [1])";
					IsPhraseIgnored = false;
					break;

				case Phrases.DestinationPreviousPage:
					this.PhraseString = "'previous paragraph'";
					IsPhraseIgnored = false;
					break;

				case Phrases.CubeMark:
					this.PhraseString = "[1] sided dice";
					IsPhraseIgnored = false;
					break;
			}
		}
	}

	#endregion

	#region UserData

	/// <summary>
	/// The XmlInclude attributes let XmlSerializer write and read both subclasses where the
	/// declared type is UserVariable. Each instance stores its value boxed in _Value and exposes it
	/// through a typed Value property in the subclass.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlInclude( typeof( UserVariable_Boolean ) )]
	[System.Xml.Serialization.XmlInclude( typeof( UserVariable_Numercial ) )]
	public abstract class UserVariable
	{
		protected string _Name;
		protected int _index;
		/// <summary>
		/// Shared boxed storage. Each subclass's Value getter unboxes it to its own type, so
		/// reading before any assignment throws NullReferenceException, and a box of the other type
		/// throws InvalidCastException.
		/// </summary>
		protected object _Value;

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		/// <summary>
		/// Calls ToString on the boxed value without a null check, so an instance built by the
		/// parameterless constructor with no Value set throws here. A boolean gives "True" or
		/// "False".
		/// </summary>
		public string ForceToString()
		{
			return _Value.ToString();
		}
		public abstract string StringDisplay { get; }
	}

	[Serializable]
	public class UserVariable_Numercial : UserVariable
	{
		/// <summary>
		/// Declared bounds for numeric values; the Value setter below does not check them.
		/// </summary>
		public const int MAX_VALUE = 100000;
		public const int MIN_VALUE = -100000;

		public UserVariable_Numercial()
		{
		}

		public UserVariable_Numercial( string VariName, int InitValue, int Index )
		{
			Name = VariName;
			Value = InitValue;
			index = Index;
		}
		/// <summary>
		/// Unboxes _Value to int; the setter boxes the assigned int into _Value.
		/// </summary>
		public int Value
		{
			get { return ( int )_Value; }
			set { _Value = value; }
		}
		/// <summary>
		/// Shows a one-based position. For example, index 0, Name "Gold" and Value 5 give "1: Gold
		/// = 5".
		/// </summary>
		override public string StringDisplay
		{
			get { return ( index + 1 ) + ": " + Name + " = " + Value; }
		}
	}

	[Serializable]
	public class UserVariable_Boolean : UserVariable
	{
		public UserVariable_Boolean()
		{
		}
		public UserVariable_Boolean( string VariName, bool InitValue, int Index )
		{
			Name = VariName;
			Value = InitValue;
			index = Index;
		}
		public bool Value
		{
			get { return ( bool )_Value; }
			set { _Value = value; }
		}
		/// <summary>
		/// Chooses the localized On or Off text from the current Value, so it throws under the same
		/// conditions as reading Value.
		/// </summary>
		public string SwitchValue
		{
			get
			{
				if( !Value )
					return Localization.Strings.LocalizationStringsCBL.Off;
				else
					return Localization.Strings.LocalizationStringsCBL.On;
			}
		}
		/// <summary>
		/// For example, index 2, Name "Door" and Value true give "3: Door = " followed by the
		/// localized On text.
		/// </summary>
		override public string StringDisplay
		{
			get { return ( index + 1 ) + ": " + Name + " = " + SwitchValue; }
		}
	}

	/// <summary>
	/// An item identified by its position ItemIndex. Destination holds a target or one of the
	/// special values documented on m_Destination.
	/// </summary>
	[Serializable]
	public class UserItem
	{
		protected string m_ItemName;
		protected string m_Description;
		/// <summary>
		/// -1 means the item cannot be used, -2 means the previous page.
		/// </summary>
		protected int m_Destination;
		protected int m_ItemIndex;

		public UserItem()
		{
		}
		public UserItem( string ItemName, string Description, int Destination, int ItemIndex )
		{
			this.ItemName = ItemName;
			this.Description = Description;
			this.Destination = Destination;
			this.ItemIndex = ItemIndex;
		}
		public string ItemName
		{
			get { return m_ItemName; }
			set { m_ItemName = value; }
		}
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		public int Destination
		{
			get { return m_Destination; }
			set { m_Destination = value; }
		}
		public int ItemIndex
		{
			get { return m_ItemIndex; }
			set { m_ItemIndex = value; }
		}
		public string DisplayString
		{
			get { return ( ItemIndex + 1 ) + ": " + ItemName; }
		}
		/// <summary>
		/// Only -1 counts as unusable. -2 (previous page) and every other value report usage as
		/// available.
		/// </summary>
		public bool IsUsageAvailable()
		{
			return Destination != -1;
		}
	}

	/// <summary>
	/// One action on a page. Its subject is an item or variable referenced only by SubjectIndex,
	/// which is looked up in the static Items or Variables list according to Task. Subject is
	/// excluded from XML, so only the index and the strings are serialized.
	/// </summary>
	[Serializable]
	public class PageAction : ICloneable
	{
		/// <summary>
		/// Shared by every instance. Subject indexes these lists directly, so a null list throws
		/// NullReferenceException and an index outside the list throws ArgumentOutOfRangeException.
		/// </summary>
		public static List<UserItem> Items;
		public static List<UserVariable> Variables;
		public static List<Page> Pages;

		/// <summary>
		/// The Is* methods below group these tasks. DynamicTextUseItem and DynamicTextUseVar belong
		/// both to the text group and to the item or variable group.
		/// </summary>
		public enum Action
		{
			GiveItem,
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


		protected int m_index;
		protected Action m_Task;
		protected int m_SubjectIndex;
		protected string m_SubjectString;
		protected string m_SubjectString2;
		protected string m_SubjectString3;

		public int index
		{
			get { return m_index; }
			set { m_index = value; }
		}
		public Action Task
		{
			get { return m_Task; }
			set { m_Task = value; }
		}
		public int SubjectIndex
		{
			get { return m_SubjectIndex; }
			set { m_SubjectIndex = value; }
		}
		/// <summary>
		/// Only IsVariableHandling decides which list is used. Every other task, including
		/// DynamicTextUseNone and the saving tasks, goes to Items. The setter casts the given
		/// object by Task, so a mismatched type throws InvalidCastException and null throws
		/// NullReferenceException. Task must therefore be set before Subject.
		/// </summary>
		[XmlIgnore]
		public object Subject
		{
			get
			{
				if( IsVariableHandling() )
					return Variables[SubjectIndex];
				else
					return Items[SubjectIndex];
			}
			set
			{
				if( IsVariableHandling() )
					SubjectIndex = ( ( UserVariable )value ).index;
				else
					SubjectIndex = ( ( UserItem )value ).ItemIndex;
			}
		}
		public string SubjectString
		{
			get { return m_SubjectString; }
			set { m_SubjectString = value; }
		}
		public string SubjectString2
		{
			get { return m_SubjectString2; }
			set { m_SubjectString2 = value; }
		}
		public string SubjectString3
		{
			get { return m_SubjectString3; }
			set { m_SubjectString3 = value; }
		}

		public PageAction()
		{
		}
		public PageAction( Action task )
		{
			Task = task;
		}
		/// <summary>
		/// Task is assigned before Subject because Subject's setter chooses its cast from Task.
		/// Reversing the order would cast against whatever Task held before.
		/// </summary>
		public PageAction( Action task, object subject, int Index )
		{
			Task = task;
			Subject = subject;
			index = Index;
		}
		public PageAction( Action task, object subject, string subjectString, int Index )
		{
			Task = task;
			Subject = subject;
			SubjectString = subjectString;
			index = Index;
		}
		public PageAction( Action task, object subject, string subjectString, string subjectString2, string subjectString3, int Index )
		{
			Task = task;
			Subject = subject;
			SubjectString = subjectString;
			SubjectString2 = subjectString2;
			SubjectString3 = subjectString3;
			index = Index;
		}

		#region ICloneable Members

		/// <summary>
		/// Shallow copy. All instance fields are ints, an enum or immutable strings, so the clone
		/// shares no mutable state with the original; the static lists are shared regardless.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		#endregion

		/// <summary>
		/// Starts with the one-based index. Item and variable tasks append GetActionSubject,
		/// dynamic-text tasks show SubjectString2, and saving tasks show only their localized
		/// label. For example, GiveItem at index 0 for item "Key" with SubjectString "1" gives "1:
		/// " + actionGiveItem + " = Key (1)".
		/// </summary>
		public string DisplayString
		{
			get
			{
				string result = ( index + 1 ) + ": ";

				switch( Task )
				{
					case Action.GiveItem:
						result += Localization.Strings.LocalizationStringsCBL.actionGiveItem + " = " +
							GetActionSubject();
						break;

					case Action.TakeItem:
						result += Localization.Strings.LocalizationStringsCBL.actionTakeItem + " = " +
							GetActionSubject();
						break;

					case Action.NumEquals:
						result += Localization.Strings.LocalizationStringsCBL.actionSet + " " +
							GetActionSubject();
						break;

					case Action.BoolEquals:
						result += Localization.Strings.LocalizationStringsCBL.actionSet + " " +
						GetActionSubject();
						break;

					case Action.DynamicTextUseNone:
						result += Localization.Strings.LocalizationStringsCBL.actionInserTo + " = " + SubjectString2;
						break;

					case Action.DynamicTextUseItem:
						result += Localization.Strings.LocalizationStringsCBL.actionInserTo + " = " + SubjectString2;
						break;

					case Action.DynamicTextUseVar:
						result += Localization.Strings.LocalizationStringsCBL.actionInserTo + " = " + SubjectString2;
						break;

					case Action.EnableSave:
						result += Localization.Strings.LocalizationStringsCBL.actionEnableSave;
						break;

					case Action.DisableSave:
						result += Localization.Strings.LocalizationStringsCBL.actionDisableSave;
						break;

					case Action.SavePoint:
						result += Localization.Strings.LocalizationStringsCBL.actionSavePoint;
						break;

				}

				return result;
			}

		}

		/// <summary>
		/// Subject is read twice at the top whatever the Task, so the static lists must be assigned
		/// and SubjectIndex must be in range even for tasks that end up returning an empty string.
		/// The as casts leave one of item or vari null, and each case dereferences only the one
		/// that matches its Task.
		/// </summary>
		public string GetActionSubject()
		{
			UserItem item = Subject as UserItem;
			UserVariable vari = Subject as UserVariable;

			string result = string.Empty;

			switch( Task )
			{
				case Action.GiveItem:
					result = item.ItemName + " (" + SubjectString + ")";
					break;

				case Action.TakeItem:
					result = item.ItemName + " (" + SubjectString + ")";
					break;

				case Action.BoolEquals:
					result = Localization.Strings.LocalizationStringsCBL.actionVar + " " + vari.Name + " = " + SubjectString;
					break;

				case Action.NumEquals:
					result = Localization.Strings.LocalizationStringsCBL.actionVar + " " + vari.Name + " = " + SubjectString;
					break;
			}

			return result;
		}
		/// <summary>
		/// Subject does not consult this method. Its lookup depends only on IsVariableHandling, so
		/// these three tasks reach Items only by falling through.
		/// </summary>
		public bool IsItemHandling()
		{
			if( Task == PageAction.Action.GiveItem ||
				Task == PageAction.Action.TakeItem ||
				Task == PageAction.Action.DynamicTextUseItem )
				return true;

			return false;
		}

		public bool IsVariableHandling()
		{
			if( Task == PageAction.Action.NumEquals ||
				Task == PageAction.Action.BoolEquals ||
				Task == PageAction.Action.DynamicTextUseVar )
				return true;

			return false;
		}

		/// <summary>
		/// Overlaps the two methods above: DynamicTextUseItem and DynamicTextUseVar also count as
		/// item and variable handling, so checks relying on these groupings cannot treat them as
		/// exclusive.
		/// </summary>
		public bool IsTextHandling()
		{
			if( Task == PageAction.Action.DynamicTextUseItem ||
				Task == PageAction.Action.DynamicTextUseVar ||
				Task == PageAction.Action.DynamicTextUseNone )
				return true;

			return false;
		}

		/// <summary>
		/// These three tasks carry no item or variable. DisplayString never calls GetActionSubject
		/// for them and shows only their label.
		/// </summary>
		public bool IsSavingHandling()
		{
			if( Task == PageAction.Action.EnableSave ||
				Task == PageAction.Action.DisableSave ||
				Task == PageAction.Action.SavePoint )
			{
				return true;
			}

			return false;
		}
	}

	#endregion
}
