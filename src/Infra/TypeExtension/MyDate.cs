using System;
using System.Globalization;

namespace Infra.TypeExtension
{
    public static class MyDate
    {
        /// <summary>
        /// Calendar days from inicio to fim (times of day ignored); negative when fim comes first.
        /// </summary>
        public static int DiferencaEmDias(this DateTime inicio, DateTime fim)
        {
            return (fim.Date - inicio.Date).Days;
        }

        /// <summary>
        /// Months from the month of inicio to the month of fim, both counted: 11/2023 to 01/2024 gives 3.
        /// </summary>
        public static int DiferencaEmMeses(this DateTime inicio, DateTime fim)
        {
            return (fim.Year - inicio.Year) * 12 + fim.Month - inicio.Month + 1;
        }

        /// <summary>
        /// Last day of the month: 2.UltimoDiaDoMes(2024) is 29/02/2024.
        /// </summary>
        public static DateTime UltimoDiaDoMes(this int mes, int ano)
        {
            return new DateTime(ano, mes, DateTime.DaysInMonth(ano, mes));
        }

        /// <summary>
        /// Reads a day/month/year date typed with or without separators ("05/03/2024",
        /// "05.03.2024" or "05032024"); throws FormatException for anything else.
        /// </summary>
        public static DateTime FormatAndParse(this string data)
        {
            var texto = StringExtension.Format(data.RemoveNonNumericChars(), "##/##/####");
            return DateTime.ParseExact(texto, "dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Date in the current culture, or null when the text is empty or not a date.
        /// </summary>
        public static DateTime? FromString(string data)
        {
            DateTime resultado;
            if (DateTime.TryParse(data, CultureInfo.CurrentCulture, DateTimeStyles.None, out resultado))
                return resultado;
            return null;
        }
    }
}
