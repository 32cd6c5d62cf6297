using System;
using System.Collections.Generic;
using System.Linq;

using System.Text.RegularExpressions;

using System.Windows.Forms;

using BraneTec;
using ComposerComponents.Localization.Strings;

using ComposerComponents.Properties;

namespace BraneTec
{
	/// <summary>
	/// Each page is a of possibly complex scene where actions take place,
	/// there is dialog, and a certain context determines if certain actions 
	/// can be performed or certain paths chosen.
	/// </summary>
	[Serializable]
	public class Page : ICloneable
	{
		public const Int32 MAX_PATHS = 100;
		public const Int32 MAX_ACTIONS = 100;

		#region Member Variables
		private Book book;
		//page attributes
		protected String Pagelabel;
		protected Int32  _Index;
		protected String _Display;	//Includes body text (and Labels for player to choose.
		//path attribures
		protected List<BasePath> _Paths	= new List<BasePath>();
		//action attributes		
		protected List<PageAction> _Actions = new List<PageAction>();
		#endregion
		#region Construction
		/// <summary>
		/// Default constructor - does nothing
		/// </summary>
		public Page()
		{
		}

		/// <summary>
		/// sets up page with reasonable defaults
		/// </summary>
		/// <param name="Book">the parent book object</param> 
		public Page( Book Book, Int32 Index )
		{
			this.book	= Book;	//used for reference checking...
			_Index	= Index;
			_Display	= Resources.BaseBodyHtml;
		}
		#endregion
		#region Properties
		public Int32 Index
		{
			get { return _Index; }
			set { _Index = value; }
		}

		public String Display
		{
			get { return _Display; }
			set { _Display = value; }
		}

		public String PageLabel
		{
			get { return Pagelabel; }
			set { Pagelabel = value; }
		}
		#endregion
		#region Accessórs
		/// <summary>
		/// Provides access to Paths leaving a page
		/// </summary>

		public List<BasePath> Paths
		{
			get { return _Paths; }
		}

		/// <summary>
		/// Provides access to Page actions
		/// </summary>
		public List<PageAction> Actions
		{
			get { return _Actions; }
		}

		public String DisplayString
		{
			// Shows the 0-based Index as 1-based: index 0 labelled "Start" gives "1: Start".
			get { return (Index+1) + ": " + PageLabel; }
		}
		#endregion
		#region Path Methods
		/// <summary>
		/// Past MAX_PATHS the new path is dropped without any error.
		/// </summary>
		public void AddPath( String Description, Int32 Destination )
		{
			//Automatically adding new Path to end of list
			if( Paths.Count < MAX_PATHS )
				Paths.Add( new Path( Description, Destination, Paths.Count ) );
		}

		public void AddPath( BasePath path, Int32 index )
		{
			if( Paths.Count < MAX_PATHS )
			{
				// index must be 0..Paths.Count or List.Insert throws. Later entries are renumbered
				// so each index equals its list position.
				path.index = index; //assures appropriate index
				Paths.Insert( index, path );
				//update index for everything inserted after
				for( Int32 i = index + 1; i < Paths.Count; i++ )
					Paths[ i ].index = i;
			}
		}

		public void AddRulePath_Item( RulePath_ItemPosession RulePath_Item, Book Book )
		{
			//Automatically adding new Path to end of list
			if( Paths.Count < MAX_PATHS )
				Paths.Add( new RulePath_ItemPosession( RulePath_Item, Paths.Count ) );
		}

		public void AddRulePath_Var( RulePath_VariableCheck RulePath_Var, Book Book )
		{
			//Automatically adding new Path to end of list
			if( Paths.Count < MAX_PATHS )
				Paths.Add( new RulePath_VariableCheck( RulePath_Var, Paths.Count ) );
		}

		public void AddOpenPath( OpenPath OpenPath )
		{
			//Automatically adding new Path to end of list
			if( Paths.Count < MAX_PATHS )
				Paths.Add( OpenPath );
		}

