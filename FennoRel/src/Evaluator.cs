/*
 * Evaluates the postfix item list that Token builds, keeping intermediate values on a stack of
 * boxed doubles and bools, and looks up each variable's text in the Token's Variables when it is
 * reached. GetVariableValue, ApplyUnary and ApplyBinary turn items into values. On a type
 * mismatch, a missing value or a zero divisor they throw the private EvaluationException, which
 * Evaluate catches and turns into a false return with a message. The Token is only read here, so
 * Evaluate can run again after the caller changes variable values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace FennoRel
{
    /// <summary>
    /// Works out a parsed formula (Token) with the values its Variables hold at that moment.
    /// Evaluate gives the result as text: a number as double.ToString() (callers read it back with
    /// Convert.ToDouble) and a condition as "True" or "False". When the formula has an error, a
    /// variable holds no number or condition, or a division by zero occurs, the result is empty and
    /// the message tells why.
    /// </summary>
    public class Evaluator
    {
        private Token m_objToken;

        public Evaluator(Token f_objToken)
        {
            m_objToken = f_objToken;
        }

        /// <summary>
        /// Both ref strings are cleared first, so a failed call never leaves a result from an
        /// earlier call in place.
        /// </summary>
        public bool Evaluate(ref string f_strResult, ref string f_strErrorMessage)
        {
            f_strResult = "";
            f_strErrorMessage = "";
            try
            {
                if (m_objToken == null)
                {
                    f_strErrorMessage = "No formula.";
                    return false;
                }
                if (m_objToken.AnyErrors)
                {
                    f_strErrorMessage = m_objToken.LastErrorMessage;
                    return false;
                }
                // An empty formula has no items and no error, so it returns true with the result
                // left as "".
                if (m_objToken.m_objPostfix.Count == 0)
                {
                    return true;
                }
                // Each operand pushes one value, and each operator pops its inputs and pushes one
                // result, so the order Token checked leaves a single value here at the end.
                Stack<object> l_objStack = new Stack<object>();
                foreach (TokenItem l_objItem in m_objToken.m_objPostfix)
                {
                    switch (l_objItem.m_eType)
                    {
                        case TokenItemType.Number:
                            l_objStack.Push(l_objItem.m_dValue);
                            break;
                        case TokenItemType.Boolean:
                            l_objStack.Push(l_objItem.m_bValue);
                            break;
                        case TokenItemType.Variable:
                            l_objStack.Push(GetVariableValue(l_objItem.m_strText));
                            break;
                        case TokenItemType.Operator:
                            if (l_objItem.m_bUnary)
                            {
                                l_objStack.Push(ApplyUnary(l_objItem.m_strText, l_objStack.Pop()));
                            }
                            else
                            {
                                // The right operand is on top of the stack, so it is popped first.
                                // For "LTP - Close", the postfix LTP Close - gives LTP minus
                                // Close, not Close minus LTP.
                                object l_objRight = l_objStack.Pop();
                                object l_objLeft = l_objStack.Pop();
                                l_objStack.Push(ApplyBinary(l_objItem.m_strText, l_objLeft, l_objRight));
                            }
                            break;
                    }
                }
                object l_objResult = l_objStack.Pop();
                // Only doubles and bools are ever pushed, so a value that is not a double is a
                // condition.
                if (l_objResult is double)
                {
                    double l_dResult = (double)l_objResult;
                    // Catches results that the division check cannot, such as 10^400 overflowing
                    // to infinity or Math.Pow(-8, 0.5) giving NaN.
                    if (double.IsNaN(l_dResult) || double.IsInfinity(l_dResult))
                    {
                        f_strErrorMessage = "The result is not a number.";
                        return false;
                    }
                    f_strResult = l_dResult.ToString();
                }
                else
                {
                    f_strResult = ((bool)l_objResult).ToString();
                }
                return true;
            }
            catch (EvaluationException exc)
            {
                f_strResult = "";
                f_strErrorMessage = exc.Message;
                return false;
            }
        }

        /// <summary>
        /// Finds the first variable with the exact, case-sensitive name. A value is tried as a
        /// number before a condition, so "1" is 1 and "True" is a condition. A blank value fails
        /// both tests.
        /// </summary>
        private object GetVariableValue(string f_strName)
        {
            foreach (Variable l_objVariable in m_objToken.Variables)
            {
                if (l_objVariable.VarName == f_strName)
                {
                    string l_strValue = l_objVariable.VariableValue == null ? "" : l_objVariable.VariableValue.Trim();
                    double l_dValue;
                    // A column value is read in the current culture with thousands separators
                    // allowed, so "1,234.5" reads as 1234.5 where "," groups thousands. Numbers
                    // written in the formula itself are parsed by Token in the invariant culture.
                    if (double.TryParse(l_strValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out l_dValue))
                    {
                        return l_dValue;
                    }
                    bool l_bValue;
                    if (bool.TryParse(l_strValue, out l_bValue))
                    {
                        return l_bValue;
                    }
                    throw new EvaluationException("The variable '" + f_strName + "' has no value.");
                }
            }
            throw new EvaluationException("Unknown variable '" + f_strName + "'.");
        }

        /// <summary>
        /// A condition is never turned into 1 or 0, so "True + 1" fails with "'+' needs numbers".
        /// </summary>
        private static double AsNumber(object f_objValue, string f_strOperator)
        {
            if (f_objValue is double)
            {
                return (double)f_objValue;
            }
            throw new EvaluationException("'" + f_strOperator + "' needs numbers.");
        }

        /// <summary>
        /// A number is never taken as a condition either, so "1 and True" fails with "'and' needs
        /// True or False".
        /// </summary>
        private static bool AsCondition(object f_objValue, string f_strOperator)
        {
            if (f_objValue is bool)
            {
                return (bool)f_objValue;
            }
            throw new EvaluationException("'" + f_strOperator + "' needs True or False.");
        }

        /// <summary>
        /// Token marks only +, - and not as unary, so the default branch is "not".
        /// </summary>
        private static object ApplyUnary(string f_strOperator, object f_objValue)
        {
            switch (f_strOperator)
            {
                case "-": return -AsNumber(f_objValue, f_strOperator);
                case "+": return AsNumber(f_objValue, f_strOperator);
                default: return !AsCondition(f_objValue, f_strOperator);
            }
        }

        /// <summary>
        /// Both operands were already computed when they were pushed, so "and" and "or" do not
        /// short-circuit and check the type of each side. The default branch is "&gt;=".
        /// </summary>
        private static object ApplyBinary(string f_strOperator, object f_objLeft, object f_objRight)
        {
            switch (f_strOperator)
            {
                case "+": return AsNumber(f_objLeft, f_strOperator) + AsNumber(f_objRight, f_strOperator);
                case "-": return AsNumber(f_objLeft, f_strOperator) - AsNumber(f_objRight, f_strOperator);
                case "*": return AsNumber(f_objLeft, f_strOperator) * AsNumber(f_objRight, f_strOperator);
                case "/":
                    {
                        double l_dDivisor = AsNumber(f_objRight, f_strOperator);
                        // This test turns 5/0 and 0/0 into an error message instead of infinity or
                        // NaN.
                        if (l_dDivisor == 0)
                        {
                            throw new EvaluationException("Division by zero.");
                        }
                        return AsNumber(f_objLeft, f_strOperator) / l_dDivisor;
                    }
                case "^": return Math.Pow(AsNumber(f_objLeft, f_strOperator), AsNumber(f_objRight, f_strOperator));
                case "and": return AsCondition(f_objLeft, f_strOperator) & AsCondition(f_objRight, f_strOperator);
                case "or": return AsCondition(f_objLeft, f_strOperator) | AsCondition(f_objRight, f_strOperator);
                case "=":
                case "<>":
                    {
                        bool l_bEqual;
                        // Two conditions are compared as conditions; any other pair must be two
                        // numbers, so "True = 1" fails with "'=' needs numbers".
                        if (f_objLeft is bool && f_objRight is bool)
                        {
                            l_bEqual = (bool)f_objLeft == (bool)f_objRight;
                        }
                        else
                        {
                            l_bEqual = AsNumber(f_objLeft, f_strOperator) == AsNumber(f_objRight, f_strOperator);
                        }
                        // Token turns "!=" into "<>", so both spellings reach this branch, which
                        // inverts the equality test.
                        return f_strOperator == "=" ? l_bEqual : !l_bEqual;
                    }
                case "<": return AsNumber(f_objLeft, f_strOperator) < AsNumber(f_objRight, f_strOperator);
                case "<=": return AsNumber(f_objLeft, f_strOperator) <= AsNumber(f_objRight, f_strOperator);
                case ">": return AsNumber(f_objLeft, f_strOperator) > AsNumber(f_objRight, f_strOperator);
                default: return AsNumber(f_objLeft, f_strOperator) >= AsNumber(f_objRight, f_strOperator);
            }
        }

        private class EvaluationException : Exception
        {
            public EvaluationException(string f_strMessage) : base(f_strMessage)
            {
            }
        }
    }
}
