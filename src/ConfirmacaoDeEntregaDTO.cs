/*
 * Holds one confirmation record as a tree of change-notifying objects: a top-level object derived
 * from DTOBase carrying identifiers, two UTC-labelled dates and document numbers, plus lists of
 * nested Item and Volume objects, where each Item references an ItemDeEstoque, two Pesagem, two
 * Classificacao and a list of ApropriacaoPorContrato. Every setter compares the incoming value
 * with the stored one, returns early when equal, and otherwise stores it and raises a
 * notification. The outer class forwards notifications to the inherited OnPropertyChanged, while
 * each nested class raises its own PropertyChanged event, so changes inside a nested object do not
 * reach listeners of the outer object.
 */
using DataTransfer.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
	/// <summary>
	/// Top-level record; apart from ValorTotalEntrada, every value here is stored exactly as
	/// assigned and nothing in this class validates or cross-checks it.
	/// </summary>
	public class ConfirmacaoDeEntregaDTO : DTOBase
	{
		/// <summary>
		/// Both date fields always hold values labelled Utc once assigned through their properties,
		/// because the setters relabel the kind before storing.
		/// </summary>
		private DateTime dataDeEmissao;
		private DateTime dataDaEntrega;
		private int id;
		/// <summary>
		/// Compared by reference in its setter, so only assigning a different array instance counts
		/// as a change.
		/// </summary>
		private byte[] timeStamp;
		private int idNota;
		private int idEmpresa;
		private int idCliente;
		private int idAnoAgricola;
		private string numeroNFSaida;
		private string serieNFSaida;
		private string numeroNFEntrada;
		private string numeroRomaneioEntrada;
		private string numeroTicketEntrada;
		private string observacoes;
		/// <summary>
		/// Item and Volume lists start out null until assigned; ValorTotalEntrada treats a null
		/// list the same as an empty one.
		/// </summary>
		private List<Item> itens;
		private List<Volume> volumes;

		/// <summary>
		/// Pattern shared by every property in this file: the equality check suppresses a
		/// notification when the same value is assigned again, so listeners hear only real changes.
		/// </summary>
		public int Id { get => id; set { if (id == value) { return; } id = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Id))); } }
		/// <summary>
		/// Equals on two byte arrays compares references, so assigning a new array with identical
		/// bytes still stores it and raises a notification, while mutating the current array in
		/// place raises nothing.
		/// </summary>
		public byte[] TimeStamp { get => timeStamp; set { if (Equals(timeStamp, value)) { return; } timeStamp = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(TimeStamp))); } }
		public int IdNota { get => idNota; set { if (idNota == value) { return; } idNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdNota))); } }
		public int IdEmpresa { get => idEmpresa; set { if (idEmpresa == value) { return; } idEmpresa = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdEmpresa))); } }
		public int IdCliente { get => idCliente; set { if (idCliente == value) { return; } idCliente = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdCliente))); } }
		public int IdAnoAgricola { get => idAnoAgricola; set { if (idAnoAgricola == value) { return; } idAnoAgricola = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdAnoAgricola))); } }
		/// <summary>
		/// DateTime.Equals compares ticks only and ignores Kind, so assigning the same instant with
		/// a different kind returns early and keeps the old label; otherwise SpecifyKind relabels
		/// the value as Utc without shifting it, so a local 10:00 is stored as 10:00 UTC.
		/// </summary>
		public DateTime DataDeEmissao { get => dataDeEmissao; set { if (DateTime.Equals(dataDeEmissao, value)) { return; } dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc); NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(DataDeEmissao))); } }
		public DateTime DataDaEntrega { get => dataDaEntrega; set { if (DateTime.Equals(dataDaEntrega, value)) { return; } dataDaEntrega = DateTime.SpecifyKind(value, DateTimeKind.Utc); NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(DataDaEntrega))); } }
		/// <summary>
		/// Ordinal comparison is case-sensitive and treats null and empty as different, so
		/// replacing "a1" with "A1", or null with "", raises a notification.
		/// </summary>
		public string NumeroNFSaida { get => numeroNFSaida; set { if (string.Equals(numeroNFSaida, value, StringComparison.Ordinal)) { return; } numeroNFSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(NumeroNFSaida))); } }
		public string SerieNFSaida { get => serieNFSaida; set { if (string.Equals(serieNFSaida, value, StringComparison.Ordinal)) { return; } serieNFSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(SerieNFSaida))); } }
		public string NumeroNFEntrada { get => numeroNFEntrada; set { if (string.Equals(numeroNFEntrada, value, StringComparison.Ordinal)) { return; } numeroNFEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(NumeroNFEntrada))); } }
		public string NumeroRomaneioEntrada { get => numeroRomaneioEntrada; set { if (string.Equals(numeroRomaneioEntrada, value, StringComparison.Ordinal)) { return; } numeroRomaneioEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(NumeroRomaneioEntrada))); } }
		public string NumeroTicketEntrada { get => numeroTicketEntrada; set { if (string.Equals(numeroTicketEntrada, value, StringComparison.Ordinal)) { return; } numeroTicketEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(NumeroTicketEntrada))); } }
		public string Observacoes { get => observacoes; set { if (string.Equals(observacoes, value, StringComparison.Ordinal)) { return; } observacoes = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Observacoes))); } }
		/// <summary>
		/// Computed on every read rather than stored: a null or empty list yields zero, and
		/// otherwise only items whose ValorTotalEntrada has a value are summed, so items holding
		/// 10.5, null and 4.5 give 15.0.
		/// </summary>
		public decimal ValorTotalEntrada => (Itens == null || !Itens.Any()) == true ? decimal.Zero : Itens.Where(i => i.ValorTotalEntrada.HasValue).Select(i => i.ValorTotalEntrada.Value).Sum();
		/// <summary>
		/// Equals on lists is reference equality, so adding or removing items in the current list
		/// raises nothing; only assigning a different list instance notifies, and that raises
		/// ValorTotalEntrada first, since the computed total depends on the list, and then Itens.
		/// </summary>
		public List<Item> Itens { get => itens; set { if (Equals(itens, value)) { return; } itens = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(ValorTotalEntrada))); NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Itens))); } }
		/// <summary>
		/// Same reference-equality rule as Itens; Volumes feeds no computed property, so only its
		/// own name is raised.
		/// </summary>
		public List<Volume> Volumes { get => volumes; set { if (Equals(volumes, value)) { return; } volumes = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Volumes))); } }

		/// <summary>
		/// One line of the confirmation pairing Saida and Entrada figures; it keeps its own
		/// PropertyChanged event, so editing a value here does not notify listeners of the outer
		/// object.
		/// </summary>
		public class Item : INotifyPropertyChanged
		{
			private int id;
			private int idConfirmacao;
			private int idNota;
			private int idItemDeNota;
			/// <summary>
			/// Nullable, unlike IdContrato in ApropriacaoPorContrato, so an item may carry no
			/// contract identifier at all.
			/// </summary>
			private int? idContrato;
			private string numeroDoContrato;
			private string numeroDoContratoDoCliente;
			/// <summary>
			/// The Saida figures are non-nullable and default to zero, while the Entrada and
			/// Diferenca figures below are nullable and stay null until assigned.
			/// </summary>
			private decimal quantidadeSaida;
			private decimal valorUnitarioSaida;
			private decimal valorTotalSaida;
			private decimal? quantidadeEntrada;
			private decimal? valorUnitarioEntrada;
			private decimal? valorTotalEntrada;
			private decimal? diferencaQuantidade;
			private decimal? diferencaValorUnitario;
			private decimal? diferencaValorTotal;
			private ItemDeEstoque itemDeEstoque;
			private Pesagem pesagemDeSaida;
			private Pesagem pesagemDeEntrada;
			private Classificacao classificacaoDeSaida;
			private Classificacao classificacaoDeEntrada;
			private List<ApropriacaoPorContrato> apropriacoesPorContrato;

			/// <summary>
			/// The field target puts NonSerialized on the event's backing delegate field, so
			/// serializers that honour the attribute skip the list of subscribers; the same applies
			/// to each nested class below.
			/// </summary>
			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			public int Id { get => id; set { if (id == value) { return; } id = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Id))); } }
			public int IdConfirmacao { get => idConfirmacao; set { if (idConfirmacao == value) { return; } idConfirmacao = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdConfirmacao))); } }
			public int IdNota { get => idNota; set { if (idNota == value) { return; } idNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdNota))); } }
			public int IdItemDeNota { get => idItemDeNota; set { if (idItemDeNota == value) { return; } idItemDeNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdItemDeNota))); } }
			/// <summary>
			/// The lifted == on int? treats two nulls as equal and null against any number as
			/// different, so clearing a set contract notifies while clearing an already-null one
			/// does not.
			/// </summary>
			public int? IdContrato { get => idContrato; set { if (idContrato == value) { return; } idContrato = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdContrato))); } }
			public string NumeroDoContrato { get => numeroDoContrato; set { if (string.Equals(numeroDoContrato, value, StringComparison.Ordinal)) { return; } numeroDoContrato = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(NumeroDoContrato))); } }
			public string NumeroDoContratoDoCliente { get => numeroDoContratoDoCliente; set { if (string.Equals(numeroDoContratoDoCliente, value, StringComparison.Ordinal)) { return; } numeroDoContratoDoCliente = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(NumeroDoContratoDoCliente))); } }
			/// <summary>
			/// decimal.Equals compares numeric value and ignores scale, so assigning 1.00 over a
			/// stored 1.0 returns early and keeps the stored 1.0 with its original scale.
			/// </summary>
			public decimal QuantidadeSaida { get => quantidadeSaida; set { if (decimal.Equals(quantidadeSaida, value)) { return; } quantidadeSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(QuantidadeSaida))); } }
			public decimal ValorUnitarioSaida { get => valorUnitarioSaida; set { if (decimal.Equals(valorUnitarioSaida, value)) { return; } valorUnitarioSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(ValorUnitarioSaida))); } }
			/// <summary>
			/// Stored as given; no code here multiplies QuantidadeSaida by ValorUnitarioSaida to
			/// derive it.
			/// </summary>
			public decimal ValorTotalSaida { get => valorTotalSaida; set { if (decimal.Equals(valorTotalSaida, value)) { return; } valorTotalSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(ValorTotalSaida))); } }
			/// <summary>
			/// Nullable.Equals treats two nulls as equal and compares present values numerically,
			/// so assigning null over null, or 5.0 over 5, raises nothing.
			/// </summary>
			public decimal? QuantidadeEntrada { get => quantidadeEntrada; set { if (Nullable.Equals(quantidadeEntrada, value)) { return; } quantidadeEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(QuantidadeEntrada))); } }
			public decimal? ValorUnitarioEntrada { get => valorUnitarioEntrada; set { if (Nullable.Equals(valorUnitarioEntrada, value)) { return; } valorUnitarioEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(ValorUnitarioEntrada))); } }
			/// <summary>
			/// The outer ValorTotalEntrada sums this value, but changing it here raises a
			/// notification only on this Item, so the outer total is re-read only when something
			/// else prompts it.
			/// </summary>
			public decimal? ValorTotalEntrada { get => valorTotalEntrada; set { if (Nullable.Equals(valorTotalEntrada, value)) { return; } valorTotalEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(ValorTotalEntrada))); } }
			/// <summary>
			/// The three Diferenca values are stored independently; nothing in this class computes
			/// them from the Saida and Entrada figures or keeps them in step when those change.
			/// </summary>
			public decimal? DiferencaQuantidade { get => diferencaQuantidade; set { if (Nullable.Equals(diferencaQuantidade, value)) { return; } diferencaQuantidade = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(DiferencaQuantidade))); } }
			public decimal? DiferencaValorUnitario { get => diferencaValorUnitario; set { if (Nullable.Equals(diferencaValorUnitario, value)) { return; } diferencaValorUnitario = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(DiferencaValorUnitario))); } }
			public decimal? DiferencaValorTotal { get => diferencaValorTotal; set { if (Nullable.Equals(diferencaValorTotal, value)) { return; } diferencaValorTotal = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(DiferencaValorTotal))); } }
			/// <summary>
			/// None of the nested types shown here override Equals, so this and the following
			/// object-valued setters compare references, and edits made inside the referenced
			/// object raise nothing on this Item.
			/// </summary>
			public ItemDeEstoque ItemDeEstoque { get => itemDeEstoque; set { if (Equals(itemDeEstoque, value)) { return; } itemDeEstoque = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(ItemDeEstoque))); } }
			public Pesagem PesagemDeSaida { get => pesagemDeSaida; set { if (Equals(pesagemDeSaida, value)) { return; } pesagemDeSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(PesagemDeSaida))); } }
			public Pesagem PesagemDeEntrada { get => pesagemDeEntrada; set { if (Equals(pesagemDeEntrada, value)) { return; } pesagemDeEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(PesagemDeEntrada))); } }
			public Classificacao ClassificacaoDeSaida { get => classificacaoDeSaida; set { if (Equals(classificacaoDeSaida, value)) { return; } classificacaoDeSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(ClassificacaoDeSaida))); } }
			public Classificacao ClassificacaoDeEntrada { get => classificacaoDeEntrada; set { if (Equals(classificacaoDeEntrada, value)) { return; } classificacaoDeEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(ClassificacaoDeEntrada))); } }
			/// <summary>
			/// Reference comparison again: adding allocations to the current list raises nothing;
			/// only assigning a new list instance notifies.
			/// </summary>
			public List<ApropriacaoPorContrato> ApropriacoesPorContrato { get => apropriacoesPorContrato; set { if (Equals(apropriacoesPorContrato, value)) { return; } apropriacoesPorContrato = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(ApropriacoesPorContrato))); } }

			/// <summary>
			/// The null-conditional invoke makes raising safe when nothing has subscribed; handlers
			/// run synchronously on the caller's thread, in the order they were added.
			/// </summary>
			protected void NotificarAlteracoesDePropriedade(PropertyChangedEventArgs eventArgs)
			{
				PropertyChanged?.Invoke(this, eventArgs);
			}
		}

		/// <summary>
		/// Stock-item reference data attached to an Item; it raises only its own events.
		/// </summary>
		public class ItemDeEstoque : INotifyPropertyChanged
		{
			private int id;
			private string nome;
			private string abreviaturaDaUnidadeDeMedida;
			private int? idCultura;

			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			public int Id { get => id; set { if (id == value) { return; } id = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Id))); } }
			public string Nome { get => nome; set { if (string.Equals(nome, value, StringComparison.Ordinal)) { return; } nome = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Nome))); } }
			public string AbreviaturaDaUnidadeDeMedida { get => abreviaturaDaUnidadeDeMedida; set { if (string.Equals(abreviaturaDaUnidadeDeMedida, value, StringComparison.Ordinal)) { return; } abreviaturaDaUnidadeDeMedida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(AbreviaturaDaUnidadeDeMedida))); } }
			/// <summary>
			/// Nullable.Equals on int? behaves like the lifted equality above: null to null is no
			/// change, null to a number is a change.
			/// </summary>
			public int? IdCultura { get => idCultura; set { if (Nullable.Equals(idCultura, value)) { return; } idCultura = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdCultura))); } }

			protected void NotificarAlteracoesDePropriedade(PropertyChangedEventArgs eventArgs)
			{
				PropertyChanged?.Invoke(this, eventArgs);
			}
		}

		/// <summary>
		/// Holds one classification result, a table id, an optional base quantity and a list of
		/// per-variable lines; its properties are plain stored values with no computation.
		/// </summary>
		public class Classificacao : IResultadoDeClassificacaoDeGraos, INotifyPropertyChanged
		{
			private int idTabela;
			private int? quantidadeBase;
			private List<ItemDeClassificacao> itens;

			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			public int IdTabela { get => idTabela; set { if (idTabela == value) { return; } idTabela = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdTabela))); } }
			/// <summary>
			/// Nullable here while ItemDeClassificacao.QuantidadeBase is a plain int, so a line
			/// always carries a base quantity, defaulting to zero, even when this one is unset.
			/// </summary>
			public int? QuantidadeBase { get => quantidadeBase; set { if (Nullable.Equals(quantidadeBase, value)) { return; } quantidadeBase = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(QuantidadeBase))); } }
			/// <summary>
			/// Reference comparison on the list, as with the outer Itens: mutating the current list
			/// raises nothing.
			/// </summary>
			public List<ItemDeClassificacao> Itens { get => itens; set { if (Equals(itens, value)) { return; } itens = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Itens))); } }

			protected void NotificarAlteracoesDePropriedade(PropertyChangedEventArgs eventArgs)
			{
				PropertyChanged?.Invoke(this, eventArgs);
			}
		}

		/// <summary>
		/// One line of a classification, linked back to its note, note item and confirmation item
		/// by the three id fields.
		/// </summary>
		public class ItemDeClassificacao : INotifyPropertyChanged
		{
			private int id;
			private int idNota;
			private int idItemDeNota;
			private int idItemDeConfirmacaoDeEntrega;
			private int sequencia;
			private int idVariavel;
			private string nomeDaVariavel;
			private int quantidadeBase;
			private decimal? leitura;
			private decimal? percentagemDesconto;
			private int? quantidadeDesconto;
			private bool isDescontoFixado;

			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			public int Id { get => id; set { if (id == value) { return; } id = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Id))); } }
			public int IdNota { get => idNota; set { if (idNota == value) { return; } idNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdNota))); } }
			public int IdItemDeNota { get => idItemDeNota; set { if (idItemDeNota == value) { return; } idItemDeNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdItemDeNota))); } }
			public int IdItemDeConfirmacaoDeEntrega { get => idItemDeConfirmacaoDeEntrega; set { if (idItemDeConfirmacaoDeEntrega == value) { return; } idItemDeConfirmacaoDeEntrega = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdItemDeConfirmacaoDeEntrega))); } }
			/// <summary>
			/// Stored as given; nothing here keeps sequence numbers unique or ordered within a
			/// Classificacao's list.
			/// </summary>
			public int Sequencia { get => sequencia; set { if (sequencia == value) { return; } sequencia = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Sequencia))); } }
			public int IdVariavel { get => idVariavel; set { if (idVariavel == value) { return; } idVariavel = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdVariavel))); } }
			public string NomeDaVariavel { get => nomeDaVariavel; set { if (string.Equals(nomeDaVariavel, value, StringComparison.Ordinal)) { return; } nomeDaVariavel = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(NomeDaVariavel))); } }
			public int QuantidadeBase { get => quantidadeBase; set { if (quantidadeBase == value) { return; } quantidadeBase = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(QuantidadeBase))); } }
			/// <summary>
			/// Null means no reading has been assigned, which the nullable comparison keeps
			/// distinct from a reading of zero.
			/// </summary>
			public decimal? Leitura { get => leitura; set { if (Nullable.Equals(leitura, value)) { return; } leitura = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Leitura))); } }
			/// <summary>
			/// PercentagemDesconto and QuantidadeDesconto are stored independently and are not
			/// derived from Leitura or from each other; setting one leaves the other unchanged.
			/// </summary>
			public decimal? PercentagemDesconto { get => percentagemDesconto; set { if (Nullable.Equals(percentagemDesconto, value)) { return; } percentagemDesconto = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(PercentagemDesconto))); } }
			public int? QuantidadeDesconto { get => quantidadeDesconto; set { if (Nullable.Equals(quantidadeDesconto, value)) { return; } quantidadeDesconto = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(QuantidadeDesconto))); } }
			/// <summary>
			/// A plain flag; no code in this class reads it or changes how the discount values
			/// behave.
			/// </summary>
			public bool IsDescontoFixado { get => isDescontoFixado; set { if (isDescontoFixado == value) { return; } isDescontoFixado = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IsDescontoFixado))); } }

			protected void NotificarAlteracoesDePropriedade(PropertyChangedEventArgs eventArgs)
			{
				PropertyChanged?.Invoke(this, eventArgs);
			}
		}

		/// <summary>
		/// Splits an Item across contracts; each entry records one contract's share by quantity and
		/// by percentage.
		/// </summary>
		public class ApropriacaoPorContrato : INotifyPropertyChanged
		{
			private int id;
			private int idNota;
			private int idItemDeNota;
			private int idItemDeConfirmacaoDeEntrega;
			/// <summary>
			/// A plain int here, so every allocation entry carries a contract id, defaulting to
			/// zero, unlike the nullable IdContrato on Item.
			/// </summary>
			private int idContrato;
			private string numeroDoContrato;
			private string numeroDoContratoDoCliente;
			private decimal quantidade;
			private decimal percentagem;

			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			public int Id { get => id; set { if (id == value) { return; } id = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Id))); } }
			public int IdNota { get => idNota; set { if (idNota == value) { return; } idNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdNota))); } }
			public int IdItemDeNota { get => idItemDeNota; set { if (idItemDeNota == value) { return; } idItemDeNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdItemDeNota))); } }
			public int IdItemDeConfirmacaoDeEntrega { get => idItemDeConfirmacaoDeEntrega; set { if (idItemDeConfirmacaoDeEntrega == value) { return; } idItemDeConfirmacaoDeEntrega = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdItemDeConfirmacaoDeEntrega))); } }
			public int IdContrato { get => idContrato; set { if (idContrato == value) { return; } idContrato = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdContrato))); } }
			public string NumeroDoContrato { get => numeroDoContrato; set { if (string.Equals(numeroDoContrato, value, StringComparison.Ordinal)) { return; } numeroDoContrato = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(NumeroDoContrato))); } }
			public string NumeroDoContratoDoCliente { get => numeroDoContratoDoCliente; set { if (string.Equals(numeroDoContratoDoCliente, value, StringComparison.Ordinal)) { return; } numeroDoContratoDoCliente = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(NumeroDoContratoDoCliente))); } }
			/// <summary>
			/// Quantidade and Percentagem are stored independently; nothing here checks that they
			/// agree with each other or that the entries of one Item add up to its total.
			/// </summary>
			public decimal Quantidade { get => quantidade; set { if (decimal.Equals(quantidade, value)) { return; } quantidade = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Quantidade))); } }
			public decimal Percentagem { get => percentagem; set { if (decimal.Equals(percentagem, value)) { return; } percentagem = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Percentagem))); } }

			protected void NotificarAlteracoesDePropriedade(PropertyChangedEventArgs eventArgs)
			{
				PropertyChanged?.Invoke(this, eventArgs);
			}
		}

		/// <summary>
		/// One packaging entry of the confirmation: counts are nullable ints and weights nullable
		/// decimals, each with Saida, Entrada and Diferenca forms.
		/// </summary>
		public class Volume : INotifyPropertyChanged
		{
			private int id;
			private int idConfirmacao;
			private int idNota;
			private int idVolumeDeNota;
			private string especie;
			/// <summary>
			/// Stays null until assigned, so an unknown count is kept distinct from a count of
			/// zero.
			/// </summary>
			private int? quantidadeSaida;
			private decimal? pesoBrutoSaida;
			private decimal? pesoLiquidoSaida;
			private int? quantidadeEntrada;
			private decimal? pesoBrutoEntrada;
			private decimal? pesoLiquidoEntrada;
			private int? diferencaQuantidade;
			private decimal? diferencaPesoBruto;
			private decimal? diferencaPesoLiquido;

			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			public int Id { get => id; set { if (id == value) { return; } id = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Id))); } }
			public int IdConfirmacao { get => idConfirmacao; set { if (idConfirmacao == value) { return; } idConfirmacao = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdConfirmacao))); } }
			public int IdNota { get => idNota; set { if (idNota == value) { return; } idNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdNota))); } }
			public int IdVolumeDeNota { get => idVolumeDeNota; set { if (idVolumeDeNota == value) { return; } idVolumeDeNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdVolumeDeNota))); } }
			public string Especie { get => especie; set { if (string.Equals(especie, value, StringComparison.Ordinal)) { return; } especie = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Especie))); } }
			public int? QuantidadeSaida { get => quantidadeSaida; set { if (Nullable.Equals(quantidadeSaida, value)) { return; } quantidadeSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(QuantidadeSaida))); } }
			public decimal? PesoBrutoSaida { get => pesoBrutoSaida; set { if (Nullable.Equals(pesoBrutoSaida, value)) { return; } pesoBrutoSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(PesoBrutoSaida))); } }
			public decimal? PesoLiquidoSaida { get => pesoLiquidoSaida; set { if (Nullable.Equals(pesoLiquidoSaida, value)) { return; } pesoLiquidoSaida = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(PesoLiquidoSaida))); } }
			public int? QuantidadeEntrada { get => quantidadeEntrada; set { if (Nullable.Equals(quantidadeEntrada, value)) { return; } quantidadeEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(QuantidadeEntrada))); } }
			public decimal? PesoBrutoEntrada { get => pesoBrutoEntrada; set { if (Nullable.Equals(pesoBrutoEntrada, value)) { return; } pesoBrutoEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(PesoBrutoEntrada))); } }
			public decimal? PesoLiquidoEntrada { get => pesoLiquidoEntrada; set { if (Nullable.Equals(pesoLiquidoEntrada, value)) { return; } pesoLiquidoEntrada = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(PesoLiquidoEntrada))); } }
			/// <summary>
			/// DiferencaQuantidade is a nullable int while the weight differences are nullable
			/// decimals; like Item's differences, all three are stored as given, not computed.
			/// </summary>
			public int? DiferencaQuantidade { get => diferencaQuantidade; set { if (Nullable.Equals(diferencaQuantidade, value)) { return; } diferencaQuantidade = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(DiferencaQuantidade))); } }
			public decimal? DiferencaPesoBruto { get => diferencaPesoBruto; set { if (Nullable.Equals(diferencaPesoBruto, value)) { return; } diferencaPesoBruto = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(DiferencaPesoBruto))); } }
			public decimal? DiferencaPesoLiquido { get => diferencaPesoLiquido; set { if (Nullable.Equals(diferencaPesoLiquido, value)) { return; } diferencaPesoLiquido = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(DiferencaPesoLiquido))); } }

			protected void NotificarAlteracoesDePropriedade(PropertyChangedEventArgs eventArgs)
			{
				PropertyChanged?.Invoke(this, eventArgs);
			}
		}

		/// <summary>
		/// One weighing attached to an Item as either its Saida or its Entrada weighing, linked
		/// back by the three id fields.
		/// </summary>
		public class Pesagem : INotifyPropertyChanged
		{
			private int idNota;
			private int idItemDeNota;
			private int idItemDeConfirmacaoDeEntrega;
			private decimal pesoBruto;
			private decimal tara;
			private decimal pesoLiquido;

			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			public int IdNota { get => idNota; set { if (idNota == value) { return; } idNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdNota))); } }
			public int IdItemDeNota { get => idItemDeNota; set { if (idItemDeNota == value) { return; } idItemDeNota = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdItemDeNota))); } }
			public int IdItemDeConfirmacaoDeEntrega { get => idItemDeConfirmacaoDeEntrega; set { if (idItemDeConfirmacaoDeEntrega == value) { return; } idItemDeConfirmacaoDeEntrega = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(IdItemDeConfirmacaoDeEntrega))); } }
			/// <summary>
			/// PesoBruto, Tara and PesoLiquido are three independent stored values; setting
			/// PesoBruto or Tara does not recompute PesoLiquido, so a caller that changes one must
			/// set the others to keep them consistent.
			/// </summary>
			public decimal PesoBruto { get => pesoBruto; set { if (decimal.Equals(pesoBruto, value)) { return; } pesoBruto = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(PesoBruto))); } }
			public decimal Tara { get => tara; set { if (decimal.Equals(tara, value)) { return; } tara = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(Tara))); } }
			public decimal PesoLiquido { get => pesoLiquido; set { if (decimal.Equals(pesoLiquido, value)) { return; } pesoLiquido = value; NotificarAlteracoesDePropriedade(new PropertyChangedEventArgs(nameof(PesoLiquido))); } }

			/// <summary>
			/// Same raise pattern as the other nested classes; each Pesagem notifies only its own
			/// subscribers, not the Item that holds it.
			/// </summary>
			protected void NotificarAlteracoesDePropriedade(PropertyChangedEventArgs eventArgs)
			{
				PropertyChanged?.Invoke(this, eventArgs);
			}
		}

		/// <summary>
		/// Every outer setter, including the two raised by Itens, goes through this single forward
		/// to the inherited OnPropertyChanged, so how the outer object's notifications reach
		/// listeners is decided by DTOBase rather than by this class.
		/// </summary>
		protected void NotificarAlteracoesDePropriedade(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
	}
}