		public void RemovePath( Int32 Index )
		{
			Paths.RemoveAt( Index );
			//update index for everything inserted after
			for( Int32 i = Index; i < Paths.Count; i++ )
				Paths[ i ].index = i;
		}

		public Int32 MovePath( Int32 Index, Boolean MoveUpward )
		{
			BasePath temp = new Path();

			// Moving the last path down or the first path up does nothing and returns the
			// unchanged index. With 3 paths, index 1 moved upward returns 0.
			if ((Paths.Count-1 != Index) || MoveUpward)
            {
				if ((Index != 0) || !MoveUpward)
				{
					//Page Index / References move also with the path.				
					Int32 newIndex;
					if (MoveUpward)
					{
						newIndex = Index-1;
					}
					else
					{
						newIndex = Index+1;
					}
					temp = Paths[Index];
					temp.index = newIndex;
					// Removing first drops the count below MAX_PATHS, so the re-insert always
					// passes the cap and the path is never lost.
					RemovePath(Index);
					AddPath(temp, newIndex);
					return newIndex;
				}
			}
			return Index;
		}

		/// <summary>
		/// Fills the List box with the page paths
		/// </summary>
		/// <param name="List">The List being filled</param>
		public void FillPathsInListBox( ListBox List )
		{		
			Int32 Count = Paths.Count - 1;

			List.Items.Clear();
			for( Int32 i = 0; i <= Count; i++ )
			{
				if( Paths[ i ] as Path != null )
				{
					Path path = ( Path )Paths[ i ];

					List.Items.Add(path.StringDisplay);
				}
				else if( Paths[ i ] as RulePath_ItemPosession != null )
				{
					RulePath_ItemPosession rulePath_Item = ( RulePath_ItemPosession )Paths[ i ];

					List.Items.Add(rulePath_Item.StringDisplay);
				}
				else if( Paths[ i ] as RulePath_VariableCheck != null )
				{
					RulePath_VariableCheck rulePath_Var = ( RulePath_VariableCheck )Paths[ i ];

					List.Items.Add(rulePath_Var.StringDisplay);
				}
				else if( Paths[ i ] as OpenPath != null )
				{
					OpenPath openPath = ( OpenPath )Paths[ i ];

					List.Items.Add(openPath.StringDisplay);						
				}
			}
		}
		#endregion
		#region Actions
		//attributes

		//functions
		public void AddAction( PageAction Action )
		{
			//Automatically adding new action to end of list
			if( Actions.Count < MAX_ACTIONS )
			{
				// The new action's index equals the position it is about to take.
				Action.index = Actions.Count;
				Actions.Add( Action );
			}
		}

		public void AddAction( PageAction Action, Int32 index )
		{
			//Automatically adding new action to end of list
			if( Actions.Count < MAX_ACTIONS )
			{
				// Unlike the one-argument overload, this leaves the inserted action's own index as
				// it was; MoveAction sets it beforehand.
				Actions.Insert( index, Action );
				//update index for everything inserted after
				for( Int32 i = index + 1; i < Actions.Count; i++ )
					Actions[ i ].index = i;
			}
		}

		public void RemoveAction( Int32 index)
		{
			Actions.RemoveAt( index );
			//update index for everything inserted after
			for( Int32 i = index; i < Actions.Count; i++ )
				Actions[ i ].index = i;
		}

