using System.Linq;
using Infra.TypeExtension;

namespace Infra.Service
{
    public static class ValidadorDeCpf
    {
        /// <summary>
        /// True for a CPF whose two check digits are right ("123.456.789-09" or "12345678909");
        /// the mask is ignored, and eleven equal digits are refused.
        /// </summary>
        public static bool Valida(string cpf)
        {
            var numero = cpf?.RemoveNonNumericChars();
            if (numero == null || numero.Length != 11 || numero.Distinct().Count() == 1)
                return false;
            return ValidadorDeCnpj.Digito(numero, 9, 11) == numero[9] && ValidadorDeCnpj.Digito(numero, 10, 11) == numero[10];
        }
    }
}
