/*
 * Two empty marker attributes with no AttributeUsage restriction, so either can be placed on any
 * target.
 */
using System;

namespace PelviMex
{
    public class LogicalCategoryAttribute : Attribute
    {
    }

    public class ViewCategoryAttribute : Attribute
    {
    }
}
