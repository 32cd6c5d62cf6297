/*
 * Extends a base arithmetic parser with story marks: "#n" reads the n-th stored variable of a
 * State and "@n" rolls a die with n sides. Result rewrites Expression in three passes (variables,
 * then doubled minus signs, then dice) and hands the plain arithmetic to the base evaluation.
 * ExpressionIsValid runs a chain of checks on a candidate string against an SBook's variable
 * definitions.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MyMath;

namespace DreamPath_StorytellerObjects
{
    public class DreamMathParser : MathParser
    {
#region Feilds
        
        /// <summary>
        /// One generator shared by every parser, so parsers created in quick succession draw from
        /// one sequence instead of each seeding its own.
        /// </summary>
        private static Random random = new Random();

        /// <summary>
        /// Source of the values for "#n" marks, read at each Result call, so the values are those
        /// of the state at evaluation time.
        /// </summary>
        State State;
        
#endregion

#region Fucntions
        #region Structural
        
        public DreamMathParser(State state) : base() 
        {
            State = state;
        }

        /// <summary>
        /// Order matters: a negative variable can create a doubled minus ("5-#1" with #1 = -3
        /// becomes "5--3"), which the second pass folds to "5+3". Dice rolls are 1 or more and add
        /// no signs, so they go last. The passes rewrite Expression itself; RulesManager sets it
        /// before each call.
        /// </summary>
        public virtual int Result()
        {
            ReplaceVariablesValue();
            ReplaceOperatorMultiplecation();
            ReplaceDiceMarks();
            return base.Result();
        }

        private void ReplaceVariablesValue()
        {
            // Matches are taken from the text as it stood before the loop; each replace covers
            // every occurrence of that mark, so a repeated "#1" is already gone when its second
            // match comes up.
            Regex regex = new Regex(@"#\d+");
            Regex search_num = new Regex(@"\d+");

            foreach (Match match in regex.Matches(Expression))
            {
                // Marks are one-based: "#1" reads Variables[0]. A boolean variable gives 0 or 1
                // through IntValue.
                int index = int.Parse(search_num.Match(match.Value).Value);
                SStoredVariable var = State.Variables[index-1];
                String varValue = var.IntValue().ToString();
                // The (?!\d) guard keeps "#1" from eating the start of "#12": with #1 = 5 and #12
                // = 7, "#1+#12" becomes "5+#12", then "5+7".
                Expression = Regex.Replace(Expression, match.Value + @"(?!\d)", varValue);
            }
        }

        private void ReplaceOperatorMultiplecation()
        {
            string temp = Expression;
            // "2*-#1" with #1 = -3 gives "2*--3"; dropping both signs gives "2*3". These run
            // before the general rule, which would otherwise turn it into "2*+3".
            temp = temp.Replace("*--", "*");
            temp = temp.Replace("/--", "/");
            temp = temp.Replace("+--", "+");

            temp = temp.Replace("--", "+");
            Expression = temp;
        }

        private void ReplaceDiceMarks()
        {
            Regex regex = new Regex(@"@\d+");
            Regex search_num = new Regex(@"\d+");

            // Matching again after each replacement keeps indices valid as the length changes;
            // each mark is replaced at its own position, so "@6+@6" gets two separate rolls.
            Match match = regex.Match(Expression);

            while(match.Success)
            {
                int dicesize = int.Parse(search_num.Match(match.Value).Value);
                // Next(n) yields 0 to n-1, so "@6" becomes 1 to 6.
                int diceroll = random.Next(dicesize) + 1;
                string diceval = diceroll.ToString();
                Expression = Expression.Remove(match.Index, match.Length).Insert(match.Index, diceval);

                match = regex.Match(Expression);
            }
        }
        
#endregion
        #region Expression Validity

        /// <summary>
        /// Stops at the first failing check and returns its message in Error. Order matters: the
        /// identifier check rejects "#0" before VarsExsist turns mark numbers into zero-based
        /// indices. The string checked is the argument, not the parser's Expression property.
        /// </summary>
        public bool ExpressionIsValid(string Expression, SBook SBook, out string Error)
        {
            if (!ExpressionIsNotNull(Expression, out Error))
            { return false; }

            if (!GoodCharsOnly(Expression, out Error))
            { return false; }

            if (!GoodUseOfBraketsAdjacency(Expression, out Error))
            { return false; }

            if (!GoodUseOfBrackets(Expression, out Error))
            { return false; }

            if (!GoodUseOfOperators(Expression, out Error))
            { return false; }

            if (!GoodUseOfPlaceables(Expression, out Error))
            { return false; }

            if (!GoodUseNumberSize(Expression, out Error))
            { return false; }

            if (!GoodUseOfPlaceablesIdentifier(Expression, out Error))
            { return false; }

            if (!VarsExsist(Expression, SBook, out Error))
            { return false; }

            return true;
        }
        protected override bool GoodCharsOnly(string Expression, out string Error)
        {
            Error = String.Empty;
            // Only digits, the four operators, parentheses, "#" and "@" pass; spaces fail too.
            if (Regex.Match(Expression, @"[^\d/*\-+()#@]").Success)
            {
                Error = "Bad Characters in Expression";
                return false;
            }
            return true;
        }
        protected bool GoodUseOfPlaceablesIdentifier(string Expression, out string Error)
        {
            Error = String.Empty;
            // A mark must be followed by a digit 1-9: "#0", "@x" and a trailing "#" all fail.
            if (Regex.Match(Expression, @"(#|@)([^1-9]|\s)|((#|@)\z)").Success)
            {
                Error = "Bad variable or dice Number";
                return false;
            }
            return true;
        }
        protected bool GoodUseNumberSize(string Expression, out string Error)
        {
            Regex regex = new Regex(@"\d+");
            
            int temp;
            Error = String.Empty;
            // Every unsigned digit run must fit in an int, because the mark passes read their
            // numbers with int.Parse; "2147483648" fails here.
            foreach (Match match in regex.Matches(Expression))
            {
                if (!int.TryParse(match.Value, out temp))
                {
                    Error = "Invalid Number Size. Numbers must be between -2147483648 to 2147483647";
                    return false;
                }
            }

            return true;
        }
        protected bool VarsExsist(string Expression, SBook SBook, out string Error) 
        {
            int index, varCount = SBook.Variables.Count;
            Error = String.Empty;
            Regex regex = new Regex(@"(?<=#)\d+");

            foreach (Match match in regex.Matches(Expression))
            {
                // With three variables, "#3" gives index 2 and passes, while "#4" gives 3 and
                // fails. Dice sizes are not checked, as the lookbehind takes only numbers after
                // "#".
                index = int.Parse(match.Value) - 1;
                if (varCount < 0 || index >= varCount)
                {
                    Error = "Variable in use does not exsist";
                    return false;
                }
            }
            
            return true;
        }
        protected bool GoodUseOfPlaceables(string Expression, out string Error)
        {
            Error = String.Empty;
            if (Regex.Match(Expression, @"(@#)|(#@)").Success)
            {
                Error = "Bad use of Placeables.";
                return false;
            }
            if (Regex.Match(Expression, @"(\)[@#])|([@#]\()").Success)
            {
                Error = "Parentheses are adjacent to var or dice mark. An operator may be missing.";
                return false;
            }

            // Rejects parentheses holding only a one-digit mark with at most one leading operator,
            // e.g. "(#3)" or "(-@6)".
            if (Regex.Match(Expression, @"\([/*\-+]{0,1}[#@]\d\)").Success)
            {
                Error = "Parentheses should contain an expression.";
                return false;
            }

            return true;
        }
        
#endregion
#endregion
    }
}
