using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("WpfLicDialog")]
[assembly: InternalsVisibleTo("LicenceServer")]
[assembly: InternalsVisibleTo("Licence.Tests")]
