using System.Runtime.CompilerServices;

// The tests read the program's internal resource tables.
[assembly: InternalsVisibleTo("CydemexDirectAccess.Tests")]
[assembly: InternalsVisibleTo("SecondStart")]
