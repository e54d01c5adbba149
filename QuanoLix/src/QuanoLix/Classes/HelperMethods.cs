/*
 * Null-aware equality helpers. Two strings match when both are null, or when both are non-null and
 * Equals holds. Two lists match when both are null, or when they have the same count and every
 * item of the first is found in the second by Contains, regardless of order.
 */
using ProgramStruct = QuanoLix.Sections.S21OutputServices.ProgramStruct;
using System;
using System.Collections.Generic;

namespace QuanoLix.Classes
{
    public class HelperMethods
    {
        public static bool StringsAreEquals(string string1, string string2)
        {
            if ((string1 == null) && (string2 == null))
                return true;
            else if ((string1 != null) && (string2 != null) && (string1.Equals(string2)))
                return true;
            else
                return false;
        }

        public static bool ListsAreEquals(List<String> list1, List<String> list2)
        {
            bool equals = true;
            // Only membership is checked, not how often an item occurs, so ["a","a","b"] and
            // ["a","b","b"] compare equal. One null list against any non-null list, even an empty
            // one, gives false.
            if ((list1 != null) && (list2 != null))
            {
                if (list1.Count == list2.Count)
                {
                    foreach (String itemList1 in list1)
                    {
                        if (!list2.Contains(itemList1))
                        {
                            equals = false;
                            break;
                        }
                    }
                }
                else
                    equals = false;
            }
            else
            if ((list1 != null) || (list2 != null))
                equals = false;

            return equals;
        }

        public static bool ListsAreEquals(List<ProgramStruct> list1, List<ProgramStruct> list2)
        {
            bool equals = true;
            if ((list1 != null) && (list2 != null))
            {
                if (list1.Count == list2.Count)
                {
                    foreach (ProgramStruct itemList1 in list1)
                    {
                        // Contains matches items using ProgramStruct's own equality.
                        if (!list2.Contains(itemList1))
                        {
                            equals = false;
                            break;
                        }
                    }
                }
                else
                    equals = false;
            }
            else
            if ((list1 != null) || (list2 != null))
                equals = false;

            return equals;
        }
    }
}
