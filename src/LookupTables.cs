/*
 * Exposes two static dictionaries mapping strings to integers, shared across the program.
 */
using System;
using System.Collections.Generic;

internal sealed class LookupTables {
    internal static Dictionary<String, Int32> NameIndex;
    internal static Dictionary<String, Int32> AltNameIndex;
        
}
