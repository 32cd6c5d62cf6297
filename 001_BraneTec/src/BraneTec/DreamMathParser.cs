using System;
using System.Text.RegularExpressions;

using BraneTec;
using ComposerComponents.Localization.Strings;

namespace BraneTec
{
	/// <summary>
	/// Expression parser for Welmetra math expressions.
	/// </summary>
	public class DreamMathParser : MyMath.MathParser
	{
		/// <summary>
		/// Checks the validity of the expression. If expression is not valid, error message is set in the Error Param.
		/// </summary>
		/// <param name="Expression">Expression to be tested.</param>
		/// <param name="Book">Current Book.</param>
		/// <param name="Error">Error message to be outputted in.</param>
		/// <returns>True if expression is good. false otherwise.</returns>
		/// <seealso>MyMath.MathParser.ExpressionIsValid()</seealso>
		public bool ExpressionIsValid( String Expression, Book Book, out String Error )
		{
			// The checks stop at the first failure, so Error holds only that one message.
			if( !ExpressionIsNotNull( Expression, out Error ) )
				return false;
			if( !GoodCharsOnly( Expression, out Error ) )
				return false;
			if( !GoodUseOfBraketsAdjacency( Expression, out Error ) )
				return false;
			if( !GoodUseOfBrackets( Expression, out Error ) )
				return false;
			if( !GoodUseOfOperators( Expression, out Error ) )
				return false;
			if( !GoodUseOfPlaceables( Expression, out Error ) )
				return false;
			// Must run before VarsExsist, which uses Int32.Parse and would throw on a number too
			// large for an int.
			if( !GoodUseNumberSize( Expression, out Error ) )
				return false;
			// Also runs before VarsExsist and rules out "#0", so every variable index parsed there
			// is at least 0.
			if( !GoodUseOfPlaceablesIdentifier( Expression, out Error ) )
				return false;	
			if( !VarsExsist( Expression, Book, out Error ) )
				return false;

			return true;
		}
		#region Private Methods
		//Overriden parent methods
		/// <summary>
		/// Checks expression for badly formed syntax of numerical characters, round brackets, operators, and special chars @(dice) and #(var).
		/// </summary>
		/// <param name="Expression">Expression being tested.</param>
		/// <param name="Error">Error output.</param>
		/// <returns>True if no bad characters in expression.</returns>
		protected override bool GoodCharsOnly( String Expression, out String Error )
		{
			Error = String.Empty;	//clearing error string

			// Anything other than digits, the four operators, round brackets, '#' and '@' fails,
			// whitespace included.
			if (Regex.Match(Expression, @"[^\d/*\-+()#@]").Success == true)
			{
				Error = LocalizationStringsCBL.mathparserBadChars;
				return false; // found bad characteres
			}
			
			return true;
		}

		/// <summary>
		/// Checks for good use of # or @ identifier character for Variables or dice
		/// </summary>
		/// <param name="Expression">Expression being tested.</param>
		/// <param name="Error">Error output.</param>
		/// <returns>True if use of identifiers is good.</returns>
		protected bool GoodUseOfPlaceablesIdentifier( String Expression, out String Error )
		{
			Error = String.Empty;	//clearing error string

			// Fails when '#' or '@' is followed by anything but a digit 1-9, or ends the
			// expression, so "#0" and "2+#" both fail.
			if( Regex.Match(Expression, @"(#|@)([^1-9]|\s)|((#|@)\z)").Success == true) //makes sure # and @are folowed by number 1-9 and not at end of expression.
			{
				Error = LocalizationStringsCBL.mathparserBadVarOrDice;
				return false; // found bad characteres
			}
			
			return true;
		}

		/// <summary>
		/// Checks to see if any nubmers are too large to convert to an int.
		/// </summary>
		/// <param name="Expression">Expression being tested.</param>
		/// <param name="Error">Error output.</param>
		/// <returns>True if valid</returns>
		protected bool GoodUseNumberSize( String Expression, out String Error )
		{
			int temp;
			Regex numRegex = new Regex( @"\d+" );
			Error = String.Empty;	//clearing error string

			foreach( Match match in numRegex.Matches( Expression ) )
				if( !Int32.TryParse( match.Value, out temp ) )
				{
					Error = LocalizationStringsCBL.mathparserInvalidNumberSize;
					return false;
				}
			return true;
		}

		/// <summary>
		/// Checks to see if all referenced variables exist.
		/// </summary>
		/// <param name="Expression">Expression being tested.</param>
		/// <param name="Error">Error output.</param>
		/// <returns>True if all variables exist</returns>
		protected bool VarsExsist( String Expression, Book Book, out String Error )
		{
			int index;
			int varCount = Book.Variables.Count;
			Error = String.Empty;	//clearing error string
			Regex numRegex = new Regex(@"(?<=#)\d+");

			// Only '#' references are checked against the book; '@' dice references are not.
			foreach( Match match in numRegex.Matches( Expression ) )
			{
				// References are 1-based: "#1" names Variables[0]. With 3 variables "#3" passes
				// and "#4" fails.
				index = Int32.Parse(match.Value)-1;
				if( varCount < 0 || index >= varCount )
				{
					Error = LocalizationStringsCBL.validationVariableNotExist;
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Checks expression for badly formed syntax of placeables(@ or #).
		/// </summary>
		/// <param name="Expression">Expression we're testing.</param>
		/// <param name="Error">Error output.</param>
		/// <returns>True if use of # and @ is good.</returns>
		protected bool GoodUseOfPlaceables( String Expression, out String Error )
		{		
			Error = String.Empty;	//clearing error string
			
			if( Regex.Match( Expression, @"(@#)|(#@)").Success == true )
			{
				Error = LocalizationStringsCBL.mathparserBadPlaceablesUse;
				return false;
			}
			// A placeable may not follow a closing bracket or come right before an opening one, so
			// ")#1" and "@(" fail.
			if( Regex.Match( Expression, @"(\)[@#])|([@#]\()" ).Success == true )
			{
					Error = LocalizationStringsCBL.mathparserPlaceableAdjacentToBadParentheses;
					return false;
			}
			// Rejects a bracket holding just one single-digit placeable, with at most one operator
			// before it, such as "(#3)" or "(-@2)".
			if( Regex.Match( Expression, @"\([/*\-+]{0,1}[#@]\d\)" ).Success == true )
			{
					Error = LocalizationStringsCBL.mathparserNoExpression;
					return false;
			}
			return true;
		}
		#endregion
	}
}
