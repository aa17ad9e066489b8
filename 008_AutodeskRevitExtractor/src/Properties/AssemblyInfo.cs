using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("AutodeskRevitExtractor.Tests")]
