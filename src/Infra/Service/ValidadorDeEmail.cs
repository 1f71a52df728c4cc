using System.Text.RegularExpressions;

namespace Infra.Service
{
    public static class ValidadorDeEmail
    {
        // At most 254 characters, 64 before the @; dot-separated local part; domain labels of
        // letters, digits and inner hyphens, ending in a top-level domain of two or more letters.
        private static readonly Regex Padrao = new Regex(
            @"^(?=.{1,254}\z)(?=[^@]{1,64}@)[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?\.)+[A-Za-z]{2,}\z");

        /// <summary>
        /// True when email is one address such as "joao.silva@empresa.com.br"; spaces are not allowed.
        /// </summary>
        public static bool Valida(string email)
        {
            return email != null && Padrao.IsMatch(email);
        }
    }
}