		/// <summary>
		/// SubjectIndexRemoved is 0-based while references in the strings are 1-based, so the
		/// removed entry is written #(SubjectIndexRemoved+1). Removing index 2 turns "&lt;#5&gt;"
		/// into "&lt;#4&gt;" and "&lt;#3&gt;" into "&lt;REMOVED&gt;".
		/// </summary>
		public void UpdateActionsDueToRemoval( String SubjectType, Int32 SubjectIndexRemoved )
		{
			String replaceString;
			Int32 indexRemovedFromString;
			Int32 indexListStartPos;

			Int32 indexFromString;
			Regex findVariableInText = new Regex(@"(?<=<#)\d+(?=>)");
			Int32 offsetTotal;
			Int32 index;

			foreach( PageAction action in Actions )
			{
				if( action.SubjectIndex > SubjectIndexRemoved )
					if( ( SubjectType == "Var" && action.IsVariableHandling() )
						|| ( SubjectType == "Item" && action.IsItemHandling() ) )
							action.SubjectIndex -= 1;
				//Update variable references:		
				if( SubjectType == "Var" && action.IsVariableHandling() )
					foreach( Match match in Regex.Matches( action.SubjectString, @"#\d+" ).Cast<Match>().OrderBy( m => Int32.Parse( m.Value.Substring( 1 ) ) ) )
					{						
						indexListStartPos = Int32.Parse( Regex.Match( match.Value, @"\d+" ).Value );
						if( indexListStartPos > SubjectIndexRemoved + 1 )
						{
							indexRemovedFromString = indexListStartPos - 1;
							replaceString = "#" + indexRemovedFromString.ToString();
							action.SubjectString = Regex.Replace( action.SubjectString, match.Value + @"(?!\d)", replaceString );
						}
					} //end updating variable references
				if( SubjectType == "Var" )
				{
					//update variable references in printed text
					offsetTotal = 0;
					if(action.IsTextHandling())
					{
							// Match positions refer to the string before any edit; offsetTotal
							// adds the net length change so far. Replacing "10" with "9" shifts
							// every later match one character left.
							foreach (Match match in findVariableInText.Matches(action.SubjectString3))
							{
								Int32.TryParse(match.Value, out indexFromString);
								if (indexFromString > SubjectIndexRemoved + 1)
								{
									index = match.Index + offsetTotal;
									action.SubjectString3	 = action.SubjectString3.Remove(index,match.Length);
									action.SubjectString3	 = action.SubjectString3.Insert(index,((indexFromString-1).ToString()));
									offsetTotal  += (indexFromString-1).ToString().Length-match.Length;
								}
								else if (indexFromString == SubjectIndexRemoved + 1)
								{
									index = match.Index + offsetTotal;
									action.SubjectString3	 = action.SubjectString3.Remove(index,match.Length);
									action.SubjectString3	 = action.SubjectString3.Insert(index,("REMOVED"));
									offsetTotal  += "REMOVED".Length-match.Length;
								}
							}
					}
				}//end updating variable references in text
			} //end foreach
		}

		//passed references are to properties of the removed variable/item
		public void UpdateRulePathsDueToRemoval( String SubjectType, Int32 SubjectIndexRemoved )
		{
			RulePath_ItemPosession rulePath_Item;
			RulePath_VariableCheck rulePath_Var;
			String replaceString;
			Int32 indexRemovedFromString;
			Int32 indexListStartPos;

			// Stored indices above the removed one shift down by one so they keep naming the same
			// entry.
			foreach( BasePath path in Paths )
			{
				if( path as RulePath_ItemPosession != null )
				{
					rulePath_Item = path as RulePath_ItemPosession;
					if( SubjectType == "Item" && rulePath_Item.ItemIndex > SubjectIndexRemoved )
						rulePath_Item.ItemIndex -= 1;
				}
				else if( path as RulePath_VariableCheck != null )
				{
					rulePath_Var = path as RulePath_VariableCheck;
					if( SubjectType == "Var" && rulePath_Var.VarIndex > SubjectIndexRemoved )
						rulePath_Var.VarIndex -= 1;
					//Update variable references:		
					if( SubjectType == "Var" )
						foreach( Match match in Regex.Matches( rulePath_Var.Expression, @"#\d+" ).Cast<Match>().OrderBy( m => Int32.Parse( m.Value.Substring( 1 ) ) ) )
						{						
							indexListStartPos = Int32.Parse( Regex.Match( match.Value, @"\d+" ).Value );
							if( indexListStartPos > SubjectIndexRemoved + 1 )
							{
								indexRemovedFromString = indexListStartPos - 1;
								replaceString = "#" + indexRemovedFromString.ToString();
								rulePath_Var.Expression = Regex.Replace( rulePath_Var.Expression, match.Value + @"(?!\d)", replaceString );
							}
						} //end updating variable references
				}
			}
		}

