/*
 * Defines a semicolon-delimited record of description, short form and hotkey for the FileHelpers
 * library, and a comparer that orders such records by description, ignoring case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FileHelpers;

namespace Cydemex.DirectAccess.Converters.Utility
{
    /// <summary>
    /// Fields map to columns in declaration order.
    /// </summary>
    [DelimitedRecord(";")]
    public sealed class CsvDataFormat
    {
        public string DescriptionText;
        public string Short;
        public string Hotkey;
    }

    public class CategoryComparer : IComparer
    {
        #region Constructors

        public CategoryComparer()
        {
        }

        #endregion

        public int Compare(object x, object y)
        {
            CsvDataFormat e1 = x as CsvDataFormat;
            CsvDataFormat e1Y = y as CsvDataFormat;
            return String.Compare(e1.DescriptionText, e1Y.DescriptionText, true);
        }
    }
}
