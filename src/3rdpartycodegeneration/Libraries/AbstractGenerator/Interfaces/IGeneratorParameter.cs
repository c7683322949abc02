using System;

namespace torneTec.FlexRayMM.AbstractGenerator.Interfaces
{
    /// <summary>
    /// Interface describing a parameter used by a generator
    /// </summary>
    public interface IGeneratorParameter
    {
        /// <summary>
        /// Retrieves the Id of the parameter
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Retrieves the data structure type of the parameter
        /// </summary>
        Type Type { get; }

        /// <summary>
        /// Retrieves the minimum value that the parameter can have
        /// </summary>
        object Min { get; set; }

        /// <summary>
        /// Retrieves or modifies the current value of a parameter
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Retrieves the maximum value that the parameter can have
        /// </summary>
        object Max { get; set; }

        /// <summary>
        /// Retrieves whether the parameter has been configured yet or not
        /// </summary>
        bool Configured { get; }

        /// <summary>
        /// Retrieves whether the parameter is configurable by the user or not
        /// </summary>
        bool Configurable { get; }
    }
}
