// Stand-in for the host API assembly's attributes: its tests reach the internal creation calls.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RevitAPI.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Jalranix.Tests")]
