using System.Runtime.CompilerServices;

// The tests reach the hot-folder monitor, which is internal.
[assembly: InternalsVisibleTo("PrintManager.Tests")]
