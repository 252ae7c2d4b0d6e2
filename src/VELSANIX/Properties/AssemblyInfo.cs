using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("VELSANIX.Tests")]
