using System;
using System.Runtime.Serialization;

namespace Infra.Type
{
	/// <summary>
	/// A fortnight of a month: Numero 1 runs from day 1 to day 15, Numero 2 from day 16 to the
	/// month's end. Equal when year, month and number are equal; ordered in time.
	/// </summary>
	[DataContract(Namespace = "")]
	public sealed class Quinzena : IEquatable<Quinzena>, IComparable<Quinzena>
	{
		public Quinzena(int ano, int mes, int numero)
		{
			if (mes < 1 || mes > 12) throw new ArgumentOutOfRangeException(nameof(mes));
			if (numero < 1 || numero > 2) throw new ArgumentOutOfRangeException(nameof(numero));
			Ano = ano;
			Mes = mes;
			Numero = numero;
		}

		/// <summary>The fortnight that holds the date.</summary>
		public Quinzena(DateTime data) : this(data.Year, data.Month, data.Day <= 15 ? 1 : 2) { }

		[DataMember(Name = "A")]
		public int Ano { get; private set; }

		[DataMember(Name = "B")]
		public int Mes { get; private set; }

		[DataMember(Name = "C")]
		public int Numero { get; private set; }

		// Fortnights counted from year 0, so that consecutive fortnights differ by one.
		private int Indice => (Ano * 12 + Mes - 1) * 2 + Numero - 1;

		private static Quinzena DoIndice(int indice) => new Quinzena(indice / 24, indice % 24 / 2 + 1, indice % 2 + 1);

		/// <summary>The next fortnight: the 1st gives the 2nd of the same month, the 2nd gives the 1st of the next month.</summary>
		public Quinzena Proxima() => DoIndice(Indice + 1);

		public Quinzena Anterior() => DoIndice(Indice - 1);

		public int CompareTo(Quinzena outra) => outra == null ? 1 : Indice.CompareTo(outra.Indice);

		public bool Equals(Quinzena outra) => outra != null && Indice == outra.Indice;

		public override bool Equals(object obj) => Equals(obj as Quinzena);

		public override int GetHashCode() => Indice;
	}
}
