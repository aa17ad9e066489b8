using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ModelBrowser.Tests")]
