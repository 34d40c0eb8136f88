namespace PelviMex
{
    /// <summary>
    /// Marks a type whose single instance stands for the type itself (singletons, goals, categories, markers).
    /// </summary>
    public interface ITypeIsIdentity
    {
    }
}
