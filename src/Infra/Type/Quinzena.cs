using System;
using System.Runtime.Serialization;

namespace Infra.Type
{
	/// <summary>
	/// A fortnight of a month: Numero 1 runs from day 1 to day 15, Numero 2 from day 16 to the
	/// month's end. Equal when year, month and number are equal.
	/// </summary>
	[DataContract(Namespace = "")]
	public sealed class Quinzena : IEquatable<Quinzena>
	{
		public Quinzena(int ano, int mes, int numero)
		{
			Ano = ano;
			Mes = mes;
			Numero = numero;
		}

		[DataMember(Name = "A")]
		public int Ano { get; private set; }

		[DataMember(Name = "B")]
		public int Mes { get; private set; }

		[DataMember(Name = "C")]
		public int Numero { get; private set; }

		public bool Equals(Quinzena outra) => outra != null && Ano == outra.Ano && Mes == outra.Mes && Numero == outra.Numero;

		public override bool Equals(object obj) => Equals(obj as Quinzena);

		public override int GetHashCode() => (Ano * 12 + Mes) * 2 + Numero;
	}
}
