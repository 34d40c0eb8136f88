namespace PelviMex
{
    /// <summary>
    /// Entry point to the framework's services. The program that hosts the framework sets the instance at start.
    /// </summary>
    public static class Core
    {
        public static ICore Instance { get; set; }
    }
}
