using System.Collections.Generic;

namespace torneTec.FlexRayMM.AbstractGenerator.Interfaces
{
    /// <summary>
    /// Delegate to add a code line in a code file
    /// </summary>
    public delegate void AddCodeLine (string codeLine, int indentation);

    /// <summary>
    /// Enumeration of all sections in the code
    /// </summary>
    public enum ECodeSection
    {    
        /// <summary>
        /// Every add, insert and count method of ICodeFile takes one of these sections to choose
        /// where a code line goes.
        /// </summary>
        COMMENT_HEADER,
        INCLUDE_DIRECTIVES,
        DEFINES,
        TYPEDEFS,
        GLOBAL_VARIABLES_DECLARATIONS,
        FUNCTIONS_DECLARATIONS,
        FUNCTIONS_BODY,
        /// <summary>
        /// Implicit values run from 0 to 7 in declaration order, so inserting a member before OTHER
        /// renumbers every member after it.
        /// </summary>
        OTHER
    }

    /// <summary>
    /// Defines the types of file handled by a code generator
    /// </summary>
    public enum EFileType
    {
        /// <summary>
        /// Chosen when ICodeFileCreator.InstantiateCodeFile creates a file and reported by
        /// ICodeFile.FileType. HEADER is 0, so it is the default of an unassigned EFileType.
        /// </summary>
        HEADER,
        SOURCE
    }

    /// <summary>
    /// An interface used by a generator that allows to generate code into a code file
    /// </summary>
    public interface ICodeFile
    {
        /// <summary>
        /// This method will add a code line in the file provided
        /// </summary>
        /// <param name="codeSection">Where in the file we want to add the code</param>
        /// <param name="lineNr">The line number where to insert the code line</param>
        /// <param name="codeLine">The code line to add in the specified code file and code section</param>
        void InsertCodeLine (ECodeSection codeSection, int lineNr, string codeLine);

        /// <summary>
        /// This method will add code line in the code file
        /// </summary>
        /// <param name="codeSection">Where in the file we want to add the code</param>
        /// <param name="codeLine">The code line to add</param>
        void AddCodeLine (ECodeSection codeSection, string codeLine);

        /// <summary>
        /// This method will add a set of code lines in the code file
        /// </summary>
        /// <param name="codeSection">Where in the file we want to add the code</param>
        /// <param name="codeLines">the code lines to add</param>
        void AddCodeLines (ECodeSection codeSection, IList<string> codeLines);

        /// <summary>
        /// This method allows to retrieve a delegate to add a code line in the specified code section
        /// </summary>
        /// <param name="codeSection">The code section in which the code line will be inserted</param>
        /// <returns>The delegate AddCodeLine</returns>
        AddCodeLine GetAddCodeLine (ECodeSection codeSection);

        /// <summary>
        /// Returns the number of lines inside a section
        /// </summary>
        /// <param name="codeSection"> The section where the user wants code</param>
        int GetNumberOfSectionLines (ECodeSection codeSection);

        /// <summary>
        /// Retrieves the file name corresponding to a code file instance
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Retrieves the file type of a generated file
        /// </summary>
        EFileType FileType { get; }
    }
}
