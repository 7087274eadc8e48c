// Stand-in for the Java StringTemplate 3 engine as IKVM bridges it into .NET, which no registry
// here serves. It holds only the members that src/Program.cs calls and hands them on to the
// Antlr3.ST stand-in, so that loading a template is written once.
namespace org.antlr.stringtemplate
{
    public class StringTemplateGroup
    {
        private Antlr3.ST.StringTemplateGroup _group;

        public StringTemplateGroup(string name, string rootDir, java.lang.Class lexer)
        {
            _group = new Antlr3.ST.StringTemplateGroup(name, rootDir);
        }

        public StringTemplate lookupTemplate(string name)
        {
            return new StringTemplate(_group.LookupTemplate(name));
        }
    }

    public class StringTemplate
    {
        private Antlr3.ST.StringTemplate _template;

        internal StringTemplate(Antlr3.ST.StringTemplate template)
        {
            _template = template;
        }

        public void setAttribute(string name, object value)
        {
            _template.SetAttribute(name, value);
        }
    }
}

namespace org.antlr.stringtemplate.language
{
    /// <summary>
    /// Stands for the lexer of $...$ templates, the only one the program uses.
    /// </summary>
    public class DefaultTemplateLexer
    {
    }
}
