namespace Infra.Perform
{
    /// <summary>
    /// Marks a data contract that the service registers as a known type; the service finds the
    /// marked classes by reflection.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, Inherited = false)]
    public sealed class AutoRegisterForWcfDataContractApiAttribute : System.Attribute
    {
    }
}
