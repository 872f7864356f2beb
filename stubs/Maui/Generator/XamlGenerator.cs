// Stand-in for .NET MAUI's XAML source generator: for each XAML file with an x:Class, its partial class gets
// a field for each x:Name, typed from its element, and InitializeComponent(), which loads the XAML at run time.
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;

namespace XamlGenerator;

[Generator]
public sealed class XamlGenerator : IIncrementalGenerator
{
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";

    public void Initialize(IncrementalGeneratorInitializationContext context)
    {
        var files = context.AdditionalTextsProvider
            .Where(file => file.Path.EndsWith(".xaml"))
            .Combine(context.AnalyzerConfigOptionsProvider)
            .Select((pair, cancel) =>
            {
                pair.Right.GetOptions(pair.Left).TryGetValue("build_metadata.AdditionalFiles.XamlPath", out var path);
                return (Text: pair.Left.GetText(cancel)!.ToString(), Path: path);
            });
        context.RegisterSourceOutput(files, (output, file) =>
        {
            var root = XDocument.Parse(file.Text).Root!;
            var xClass = (string?)root.Attribute(X + "Class");
            if (xClass == null)
                return;
            int dot = xClass.LastIndexOf('.');
            var code = new StringBuilder($"namespace {xClass.Substring(0, dot)}\n{{\n    partial class {xClass.Substring(dot + 1)}\n    {{\n");
            var named = root.Descendants()
                .Where(e => e.Attribute(X + "Name") != null && !e.Ancestors().Any(a => a.Name.LocalName == "DataTemplate"))
                .Select(e => (Name: (string)e.Attribute(X + "Name")!, Type: TypeName(e.Name)))
                .ToList();
            // Fields are always private here, while MAUI honours x:FieldModifier.
            foreach (var (name, type) in named)
                code.Append($"        private {type} {name};\n");
            code.Append("\n        private void InitializeComponent()\n        {\n")
                .Append($"            global::Microsoft.Maui.Controls.Xaml.XamlLoader.Load(this, \"{file.Path}\");\n");
            foreach (var (name, type) in named)
                code.Append($"            {name} = ({type})FindByName(\"{name}\")!;\n");
            code.Append("        }\n    }\n}\n");
            output.AddSource(xClass + ".xaml.g.cs", SourceText.From(code.ToString(), Encoding.UTF8));
        });
    }

    /// <summary>
    /// Elements outside a clr-namespace are typed as Microsoft.Maui.Controls here, whereas MAUI's
    /// own generator resolves XML namespaces through XmlnsDefinition attributes.
    /// </summary>
    static string TypeName(XName name) => name.NamespaceName.StartsWith("clr-namespace:")
        ? $"global::{name.NamespaceName.Substring("clr-namespace:".Length).Split(';')[0]}.{name.LocalName}"
        : $"global::Microsoft.Maui.Controls.{name.LocalName}";
}
