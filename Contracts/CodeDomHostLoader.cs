/*
 * Gives a form designer a CodeDom model to load and keeps the model it writes back. On loading,
 * the base loader asks Parse for a starting unit and builds the designer from it; on each Flush it
 * serializes the design and passes the unit to Write. GetCode and Run both flush first, so they
 * work on the current design, then either print the unit in the provider's language or compile it
 * in memory and show the form. The loader also answers the designer's type lookups.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Loader {
    /// <summary>
    /// Keeps the design of a new Form class as a CodeDom unit in the language of its provider,
    /// and resolves the designer's types from the loaded assemblies.
    /// </summary>
    public class CodeDomHostLoader : CodeDomDesignerLoader, ITypeResolutionService {
        private readonly CodeDomProvider provider;
        /// <summary>
        /// Set by Parse and replaced by each Write; GetCode and Run read it after a Flush.
        /// </summary>
        private CodeCompileUnit unit;

        public CodeDomHostLoader(CodeDomProvider provider) {
            this.provider = provider;
        }

        protected override CodeDomProvider CodeDomProvider {
            get { return provider; }
        }

        protected override ITypeResolutionService TypeResolutionService {
            get { return this; }
        }

        protected override CodeCompileUnit Parse() {
            // The starting class is Form1, deriving from Form, with a constructor that calls an
            // empty InitializeComponent, which the serializer fills with the designed components.
            var form = new CodeTypeDeclaration("Form1") {
                BaseTypes = { typeof(Form) },
                Members = { Constructor(), new CodeMemberMethod { Name = "InitializeComponent" } }
            };
            unit = new CodeCompileUnit { Namespaces = { new CodeNamespace("DesignedForms") { Types = { form } } } };
            return unit;
        }

        protected override void Write(CodeCompileUnit unit) {
            // Mono's serializer writes InitializeComponent but drops the constructor that called it.
            CodeTypeDeclaration form = unit.Namespaces[0].Types[0];
            // One is added only when none is present, so a flush that keeps the constructor does
            // not get a second one.
            if (!form.Members.OfType<CodeConstructor>().Any()) {
                form.Members.Add(Constructor());
            }
            this.unit = unit;
        }

        private static CodeConstructor Constructor() {
            return new CodeConstructor {
                Attributes = MemberAttributes.Public,
                Statements = { new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "InitializeComponent") }
            };
        }

        public string GetCode() {
            Flush();
            var writer = new StringWriter();
            provider.GenerateCodeFromCompileUnit(unit, writer, new CodeGeneratorOptions());
            return writer.ToString();
        }

        public void Run() {
            Flush();
            // The compiled form needs only these references, since the design is made of System,
            // Drawing and Windows Forms types.
            var parameters = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll" }) {
                GenerateInMemory = true
            };
            // The name given to CreateInstance must match the namespace and class that Parse
            // declares.
            Assembly compiled = provider.CompileAssemblyFromDom(parameters, unit).CompiledAssembly;
            ((Form)compiled.CreateInstance("DesignedForms.Form1")).Show();
        }

        public Assembly GetAssembly(AssemblyName name) {
            return GetAssembly(name, false);
        }

        public Assembly GetAssembly(AssemblyName name, bool throwOnError) {
            return Assembly.Load(name);
        }

        public string GetPathOfAssembly(AssemblyName name) {
            return GetAssembly(name).Location;
        }

        public Type GetType(string name) {
            return GetType(name, false, false);
        }

        public Type GetType(string name, bool throwOnError) {
            return GetType(name, throwOnError, false);
        }

        public Type GetType(string name, bool throwOnError, bool ignoreCase) {
            // Type.GetType finds a name that is not assembly-qualified only in the calling
            // assembly and mscorlib, so the loaded assemblies are searched next, in order, taking
            // the first hit; null comes back when none of them has the type.
            return Type.GetType(name, false, ignoreCase)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name, false, ignoreCase)).FirstOrDefault(t => t != null);
        }

        public void ReferenceAssembly(AssemblyName name) {
        }
    }
}
