using torneTec.FlexRayMM.FlexRayDataModel.Interfaces;


namespace torneTec.FlexRayMM.AbstractGenerator.Interfaces
{
	/// <summary>
	/// An interface for a generator (either code generator, generator of RTI files generator of ControlDesk GUI files etc...)
	/// </summary>
	public interface IGenerator
	{
        /// <summary>
        /// Retrieves the generator's settings interface 
        /// </summary>
        /// <returns> An instance of IGeneratorSettings, that will allow the final user to specify to the generator several settings </returns>
        IGeneratorSettings GetGeneratorSettings ();

		/// <summary>
		/// Generates code using both the ECUNetworkData instance of a FlexRayDataModel, and torneTecNodeData
		/// </summary>
		/// <param name="ECUNetworkData">The data storing the configuration of the ECU network</param>
        /// <param name="torneTecNodeData">The data storing the configuration of the local torneTec node</param>
		void GenerateCode (IDataStructure ECUNetworkData, IDataStructure torneTecNodeData);

		/// <summary>
		/// Reset the data of the interface IDataStructure 
		/// </summary>
		void ClearDataStructure ();

		/// <summary>
		/// Allows to get the Id of the generator
		/// </summary>
		string Id { get; }

        /// <summary>
        /// Retrieves the version of the generator
        /// </summary>
        string Version { get; }
	}
}
