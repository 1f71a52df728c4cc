/*
 * Groups several small data carriers: supplier equivalence lists, a local user record, an amount
 * per accounting account, a currency quote that validates itself, and the material, service and
 * total amounts of a billable item. Only the currency quote and the billable amounts raise change
 * notifications, the first through its own PropertyChanged event and the second through DTOBase.
 * Both skip equal values before storing and notifying with an argument from ks. Copia and Clona
 * duplicate equivalence items and currency quotes field by field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
	public class EquivalenciasFornecedorDTO
	{
		public int IdFornecedor { get; set; }

		/// <summary>
		/// Has no initializer, so Itens stays null until a list is assigned.
		/// </summary>
		public List<EquivalenciasFornecedorDTO.Item> Itens { get; set; }

		public class Item
		{
			public int IdFornecedor { get; set; }

			public string Classe { get; set; }

			public string Valor { get; set; }

			public int IdEquivalente { get; set; }

			/// <summary>
			/// Copies all four properties. They are ints and immutable strings, so the clone shares
			/// no mutable state with origem.
			/// </summary>
			public static void Copia(EquivalenciasFornecedorDTO.Item origem, EquivalenciasFornecedorDTO.Item destino)
			{
				destino.Classe = origem.Classe;
				destino.IdEquivalente = origem.IdEquivalente;
				destino.IdFornecedor = origem.IdFornecedor;
				destino.Valor = origem.Valor;
			}

			public EquivalenciasFornecedorDTO.Item Clona() { EquivalenciasFornecedorDTO.Item b = new EquivalenciasFornecedorDTO.Item(); Copia(this,b); return b; }
		}
	}

	public class UsuarioLocalDTO
	{
		public string Nome { get; set; }
		public string Senha { get; set; }
	}

	public class ValorContabilDTO
	{
		public int IdContaContabil { get; set; }
		public decimal Valor { get; set; }
	}

	public class ValorDeMoedaDTO : System.ComponentModel.INotifyPropertyChanged
	{
		private System.DateTime data;
		private int id;
		private byte[] timeStamp;
		private int idMoeda;
		private decimal valorCompra;
		private decimal valorVenda;

		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public int Id { get => id; set { if (id == value) return; id = value; OnPropertyChanged(ks.Id); } }

		public byte[] TimeStamp { get => timeStamp; set { if (object.Equals(timeStamp,value)) return; timeStamp = value; OnPropertyChanged(ks.TimeStamp); } }

		public int IdMoeda { get => idMoeda; set { if (idMoeda == value) return; idMoeda = value; OnPropertyChanged(ks.IdMoeda); } }

		/// <summary>
		/// The stored date is the ToUtc result of the assigned value; the equality check runs on
		/// the value as passed in.
		/// </summary>
		public System.DateTime Data { get => data; set { if (DateTime.Equals(data,value)) return; data = value.ToUtc(); OnPropertyChanged(ks.Data); } }

		public decimal ValorCompra { get => valorCompra; set { if (decimal.Equals(valorCompra,value)) return; valorCompra = value; OnPropertyChanged(ks.ValorCompra); } }

		public decimal ValorVenda { get => valorVenda; set { if (decimal.Equals(valorVenda,value)) return; valorVenda = value; OnPropertyChanged(ks.ValorVenda); } }

		/// <summary>
		/// Runs every check, appends one line per failure, and throws a single Exception only after
		/// all checks ran. Data must lie between ten years before and two years after today's date,
		/// both ends accepted, because only strictly earlier or later values fail. For example,
		/// IdMoeda 0, ValorCompra 0 and ValorVenda 5 with a valid date throw with two lines: the
		/// currency line and the purchase-value line.
		/// </summary>
		public void Valida()
		{
			var msgErro = new System.Text.StringBuilder();
			if (IdMoeda == 0) msgErro.AppendLine("Moeda não informada!");
			var dtMin = System.DateTime.Today.AddYears(-10);
			var dtMax = System.DateTime.Today.AddYears(2);
			if (Data.CompareTo(dtMin) < 0 || Data.CompareTo(dtMax) > 0) msgErro.AppendLine("Data inválida!");
			if (ValorCompra <= 0M) msgErro.AppendLine("Valor de compra inválido!");
			if (ValorVenda <= 0M) msgErro.AppendLine("Valor de venda inválido!");
			if (msgErro.Length > 0) throw new System.Exception(msgErro.ToString());
		}

		public ValorDeMoedaDTO Clona() { ValorDeMoedaDTO b = new ValorDeMoedaDTO(); Copia(this,b); return b; }

		/// <summary>
		/// TimeStamp is not copied, so a Clona result keeps it null. Every other value goes through
		/// destino's setters, which notify only on difference.
		/// </summary>
		public static void Copia(ValorDeMoedaDTO origem, ValorDeMoedaDTO destino)
		{
			destino.Data = origem.Data;
			destino.Id = origem.Id;
			destino.IdMoeda = origem.IdMoeda;
			destino.ValorCompra = origem.ValorCompra;
			destino.ValorVenda = origem.ValorVenda;
		}

		protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}

	/// <summary>
	/// Each amount is stored on its own; nothing here derives ValorTotal from the material and
	/// service amounts.
	/// </summary>
	public class ValoresDeFaturavelDTO : DTOBase
	{
		private int idFaturavel;
		private byte[] timeStamp;
		private decimal valorMateriais;
		private decimal valorServicos;
		private decimal valorTotal;

		public int IdFaturavel { get => idFaturavel; set { if (idFaturavel == value) return; idFaturavel = value; ofp(ks.IdFaturavel); } }

		public byte[] TimeStamp { get => timeStamp; set { if (object.Equals(timeStamp,value)) return; timeStamp = value; ofp(ks.TimeStamp); } }

		public decimal ValorMateriais { get => valorMateriais; set { if (decimal.Equals(valorMateriais,value)) return; valorMateriais = value; ofp(ks.ValorMateriais); } }

		public decimal ValorServicos { get => valorServicos; set { if (decimal.Equals(valorServicos,value)) return; valorServicos = value; ofp(ks.ValorServicos); } }

		public decimal ValorTotal { get => valorTotal; set { if (decimal.Equals(valorTotal,value)) return; valorTotal = value; ofp(ks.ValorTotal); } }

		/// <summary>
		/// Forwards to the OnPropertyChanged inherited from DTOBase, after each setter has already
		/// stored the new value.
		/// </summary>
		protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
	}
}
