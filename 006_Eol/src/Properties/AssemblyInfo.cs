using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Eol.Tests")]
