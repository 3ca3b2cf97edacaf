/*
 * Kinds of value a table column can hold: text, number, link or colour.
 */
using System;

namespace TelbeRen.DormeDor.Data{
        public enum ColumnEntryType
    {
        String, 
        Number, 
        Link,
        Colour
    }
}
