// Stand-in for the host's Document, its project information, regeneration and family loading.
// A family file of the stand-in is a text file: its first line "Category=<name>", then one type
// name a line; the family takes the file's name.
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        public ProjectInfo ProjectInformation =>
            m_elements.Values.OfType<ProjectInfo>().FirstOrDefault() ?? AddWithoutTransaction(ProjectInfo.New());

        /// <summary>The stand-in works geometry out when asked, so there is nothing left to update.</summary>
        public void Regenerate()
        {
        }

        public bool LoadFamily(string filename)
        {
            CheckModifiable();
            if (!File.Exists(filename))
                throw new Exceptions.FileNotFoundException("The family file was not found: " + filename);
            string[] lines = File.ReadAllLines(filename).Where(l => l.Trim().Length > 0).ToArray();
            Category category = lines.Length > 0 && lines[0].StartsWith("Category=") ? Category.ByName(lines[0].Substring(9)) : null;
            string name = Path.GetFileNameWithoutExtension(filename);
            Family family = m_elements.Values.OfType<Family>().FirstOrDefault(f => f.Name == name) ?? Family.Load(this, name, category);
            foreach (string typeName in lines.Skip(category == null ? 0 : 1))
                if (!m_elements.Values.OfType<FamilySymbol>().Any(s => s.FamilyName == name && s.Name == typeName.Trim()))
                    FamilySymbol.Add(this, family, typeName.Trim());
            return true;
        }
    }
}
