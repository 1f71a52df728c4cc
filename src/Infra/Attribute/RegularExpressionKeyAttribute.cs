namespace Infra.Attribute
{
    /// <summary>
    /// The pattern a property's value must match, and the message ({0} is the value) when it does
    /// not.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public sealed class RegularExpressionKeyAttribute : System.Attribute
    {
        public RegularExpressionKeyAttribute(string pattern, string message)
        {
            Pattern = pattern;
            Message = message;
        }

        public string Pattern { get; }

        public string Message { get; }
    }
}
