/*
 * Holds 131 independent string-to-int lookup tables as static fields shared by the whole assembly.
 * There are no methods, so every read, insert and removal happens in the calling code. Each field
 * starts out as an empty dictionary built by its static initializer, and entries then live for the
 * rest of the process unless a caller removes them or replaces the dictionary. Nothing here locks,
 * orders or relates the tables. Any rule about which table holds which keys, or about use from
 * several threads, is kept by the callers.
 */
using System.Collections.Generic;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to the assembly. Every member is
    /// static, so an instance would carry no state of its own. The field initializers run once,
    /// before the first access to any of the tables, and every table then starts empty with no
    /// entries.
    /// </summary>
    class Cmn_Heap
    {
        /// <summary>
        /// Uses the default equality comparer for string, so keys match by exact, case-sensitive
        /// ordinal comparison: "ABC" and "abc" are two separate entries. A null key throws
        /// ArgumentNullException on Add, the indexer, ContainsKey or TryGetValue, so callers must
        /// screen out null keys first.
        /// </summary>
        internal static Dictionary<string, int> Table1 = new Dictionary<string, int>();
        /// <summary>
        /// The fields are not readonly. Assigning a new dictionary to a table replaces it for code
        /// that reads the field afterwards, while code that kept the old reference goes on using
        /// the old object. By contrast, Clear() empties the one shared instance that every holder
        /// of the reference sees.
        /// </summary>
        internal static Dictionary<string, int> Table2 = new Dictionary<string, int>();
        /// <summary>
        /// Writing through the indexer adds a missing key or overwrites an existing value: t["X"] =
        /// 5 followed by t["X"] = 7 leaves one entry holding 7. Add with a key that is already
        /// present throws ArgumentException instead, so callers that may repeat a key must use the
        /// indexer or check first.
        /// </summary>
        internal static Dictionary<string, int> Table3 = new Dictionary<string, int>();
        /// <summary>
        /// Reading a missing key through the indexer throws KeyNotFoundException. TryGetValue
        /// returns false and sets its out value to 0, which looks the same as a stored 0 unless the
        /// caller checks the returned bool.
        /// </summary>
        internal static Dictionary<string, int> Table4 = new Dictionary<string, int>();
        /// <summary>
        /// Dictionary allows several readers at once but no writer alongside any other access.
        /// These tables are static and reachable from any thread, so a table shared across threads
        /// needs its own lock in the caller, or all of its writes must stay on one thread.
        /// </summary>
        internal static Dictionary<string, int> Table5 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table6 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table7 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table8 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table9 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table10 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table11 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table12 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table13 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table14 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table15 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table16 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table17 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table18 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table19 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table20 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table21 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table22 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table23 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table24 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table25 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table26 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table27 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table28 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table29 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table30 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table31 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table32 = new Dictionary<string, int>();
        /// <summary>
        /// Each table is a separate object. A key added to one is not visible in any other, and no
        /// code here keeps keys or counts in step between tables.
        /// </summary>
        internal static Dictionary<string, int> Table33 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table34 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table35 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table36 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table37 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table38 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table39 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table40 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table41 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table42 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table43 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table44 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table45 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table46 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table47 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table48 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table49 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table50 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table51 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table52 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table53 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table54 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table55 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table56 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table57 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table58 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table59 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table60 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table61 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table62 = new Dictionary<string, int>();
        /// <summary>
        /// Values are plain int. Arithmetic that callers do on a stored value in an unchecked
        /// context wraps silently past int.MaxValue (2,147,483,647) instead of raising an error,
        /// for example 2,147,483,647 + 1 becomes -2,147,483,648.
        /// </summary>
        internal static Dictionary<string, int> Table63 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table64 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table65 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table66 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table67 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table68 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table69 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table70 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table71 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table72 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table73 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table74 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table75 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table76 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table77 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table78 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table79 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table80 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table81 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table82 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table83 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table84 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table85 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table86 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table87 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table88 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table89 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table90 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table91 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table92 = new Dictionary<string, int>();
        /// <summary>
        /// Enumerating a table while adding or removing its keys makes the next MoveNext throw
        /// InvalidOperationException. A loop that changes a table has to work from a copy of its
        /// keys.
        /// </summary>
        internal static Dictionary<string, int> Table93 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table94 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table95 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table96 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table97 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table98 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table99 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table100 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table101 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table102 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table103 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table104 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table105 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table106 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table107 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table108 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table109 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table110 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table111 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table112 = new Dictionary<string, int>();
        /// <summary>
        /// Removing entries with Remove or Clear does not shrink the internal storage already
        /// allocated. A table that once held many keys keeps that capacity for the life of the
        /// process, because the field itself is never released.
        /// </summary>
        internal static Dictionary<string, int> Table113 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table114 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table115 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table116 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table117 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table118 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table119 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table120 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table121 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table122 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table123 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table124 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table125 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table126 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table127 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table128 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table129 = new Dictionary<string, int>();
        internal static Dictionary<string, int> Table130 = new Dictionary<string, int>();
        /// <summary>
        /// Last of the 131 tables, numbered without gaps from Table1. Nothing in this class ties a
        /// number to a meaning, so any mapping from a table to its purpose is defined by the code
        /// that uses it.
        /// </summary>
        internal static Dictionary<string, int> Table131 = new Dictionary<string, int>();


    }
}
