/*
 * Orders CTPCheckComboBoxItemMVT objects by their Name strings for non-generic sorts such as
 * ArrayList.Sort, using the culture-sensitive string.CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using FennoRel;


namespace NorviNor
{
    public class CArraySort : IComparer
    {
        int IComparer.Compare(object f_firstValue, object f_secondValue)
        {
            CTPCheckComboBoxItemMVT firstIteamValue = f_firstValue as CTPCheckComboBoxItemMVT;
            CTPCheckComboBoxItemMVT secondIteamValue = f_secondValue as CTPCheckComboBoxItemMVT;
            return firstIteamValue.Name.CompareTo(secondIteamValue.Name);
        }     
    }
}
