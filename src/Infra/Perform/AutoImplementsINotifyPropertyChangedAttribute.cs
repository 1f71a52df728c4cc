namespace Infra.Perform
{
    /// <summary>
    /// Marks a class whose auto-properties raise PropertyChanged. PropertyChanged.Fody matches its
    /// own attribute by name only, so each marked class also carries
    /// [PropertyChanged.AddINotifyPropertyChangedInterface], which does the weaving.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, Inherited = false)]
    public sealed class AutoImplementsINotifyPropertyChangedAttribute : System.Attribute
    {
    }
}
