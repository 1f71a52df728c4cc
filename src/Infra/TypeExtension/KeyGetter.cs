using System;
using System.Linq.Expressions;

namespace Infra.TypeExtension
{
    public static class KeyGetter
    {
        /// <summary>
        /// The name of the property read by a lambda such as () =&gt; Prop.
        /// </summary>
        public static string Get<T>(Expression<Func<T>> propriedade)
        {
            return ((MemberExpression)propriedade.Body).Member.Name;
        }
    }
}
