namespace HelperControls
{
    /// <summary>
    /// Selects the unit table of a Units instance.
    /// </summary>
    public enum UnitsDomain
    {
        length,
        force,
        lineload,
        area,
        pressure,
        moment,
        momentOfInertia,
        unitless,
    }
}
