namespace ValroDor.Operational.Domain
{
    /// <summary>The statistic a structure parameter's map layer shows (ParameterRenderingMaping.StatisticOperator).</summary>
    public enum RenderingStatisticOperator
    {
        None,
        Max,
        Min
    }
}
