using System;
using System.Collections.Generic;
using torneTec.FlexRayMM.AbstractGenerator.Interfaces;
using torneTec.FlexRayMM.FlexRayDataModel.Interfaces;

namespace torneTec.FlexRayMM.CodeGenerationExample
{
    /// <summary>
    /// The tool's side: a code file kept in memory, its lines kept per code section
    /// </summary>
    internal class MemoryCodeFile : ICodeFile
    {
        /// <summary>
        /// Keyed by ECodeSection so that Print emits the sections in enum order, whatever order the
        /// lines were added in.
        /// </summary>
        private readonly SortedDictionary<ECodeSection, List<string>> m_Sections = new SortedDictionary<ECodeSection, List<string>> ();

        public MemoryCodeFile (EFileType fileType, string fileName)
        {
            FileType = fileType;
            FileName = fileName;
            // Every section gets an empty list up front, so the indexers in the methods below
            // never meet a missing key.
            foreach (ECodeSection codeSection in Enum.GetValues<ECodeSection> ())
                m_Sections[codeSection] = new List<string> ();
        }

        public string FileName { get; }
        public EFileType FileType { get; }

        /// <summary>
        /// lineNr must lie between 0 and the section's current line count; List.Insert throws
        /// ArgumentOutOfRangeException otherwise.
        /// </summary>
        public void InsertCodeLine (ECodeSection codeSection, int lineNr, string codeLine) => m_Sections[codeSection].Insert (lineNr, codeLine);
        public void AddCodeLine (ECodeSection codeSection, string codeLine) => m_Sections[codeSection].Add (codeLine);
        public void AddCodeLines (ECodeSection codeSection, IList<string> codeLines) => m_Sections[codeSection].AddRange (codeLines);
        public int GetNumberOfSectionLines (ECodeSection codeSection) => m_Sections[codeSection].Count;

        /// <summary>
        /// Each indentation level is four spaces, so level 1 gives "    x = 1;". A negative level
        /// makes the string constructor throw.
        /// </summary>
        public AddCodeLine GetAddCodeLine (ECodeSection codeSection) =>
            (codeLine, indentation) => AddCodeLine (codeSection, new string (' ', 4 * indentation) + codeLine);

        /// <summary>
        /// Prints the file name, then the lines of each code section in ECodeSection order
        /// </summary>
        public void Print ()
        {
            Console.WriteLine ("==== " + FileName);
            foreach (List<string> codeLines in m_Sections.Values)
                codeLines.ForEach (Console.WriteLine);
        }
    }

    /// <summary>
    /// The tool's side: creates the code files in memory and prints them when flushed
    /// </summary>
    internal class MemoryCodeFileCreator : ICodeFileCreator
    {
        private readonly List<MemoryCodeFile> m_CodeFiles = new List<MemoryCodeFile> ();

        /// <summary>
        /// Files print in the order they were instantiated.
        /// </summary>
        public void FlushCode () => m_CodeFiles.ForEach (codeFile => codeFile.Print ());
        /// <summary>
        /// Only files made by this creator can be cast here; any other ICodeFile implementation
        /// throws InvalidCastException.
        /// </summary>
        public void DeleteCodeFile (ICodeFile codeFile) => m_CodeFiles.Remove ((MemoryCodeFile) codeFile);

        public ICodeFile InstantiateCodeFile (EFileType fileType, string fileName)
        {
            MemoryCodeFile codeFile = new MemoryCodeFile (fileType, fileName);
            m_CodeFiles.Add (codeFile);
            return codeFile;
        }
    }

    /// <summary>
    /// A generator's side: the name of the module to generate, configured once its value is set
    /// </summary>
    internal class ModuleNameParameter : IGeneratorParameter
    {
        /// <summary>
        /// The Id of the parameter
        /// </summary>
        public const string ParameterId = "ModuleName";

        public string Id => ParameterId;
        public Type Type => typeof (string);
        public object Min { get; set; }
        public object Max { get; set; }
        public bool Configured { get; private set; }
        public bool Configurable => true;

        public object Value
        {
            get;
            // Any assignment, null included, marks the parameter configured, and nothing shown
            // sets Configured back to false.
            set { field = value; Configured = true; }
        }
    }

    /// <summary>
    /// A generator's side: its settings, the one module name parameter
    /// </summary>
    internal class ExampleGeneratorSettings : IGeneratorSettings
    {
        private readonly IDictionary<string, IGeneratorParameter> m_Parameters = new Dictionary<string, IGeneratorParameter>
        {
            { ModuleNameParameter.ParameterId, new ModuleNameParameter () }
        };

        public IDictionary<string, IGeneratorParameter> GetParameters () => m_Parameters;
        /// <summary>
        /// An Id not in the dictionary throws KeyNotFoundException.
        /// </summary>
        public IGeneratorParameter GetParameter (string ParameterId) => m_Parameters[ParameterId];
    }

