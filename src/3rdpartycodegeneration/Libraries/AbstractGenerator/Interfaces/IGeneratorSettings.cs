using System.Collections.Generic;

namespace torneTec.FlexRayMM.AbstractGenerator.Interfaces
{
    /// <summary>
    /// Interface used to describe all the settings that the generator needs to perform its job.
    /// </summary>
    public interface IGeneratorSettings
    {
        /// <summary>
        /// Retrieves all the generator parameters
        /// </summary>
        /// <returns> A dictionary of generation parameters</returns>
        IDictionary<string, IGeneratorParameter> GetParameters ();
        /// <summary>
        /// Retrieves the IGeneratorParameter instance corresponding to the specific ParameterId parameter
        /// </summary>
        /// <param name="ParameterId">The parameter for which we want to retrieve the object</param>
        /// <returns>An instance of IGeneratorParameter that can then be used to set up the generator's settings</returns>
        IGeneratorParameter GetParameter (string ParameterId);
    }
}
