// Stand-in for the translator library's Blob: one translated piece of a document (an element).
namespace ATFRevitProducerTranslator
{
    public class Blob
    {
        public Blob(string name, byte[] data) { Name = name; Data = data; }
        public string Name { get; }
        public byte[] Data { get; }
    }
}
