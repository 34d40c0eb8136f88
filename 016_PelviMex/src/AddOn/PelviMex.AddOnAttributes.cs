/*
 * Declares attributes that classes, and for TypeDefinitionAttribute also constructors, can carry.
 * Each one only stores what its constructor receives and exposes it as read-only, so the code that
 * reads them through reflection decides what they mean. LogicalCategoriesAttribute derives from
 * DependenciesAttribute and uses the same Type array, so a reflection lookup by
 * DependenciesAttribute type also returns LogicalCategoriesAttribute instances.
 */
using System;

namespace PelviMex.AddOn
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SingletonAttribute : Attribute
    { }
    
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProxyRequirementsAttribute : Attribute
    {
        public ProxyRequirementsAttribute(bool proxyRequired)
        {
            ProxyRequired = proxyRequired;
        }

        public bool ProxyRequired { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SingletonVersionAttribute : Attribute
    {
        private readonly string versionString;

        public SingletonVersionAttribute(string versionString)
        {
            this.versionString = versionString;
        }
        /// <summary>
        /// Returns the version string exactly as it was passed in; this is the only way to read it.
        /// </summary>
        public override string ToString()
        {
            return versionString;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor)]
    public sealed class TypeDefinitionAttribute : Attribute
    {
        /// <summary>
        /// Sets OverrideName to an empty string, so when this form is used the property is empty
        /// rather than null.
        /// </summary>
        public TypeDefinitionAttribute() : this("")
        {
        }

        public TypeDefinitionAttribute(string overrideName)
        {
            OverrideName = overrideName;
        }

        public string OverrideName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class FactoryAttribute : Attribute
    { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class DependenciesAttribute : Attribute
    {
        /// <summary>
        /// Leaves Dependencies null; only derived attributes can call it.
        /// </summary>
        protected DependenciesAttribute(){}
        /// <summary>
        /// Because of params, a call with no types gives Dependencies an empty array, not null.
        /// </summary>
        public DependenciesAttribute(params Type[] dependencies)
        {
            Dependencies = dependencies;
        }

        public Type[] Dependencies { get; private set; }
    }


    [AttributeUsage(AttributeTargets.Class)]
    public class LogicalCategoriesAttribute : DependenciesAttribute
    {
        /// <summary>
        /// Uses the protected base constructor, so Dependencies stays null.
        /// </summary>
        protected LogicalCategoriesAttribute() { }
        public LogicalCategoriesAttribute(params Type[] identifyCategories) : base(identifyCategories)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateOnUIThreadAttribute : Attribute { }

}
