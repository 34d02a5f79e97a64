namespace ValroDor.Operational.Domain.Models
{
    /// <summary>
    /// The simulation models the program runs or reads. A member's name is also the model key of
    /// the parameter-map XML (ModelParameterManager), e.g. "Swan".
    /// </summary>
    public enum ModelTypes
    {
        DamBreachAnalysis,
        HSMType1,
        Swan,
        WWIII,
        LandSedimentTransport,
        SewerGems,
        WaterGems,
        Gstarsedy,
        MohidLand,
        MohidWater
    }
}
