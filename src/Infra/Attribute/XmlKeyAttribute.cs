namespace Infra.Attribute
{
    /// <summary>
    /// The XML element name of a property, and whether the element must be present.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public sealed class XmlKeyAttribute : System.Attribute
    {
        public XmlKeyAttribute(string name, bool required = true)
        {
            Name = name;
            Required = required;
        }

        public string Name { get; }

        public bool Required { get; }
    }
}
