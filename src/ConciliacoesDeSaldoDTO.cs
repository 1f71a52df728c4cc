/*
 * Carries a list of account balance-reconciliation rows, each linking an account, company,
 * optional business unit and user to an optional date and a balance.
 */
namespace DataTransfer.DTO
{
	public class ConciliacoesDeSaldoDTO : DTOBase
	{
		public class Item
		{
			public int Id
			{
				get;
				set;
			}

			public byte[] TimeStamp
			{
				get;
				set;
			}

			public int IdContaCorrente
			{
				get;
				set;
			}

			public string TipoDeConta
			{
				get;
				set;
			}

			public string NomeDaContaCorrente
			{
				get;
				set;
			}

			public int IdEmpresa
			{
				get;
				set;
			}

			public int? IdUnidadeDeNegocio
			{
				get;
				set;
			}

			public int IdUsuario
			{
				get;
				set;
			}

			public System.DateTime? Data
			{
				get;
				set;
			}

			public decimal Saldo
			{
				get;
				set;
			}
		}

		/// <summary>
		/// A public field rather than a property, so it stays null until a caller assigns a list.
		/// </summary>
		public System.Collections.Generic.List<Item> Itens;
	}
}
