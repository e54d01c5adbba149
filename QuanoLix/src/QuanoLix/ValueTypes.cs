/*
 * Assigns fixed integer codes, zero to nine, to ten kinds of value.
 */
using System;
using System.Collections.Generic;

namespace QuanoLix
{
    /// <summary>
    /// Each member has an explicit number, so reordering members leaves its code unchanged.
    /// </summary>
    public enum ValueTypes : int
    {
        Text=0,
        List=1,
        Boolean=2,
        Integer=3,
        Decimal=4,
        IntegerList=5,
        DecimalList=6,
        Button=7,
        Date=8,
        ParameterGroup = 9
    }

}
