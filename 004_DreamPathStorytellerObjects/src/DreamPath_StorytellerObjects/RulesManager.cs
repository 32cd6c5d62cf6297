/*
 * Decides whether a story condition holds, either by comparing a stored variable with an
 * expression or by checking whether an inventory item is held. Numeric comparisons evaluate the
 * expression through DreamMathParser against the given State, so "#n" and "@n" marks resolve at
 * check time.
 */
using System;
using MyMath;

namespace DreamPath_StorytellerObjects
{
    static class RulesManager
    {
        public enum Equators { Numeric, Boolean}


        public static bool EquationResult(State state, SStoredVariable Variable, string Expression, string Operator)
        {
            DreamMathParser Parser = new DreamMathParser(state);

            // A boolean variable compares its "On"/"Off" text with the Expression string exactly
            // and case-sensitively; Operator is ignored.
            if (Variable is SStoredVariable_Boolean)
            {
                if (Variable.StringValue() == Expression)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else //Numerical
            {
                Parser.Expression = Expression;
                int iExpression = Parser.Result();
                // With the variable at 5 and Expression "2+2", ">" gives true and "<=" gives
                // false; an operator not listed here always gives false.
                switch (Operator)
                {
                    case "=":
                        if (Variable.IntValue() == iExpression)
                        {
                            return true;
                        }
                        break;
                    case "!=":
                        if (Variable.IntValue() != iExpression)
                        {
                            return true;
                        }
                        break;
                    case ">":
                        if (Variable.IntValue() > iExpression)
                        { return true; }
                        break;
                    case "<":
                        if (Variable.IntValue() < iExpression)
                        { return true; }
                        break;
                    case ">=":
                        if (Variable.IntValue() >= iExpression)
                        { return true; }
                        break;
                    case "<=":
                        if (Variable.IntValue() <= iExpression)
                        { return true; }
                        break;
                    default:
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// True when possession matches HasItem: a count of 0 with HasItem false gives true, and a
        /// count of 2 with HasItem false gives false.
        /// </summary>
        public static bool EquationResult(SInventoryItem Item, bool HasItem) 
        {
            bool isExists = (Item.Count > 0);
            if (isExists != HasItem)
            {
                return false;
            }
            return true;
        }

    }
}
