using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("wpfview.Tests")]
