/*
 * Supplies what core setup needs: property values keyed by PropertyInfo to apply before and after
 * goal setup, goal initializers keyed by type, and a logger factory.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PelviMex
{
    public interface ICoreInitializer
    {
        IEnumerable<KeyValuePair<PropertyInfo,object>> PreGoalPropertyTypes { get; }
        IEnumerable<KeyValuePair<Type, IGoalInitializer>> GoalInitializers { get; }
        IEnumerable<KeyValuePair<PropertyInfo, object>> PostGoalPropertyTypes { get; }
        ILog GetLogger(Type type);
    }
}
