/*
 * Holds one editable location record: ids of company, stock item, business unit, cost center and
 * capacity unit, their display names, a capacity, an active flag and a TimeStamp byte array. Each
 * setter stores a value only when it differs and then calls the inherited OnPropertyChanged with
 * the property name. Copia moves every property from one instance to another through those
 * setters, and Valida gathers all missing required fields into one exception message.
 */
using System;
using System.Text;

namespace DataTransfer.DTO
{
	public class LocalDePecuariaDTO : DTOBase
	{
		private int id;
		/// <summary>
		/// Compared by reference in its setter, so a new array with identical bytes still counts as
		/// a change.
		/// </summary>
		private byte[] timeStamp;
		private string nome;
		private int idEmpresa;
		private string nomeDaEmpresa;
		private int idItemDeEstoque;
		private int idUnidadeDeNegocio;
		private int idCentroDeCusto;
		private int idUnidadeDeMedidaDaCapacidade;
		private string abreviaturaDaUnidadeDeMedidaDaCapacidade;
		private string nomeDoCentroDeCusto;
		private bool ativo;
		private int capacidade;

		public int Id
		{
			get
			{
				return this.id;
			}
			set
			{
				if (this.id == value)
					return;
				this.id = value;
				this.OnPropertyChanged("Id");
			}
		}

		public byte[] TimeStamp
		{
			get
			{
				return this.timeStamp;
			}
			set
			{
				if (object.Equals((object)this.timeStamp, (object)value))
					return;
				this.timeStamp = value;
				this.OnPropertyChanged("TimeStamp");
			}
		}

		public string Nome
		{
			get
			{
				return this.nome;
			}
			set
			{
				// Ordinal, case-sensitive comparison; null and an empty string are different
				// values here, so switching between them notifies.
				if (string.Equals(this.nome, value, StringComparison.Ordinal))
					return;
				this.nome = value;
				this.OnPropertyChanged("Nome");
			}
		}

		public int IdEmpresa
		{
			get
			{
				return this.idEmpresa;
			}
			set
			{
				if (this.idEmpresa == value)
					return;
				this.idEmpresa = value;
				this.OnPropertyChanged("IdEmpresa");
			}
		}

		public string NomeDaEmpresa
		{
			get
			{
				return this.nomeDaEmpresa;
			}
			set
			{
				if (string.Equals(this.nomeDaEmpresa, value, StringComparison.Ordinal))
					return;
				this.nomeDaEmpresa = value;
				this.OnPropertyChanged("NomeDaEmpresa");
			}
		}

		public int IdItemDeEstoque
		{
			get
			{
				return this.idItemDeEstoque;
			}
			set
			{
				if (this.idItemDeEstoque == value)
					return;
				this.idItemDeEstoque = value;
				this.OnPropertyChanged("IdItemDeEstoque");
			}
		}

		public int IdUnidadeDeNegocio
		{
			get
			{
				return this.idUnidadeDeNegocio;
			}
			set
			{
				if (this.idUnidadeDeNegocio == value)
					return;
				this.idUnidadeDeNegocio = value;
				this.OnPropertyChanged("IdUnidadeDeNegocio");
			}
		}

		public int IdCentroDeCusto
		{
			get
			{
				return this.idCentroDeCusto;
			}
			set
			{
				if (this.idCentroDeCusto == value)
					return;
				this.idCentroDeCusto = value;
				this.OnPropertyChanged("IdCentroDeCusto");
			}
		}

		public int IdUnidadeDeMedidaDaCapacidade
		{
			get
			{
				return this.idUnidadeDeMedidaDaCapacidade;
			}
			set
			{
				if (this.idUnidadeDeMedidaDaCapacidade == value)
					return;
				this.idUnidadeDeMedidaDaCapacidade = value;
				this.OnPropertyChanged("IdUnidadeDeMedidaDaCapacidade");
			}
		}