    /// <summary>
    /// A generator's side: generates the header and the source file of a module
    /// </summary>
    internal class ExampleGenerator : IGenerator
    {
        private readonly ICodeFileCreator m_CodeFileCreator;
        private readonly IGeneratorSettings m_Settings = new ExampleGeneratorSettings ();
        private IDataStructure m_ECUNetworkData;
        private IDataStructure m_TorneTecNodeData;

        public ExampleGenerator (ICodeFileCreator codeFileCreator)
        {
            m_CodeFileCreator = codeFileCreator;
        }

        public string Id => "ExampleGenerator";
        public string Version => "1.0";

        public IGeneratorSettings GetGeneratorSettings () => m_Settings;

        public void GenerateCode (IDataStructure ECUNetworkData, IDataStructure torneTecNodeData)
        {
            m_ECUNetworkData = ECUNetworkData;
            m_TorneTecNodeData = torneTecNodeData;
            IGeneratorParameter moduleName = m_Settings.GetParameter (ModuleNameParameter.ParameterId);
            // Checked before any file is instantiated, so an unconfigured module name leaves the
            // creator with no files to flush.
            if (!moduleName.Configured)
                throw new IncompletedCodeGenerationException (new InvalidOperationException ("The parameter " + moduleName.Id + " is not configured"));
            string module = (string) moduleName.Value;
            // For module "Motor" this gives "MOTOR_CYCLE_MS", used both in the header define and
            // in the Init body.
            string cycleDefine = module.ToUpperInvariant () + "_CYCLE_MS";
            ICodeFile header = m_CodeFileCreator.InstantiateCodeFile (EFileType.HEADER, module + ".h");
            ICodeFile source = m_CodeFileCreator.InstantiateCodeFile (EFileType.SOURCE, module + ".c");
            foreach (ICodeFile codeFile in new[] { header, source })
                codeFile.AddCodeLine (ECodeSection.COMMENT_HEADER, "/* " + codeFile.FileName + ", generated by " + Id + " " + Version + " */");
            header.AddCodeLines (ECodeSection.DEFINES, new[] { "#define " + cycleDefine + " 5u" });
            header.AddCodeLine (ECodeSection.FUNCTIONS_DECLARATIONS, "void " + module + "_Init (void);");
            // Built from the header's own FileName, so the include always matches the name the
            // header was created with, e.g. "Motor.h".
            source.AddCodeLine (ECodeSection.INCLUDE_DIRECTIVES, "#include \"" + header.FileName + "\"");
            source.AddCodeLine (ECodeSection.GLOBAL_VARIABLES_DECLARATIONS, "static unsigned int " + module + "_Cycle;");
            AddCodeLine functionBody = source.GetAddCodeLine (ECodeSection.FUNCTIONS_BODY);
            functionBody ("void " + module + "_Init (void)", 0);
            functionBody ("{", 0);
            // Level 1 indents the statement by four spaces inside the braces.
            functionBody (module + "_Cycle = " + cycleDefine + ";", 1);
            functionBody ("}", 0);
            // Index 0 puts this comment above the function signature, even though it is added
            // after the four body lines.
            source.InsertCodeLine (ECodeSection.FUNCTIONS_BODY, 0, "/* Initialises the " + module + " module */");
        }

        public void ClearDataStructure ()
        {
            m_ECUNetworkData = null;
            m_TorneTecNodeData = null;
        }
    }

    /// <summary>
    /// Stands for the data that the FlexRayMM tool hands in
    /// </summary>
    internal class ExampleDataStructure : IDataStructure
    {
    }

    /// <summary>
    /// Plays the FlexRayMM tool: runs the example generator and flushes the code files it made
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Generates the module named by the first argument, or shows why generation is incomplete without one
        /// </summary>
        private static int Main (string[] args)
        {
            MemoryCodeFileCreator codeFileCreator = new MemoryCodeFileCreator ();
            IGenerator generator = new ExampleGenerator (codeFileCreator);
            // Without an argument the parameter stays unconfigured, so GenerateCode throws and
            // Main returns 1.
            if (args.Length > 0)
                generator.GetGeneratorSettings ().GetParameter (ModuleNameParameter.ParameterId).Value = args[0];
            try
            {
                generator.GenerateCode (new ExampleDataStructure (), new ExampleDataStructure ());
            }
            catch (IncompletedCodeGenerationException e)
            {
                Console.Error.WriteLine (e.InternalException.Message);
                return 1;
            }
            // Reached only after generation succeeded; on failure nothing is printed.
            codeFileCreator.FlushCode ();
            generator.ClearDataStructure ();
            return 0;
        }
    }
}
