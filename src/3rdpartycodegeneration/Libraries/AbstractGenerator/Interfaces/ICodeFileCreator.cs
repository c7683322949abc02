namespace torneTec.FlexRayMM.AbstractGenerator.Interfaces
{
    /// <summary>
    /// An interface to instantiate code files in which the generator will generate code
    /// </summary>
    public interface ICodeFileCreator
    {
        /// <summary>
        /// Flushes the code files
        /// </summary>
        void FlushCode ();

        /// <summary>
        /// Instantiates a new code file of a given type and name
        /// </summary>		
        /// <param name="fileType">Type of the file to create</param>
        /// <param name="fileName">Absolute or not, the file name to create</param>
        /// <returns>An instance of Code File</returns>
        ICodeFile InstantiateCodeFile (EFileType fileType, string fileName);

        /// <summary>
        /// Deletes a previously instantiated code file
        /// </summary>
        /// <param name="codeFile"> The file to delete </param>
        void DeleteCodeFile (ICodeFile codeFile);
    }
}
