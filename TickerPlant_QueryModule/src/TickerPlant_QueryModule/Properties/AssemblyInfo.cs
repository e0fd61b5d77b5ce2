using System.Runtime.CompilerServices;

// The tests drive the optimizer's condition comparisons (RSI.CompareEntering, OVERBOUGHT.Compare), which are internal.
[assembly: InternalsVisibleTo("tests")]
