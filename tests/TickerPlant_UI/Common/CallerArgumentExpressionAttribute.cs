namespace System.Runtime.CompilerServices
{
    // The compiler's attribute (C# 10) that .NET Framework 4.8 does not hold: with it, a wait names in its failure the
    // condition that its caller wrote, as the compiler hands it in.
    [AttributeUsage(AttributeTargets.Parameter)]
    internal sealed class CallerArgumentExpressionAttribute : Attribute
    {
        public CallerArgumentExpressionAttribute(string f_strParameterName)
        {
            ParameterName = f_strParameterName;
        }

        public string ParameterName { get; }
    }
}
