/*
 * Fixed code sets for herd movements, feed production stages, approval states and the ways a rural
 * property is farmed. Each set is a sealed class whose private constructor limits its values to
 * the static instances declared in it. Only the herd movement type keeps a table of its instances,
 * so Tipo can turn an id read back from a stored movement into its instance.
 */
using System.Linq;

namespace Constants.VO
{
	/// <summary>Herd movement type; the movements hold its Id, and Natureza is "Entrada", "Saída" or "Pesagem".</summary>
	public sealed class TipoDeMovimentoDeRebanhoVO
	{
		/// <summary>
		/// Ids 1 to 3 are entries, 4 to 6 exits and 7 a weighing; the same Natureza text is shared
		/// by several types, so group movements by Natureza and tell them apart by Id.
		/// </summary>
		public static readonly TipoDeMovimentoDeRebanhoVO Nascimento = new TipoDeMovimentoDeRebanhoVO(1, "Entrada");
		public static readonly TipoDeMovimentoDeRebanhoVO Compra = new TipoDeMovimentoDeRebanhoVO(2, "Entrada");
		public static readonly TipoDeMovimentoDeRebanhoVO EntradaPorTransferencia = new TipoDeMovimentoDeRebanhoVO(3, "Entrada");
		public static readonly TipoDeMovimentoDeRebanhoVO Venda = new TipoDeMovimentoDeRebanhoVO(4, "Saída");
		public static readonly TipoDeMovimentoDeRebanhoVO Morte = new TipoDeMovimentoDeRebanhoVO(5, "Saída");
		public static readonly TipoDeMovimentoDeRebanhoVO SaidaPorTransferencia = new TipoDeMovimentoDeRebanhoVO(6, "Saída");
		public static readonly TipoDeMovimentoDeRebanhoVO Pesagem = new TipoDeMovimentoDeRebanhoVO(7, "Pesagem");

		/// <summary>
		/// Static fields are initialized in textual order, so this array must stay below the
		/// instances; placed above them, it would hold nulls and Tipo would throw on t.Id. A new
		/// type must also be added here, or Tipo returns null for its id.
		/// </summary>
		private static readonly TipoDeMovimentoDeRebanhoVO[] tipos =
			{ Nascimento, Compra, EntradaPorTransferencia, Venda, Morte, SaidaPorTransferencia, Pesagem };

		private TipoDeMovimentoDeRebanhoVO(int id, string natureza) { Id = id; Natureza = natureza; }

		public int Id { get; }
		public string Natureza { get; }

		/// <summary>The type with this id, or null when no type has it.</summary>
		public static TipoDeMovimentoDeRebanhoVO Tipo(int id) => tipos.FirstOrDefault(t => t.Id == id);
	}

	/// <summary>Stages of the feed production workflow, numbered in the order they run.</summary>
	public sealed class EtapaDeProducaoDeRacoesVO
	{
		/// <summary>
		/// Unlike the herd types, these have no lookup by number; a stage is reached only through
		/// its field.
		/// </summary>
		public static readonly EtapaDeProducaoDeRacoesVO PlanejamentoDaProducao = new EtapaDeProducaoDeRacoesVO(1);
		public static readonly EtapaDeProducaoDeRacoesVO VerificacaoDeIngredientes = new EtapaDeProducaoDeRacoesVO(2);
		public static readonly EtapaDeProducaoDeRacoesVO DosagemDeMedicamentos = new EtapaDeProducaoDeRacoesVO(3);
		public static readonly EtapaDeProducaoDeRacoesVO PesagemDeMicroIngredientes = new EtapaDeProducaoDeRacoesVO(4);
		public static readonly EtapaDeProducaoDeRacoesVO ConferenciaDaPesagem = new EtapaDeProducaoDeRacoesVO(5);
		public static readonly EtapaDeProducaoDeRacoesVO MisturaEArmazenagem = new EtapaDeProducaoDeRacoesVO(6);

		private EtapaDeProducaoDeRacoesVO(int numero) { Numero = numero; }

		public int Numero { get; }
	}

	/// <summary>Approval state; 0 (not loaded) matches none.</summary>
	public sealed class SituacaoDeAprovacaoVO
	{
		public static readonly SituacaoDeAprovacaoVO Pendente = new SituacaoDeAprovacaoVO(1);
		public static readonly SituacaoDeAprovacaoVO Aprovada = new SituacaoDeAprovacaoVO(2);
		public static readonly SituacaoDeAprovacaoVO Indeferida = new SituacaoDeAprovacaoVO(3);
		public static readonly SituacaoDeAprovacaoVO Cancelada = new SituacaoDeAprovacaoVO(4);

		private SituacaoDeAprovacaoVO(int codigo) { Codigo = codigo; }

		public int Codigo { get; }
	}

	/// <summary>How a rural property is farmed, numbered as the LCDPR property record.</summary>
	public sealed class TipoDeExploracaoDeImovelRuralVO
	{
		/// <summary>
		/// Only codes 2 and 4 have instances here; any other code has no matching value.
		/// </summary>
		public static readonly TipoDeExploracaoDeImovelRuralVO Condominio = new TipoDeExploracaoDeImovelRuralVO(2);
		public static readonly TipoDeExploracaoDeImovelRuralVO Parceria = new TipoDeExploracaoDeImovelRuralVO(4);

		private TipoDeExploracaoDeImovelRuralVO(int codigo) { Codigo = codigo; }

		public int Codigo { get; }
	}
}
