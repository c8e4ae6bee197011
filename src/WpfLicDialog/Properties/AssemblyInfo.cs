using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Licence.Tests")]
