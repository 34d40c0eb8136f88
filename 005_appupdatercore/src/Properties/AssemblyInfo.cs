using System.Runtime.CompilerServices;

// The tests run the workers and managers, which are internal, directly.
[assembly: InternalsVisibleTo("appupdatercore.Tests")]
