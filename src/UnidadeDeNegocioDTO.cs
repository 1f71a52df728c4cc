/*
 * Describes a business unit that can point to a parent unit by id and carry that parent's name. It
 * implements INotifyPropertyChanged directly. Each setter ignores an equal value; otherwise it
 * stores the value and raises PropertyChanged with an argument from ks. Copia pushes one unit's
 * values into another through those setters, and Clona uses it to fill a new instance.
 */
using System;

namespace DataTransfer.DTO
{
	public class UnidadeDeNegocioDTO : System.ComponentModel.INotifyPropertyChanged
	{
		private int id;
		private byte[] timeStamp;
		private string nome;
		private int? idUnidadeMae;
		private bool ativa;
		private string nomeDaUnidadeMae;
		/// <summary>
		/// Caption is not among the values Copia transfers, so a Clona result has a null Caption
		/// whatever the source holds.
		/// </summary>
		private string caption;

		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public int Id { get => id; set { if (id == value) return; id = value; OnPropertyChanged(ks.Id); } }

		public byte[] TimeStamp { get => timeStamp; set { if (object.Equals(timeStamp,value)) return; timeStamp = value; OnPropertyChanged(ks.TimeStamp); } }

		public string Nome { get => nome; set { if (string.Equals(nome,value,System.StringComparison.Ordinal)) return; nome = value; OnPropertyChanged(ks.Nome); } }

		/// <summary>
		/// Nullable.Equals treats null and null as equal, so repeatedly clearing the parent id
		/// notifies only once.
		/// </summary>
		public int? IdUnidadeMae { get => idUnidadeMae; set { if (System.Nullable.Equals<int>(idUnidadeMae,value)) return; idUnidadeMae = value; OnPropertyChanged(ks.IdUnidadeMae); } }

		public bool Ativa { get => ativa; set { if (ativa == value) return; ativa = value; OnPropertyChanged(ks.Ativa); } }

		public string NomeDaUnidadeMae { get => nomeDaUnidadeMae; set { if (string.Equals(nomeDaUnidadeMae,value,System.StringComparison.Ordinal)) return; nomeDaUnidadeMae = value; OnPropertyChanged(ks.NomeDaUnidadeMae); } }

		public string Caption { get => caption; set { if (string.Equals(caption,value,System.StringComparison.Ordinal)) return; caption = value; OnPropertyChanged(ks.Caption); } }

		/// <summary>
		/// Writing through destino's setters raises one notification per differing value. TimeStamp
		/// afterwards refers to the same array as origem's.
		/// </summary>
		public static void Copia(UnidadeDeNegocioDTO origem, UnidadeDeNegocioDTO destino)
		{
			destino.Ativa = origem.Ativa;
			destino.Id = origem.Id;
			destino.IdUnidadeMae = origem.IdUnidadeMae;
			destino.Nome = origem.Nome;
			destino.NomeDaUnidadeMae = origem.NomeDaUnidadeMae;
			destino.TimeStamp = origem.TimeStamp;
		}

		public UnidadeDeNegocioDTO Clona() { UnidadeDeNegocioDTO b = new UnidadeDeNegocioDTO(); Copia(this,b); return b; }

		protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