		public Boolean DynamicTextActionCauseLoop( PageAction Action, List<String> ForbiddenTagList )
		{
			// tempList is a copy of the caller's list, so it holds only the tags on the chain that
			// led here; a tag reached again along another branch is no loop.
			List<String> tempList = new List<String>( ForbiddenTagList );
			List<String> newTags = new List<String>();

			tempList.Add( Action.SubjectString2 );
			// Tags are written "<+name>" in SubjectString3; the lazy match stops at the first '>'.
			foreach( Match match in Regex.Matches( Action.SubjectString3, @"(?<=<\+).+?(?=>)" ) )
				newTags.Add( match.Value );

			foreach( String tag in newTags )
			{
				// A tag already on the list means a chain of text actions leads back to one
				// already visited. Recursion ends because each call adds its own tag before going
				// deeper.
				if( tempList.Contains( tag ) )
					return true;
				foreach( PageAction action in Actions )
					if( action.IsTextHandling() 
						&& action.SubjectString2 == tag
						&& DynamicTextActionCauseLoop( action, tempList ) )
							return true;
			}
			return false;
		}
		#endregion
		#region Actions Methods
		public Int32 MoveAction( Int32 Index, Boolean MoveUpward )
		{
			PageAction temp = new PageAction();

			if ((Actions.Count-1 != Index) || MoveUpward)
			{
				if ((Index != 0) || !MoveUpward)
				{
					//Page Index / References move also with the path.				
					Int32 newIndex;
					if (MoveUpward)
					{
						newIndex = Index-1;
					}
					else
					{
						newIndex = Index+1;
					}
					temp = Actions[Index];
					temp.index = newIndex;
					// Removing first drops the count below MAX_ACTIONS, so the re-insert always
					// passes the cap and the action is never lost.
					RemoveAction(Index);
					AddAction(temp, newIndex);
					return newIndex;
				}
			}
			return Index;
		}

		/// <summary>
		/// Fills the List box with the page actions
		/// </summary>
		/// <param name="List">The List being filled</param>
		public void FillActionsInListBox( ListBox List )
		{		
			Int32 Count = Actions.Count - 1;
			PageAction TempAction = new PageAction();

			List.Items.Clear();
			for( Int32 i = 0; i <= Count; i++ )
			{
				TempAction = Actions[ i ];
				List.Items.Add( TempAction.DisplayString );
			}
		}

		#endregion

		#region Cloning methods
		public Object Clone()
		{
			// MemberwiseClone leaves the clone sharing the same Book and strings; only the path
			// and action lists are rebuilt with cloned entries.
			Page clonedObject = ( Page )MemberwiseClone();

			//Path deep copy - shallow copy w/members overwritten to get a deep copy
			clonedObject._Paths	= new List<BasePath>();
			foreach( BasePath path in this.Paths )
				clonedObject._Paths.Add( ( BasePath )path.Clone() );
			//Action deep copy - shallow copy w/members overwritten to get a deep copy
			clonedObject._Actions = new List<PageAction>();
			foreach( PageAction action in this._Actions )
				clonedObject._Actions.Add( ( PageAction )action.Clone() );

			return clonedObject;
		}
		#endregion

		public Boolean GoodUseOfVarShow( out String Error )
		{
			Int32 index;
			// Needs a page made by the Book constructor; the default constructor leaves book null,
			// and this line then throws.
			Int32 varCount = book.Variables.Count;
			Error = String.Empty;	//clearing error string
			// Matches "<#N>" tags in the display text; N is 1-based, so "<#1>" is Variables[0].
			Regex numRegex = new Regex(@"(?<=<#)\d+(?=>)");

			if (Display!= null)
            {
				foreach( Match match in numRegex.Matches( Display ) )
				{
					index = Int32.Parse(match.Value)-1;
					if( varCount < 0 || index >= varCount )
					{
						Error = LocalizationStringsCBL.validationVariableNotExist;
						return false;
					}
				}
			}
			return true;
		}
	}
}
