using System.Collections.Generic;
using System.Linq;

namespace Infra.TypeExtension
{
    public static class MyString
    {
        /// <summary>
        /// The items joined with separador between them; an empty list gives "".
        /// </summary>
        public static string FromList(this List<string> lista, string separador)
        {
            return string.Join(separador, lista);
        }

        /// <summary>
        /// texto repeated vezes times: 3.Repeat(" ") is three spaces; zero or a negative count gives "".
        /// </summary>
        public static string Repeat(this int vezes, string texto)
        {
            return string.Concat(Enumerable.Repeat(texto, vezes < 0 ? 0 : vezes));
        }
    }
}
