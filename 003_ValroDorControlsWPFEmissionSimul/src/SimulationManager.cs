/*
 * Declares a public class with no members or behaviour.
 */
namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public class SimulationManager
    {
    }
}
