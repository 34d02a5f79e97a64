/*
 * Numbers the three top-level HDF groups Grid, Results and Time, starting at one.
 */
namespace MOHID.Utils
{
    public enum HDFRootGroups
    {
        Grid = 1,
		Results = 2,
		Time = 3
    }
}
