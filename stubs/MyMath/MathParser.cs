// Stand-in for the outside MyMath library's MathParser, which no registry serves: an integer
// expression parser with the members that DreamMathParser and RulesManager use.
using System;
using System.Text.RegularExpressions;

namespace MyMath
{
    public class MathParser
    {
        private string expression = string.Empty;
        private int position;

        public MathParser() { }

        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        /// <summary>
        /// Evaluates Expression: integer + - * / with brackets, usual precedence, left to right,
        /// and unary minus and plus.
        /// </summary>
        public int Result()
        {
            expression = Regex.Replace(expression ?? string.Empty, @"\s", "");
            position = 0;
            int value = Sum();
            if (position != expression.Length)
                throw new FormatException("Unexpected '" + expression[position] + "' in expression");
            return value;
        }

        private int Sum()
        {
            int value = Product();
            while (position < expression.Length && (expression[position] == '+' || expression[position] == '-'))
                value = expression[position++] == '+' ? value + Product() : value - Product();
            return value;
        }

        private int Product()
        {
            int value = Unary();
            while (position < expression.Length && (expression[position] == '*' || expression[position] == '/'))
                value = expression[position++] == '*' ? value * Unary() : value / Unary();
            return value;
        }

        private int Unary()
        {
            if (position < expression.Length && expression[position] == '-') { position++; return -Unary(); }
            if (position < expression.Length && expression[position] == '+') { position++; return Unary(); }
            if (position < expression.Length && expression[position] == '(')
            {
                position++;
                int value = Sum();
                if (position >= expression.Length || expression[position] != ')')
                    throw new FormatException("Missing ')' in expression");
                position++;
                return value;
            }
            Match number = new Regex(@"\G\d+").Match(expression, position);
            if (!number.Success)
                throw new FormatException("A number is missing in expression");
            position += number.Length;
            return int.Parse(number.Value);
        }

        public bool ExpressionIsValid(string Expression, out string Error)
        {
            return ExpressionIsNotNull(Expression, out Error) && GoodCharsOnly(Expression, out Error) &&
                GoodUseOfBraketsAdjacency(Expression, out Error) && GoodUseOfBrackets(Expression, out Error) &&
                GoodUseOfOperators(Expression, out Error);
        }

        protected bool ExpressionIsNotNull(string Expression, out string Error)
        {
            Error = string.IsNullOrEmpty(Expression) ? "The expression is empty" : string.Empty;
            return Error.Length == 0;
        }

        protected virtual bool GoodCharsOnly(string Expression, out string Error)
        {
            Error = Regex.IsMatch(Expression, @"[^\d/*\-+()]") ? "Bad characters in expression" : string.Empty;
            return Error.Length == 0;
        }

        /// <summary>
        /// Fails on an empty bracket pair, and on a bracket that meets a number or another bracket
        /// with no operator between them, such as "2(3)", "(2)3" or "(1)(2)".
        /// </summary>
        protected bool GoodUseOfBraketsAdjacency(string Expression, out string Error)
        {
            Error = Regex.IsMatch(Expression, @"\(\)|\d\(|\)[\d(]") ? "An operator is missing next to a bracket" : string.Empty;
            return Error.Length == 0;
        }

        protected bool GoodUseOfBrackets(string Expression, out string Error)
        {
            int depth = 0;
            foreach (char c in Expression)
            {
                if (c == '(') depth++;
                else if (c == ')' && --depth < 0) break;
            }
            Error = depth != 0 ? "Brackets do not match" : string.Empty;
            return Error.Length == 0;
        }

        /// <summary>
        /// Each operator stands between two operands. A single sign may open the expression or follow
        /// an operator or an opening bracket.
        /// </summary>
        protected bool GoodUseOfOperators(string Expression, out string Error)
        {
            Error = Regex.IsMatch(Expression, @"^[*/]|[-+*/(][*/]|[-+*/][-+][-+*/]|[(][-+][-+*/]|^[-+][-+*/]|[-+*/]\)|[-+*/]$")
                ? "Bad use of operators" : string.Empty;
            return Error.Length == 0;
        }
    }
}
