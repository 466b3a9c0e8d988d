using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Knight.Tests")]
