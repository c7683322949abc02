namespace torneTec.FlexRayMM.FlexRayDataModel.Interfaces
{
    /// <summary>
    /// Interface for the data handed to a generator by the FlexRayMM tool: the configuration of the ECU network or of the local torneTec node
    /// </summary>
    public interface IDataStructure
    {
    }
}
