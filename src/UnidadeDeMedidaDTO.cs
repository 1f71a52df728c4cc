/*
 * Describes a unit of measure and implements INotifyPropertyChanged itself instead of through
 * DTOBase. Each setter skips equal values; otherwise it stores the value and raises
 * PropertyChanged with an argument from ks. A unit can refer to a base unit both by
 * IdUnidadeBasica and by the UnidadeBasica object. Copia and Clona duplicate a unit and clone that
 * base-unit chain recursively.
 */
using System;

namespace DataTransfer.DTO
{
	public class UnidadeDeMedidaDTO : System.ComponentModel.INotifyPropertyChanged
	{
		private int id;
		private byte[] timeStamp;
		private bool isAtiva;
		private string abreviatura;
		private string abreviaturaNF;
		private int? idUnidadeBasica;
		private decimal? fatorDeConversaoParaKg;
		private UnidadeDeMedidaDTO unidadeBasica;

		/// <summary>
		/// Starts at one instead of zero, so a freshly created unit has a multiple of 1 until one
		/// is assigned.
		/// </summary>
		private decimal multiplo = decimal.One;

		/// <summary>
		/// The field: target puts the attribute on the compiler-generated delegate field, keeping
		/// subscribers out of binary serialization.
		/// </summary>
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public int Id { get => id; set { if (id == value) return; id = value; OnPropertyChanged(ks.Id); } }

		public byte[] TimeStamp { get => timeStamp; set { if (object.Equals(timeStamp,value)) return; timeStamp = value; OnPropertyChanged(ks.TimeStamp); } }

		public bool IsAtiva { get => isAtiva; set { if (isAtiva == value) return; isAtiva = value; OnPropertyChanged(ks.IsAtiva); } }

		public string Abreviatura { get => abreviatura; set { if (string.Equals(abreviatura,value,System.StringComparison.Ordinal)) return; abreviatura = value; OnPropertyChanged(ks.Abreviatura); } }

		public string AbreviaturaNF { get => abreviaturaNF; set { if (string.Equals(abreviaturaNF,value,System.StringComparison.Ordinal)) return; abreviaturaNF = value; OnPropertyChanged(ks.AbreviaturaNF); } }

		/// <summary>
		/// Nullable.Equals treats two nulls as equal and null versus a value as different, so
		/// clearing an already null id raises nothing.
		/// </summary>
		public int? IdUnidadeBasica { get => idUnidadeBasica; set { if (System.Nullable.Equals<int>(idUnidadeBasica,value)) return; idUnidadeBasica = value; OnPropertyChanged(ks.IdUnidadeBasica); } }

		public decimal Multiplo { get => multiplo; set { if (decimal.Equals(multiplo,value)) return; multiplo = value; OnPropertyChanged(ks.Multiplo); } }

		public decimal? FatorDeConversaoParaKg { get => fatorDeConversaoParaKg; set { if (System.Nullable.Equals<decimal>(fatorDeConversaoParaKg,value)) return; fatorDeConversaoParaKg = value; OnPropertyChanged(ks.FatorDeConversaoParaKg); } }

		public UnidadeDeMedidaDTO UnidadeBasica { get => unidadeBasica; set { if (object.Equals(unidadeBasica,value)) return; unidadeBasica = value; OnPropertyChanged(ks.UnidadeBasica); } }

		/// <summary>
		/// Assigns through the setters, so destino notifies once for each property whose value
		/// differs. TimeStamp ends up sharing origem's array. UnidadeBasica is copied through
		/// Clona, which calls Copia again for each base unit down the chain; a null base ends the
		/// recursion.
		/// </summary>
		public static void Copia(UnidadeDeMedidaDTO origem, UnidadeDeMedidaDTO destino)
		{
			destino.Abreviatura = origem.Abreviatura;
			destino.AbreviaturaNF = origem.AbreviaturaNF;
			destino.FatorDeConversaoParaKg = origem.FatorDeConversaoParaKg;
			destino.Id = origem.Id;
			destino.IdUnidadeBasica = origem.IdUnidadeBasica;
			destino.IsAtiva = origem.IsAtiva;
			destino.Multiplo = origem.Multiplo;
			destino.TimeStamp = origem.TimeStamp;
			destino.UnidadeBasica = origem.UnidadeBasica?.Clona();
		}

		public UnidadeDeMedidaDTO Clona() { UnidadeDeMedidaDTO b = new UnidadeDeMedidaDTO(); Copia(this,b); return b; }

		/// <summary>
		/// The null-conditional call skips invocation when there are no subscribers, so raising
		/// with no handlers throws nothing.
		/// </summary>
		protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
