/*
 * Turns formula text into a list of items, checks the order of operands and operators, and
 * rearranges the items into the postfix list that Evaluator runs. It also collects each variable
 * name into Variables. The constructor does all the work. Tokenize scans the characters and hands
 * each run of name characters to ReadName, which decides between a keyword operator, a number,
 * True/False, or a variable name that may hold spaces and brackets. ToPostfix then applies
 * operator precedence and bracket nesting. The first failure records its message through SetError
 * and stops the parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace FennoRel
{
    /// <summary>
    /// One named value of a formula. The caller fills VariableValue (as text) before the formula is
    /// evaluated; the market watch fills it from the column of the same name ("LTP", "Bid Qty" ...).
    /// </summary>
    public class Variable
    {
        /// <summary>
        /// Token and Evaluator both compare names by exact, case-sensitive text, so "LTP" and "ltp"
        /// are two variables. A name keeps its inner spaces as typed.
        /// </summary>
        public string VarName;
        public string VariableValue;

        public Variable(string f_strVarName)
        {
            VarName = f_strVarName;
            VariableValue = "";
        }
    }

    /// <summary>
    /// LeftParen and RightParen items exist only between Tokenize and ToPostfix; brackets never
    /// reach the postfix list.
    /// </summary>
    internal enum TokenItemType
    {
        Number,
        Boolean,
        Variable,
        Operator,
        LeftParen,
        RightParen
    }

    /// <summary>
    /// m_dValue is set only for Number items and m_bValue only for Boolean ones. ToPostfix sets
    /// m_bUnary on a +, - or not that stands where an operand is expected. m_strText holds one
    /// spelling per operator, such as "&lt;&gt;" for "!=".
    /// </summary>
    internal class TokenItem
    {
        public TokenItemType m_eType;
        public string m_strText;
        public double m_dValue;
        public bool m_bValue;
        public bool m_bUnary;

        public TokenItem(TokenItemType f_eType, string f_strText)
        {
            m_eType = f_eType;
            m_strText = f_strText;
        }
    }

    /// <summary>
    /// A formula parsed once: the user columns of the market watch ("LTP - Close", "Bid Qty*Bid"),
    /// the spread formulas and the keyword filter of the news ("(True) and (False)").
    /// Operands are numbers, True/False and variables. A variable is a name as the column lists
    /// give it, spaces and marks included ("Bid Qty", "52WkHigh", "N.Profit In Crs(Jan-Mar)"), or
    /// any text in square brackets. Operators: + - * / ^, the comparisons = == &lt;&gt; != &lt;
    /// &lt;= &gt; &gt;=, and / or / not (also &amp;&amp; || !), and brackets.
    /// Variables lists each name once, in the order of its first use.
    /// An empty formula has no error and evaluates to an empty result.
    /// </summary>
    public class Token
    {
        private string m_strRuleSyntax;
        private bool m_bAnyErrors;
        private string m_strLastErrorMessage = "";
        private List<Variable> m_objVariables = new List<Variable>();
        /// <summary>
        /// After an error this may hold only part of the formula, so check AnyErrors before using
        /// it.
        /// </summary>
        internal List<TokenItem> m_objPostfix = new List<TokenItem>();

        /// <summary>
        /// ToPostfix runs only when Tokenize succeeded, and each stops at its first error, so at
        /// most one error message is ever recorded.
        /// </summary>
        public Token(string f_strRuleSyntax)
        {
            m_strRuleSyntax = f_strRuleSyntax == null ? "" : f_strRuleSyntax;
            List<TokenItem> l_objItems = new List<TokenItem>();
            if (Tokenize(l_objItems))
            {
                ToPostfix(l_objItems);
            }
        }

        public string RuleSyntax
        {
            get { return m_strRuleSyntax; }
        }

        public bool AnyErrors
        {
            get { return m_bAnyErrors; }
        }

        public string LastErrorMessage
        {
            get { return m_strLastErrorMessage; }
        }

        public List<Variable> Variables
        {
            get { return m_objVariables; }
        }

        private bool SetError(string f_strMessage)
        {
            m_bAnyErrors = true;
            m_strLastErrorMessage = f_strMessage;
            return false;
        }

        /// <summary>
        /// Besides letters and digits, these marks may appear inside a name, as in "52WkHigh". The
        /// '.' also lets "1.5" be read as one word and then parsed as a number. "-" and "(" can
        /// enter a name only through the bracket rule in ReadName.
        /// </summary>
        private static bool IsNameChar(char f_chChar)
        {
            return char.IsLetterOrDigit(f_chChar) || f_chChar == '.' || f_chChar == '%' || f_chChar == '$'
                || f_chChar == '_' || f_chChar == '#' || f_chChar == ':';
        }

        /// <summary>
        /// Case is ignored, so "AND" and "Or" are operators. A null return means the word is not a
        /// keyword.
        /// </summary>
        private static string KeywordOperator(string f_strWord)
        {
            switch (f_strWord.ToLowerInvariant())
            {
                case "and": return "and";
                case "or": return "or";
                case "not": return "not";
                default: return null;
            }
        }

        /// <summary>
        /// Each pass of the loop consumes whitespace or one item; ReadName advances i itself. Error
        /// positions count from 1.
        /// </summary>
        private bool Tokenize(List<TokenItem> f_objItems)
        {
            string s = m_strRuleSyntax;
            int i = 0;
            int n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                switch (c)
                {
                    case '[':
                        {
                            // The name runs to the first "]" and is trimmed, so brackets cannot
                            // nest. "[Bid Qty]" and a bare Bid Qty become the same variable.
                            int l_nEnd = s.IndexOf(']', i + 1);
                            if (l_nEnd < 0)
                            {
                                return SetError("Missing ] at position " + (i + 1) + ".");
                            }
                            string l_strName = s.Substring(i + 1, l_nEnd - i - 1).Trim();
                            if (l_strName == "")
                            {
                                return SetError("Empty variable name at position " + (i + 1) + ".");
                            }
                            f_objItems.Add(MakeVariable(l_strName));
                            i = l_nEnd + 1;
                            continue;
                        }
                    case '(':
                        f_objItems.Add(new TokenItem(TokenItemType.LeftParen, "("));
                        i++;
                        continue;
                    case ')':
                        f_objItems.Add(new TokenItem(TokenItemType.RightParen, ")"));
                        i++;
                        continue;
                    case '+':
                    case '-':
                    case '*':
                    case '/':
                    case '^':
                        f_objItems.Add(new TokenItem(TokenItemType.Operator, c.ToString()));
                        i++;
                        continue;
                    case '<':
                        // "<=" and "<>" are read as single operators. With a space, "< =" reads as
                        // "<" followed by "=", and ToPostfix then fails with a missing operand
                        // before "=".
                        if (i + 1 < n && (s[i + 1] == '=' || s[i + 1] == '>'))
                        {
                            f_objItems.Add(new TokenItem(TokenItemType.Operator, s.Substring(i, 2)));
                            i += 2;
                        }
                        else
                        {
                            f_objItems.Add(new TokenItem(TokenItemType.Operator, "<"));
                            i++;
                        }
                        continue;
                    case '>':
                        if (i + 1 < n && s[i + 1] == '=')
                        {
                            f_objItems.Add(new TokenItem(TokenItemType.Operator, ">="));
                            i += 2;
                        }
                        else
                        {
                            f_objItems.Add(new TokenItem(TokenItemType.Operator, ">"));
                            i++;
                        }
                        continue;
                    case '=':
                        f_objItems.Add(new TokenItem(TokenItemType.Operator, "="));
                        i += (i + 1 < n && s[i + 1] == '=') ? 2 : 1;
                        continue;
                    // A lone "!" becomes "not" and "!=" becomes "<>", so Evaluator sees only one
                    // spelling of each.
                    case '!':
                        if (i + 1 < n && s[i + 1] == '=')
                        {
                            f_objItems.Add(new TokenItem(TokenItemType.Operator, "<>"));
                            i += 2;
                        }
                        else
                        {
                            f_objItems.Add(new TokenItem(TokenItemType.Operator, "not"));
                            i++;
                        }
                        continue;
                    case '&':
                    case '|':
                        if (i + 1 < n && s[i + 1] == c)
                        {
                            f_objItems.Add(new TokenItem(TokenItemType.Operator, c == '&' ? "and" : "or"));
                            i += 2;
                            continue;
                        }
                        return SetError("Unexpected '" + c + "' at position " + (i + 1) + ".");
                }
                if (!IsNameChar(c))
                {
                    return SetError("Unexpected '" + c + "' at position " + (i + 1) + ".");
                }
                if (!ReadName(f_objItems, ref i))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a run of words joined by single or more spaces ("Bid Qty", "5 Days Volume Average"),
        /// stopping at an operator, a bracket or a keyword. A word that holds a letter and is followed
        /// straight by "(" takes the bracketed text into the name ("Face Val(Rs.)", "EPS(Jan-Mar)").
        /// </summary>
        private bool ReadName(List<TokenItem> f_objItems, ref int i)
        {
            string s = m_strRuleSyntax;
            int n = s.Length;
            // l_nStart stays at the first word, while l_nEnd moves past each word that is joined.
            // The name is the text between them, with its spaces kept as typed.
            int l_nStart = i;
            int l_nEnd = i;
            bool l_bFirstWord = true;
            bool l_bHasLetter = false;
            while (true)
            {
                int l_nWordStart = i;
                while (i < n && IsNameChar(s[i]))
                {
                    if (char.IsLetter(s[i]))
                    {
                        l_bHasLetter = true;
                    }
                    i++;
                }
                string l_strWord = s.Substring(l_nWordStart, i - l_nWordStart);
                // Only the first word is checked here; later words are checked before they are
                // joined. This test comes before the bracket rule, so "not(LTP > 0)" gives the
                // operator and a bracket rather than a name.
                if (l_bFirstWord && KeywordOperator(l_strWord) != null)
                {
                    f_objItems.Add(new TokenItem(TokenItemType.Operator, KeywordOperator(l_strWord)));
                    return true;
                }
                l_bFirstWord = false;
                // l_bHasLetter covers every word read so far, so "Face Val(Rs.)" takes "(Rs.)"
                // into the name. "2(" has no letter, leaves the bracket alone, and then fails as
                // "Missing operator before '('".
                if (i < n && s[i] == '(' && l_bHasLetter)
                {
                    // Depth rises at each "(" and falls at each ")", and the scan stops where it
                    // returns to 0. In "EPS(a(b))" the name therefore ends after the second ")".
                    int l_nDepth = 0;
                    int k = i;
                    for (; k < n; k++)
                    {
                        if (s[k] == '(') l_nDepth++;
                        else if (s[k] == ')')
                        {
                            l_nDepth--;
                            if (l_nDepth == 0) break;
                        }
                    }
                    if (k >= n)
                    {
                        return SetError("Missing ) after '" + s.Substring(l_nStart, i - l_nStart) + "'.");
                    }
                    i = k + 1;
                }
                l_nEnd = i;
                // The next word joins the name when only spaces stand between and it is no keyword.
                int l_nNext = i;
                while (l_nNext < n && s[l_nNext] == ' ')
                {
                    l_nNext++;
                }
                // The name ends when no space follows the word, the text ends, or the spaces lead
                // to an operator or bracket. Only ' ' joins words, so a tab between two words
                // splits them. "Bid Qty*Bid" reads "Bid Qty" and stops at "*".
                if (l_nNext == i || l_nNext >= n || !IsNameChar(s[l_nNext]))
                {
                    break;
                }
                int l_nNextEnd = l_nNext;
                while (l_nNextEnd < n && IsNameChar(s[l_nNextEnd]))
                {
                    l_nNextEnd++;
                }
                // In "LTP and Close" the name stops after "LTP", and Tokenize then reads "and" as
                // an operator.
                if (KeywordOperator(s.Substring(l_nNext, l_nNextEnd - l_nNext)) != null)
                {
                    break;
                }
                i = l_nNext;
            }
            i = l_nEnd;
            string l_strText = s.Substring(l_nStart, l_nEnd - l_nStart);
            double l_dValue;
            // The whole joined text must parse as a number. "1.5" and "1e3" become numbers, while
            // "2 3" fails to parse and becomes a variable named "2 3".
            if (double.TryParse(l_strText, NumberStyles.Float, CultureInfo.InvariantCulture, out l_dValue))
            {
                TokenItem l_objNumber = new TokenItem(TokenItemType.Number, l_strText);
                l_objNumber.m_dValue = l_dValue;
                f_objItems.Add(l_objNumber);
            }
            else if (string.Compare(l_strText, "true", StringComparison.OrdinalIgnoreCase) == 0
                  || string.Compare(l_strText, "false", StringComparison.OrdinalIgnoreCase) == 0)
            {
                TokenItem l_objBoolean = new TokenItem(TokenItemType.Boolean, l_strText);
                l_objBoolean.m_bValue = string.Compare(l_strText, "true", StringComparison.OrdinalIgnoreCase) == 0;
                f_objItems.Add(l_objBoolean);
            }
            else
            {
                f_objItems.Add(MakeVariable(l_strText));
            }
            return true;
        }

        /// <summary>
        /// Each use gets its own item, but Variables lists each name once, so "LTP - LTP" has two
        /// items and one Variable.
        /// </summary>
        private TokenItem MakeVariable(string f_strName)
        {
            bool l_bKnown = false;
            foreach (Variable l_objVariable in m_objVariables)
            {
                if (l_objVariable.VarName == f_strName)
                {
                    l_bKnown = true;
                    break;
                }
            }
            if (!l_bKnown)
            {
                m_objVariables.Add(new Variable(f_strName));
            }
            return new TokenItem(TokenItemType.Variable, f_strName);
        }

        /// <summary>
        /// Higher values bind tighter: or 1, and 2, not 3, comparisons 4, binary + and - 5, * and /
        /// 6, unary + and - 7, ^ 8. So "-2^2" is -(2^2) = -4, "not LTP &gt; 0" is not (LTP &gt; 0),
        /// and "not a and b" is (not a) and b.
        /// </summary>
        internal static int Precedence(TokenItem f_objItem)
        {
            if (f_objItem.m_bUnary)
            {
                return f_objItem.m_strText == "not" ? 3 : 7;
            }
            switch (f_objItem.m_strText)
            {
                case "or": return 1;
                case "and": return 2;
                case "=":
                case "<>":
                case "<":
                case "<=":
                case ">":
                case ">=": return 4;
                case "+":
                case "-": return 5;
                case "*":
                case "/": return 6;
                case "^": return 8;
                default: return 0;
            }
        }

        /// <summary>
        /// Checks the order of operands and operators and turns the items into postfix order.
        /// </summary>
        private bool ToPostfix(List<TokenItem> f_objItems)
        {
            // Operators and "(" wait here until a weaker or equal operator, a ")" or the end of
            // the items moves them to m_objPostfix.
            Stack<TokenItem> l_objOperators = new Stack<TokenItem>();
            // True where a value must come next: at the start, after "(" and after each binary
            // operator. Unary operators leave it true.
            bool l_bExpectOperand = true;
            foreach (TokenItem l_objItem in f_objItems)
            {
                switch (l_objItem.m_eType)
                {
                    case TokenItemType.Number:
                    case TokenItemType.Boolean:
                    case TokenItemType.Variable:
                        if (!l_bExpectOperand)
                        {
                            return SetError("Missing operator before '" + l_objItem.m_strText + "'.");
                        }
                        m_objPostfix.Add(l_objItem);
                        l_bExpectOperand = false;
                        break;
                    case TokenItemType.LeftParen:
                        if (!l_bExpectOperand)
                        {
                            return SetError("Missing operator before '('.");
                        }
                        l_objOperators.Push(l_objItem);
                        break;
                    case TokenItemType.RightParen:
                        if (l_bExpectOperand)
                        {
                            // "()" and "(LTP -)" fail here.
                            return SetError("Missing operand before ')'.");
                        }
                        while (l_objOperators.Count > 0 && l_objOperators.Peek().m_eType != TokenItemType.LeftParen)
                        {
                            m_objPostfix.Add(l_objOperators.Pop());
                        }
                        // The stack emptied without meeting "(", so this ")" has no partner;
                        // "LTP)" fails here.
                        if (l_objOperators.Count == 0)
                        {
                            return SetError("Missing (.");
                        }
                        l_objOperators.Pop();
                        break;
                    case TokenItemType.Operator:
                        if (l_bExpectOperand)
                        {
                            // Only +, - and not can stand before an operand, so "2*-3" works while
                            // "2**3" fails with "Missing operand before '*'".
                            if (l_objItem.m_strText == "+" || l_objItem.m_strText == "-" || l_objItem.m_strText == "not")
                            {
                                l_objItem.m_bUnary = true;
                                l_objOperators.Push(l_objItem);
                                break;
                            }
                            return SetError("Missing operand before '" + l_objItem.m_strText + "'.");
                        }
                        // "not" cannot join two operands, so "a not b" fails here. "a and not b"
                        // reaches the unary branch above instead.
                        if (l_objItem.m_strText == "not")
                        {
                            return SetError("Missing operator before 'not'.");
                        }
                        int l_nPrecedence = Precedence(l_objItem);
                        // The loop stops at "(", so operators inside brackets never pop those
                        // outside them.
                        while (l_objOperators.Count > 0 && l_objOperators.Peek().m_eType == TokenItemType.Operator)
                        {
                            int l_nTop = Precedence(l_objOperators.Peek());
                            // ^ groups from the right, the others from the left.
                            if (l_nTop > l_nPrecedence || (l_nTop == l_nPrecedence && l_objItem.m_strText != "^"))
                            {
                                // For "8-3-2" the first - is popped at the second, giving 8 3 - 2
                                // - = 3. For "2^3^2" the first ^ stays, giving 2 3 2 ^ ^ = 512.
                                m_objPostfix.Add(l_objOperators.Pop());
                            }
                            else
                            {
                                break;
                            }
                        }
                        l_objOperators.Push(l_objItem);
                        l_bExpectOperand = true;
                        break;
                }
            }
            // The count test lets an empty formula through with no error and an empty postfix
            // list. "LTP -" fails here.
            if (f_objItems.Count > 0 && l_bExpectOperand)
            {
                return SetError("The formula ends without an operand.");
            }
            while (l_objOperators.Count > 0)
            {
                TokenItem l_objTop = l_objOperators.Pop();
                if (l_objTop.m_eType == TokenItemType.LeftParen)
                {
                    // A "(" still on the stack never got its ")", so "(LTP + 1" fails here.
                    return SetError("Missing ).");
                }
                m_objPostfix.Add(l_objTop);
            }
            return true;
        }
    }
}
