using System.Runtime.CompilerServices;

// The WPF program, the licence dialog and the tests use the library's internal types.
[assembly: InternalsVisibleTo("PrintManager")]
[assembly: InternalsVisibleTo("WpfLicDialog")]
[assembly: InternalsVisibleTo("MelnoLia.Tests")]
