using System.Linq;
using Infra.TypeExtension;

namespace Infra.Service
{
    public static class ValidadorDeCnpj
    {
        /// <summary>
        /// True for a CNPJ whose two check digits are right ("12.345.678/0001-95" or
        /// "12345678000195"); the mask is ignored, and fourteen equal digits are refused.
        /// </summary>
        public static bool Valida(string cnpj)
        {
            var numero = cnpj?.RemoveNonNumericChars();
            if (numero == null || numero.Length != 14 || numero.Distinct().Count() == 1)
                return false;
            return Digito(numero, 12, 9) == numero[12] && Digito(numero, 13, 9) == numero[13];
        }

        /// <summary>
        /// Modulo 11 check digit of the first n digits: weights 2, 3, ... from the right, starting
        /// again at 2 after pesoMaximo; a remainder below 2 gives '0', otherwise 11 - remainder.
        /// </summary>
        internal static char Digito(string numero, int n, int pesoMaximo)
        {
            int soma = 0, peso = 2;
            for (int i = n - 1; i >= 0; i--)
            {
                soma += (numero[i] - '0') * peso;
                peso = peso == pesoMaximo ? 2 : peso + 1;
            }
            var resto = soma % 11;
            return (char)('0' + (resto < 2 ? 0 : 11 - resto));
        }
    }
}
