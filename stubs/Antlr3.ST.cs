// Stand-in for the C# port of StringTemplate 3 (namespace Antlr3.ST), which no registry here
// serves. It holds only the members that src/Program.cs calls and hands the template text on to
// the served Domemtech.StringTemplate4 engine.
using System.IO;

namespace Antlr3.ST
{
    public class StringTemplateGroup
    {
        private string _rootDir;

        public StringTemplateGroup(string name, string rootDir)
        {
            _rootDir = rootDir;
        }

        /// <summary>
        /// Reads the file name.st in the group's folder and compiles its whole text with $ as both
        /// delimiters. A missing file or a template that does not compile throws.
        /// </summary>
        public StringTemplate LookupTemplate(string name)
        {
            string text = File.ReadAllText(Path.Combine(_rootDir, name + ".st"));
            return new StringTemplate(new Antlr4.StringTemplate.Template(text, '$', '$'));
        }
    }

    public class StringTemplate
    {
        private Antlr4.StringTemplate.Template _template;

        internal StringTemplate(Antlr4.StringTemplate.Template template)
        {
            _template = template;
        }

        public void SetAttribute(string name, object value)
        {
            _template.Add(name, value);
        }
    }
}
