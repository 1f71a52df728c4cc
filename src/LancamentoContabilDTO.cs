using Constants;
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace DataTransfer.DTO
{
	/// <summary>
	/// Lançamento contábil
	/// </summary>
	[DataContract(Name = "DC103", Namespace = "")]
	public class LancamentoContabilDTO : INotifyPropertyChanged
	{

		#region ----- Private -----

		private BindingList<Partida> partidas;
		private DateTime? dataReferencia;
		private int id;
		private byte[] timeStamp;
		private int idAnoAgricola;
		private int idAnoAgricolaOriginal;
		private string nomeDoAnoAgricola;
		private int idEmpresa;
		private string nomeDaEmpresa;
		private string historico;
		private string numeroDocumento;
		private decimal? valor;
		private decimal quantidadeTotal;
		private string origem;
		private int idOrigem;
		private bool isPrevisao;
		private bool isTransferenciaDeSaldo;
		private int? idEtapaDeProducao;
		private string nomeDaEtapaDeProducao;
		private bool isTotal;

		#endregion

		#region ------ Events -----
		public event PropertyChangedEventHandler PropertyChangedHandler;
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region ------ Publication properties -----

		/// <summary>
		/// Id do lançamento
		/// </summary>
		[DataMember(Name = "A", EmitDefaultValue = false)]
		public int Id
		{
			get => id;
			set
			{
				if (id == value) return;
				id = value;
				onPropertyChanged(nameof(Id));
			}
		}

		/// <summary>
		/// Controle de concorrência
		/// </summary>
		[DataMember(Name = "B", EmitDefaultValue = false)]
		public byte[] TimeStamp
		{
			get => timeStamp;
			set
			{
				// Arrays are compared by reference, so an array with equal contents still replaces
				// the value and raises the event.
				if (object.Equals(timeStamp, value)) return;
				timeStamp = value;
				onPropertyChanged(nameof(TimeStamp));
			}
		}

		/// <summary>
		/// Data do evento contábil
		/// </summary>
		[DataMember(Name = "C", EmitDefaultValue = false)]
		public DateTime? DataReferencia
		{
			get => dataReferencia;
			set
			{
				if (Nullable.Equals(dataReferencia, value)) return;
				// The value is checked against the stored one before conversion to UTC, so an
				// equal local time can still pass and be stored.
				dataReferencia = value.ToUtc();
				onPropertyChanged(nameof(DataReferencia));
			}
		}



		/// <summary>
		/// Id do ano agrícola
		/// </summary>
		[DataMember(Name = "D", EmitDefaultValue = false)]
		public int IdAnoAgricola
		{
			get => idAnoAgricola;
			set
			{
				if (idAnoAgricola == value) return;
				idAnoAgricola = value;
				onPropertyChanged(nameof(IdAnoAgricola));
			}
		}

		/// <summary>
		/// Ano agrícola da data original do lançamento contábil (pode ser diferente de IdAnoAgricola se for transferência de saldo)
		/// </summary>
		[DataMember(Name = "E", EmitDefaultValue = false)]
		public int IdAnoAgricolaOriginal
		{
			get => idAnoAgricolaOriginal;
			set
			{
				if (idAnoAgricolaOriginal == value) return;
				idAnoAgricolaOriginal = value;
				onPropertyChanged(nameof(IdAnoAgricolaOriginal));
			}
		}

		/// <summary>
		/// Nome do ano agrícola
		/// </summary>
		[DataMember(Name = "F", EmitDefaultValue = false)]
		public string NomeDoAnoAgricola
		{
			get => nomeDoAnoAgricola;
			set
			{
				if (string.Equals(nomeDoAnoAgricola, value, StringComparison.Ordinal)) return;
				nomeDoAnoAgricola = value;
				onPropertyChanged(nameof(NomeDoAnoAgricola));
			}
		}

		/// <summary>
		/// Id da empresa
		/// </summary>
		[DataMember(Name = "G", EmitDefaultValue = false)]
		public int IdEmpresa
		{
			get => idEmpresa;
			set
			{
				if (idEmpresa == value) return;
				idEmpresa = value;
				onPropertyChanged(nameof(IdEmpresa));
			}
		}

		/// <summary>
		/// Nome da empresa
		/// </summary>
		[DataMember(Name = "H", EmitDefaultValue = false)]
		public string NomeDaEmpresa
		{
			get => nomeDaEmpresa;
			set
			{
				if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal)) return;
				nomeDaEmpresa = value;
				onPropertyChanged(nameof(NomeDaEmpresa));
			}
		}

		/// <summary>
		/// Histórico do lançamento
		/// </summary>
		[DataMember(Name = "I", EmitDefaultValue = false)]
		public string Historico
		{
			get => historico;
			set
			{
				if (string.Equals(historico, value, StringComparison.Ordinal)) return;
				historico = value;
				onPropertyChanged(nameof(Historico));
			}
		}

		/// <summary>
		/// Número da nota fiscal ou documento
		/// </summary>
		[DataMember(Name = "J", EmitDefaultValue = false)]
		public string NumeroDocumento
		{
			get => numeroDocumento;
			set
			{
				if (string.Equals(numeroDocumento, value, StringComparison.Ordinal)) return;
				numeroDocumento = value;
				onPropertyChanged(nameof(NumeroDocumento));
			}
		}

		/// <summary>
		/// Valor em reais
		/// </summary>
		[DataMember(Name = "K", EmitDefaultValue = false)]
		public decimal? Valor
		{
			get => valor;
			set
			{
				if (Nullable.Equals(valor, value)) return;
				valor = value;
				onPropertyChanged(nameof(Valor));
			}
		}

		/// <summary>
		/// Quantidade de sacas ou de litros
		/// </summary>
		[DataMember(Name = "L", EmitDefaultValue = false)]
		public decimal QuantidadeTotal
		{
			get => quantidadeTotal;
			set
			{
				if (decimal.Equals(quantidadeTotal, value)) return;
				quantidadeTotal = value;
				onPropertyChanged(nameof(QuantidadeTotal));
			}
		}

		/// <summary>
		/// Origem do lançamento
		/// </summary>
		[DataMember(Name = "M", EmitDefaultValue = false)]
		public string Origem
		{
			get => origem;
			set
			{
				if (string.Equals(origem, value, StringComparison.Ordinal)) return;
				origem = value;
				// DescricaoOrigem depends on Origem, so its change is announced too.
				onPropertyChanged(nameof(DescricaoOrigem));
				onPropertyChanged(nameof(Origem));
			}
		}

		/// <summary>
		/// Id do movimento que deu origem ao lançamento
		/// </summary>
		[DataMember(Name = "N", EmitDefaultValue = false)]
		public int IdOrigem
		{
			get => idOrigem;
			set
			{
				if (idOrigem == value) return;
				idOrigem = value;
				// DescricaoOrigem depends on IdOrigem, so its change is announced too.
				onPropertyChanged(nameof(DescricaoOrigem));
				onPropertyChanged(nameof(IdOrigem));
			}
		}

		/// <summary>
		/// Indica se é uma previsão futura
		/// </summary>
		[DataMember(Name = "O", EmitDefaultValue = false)]
		public bool IsPrevisao
		{
			get => isPrevisao;
			set
			{
				if (isPrevisao == value) return;
				isPrevisao = value;
				onPropertyChanged(nameof(IsPrevisao));
			}
		}

		/// <summary>
		/// Indica se este lançamento corresponde a transferência de saldo de uma etapa ou uma atividade
		/// </summary>
		[DataMember(Name = "P", EmitDefaultValue = false)]
		public bool IsTransferenciaDeSaldo
		{
			get => isTransferenciaDeSaldo;
			set
			{
				if (isTransferenciaDeSaldo == value) return;
				isTransferenciaDeSaldo = value;
				onPropertyChanged(nameof(IsTransferenciaDeSaldo));
			}
		}

		/// <summary>
		/// Id da etapa de produção (caso lançamento seja específico de uma etapa)
		/// </summary>
		[DataMember(Name = "Q", EmitDefaultValue = false)]
		public int? IdEtapaDeProducao
		{
			get => idEtapaDeProducao;
			set
			{
				if (Nullable.Equals(idEtapaDeProducao, value)) return;
				idEtapaDeProducao = value;
				onPropertyChanged(nameof(IdEtapaDeProducao));
			}
		}

		/// <summary>
		/// Nome da etapa de produção (opcional)
		/// </summary>
		[DataMember(Name = "R", EmitDefaultValue = false)]
		public string NomeDaEtapaDeProducao
		{
			get => nomeDaEtapaDeProducao;
			set
			{
				if (string.Equals(nomeDaEtapaDeProducao, value, StringComparison.Ordinal)) return;
				nomeDaEtapaDeProducao = value;
				onPropertyChanged(nameof(NomeDaEtapaDeProducao));
			}
		}

		/// <summary>
		/// Indica se a etapa de produção a qual esse documento se refere deve ser considerada aberta
		/// </summary>
		[DataMember(Name = "S", EmitDefaultValue = false)]
		public bool IsTotal
		{
			get => isTotal;
			set
			{
				if (isTotal == value) return;
				isTotal = value;
				onPropertyChanged(nameof(IsTotal));
			}
		}

		/// <summary>
		/// Débitos e créditos
		/// </summary>
		[DataMember(Name = "T", EmitDefaultValue = false)]
		public BindingList<Partida> Partidas
		{
			get => partidas;
			set
			{
				if (object.Equals(partidas, value)) return;
				partidas = value;
				// The derived totals are announced before Partidas itself, so that bound screens
				// refresh the totals together with the new list.
				onPropertyChanged(nameof(Debitos));
				onPropertyChanged(nameof(TotalDebitos));
				onPropertyChanged(nameof(Creditos));
				onPropertyChanged(nameof(TotalCreditos));
				onPropertyChanged(nameof(Partidas));
				// The handler is attached to each list assigned here and is never detached from
				// the previous one. It is the handler that keeps Valor, the quantities and the
				// totals in step with the lines.
				partidas.ListChanged += partidas_ListChanged;
			}
		}

		#endregion

		#region ----- Getters -----

		/// <summary>
		/// Débitos do lançamento
		/// </summary>
		public List<Partida> Debitos => Partidas.Where(p => p.ValorDebito.HasValue).ToList();

		/// <summary>
		/// Créditos do lançamento
		/// </summary>
		public List<Partida> Creditos => Partidas.Where(p => p.ValorCredito.HasValue).ToList<Partida>();

		/// <summary>
		/// Total de débitos
		/// </summary>
		public decimal TotalDebitos => Debitos == null || !Debitos.Any()
	? decimal.Zero
	: Debitos.Sum(d => d.ValorDebito.Value);

		/// <summary>
		/// Total de créditos
		/// </summary>
		public decimal TotalCreditos => Creditos == null || !Creditos.Any()
	? decimal.Zero
	: Creditos.Sum(d => d.ValorCredito.Value);

		/// <summary>
		/// Descrição da origem do lançamento junto com o id
		/// </summary>
		public string DescricaoOrigem => string.Format
		(
			"{0} {1:#,###}",
			Constants.Constants.OrigensDeLancamentosContabeis.Descricao(Origem),
			IdOrigem
		);

		#endregion

		#region Constructors

		public LancamentoContabilDTO()
		{
			// Goes through the setter so that the list-change handler is attached. Valida and the
			// adjustment methods expect Partidas to be non-null.
			Partidas = new BindingList<Partida>();
		}

		#endregion

		#region Methods
		public void Valida()
		{
			var erro = new StringBuilder();
			// A date that is missing or equal to DateTime.MinValue counts as not given. Only dates
			// within 30 years either side of today are accepted.
			if (DataReferencia == null || DataReferencia.Value <= DateTime.MinValue)
			{
				erro.AppendLine("Data de referência não informada!");
			}
			else if (DataReferencia < DateTime.Today.AddYears(-30) || DataReferencia > DateTime.Today.AddYears(30))
			{
				erro.AppendLine("Data de referência inválida!");
			}
			if (string.IsNullOrEmpty(Historico) || Historico.Trim().Length == 0)
			{
				erro.AppendLine("Histórico não informado!");
			}
			if (partidas.Count == 0)
			{
				erro.AppendLine("Débitos e créditos não informados!");
			}
			// Se for uma implantação de saldo não pode haver débitos e créditos ao mesmo tempo em cada lançamento
			if (Origem == "ImplantacaoDeSaldo" && TotalCreditos != 0 && TotalDebitos != 0)
			{
				erro.AppendLine("Ao implantar saldos, informe apenas débitos ou apenas créditos em cada lançamento!");
			}
			// Se não for uma implantação de saldo, o valor dos débitos tem que ser igual ao valor dos créditos
			else if (Origem != "ImplantacaoDeSaldo" && TotalCreditos != TotalDebitos)
			{
				erro.AppendLine("Total dos créditos difere do total dos débitos!");
			}
			// Entries generated from another movement must have both totals equal to the original
			// Valor. A null Valor never compares equal, so these entries always fail when Valor is
			// null.
			if (Origem != "Manual" && Origem != "ImplantacaoDeSaldo")
			{
				if (TotalDebitos != Valor)
				{
					erro.AppendLine("Total dos débitos não corresponde ao valor original do lançamento!");
				}
			}
			if (Origem != "Manual" && Origem != "ImplantacaoDeSaldo")
			{
				if (TotalCreditos != Valor)
				{
					erro.AppendLine("Total dos créditos não corresponde ao valor original do lançamento!");
				}
			}
			// Na implantação de saldo não pode haver conta classificada duas vezes.
			if (Origem == "ImplantacaoDeSaldo")
			{
				foreach (Partida partida in partidas)
				{
					if (partidas.Where(p =>
						   p.IdContaContabil == partida.IdContaContabil
						&& p.IdCentroDeCustos == partida.IdCentroDeCustos
						&& p.IdUnidadeDeNegocios == partida.IdUnidadeDeNegocios
						&& p.IdClienteFornecedor == partida.IdClienteFornecedor
					).Count() != 1)
					{
						erro.AppendLine("Há débitos ou créditos com classificação idêntica!");
						break;
					}
				}
			}
			// Errors from the lines are gathered into the same message, so the caller gets every
			// problem from a single exception.
			try
			{
				ValidaPartidas();
			}
			catch (Exception ex)
			{
				erro.AppendLine(ex.Message);
			}

			if (erro.Length > 0)
			{
				throw new Exception(erro.ToString());
			}
		}

		public void ValidaPartidas()
		{
			StringBuilder erro = new StringBuilder();
			// The numbering in the message starts at 1 to match what the user sees. Each failing
			// line adds its own header followed by its messages.
			for (int i = 0; i < Partidas.Count; i++)
			{
				try
				{
					Partidas[i].Valida();
				}
				catch (Exception ex)
				{
					var mensagemDeErro = $"Partida {i + 1} inválida:";
					erro.AppendLine(mensagemDeErro);
					erro.AppendLine(ex.Message);
				}
			}
			if (erro.Length > 0)
			{
				throw new Exception(erro.ToString());
			}
		}

		public static void Copia(LancamentoContabilDTO origem, LancamentoContabilDTO destino)
		{
			destino.NomeDoAnoAgricola = origem.NomeDoAnoAgricola;
			destino.DataReferencia = origem.DataReferencia;
			destino.IdEtapaDeProducao = origem.IdEtapaDeProducao;
			destino.Historico = origem.Historico;
			destino.Id = origem.Id;
			destino.IdAnoAgricola = origem.IdAnoAgricola;
			destino.IdAnoAgricolaOriginal = origem.IdAnoAgricolaOriginal;
			destino.IdEmpresa = origem.IdEmpresa;
			destino.IdEtapaDeProducao = origem.IdEtapaDeProducao;
			destino.IdOrigem = origem.IdOrigem;
			destino.IsPrevisao = origem.IsPrevisao;
			destino.IsTotal = origem.IsTotal;
			destino.IsTransferenciaDeSaldo = origem.IsTransferenciaDeSaldo;
			destino.NomeDaEmpresa = origem.NomeDaEmpresa;
			destino.NomeDaEtapaDeProducao = origem.NomeDaEtapaDeProducao;
			destino.NumeroDocumento = origem.NumeroDocumento;
			destino.Origem = origem.Origem;
			destino.QuantidadeTotal = origem.QuantidadeTotal;
			destino.TimeStamp = origem.TimeStamp;
			destino.Valor = origem.Valor;
			// The lines are cloned, so the source and the destination never share Partida
			// instances. Clear and Add raise ListChanged on the destination, which can recompute
			// its Valor and quantities.
			destino.partidas.Clear();
			foreach (Partida partidaOriginal in origem.partidas)
			{
				destino.partidas.Add(partidaOriginal.Clona());
			}
		}

		public LancamentoContabilDTO Clona()
		{
			var l = new LancamentoContabilDTO();
			LancamentoContabilDTO.Copia(this, l);
			return l;
		}

		/// <summary>
		/// Verifica se a conta já tem um débito lançado
		/// </summary>
		/// <returns>Se ela já está no débito</returns>
		public bool ContemDebito(int idContaContabil)
		{
			return partidas.Where(p => p.ValorDebito.HasValue && p.IdContaContabil == idContaContabil).Any();
		}

		/// <summary>
		/// Inclui partidas no lançamento
		/// </summary>
		public void AdicionaPartidas(IEnumerable<Partida> partidasaAdicionar)
		{
			foreach (var partidasAdicionar in partidasaAdicionar)
			{
				partidas.Add(partidasAdicionar);
			}
		}

		/// <summary>
		/// Inverte as naturezas dos débitos e créditos
		/// </summary>
		public void InverteNaturezas()
		{
			foreach (var partida in partidas)
			{
				var debito = partida.ValorDebito;
				var credito = partida.ValorCredito;
				partida.ValorDebito = credito;
				partida.ValorCredito = debito;
			}
		}

		/// <summary>
		/// Debita
		/// </summary>
		/// <param name="idContaContabil">Conta a ser debitada</param>
		/// <param name="valor">Valor a ser debitado</param>
		public Partida Debite(int idContaContabil, decimal valor)
		{
			Partida p = new Partida();
			p.IdContaContabil = idContaContabil;
			p.ValorDebito = valor;
			Partidas.Add(p);
			return p;
		}

		/// <summary>
		/// Credita
		/// </summary>
		/// <param name="idContaContabil">Conta a ser creditada</param>
		/// <param name="valor">Valor a ser creditado</param>
		public Partida Credite(int idContaContabil, decimal valor)
		{
			Partida p = new Partida();
			p.IdContaContabil = idContaContabil;
			p.ValorCredito = valor;
			Partidas.Add(p);
			return p;
		}

		/// <summary>
		/// Ajusta os créditos para bater com o valor de referência acrescentando ou estornando um lançamento
		/// </summary>
		public void AjustaCreditos(decimal valorDeReferencia)
		{
			decimal totalCreditos = Creditos.Sum(c => c.ValorCredito.Value);
			decimal diferenca = valorDeReferencia - totalCreditos;
			if (diferenca == 0)
			{
				return;
			}
			// The whole difference goes onto the last credit. This throws when there are no
			// credits and the difference is not zero. For example, credits 10 and 20 with a
			// reference of 31 make the last credit 21.
			var ultimoCredito = Creditos.Last<Partida>();
			ultimoCredito.ValorCredito = ultimoCredito.ValorCredito + diferenca;
		}

		/// <summary>
		/// Ajusta os débitos para bater com o valor de referência acrescentando ou estornando um lançamento
		/// </summary>
		public void AjustaDebitos(decimal valorDeReferencia)
		{
			decimal totalDebitos = Debitos.Sum(c => c.ValorDebito.Value);
			decimal diferenca = valorDeReferencia - totalDebitos;
			if (diferenca == 0)
			{
				return;
			}
			// The whole difference goes onto the last debit. This throws when there are no debits
			// and the difference is not zero.
			var ultimoDebito = Debitos.Last<Partida>();
			ultimoDebito.ValorDebito = ultimoDebito.ValorDebito + diferenca;
		}

		/// <summary>
		/// Ajusta os créditos informados para bater com o valor de referência acrescentando ou estornando um lançamento
		/// </summary>
		public void AjustaCreditos(IEnumerable<Partida> creditos, decimal valorDeReferencia)
		{
			// Only the given credits are summed, and the difference goes onto the last of them.
			decimal totalCreditos = creditos.Sum(c => c.ValorCredito.Value);
			decimal diferenca = valorDeReferencia - totalCreditos;
			if (diferenca == 0)
			{
				return;
			}
			var ultimoCredito = creditos.Last<Partida>();
			ultimoCredito.ValorCredito = ultimoCredito.ValorCredito + diferenca;
		}

		/// <summary>
		/// Ajusta os débitos para bater com o valor de referência acrescentando ou estornando um lançamento
		/// </summary>
		public void AjustaDebitos(IEnumerable<Partida> debitos, decimal valorDeReferencia)
		{
			// Only the given debits are summed, and the difference goes onto the last of them.
			decimal totalDebitos = debitos.Sum(c => c.ValorDebito.Value);
			decimal diferenca = valorDeReferencia - totalDebitos;
			if (diferenca == 0)
			{
				return;
			}
			var ultimoDebito = debitos.Last<Partida>();
			ultimoDebito.ValorDebito = ultimoDebito.ValorDebito + diferenca;
		}

		/// <summary>
		/// Inclui uma partida no lançamento
		/// </summary>
		/// <param name="partida">Partida a ser incluída</param>
		public void AdicionaPartida(Partida partida)
		{
			Partidas.Add(partida);
			// Subscribes the line to PropertyChanged, which the Id setter raises.
			this.PropertyChanged += partida.LancamentoChanged;
		}

		public void ConsolidaPartidas()
		{
			var creditosOtimizados = new List<Partida>();
			var debitosOtimizados = new List<Partida>();

			// Debits and credits are merged separately, so a line that has both a debit and a
			// credit shows up in both passes.
			foreach (var debito in this.Debitos)
			{
				var p = debitosOtimizados.FirstOrDefault(o =>
							o.IdContaContabil == debito.IdContaContabil
						 && o.IdCentroDeCustos == debito.IdCentroDeCustos
						 && o.IdUnidadeDeNegocios == debito.IdUnidadeDeNegocios
						 && o.IdClienteFornecedor == debito.IdClienteFornecedor
				);
				if (p == null)
				{
					// A merged line is a copy with its Id and TimeStamp cleared, so it is treated
					// as a new line and the originals are never changed.
					p = debito.Clona();
					p.Id = 0;
					p.TimeStamp = null;
					debitosOtimizados.Add(p);
				}
				else
				{
					p.ValorDebito = p.ValorDebito + debito.ValorDebito;
				}
			}
			foreach (var credito in this.Creditos)
			{
				var p = creditosOtimizados.FirstOrDefault(o =>
							o.IdContaContabil == credito.IdContaContabil
						 && o.IdCentroDeCustos == credito.IdCentroDeCustos
						 && o.IdUnidadeDeNegocios == credito.IdUnidadeDeNegocios
						 && o.IdClienteFornecedor == credito.IdClienteFornecedor
				);
				if (p == null)
				{
					p = credito.Clona();
					p.Id = 0;
					p.TimeStamp = null;
					creditosOtimizados.Add(p);
				}
				else
				{
					p.ValorCredito = p.ValorCredito + credito.ValorCredito;
				}
			}
			// After Clear, all debits are added first and then all credits, each merged line in
			// the order it was first seen.
			this.Partidas.Clear();
			foreach (var p in debitosOtimizados)
			{
				this.AdicionaPartida(p);
			}
			foreach (var p in creditosOtimizados)
			{
				this.AdicionaPartida(p);
			}
		}

		private void distribuiQuantidade()
		{
			// Returns before any division, so that a zero or missing Valor never divides by zero,
			// and a zero total leaves the lines' quantities as they are.
			if (QuantidadeTotal == 0 || Valor == null || Valor == 0)
			{
				return;
			}
			foreach (var partida in partidas)
			{
				if (!partida.IdCentroDeCustos.HasValue) continue;
				if (!partida.ValorDebito.HasValue) continue;
				// Each cost-centre debit gets the share of QuantidadeTotal that its value bears to
				// Valor, rounded to 2 places. For example, with Valor 300, QuantidadeTotal 100 and
				// a debit of 100, the line gets 33.33.
				partida.Quantidade = System.Math.Round((partida.ValorDebito.Value / Valor.Value) * QuantidadeTotal, 2);
			}
			// Takes the rounding leftover against the sum over every line, including lines that
			// were skipped above and keep their earlier Quantidade. For example, three debits of
			// 100 each get 33.33, so the sum is 99.99 and 0.01 is left over.
			var restoAterDistribuir = QuantidadeTotal - partidas.Sum(p => p.Quantidade);
			if (restoAterDistribuir == 0)
			{
				return;
			}
			// The leftover goes to the last line that has a cost centre, whether it is a debit or
			// a credit, so that the quantities add up to QuantidadeTotal.
			var ultimoCustoProdutivo = partidas.Where(p => p.IdCentroDeCustos.HasValue).LastOrDefault();
			if (ultimoCustoProdutivo == null)
			{
				return;
			}
			ultimoCustoProdutivo.Quantidade += restoAterDistribuir;
		}

		protected virtual void notify(string propertyName)
		{
			PropertyChangedHandler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void onPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion Methods

		#region ----- Events handlers -----


		private void partidas_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemChanged)
			{
				if (this.Origem == "Manual" || this.Origem == "ImplantacaoDeSaldo")
				{
					// For manual and balance-opening entries, Valor follows the lines: it takes
					// the debit total, or the credit total when there are no debits. For example,
					// debits 0 and credits 250 give Valor 250. For other origins Valor stays fixed
					// and Valida compares the totals against it.
					this.Valor = TotalDebitos == 0 ? TotalCreditos : TotalDebitos;
				}
				// Turns off list notifications while quantities are spread over the lines, so that
				// setting Quantidade on each line does not raise ItemChanged and re-enter this
				// handler for every line. They are turned back on before the totals are announced.
				this.partidas.RaiseListChangedEvents = false;
				this.distribuiQuantidade();
				this.partidas.RaiseListChangedEvents = true;
				this.notify(nameof(this.TotalDebitos));
				this.notify(nameof(this.TotalCreditos));
			}
		}

		/// <summary>
		/// Invocado pela origem ao ser alterada
		/// </summary>
		public void OrigemChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only a change to Id matters. It is read by reflection so that any source object can
			// be linked, and a missing or non-int Id is ignored.
			if (e.PropertyName != "Id") return;
			try
			{
				this.IdOrigem = (int)sender.GetType().GetProperty("Id").GetValue(sender, null);
			}
			catch { }
		}
		#endregion Events handlers

		#region Embedded classes
		/// <summary>
		/// Partida do lançamento
		/// </summary>
		[DataContract(Name = "DC104")]
		public class Partida : INotifyPropertyChanged
		{
			#region ----- Private -----

			private int id;
			private byte[] timeStamp;
			private int idLancamento;
			private int idContaContabil;
			private int? idClienteFornecedor;
			private int? codigoReduzidoDaContaContabil;
			private string nomeDaContaContabil;
			private bool exigeCentroDeCustos;
			private bool exigeUnidadeDeNegocios;
			private string nomeDoClienteFornecedor;
			private int? idCentroDeCustos;
			private int? idUnidadeDeNegocios;
			private string nomeDaUnidadeOuCentro;
			private decimal? valorDebito;
			private decimal? valorCredito;
			private string tipoDeVinculo;
			private int? idVinculo;
			private string numeroDoContratoDeServicos;
			private bool isPrevisao;
			private decimal quantidade;
			private string historico;
			private int? idImovelRural;

			/// <summary>
			/// The event is left out of field serialization so that subscribers are never carried
			/// along with the data.
			/// </summary>
			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			#endregion -----

			#region ----- Public properties -----

			/// <summary>
			/// Id da partida
			/// </summary>
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id
			{
				get => id;
				set
				{
					if (id == value) return;
					id = value;
					onPropertyChanged(nameof(Id));
				}
			}

			/// <summary>
			/// Controle de concorrência
			/// </summary>
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public byte[] TimeStamp
			{
				get => timeStamp;
				set
				{
					if (object.Equals(timeStamp, value)) return;
					timeStamp = value;
					onPropertyChanged(nameof(TimeStamp));
				}
			}

			/// <summary>
			/// Id do Lancamento ao qual esta partida pertence
			/// </summary>
			[DataMember(Name = "C", EmitDefaultValue = false)]
			public int IdLancamento
			{
				get => idLancamento;
				set
				{
					if (idLancamento == value) return;
					idLancamento = value;
					onPropertyChanged(nameof(IdLancamento));
				}
			}

			/// <summary>
			/// Id da conta contábil relativa a esta partida
			/// </summary>
			[DataMember(Name = "D", EmitDefaultValue = false)]
			public int IdContaContabil
			{
				get => idContaContabil;
				set
				{
					if (idContaContabil == value) return;
					idContaContabil = value;
					onPropertyChanged(nameof(IdContaContabil));
				}
			}

			/// <summary>
			/// Id do cliente ou fornecedor relativo a esta partida
			/// </summary>
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public int? IdClienteFornecedor
			{
				get => idClienteFornecedor;
				set
				{
					if (Nullable.Equals(idClienteFornecedor, value)) return;
					idClienteFornecedor = value;
					onPropertyChanged(nameof(IdClienteFornecedor));
				}
			}

			/// <summary>
			/// Código reduzido da conta contábil relativa a esta partida
			/// </summary>
			[DataMember(Name = "F", EmitDefaultValue = false)]
			public int? CodigoReduzidoDaContaContabil
			{
				get => codigoReduzidoDaContaContabil;
				set
				{
					if (Nullable.Equals(codigoReduzidoDaContaContabil, value)) return;
					codigoReduzidoDaContaContabil = value;
					onPropertyChanged(nameof(CodigoReduzidoDaContaContabil));
				}
			}

			/// <summary>
			/// Nome da conta contábil relativa a esta partida
			/// </summary>
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public string NomeDaContaContabil
			{
				get => nomeDaContaContabil;
				set
				{
					if (string.Equals(nomeDaContaContabil, value, StringComparison.Ordinal)) return;
					nomeDaContaContabil = value;
					onPropertyChanged(nameof(NomeDaContaContabil));
				}
			}

			/// <summary>
			/// Indica se a conta exige centro de custos
			/// </summary>
			[DataMember(Name = "H", EmitDefaultValue = false)]
			public bool ExigeCentroDeCustos
			{
				get => exigeCentroDeCustos;
				set
				{
					if (exigeCentroDeCustos == value) return;
					exigeCentroDeCustos = value;
					onPropertyChanged(nameof(ExigeCentroDeCustos));
				}
			}

			/// <summary>
			/// Indica se a conta exige unidade de negócios
			/// </summary>
			[DataMember(Name = "I", EmitDefaultValue = false)]
			public bool ExigeUnidadeDeNegocios
			{
				get => exigeUnidadeDeNegocios;
				set
				{
					if (exigeUnidadeDeNegocios == value) return;
					exigeUnidadeDeNegocios = value;
					onPropertyChanged(nameof(ExigeUnidadeDeNegocios));
				}
			}

			/// <summary>
			/// Nome do cliente fornecedor
			/// </summary>
			[DataMember(Name = "J", EmitDefaultValue = false)]
			public string NomeDoClienteFornecedor
			{
				get => nomeDoClienteFornecedor;
				set
				{
					if (string.Equals(nomeDoClienteFornecedor, value, StringComparison.Ordinal)) return;
					nomeDoClienteFornecedor = value;
					onPropertyChanged(nameof(NomeDoClienteFornecedor));
				}
			}

			/// <summary>
			/// Id do centro de custos
			/// </summary>
			[DataMember(Name = "K", EmitDefaultValue = false)]
			public int? IdCentroDeCustos
			{
				get => idCentroDeCustos;
				set
				{
					if (Nullable.Equals(idCentroDeCustos, value)) return;
					idCentroDeCustos = value;
					onPropertyChanged(nameof(IdCentroDeCustos));
				}
			}

			/// <summary>
			/// Id da unidade de negócios
			/// </summary>
			[DataMember(Name = "L", EmitDefaultValue = false)]
			public int? IdUnidadeDeNegocios
			{
				get => idUnidadeDeNegocios;
				set
				{
					if (Nullable.Equals(idUnidadeDeNegocios, value)) return;
					idUnidadeDeNegocios = value;
					onPropertyChanged(nameof(IdUnidadeDeNegocios));
				}
			}

			/// <summary>
			/// Nome da unidade de negócios ou dos centros de custos
			/// </summary>
			[DataMember(Name = "M", EmitDefaultValue = false)]
			public string NomeDaUnidadeOuCentro
			{
				get => nomeDaUnidadeOuCentro;
				set
				{
					if (string.Equals(nomeDaUnidadeOuCentro, value, StringComparison.Ordinal)) return;
					nomeDaUnidadeOuCentro = value;
					onPropertyChanged(nameof(NomeDaUnidadeOuCentro));
				}
			}

			/// <summary>
			/// Valor do débito em reais
			/// </summary>
			[DataMember(Name = "N", EmitDefaultValue = false)]
			public decimal? ValorDebito
			{
				get => valorDebito;
				set
				{
					if (Nullable.Equals(valorDebito, value)) return;
					valorDebito = value;
					onPropertyChanged(nameof(ValorDebito));
				}
			}

			/// <summary>
			/// Valor em reais do crédito
			/// </summary>
			[DataMember(Name = "O", EmitDefaultValue = false)]
			public decimal? ValorCredito
			{
				get => valorCredito;
				set
				{
					if (Nullable.Equals(valorCredito, value)) return;
					valorCredito = value;
					onPropertyChanged(nameof(ValorCredito));
				}
			}

			/// <summary>
			/// Tipo do vinculo que deu origem a esta partida.
			/// </summary>
			[DataMember(Name = "P", EmitDefaultValue = false)]
			public string TipoDeVinculo
			{
				get => tipoDeVinculo;
				set
				{
					if (string.Equals(tipoDeVinculo, value, StringComparison.Ordinal)) return;
					tipoDeVinculo = value;
					onPropertyChanged(nameof(TipoDeVinculo));
				}
			}

			/// <summary>
			/// Id do vinculo que deu origem a esta partida.
			/// </summary>
			[DataMember(Name = "Q", EmitDefaultValue = false)]
			public int? IdVinculo
			{
				get => idVinculo;
				set
				{
					if (Nullable.Equals(idVinculo, value)) return;
					idVinculo = value;
					onPropertyChanged(nameof(IdVinculo));
				}
			}

			/// <summary>
			/// Número do contrato de serviços
			/// </summary>
			[DataMember(Name = "R", EmitDefaultValue = false)]
			public string NumeroDoContratoDeServicos
			{
				get => numeroDoContratoDeServicos;
				set
				{
					if (string.Equals(numeroDoContratoDeServicos, value, StringComparison.Ordinal)) return;
					numeroDoContratoDeServicos = value;
					onPropertyChanged(nameof(NumeroDoContratoDeServicos));
				}
			}

			/// <summary>
			/// Indica se é uma previsão futura
			/// </summary>
			[DataMember(Name = "S", EmitDefaultValue = false)]
			public bool IsPrevisao
			{
				get => isPrevisao;
				set
				{
					if (isPrevisao == value) return;
					isPrevisao = value;
					onPropertyChanged(nameof(IsPrevisao));
				}
			}

			/// <summary>
			/// Quantidade de sacas ou de litros vinculada a esta partida
			/// </summary>
			[DataMember(Name = "T", EmitDefaultValue = false)]
			public decimal Quantidade
			{
				get => quantidade;
				set
				{
					if (decimal.Equals(quantidade, value)) return;
					quantidade = value;
					onPropertyChanged(nameof(Quantidade));
				}
			}

			/// <summary>
			/// Informações ao lado do percentual
			/// </summary>
			[DataMember(Name = "U", EmitDefaultValue = false)]
			public string Historico
			{
				get => historico;
				set
				{
					if (string.Equals(historico, value, StringComparison.Ordinal)) return;
					historico = value;
					onPropertyChanged(nameof(Historico));
				}
			}

			/// <summary>
			/// Id do imóvel ao qual a partida se relaciona
			/// </summary>
			[DataMember(Name = "V", EmitDefaultValue = false)]
			public int? IdImovelRural
			{
				get => idImovelRural;
				set
				{
					if (Nullable.Equals(idImovelRural, value)) return;
					idImovelRural = value;
					onPropertyChanged(nameof(IdImovelRural));
				}
			}
			#endregion ----- Public properties

			#region ----- Méthods -----

			public void Valida()
			{
				var erro = new StringBuilder();
				if (IdContaContabil == 0)
				{
					erro.AppendLine("Conta contábil não informada!");
				}
				if ((ValorDebito == null || ValorDebito == 0)
					&& (ValorCredito == null || ValorCredito == 0))
				{
					erro.AppendLine("Valor não informado!");
				}
				// A value of null compares as false here, so only a positive cost centre on an
				// account that does not need one is flagged.
				if (!this.ExigeCentroDeCustos && this.IdCentroDeCustos > 0)
				{
					erro.AppendLine("A conta " + this.NomeDaContaContabil + " não requer centro de custos!");
				}
				// A missing cost centre is an error only for a "Item NF Fornecedor" link or when
				// there is no link at all. Other linked lines may leave it empty.
				if (this.ExigeCentroDeCustos
					&& (this.IdCentroDeCustos == null || this.IdCentroDeCustos == 0)
					&& (this.TipoDeVinculo == "Item NF Fornecedor" || this.IdVinculo == null || this.IdVinculo == 0)
					)
				{
					erro.AppendLine("A conta " + this.NomeDaContaContabil + " requer centro de custos!");
				}
				// A cost centre also satisfies the business-unit requirement.
				if (this.ExigeUnidadeDeNegocios
					&& (this.IdUnidadeDeNegocios == null || this.IdUnidadeDeNegocios == 0)
					&& (this.IdCentroDeCustos == null || this.IdCentroDeCustos == 0)
				)
				{
					erro.AppendLine("A conta " + this.NomeDaContaContabil + " requer unidade de negócios!");
				}
				if (erro.Length > 0)
				{
					throw new Exception(erro.ToString());
				}
			}

			/// <summary>
			/// Copia os dados da origem fornecida para o destino fornecido
			/// </summary>
			public static void Copia(Partida origem, Partida destino)
			{
				destino.CodigoReduzidoDaContaContabil = origem.CodigoReduzidoDaContaContabil;
				destino.ExigeCentroDeCustos = origem.ExigeCentroDeCustos;
				destino.ExigeUnidadeDeNegocios = origem.ExigeUnidadeDeNegocios;
				destino.Historico = origem.Historico;
				destino.Id = origem.Id;
				destino.IdCentroDeCustos = origem.IdCentroDeCustos;
				destino.IdClienteFornecedor = origem.IdClienteFornecedor;
				destino.IdContaContabil = origem.IdContaContabil;
				destino.IdImovelRural = origem.IdImovelRural;
				destino.IdLancamento = origem.IdLancamento;
				destino.IdUnidadeDeNegocios = origem.IdUnidadeDeNegocios;
				destino.IdVinculo = origem.IdVinculo;
				destino.IsPrevisao = origem.IsPrevisao;
				destino.NomeDaContaContabil = origem.NomeDaContaContabil;
				destino.NomeDaUnidadeOuCentro = origem.NomeDaUnidadeOuCentro;
				destino.NomeDoClienteFornecedor = origem.NomeDoClienteFornecedor;
				destino.Quantidade = origem.Quantidade;
				destino.TimeStamp = origem.TimeStamp;
				destino.TipoDeVinculo = origem.TipoDeVinculo;
				destino.ValorCredito = origem.ValorCredito;
				destino.ValorDebito = origem.ValorDebito;
				destino.NumeroDoContratoDeServicos = origem.NumeroDoContratoDeServicos;
			}

			/// <summary>
			/// Retorna uma cópia desta partida.
			/// </summary>
			public Partida Clona()
			{
				var p = new Partida();
				Partida.Copia(this, p);
				return p;
			}

			/// <summary>
			/// Reage a eventos do lançamento ao qual esta partida pertence
			/// </summary>
			public void LancamentoChanged(object sender, PropertyChangedEventArgs e)
			{
				// Keeps IdLancamento equal to the entry's Id when the entry raises a change
				// to Id. Reflection failures are ignored.
				if (e.PropertyName != nameof(LancamentoContabilDTO.Id)) return;
				try
				{
					this.IdLancamento = (int)sender.GetType().GetProperty(nameof(LancamentoContabilDTO.Id)).GetValue(sender, null);
				}
				catch { }
			}

			protected void onPropertyChanged(string propertyName)
			{
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			}
			#endregion Methods
		}
		#endregion Embedded classes
	}
}
