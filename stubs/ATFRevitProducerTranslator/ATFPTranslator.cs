// Stand-in for the translator library's ATFPTranslator: translates a document's elements, one a
// line (id, class, name, category), to the output file, or to one blob per element.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace ATFRevitProducerTranslator
{
    public class ATFPTranslator
    {
        private readonly Application m_application;

        public ATFPTranslator(Application application)
        {
            m_application = application ?? throw new ArgumentNullException(nameof(application));
        }

        public bool Translate(ATFPTranslationArguments args)
        {
            if (args.Document == null || args.Options == null)
                throw new ArgumentNullException(nameof(args), "The translation needs a document and options.");
            if (args.Document.Application != m_application)
                throw new ArgumentException("The document belongs to another application.", nameof(args));
            IEnumerable<Element> elements = new FilteredElementCollector(args.Document);
            if (args.Blobs == null)
            {
                File.WriteAllLines(args.OutputLocation, elements.Select(Line));
                return true;
            }
            foreach (Element e in elements)
                args.Blobs.Add(new Blob(e.Id.Value.ToString(), Encoding.UTF8.GetBytes(Line(e))));
            return true;
        }

        private static string Line(Element e) =>
            string.Join("\t", e.Id.Value, e.GetType().Name, e.Name, e.Category?.Name ?? "");
    }
}