		public string AbreviaturaDaUnidadeDeMedidaDaCapacidade
		{
			get
			{
				return this.abreviaturaDaUnidadeDeMedidaDaCapacidade;
			}
			set
			{
				if (string.Equals(this.abreviaturaDaUnidadeDeMedidaDaCapacidade, value, StringComparison.Ordinal))
					return;
				this.abreviaturaDaUnidadeDeMedidaDaCapacidade = value;
				this.OnPropertyChanged("AbreviaturaDaUnidadeDeMedidaDaCapacidade");
			}
		}

		public string NomeDoCentroDeCusto
		{
			get
			{
				return this.nomeDoCentroDeCusto;
			}
			set
			{
				if (string.Equals(this.nomeDoCentroDeCusto, value, StringComparison.Ordinal))
					return;
				this.nomeDoCentroDeCusto = value;
				this.OnPropertyChanged("NomeDoCentroDeCusto");
			}
		}

		public bool Ativo
		{
			get
			{
				return this.ativo;
			}
			set
			{
				if (this.ativo == value)
					return;
				this.ativo = value;
				this.OnPropertyChanged("Ativo");
			}
		}

		public int Capacidade
		{
			get
			{
				return this.capacidade;
			}
			set
			{
				if (this.capacidade == value)
					return;
				this.capacidade = value;
				this.OnPropertyChanged("Capacidade");
			}
		}

		/// <summary>
		/// Copies through the public setters, so destino raises one notification per property whose
		/// value actually differs, in the order listed below. TimeStamp is assigned by reference,
		/// leaving both instances sharing one array. A null origem or destino throws
		/// NullReferenceException on the first line.
		/// </summary>
		public static void Copia(LocalDePecuariaDTO origem, LocalDePecuariaDTO destino)
		{
			destino.AbreviaturaDaUnidadeDeMedidaDaCapacidade = origem.AbreviaturaDaUnidadeDeMedidaDaCapacidade;
			destino.Ativo = origem.Ativo;
			destino.Capacidade = origem.Capacidade;
			destino.Id = origem.Id;
			destino.IdCentroDeCusto = origem.IdCentroDeCusto;
			destino.IdEmpresa = origem.IdEmpresa;
			destino.IdItemDeEstoque = origem.IdItemDeEstoque;
			destino.IdUnidadeDeMedidaDaCapacidade = origem.IdUnidadeDeMedidaDaCapacidade;
			destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
			destino.Nome = origem.Nome;
			destino.NomeDaEmpresa = origem.NomeDaEmpresa;
			destino.NomeDoCentroDeCusto = origem.NomeDoCentroDeCusto;
			destino.TimeStamp = origem.TimeStamp;
		}

		/// <summary>
		/// Runs every check before throwing, so the caller gets all problems at once: with Nome
		/// null and Capacidade 0 the message holds "Nome não informado!" and "Capacidade não
		/// informada!" on separate lines. Returns normally when no check fails.
		/// </summary>
		public void Valida()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// IsNullOrEmpty accepts whitespace, so a Nome of "  " passes this check.
			if (string.IsNullOrEmpty(this.Nome))
				stringBuilder.AppendLine("Nome não informado!");
			// Zero stands for an unset id; any nonzero value, including a negative one, passes.
			if (this.IdEmpresa == 0)
				stringBuilder.AppendLine("Empresa não informada!");
			if (this.IdItemDeEstoque == 0)
				stringBuilder.AppendLine("Produto não informado!");
			if (this.IdUnidadeDeNegocio == 0)
				stringBuilder.AppendLine("Unidade de negócio não informada!");
			if (this.IdUnidadeDeMedidaDaCapacidade == 0)
				stringBuilder.AppendLine("Unidade de medida da capacidade não informada!");
			// Only zero is rejected, so a negative capacity passes.
			if (this.Capacidade == 0)
				stringBuilder.AppendLine("Capacidade não informada!");
			// Length is nonzero only if some AppendLine ran, since each message adds text plus a
			// newline.
			if (stringBuilder.Length > 0)
				throw new Exception(stringBuilder.ToString());
		}
	}
}
