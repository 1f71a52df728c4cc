/*
 * Holds a transfer between two accounts as a change-notifying record. Each setter returns early
 * when the new value equals the stored one; otherwise it stores the value and passes a prebuilt
 * argument from ks through ofp to the OnPropertyChanged inherited from DTOBase. Both dates are
 * stored as the ToUtc result. The origin and destination movements are nested objects that raise
 * no events of their own.
 */
using System;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
	public class TransferenciaEntreContasDTO : DTOBase
	{
		private System.DateTime data;
		private System.DateTime dataVencimento;
		private int id;
		private byte[] timeStamp;
		private int idTipoDeTransferencia;
		private string numeroDoDocumento;
		private string descricao;
		private decimal valor;
		private TransferenciaEntreContasDTO.Movimentacao movimentacaoDeOrigem;
		private TransferenciaEntreContasDTO.Movimentacao movimentacaoDeDestino;

		public int Id { get => id; set { if (id == value) return; id = value; ofp(ks.Id); } }

		/// <summary>
		/// object.Equals on arrays compares references, so assigning a new array with the same
		/// bytes still stores it and notifies.
		/// </summary>
		public byte[] TimeStamp { get => timeStamp; set { if (object.Equals(timeStamp,value)) return; timeStamp = value; ofp(ks.TimeStamp); } }

		/// <summary>
		/// The equality check uses the incoming value, but the stored value is the ToUtc result, so
		/// the getter returns the converted value.
		/// </summary>
		public System.DateTime Data { get => data; set { if (DateTime.Equals(data,value)) return; data = value.ToUtc(); ofp(ks.Data); } }

		public System.DateTime DataVencimento { get => dataVencimento; set { if (DateTime.Equals(dataVencimento, value)) return; dataVencimento = value.ToUtc(); ofp(ks.DataVencimento); } }

		public int IdTipoDeTransferencia { get => idTipoDeTransferencia; set { if (idTipoDeTransferencia == value) return; idTipoDeTransferencia = value; ofp(ks.IdTipoDeTransferencia); } }

		public string NumeroDoDocumento { get => numeroDoDocumento; set { if (string.Equals(numeroDoDocumento,value,System.StringComparison.Ordinal)) return; numeroDoDocumento = value; ofp(ks.NumeroDoDocumento); } }

		public string Descricao { get => descricao; set { if (string.Equals(descricao,value,System.StringComparison.Ordinal)) return; descricao = value; ofp(ks.Descricao); } }

		public decimal Valor { get => valor; set { if (decimal.Equals(valor,value)) return; valor = value; ofp(ks.Valor); } }

		/// <summary>
		/// Movimentacao does not override Equals, so this compares references: assigning another
		/// instance notifies, while changing a property of the held instance notifies nothing.
		/// </summary>
		public TransferenciaEntreContasDTO.Movimentacao MovimentacaoDeOrigem { get => movimentacaoDeOrigem; set { if (object.Equals(movimentacaoDeOrigem,value)) return; movimentacaoDeOrigem = value; ofp(ks.MovimentacaoDeOrigem); } }

		public TransferenciaEntreContasDTO.Movimentacao MovimentacaoDeDestino { get => movimentacaoDeDestino; set { if (object.Equals(movimentacaoDeDestino,value)) return; movimentacaoDeDestino = value; ofp(ks.MovimentacaoDeDestino); } }

		/// <summary>
		/// Plain holder for one side of the transfer; its auto-properties raise no change events.
		/// </summary>
		public class Movimentacao
		{
			public int Id { get; set; }

			public int IdContaCorrente { get; set; }

			public int IdEmpresa { get; set; }

			public string NumeroDoDocumentoBancario { get; set; }

			public string Situacao { get; set; }
		}

		/// <summary>
		/// Every setter calls this only after updating its field, so handlers already read the new
		/// value.
		/// </summary>
		protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
	}
}
