using System.Runtime.CompilerServices;

// MohidBase is internal; the tests drive its working-area pool.
[assembly: InternalsVisibleTo("ValroDor.Tests")]
