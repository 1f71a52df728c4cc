using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Infra.TypeExtension
{
    /// <summary>
    /// Text helpers; the conversions read settings stored as text and give 0, null or
    /// DateTime.MinValue instead of throwing when the text is empty or not a value.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// The first n characters, or the whole text when it is shorter; null stays null.
        /// </summary>
        public static string Left(this string texto, int n)
        {
            if (texto == null) return null;
            return texto.Length <= n ? texto : texto.Substring(0, Math.Max(n, 0));
        }

        /// <summary>
        /// The last n characters, or the whole text when it is shorter; null stays null.
        /// </summary>
        public static string Right(this string texto, int n)
        {
            if (texto == null) return null;
            return texto.Length <= n ? texto : texto.Substring(texto.Length - Math.Max(n, 0));
        }

        /// <summary>
        /// Cuts the text to at most tamanho characters.
        /// </summary>
        public static string Truncate(this string texto, int tamanho)
        {
            return texto.Left(tamanho);
        }

        public static int ToInt(this string texto)
        {
            return texto.ToNulableInt() ?? 0;
        }

        public static int? ToNulableInt(this string texto)
        {
            int resultado;
            if (int.TryParse(texto, NumberStyles.Integer, CultureInfo.CurrentCulture, out resultado))
                return resultado;
            return null;
        }

        public static decimal ToDecimal(this string texto)
        {
            decimal resultado;
            if (decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out resultado))
                return resultado;
            return 0M;
        }

        /// <summary>
        /// Date in the current culture; DateTime.MinValue when the text is empty or not a date.
        /// </summary>
        public static DateTime ToDateTime(this string texto)
        {
            return MyDate.FromString(texto) ?? DateTime.MinValue;
        }

        /// <summary>
        /// Date in exactly the given format ("yyyyMMdd", "dd/MM/yyyy", ...); null when it does not match.
        /// </summary>
        public static DateTime? ToDateTime(this string texto, string formato)
        {
            DateTime resultado;
            if (DateTime.TryParseExact(texto, formato, CultureInfo.InvariantCulture, DateTimeStyles.None, out resultado))
                return resultado;
            return null;
        }

        /// <summary>
        /// The numbers of a list such as "1, 2;3"; pieces that are not numbers are skipped and
        /// null or empty text gives an empty list.
        /// </summary>
        public static List<int> ToIntList(this string texto)
        {
            return (texto ?? "").Split(',', ';')
                .Select(t => t.ToNulableInt())
                .Where(n => n.HasValue)
                .Select(n => n.Value)
                .ToList();
        }

        /// <summary>
        /// True when the text has at least one character and only the digits 0-9.
        /// </summary>
        public static bool IsNumber(this string texto)
        {
            return !string.IsNullOrEmpty(texto) && texto.All(c => c >= '0' && c <= '9');
        }

        /// <summary>
        /// Only the digits 0-9 of the text: "1234-5" gives "12345".
        /// </summary>
        public static string RemoveNonNumericChars(this string texto)
        {
            return new string(texto.Where(c => c >= '0' && c <= '9').ToArray());
        }

        /// <summary>
        /// Puts the characters of texto in place of the '#' of mascara, keeping its other
        /// characters; stops when texto runs out. Null stays null.
        /// </summary>
        public static string Format(this string texto, string mascara)
        {
            if (texto == null) return null;
            var resultado = new StringBuilder();
            var i = 0;
            foreach (var c in mascara)
            {
                if (i >= texto.Length) break;
                resultado.Append(c == '#' ? texto[i++] : c);
            }
            return resultado.ToString();
        }

        /// <summary>
        /// Removes the mask of a CNPJ or CPF: "12.345.678/0001-95" gives "12345678000195".
        /// Null stays null.
        /// </summary>
        public static string DesformataCnpjCpf(this string cnpjCpf)
        {
            return cnpjCpf?.Replace(".", "").Replace("/", "").Replace("-", "");
        }

        /// <summary>
        /// Masks 14 digits as a CNPJ (12.345.678/0001-95) and 11 as a CPF (123.456.789-09); any
        /// other text comes back without its mask, as DesformataCnpjCpf gives it.
        /// </summary>
        public static string FormataCnpjCpf(this string cnpjCpf)
        {
            var numero = cnpjCpf.DesformataCnpjCpf();
            if (numero != null && numero.IsNumber())
            {
                if (numero.Length == 14) return Format(numero, "##.###.###/####-##");
                if (numero.Length == 11) return Format(numero, "###.###.###-##");
            }
            return numero;
        }
    }
}
