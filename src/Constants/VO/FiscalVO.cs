using System.Linq;

namespace Constants.VO
{
	/// <summary>Kind of a purchase invoice entry; NotaFiscalDeCompraDTO.IdTipoDeEntrada holds its Id.</summary>
	public sealed class TipoDeEntradaVO
	{
		public static readonly TipoDeEntradaVO Compra = new TipoDeEntradaVO(1);
		public static readonly TipoDeEntradaVO Bonificacao = new TipoDeEntradaVO(2);
		public static readonly TipoDeEntradaVO DevolucaoDeVenda = new TipoDeEntradaVO(3);
		public static readonly TipoDeEntradaVO DespesasReembolsaveis = new TipoDeEntradaVO(4);
		public static readonly TipoDeEntradaVO DespesasReembolsaveisGestaoDeFrotas = new TipoDeEntradaVO(5);
		public static readonly TipoDeEntradaVO RecebimentoDeCompraJaFaturada = new TipoDeEntradaVO(6);
		public static readonly TipoDeEntradaVO RemessaOuTransferencia = new TipoDeEntradaVO(7);
		public static readonly TipoDeEntradaVO RemessaOuTransferenciaContabilizavel = new TipoDeEntradaVO(8);

		private static readonly TipoDeEntradaVO[] tipos =
		{
			Compra, Bonificacao, DevolucaoDeVenda, DespesasReembolsaveis, DespesasReembolsaveisGestaoDeFrotas,
			RecebimentoDeCompraJaFaturada, RemessaOuTransferencia, RemessaOuTransferenciaContabilizavel
		};

		private TipoDeEntradaVO(int id) { Id = id; }

		public int Id { get; }

		/// <summary>The type with this id, or null when no type has it.</summary>
		public static TipoDeEntradaVO Tipo(int id) => tipos.FirstOrDefault(t => t.Id == id);
	}

	/// <summary>Invoice direction, numbered as the NF-e tpNF field (0 entry, 1 exit).</summary>
	public sealed class TipoDeNotaFiscalVO
	{
		public static readonly TipoDeNotaFiscalVO Entrada = new TipoDeNotaFiscalVO(0);
		public static readonly TipoDeNotaFiscalVO Saida = new TipoDeNotaFiscalVO(1);

		private TipoDeNotaFiscalVO(int id) { Id = id; }

		public int Id { get; }
	}

	/// <summary>Direction of an operation nature, numbered as TipoDeNotaFiscalVO (0 entry, 1 exit).</summary>
	public sealed class TipoDeNaturezaDeOperacaoVO
	{
		public static readonly TipoDeNaturezaDeOperacaoVO Entrada = new TipoDeNaturezaDeOperacaoVO(0);
		public static readonly TipoDeNaturezaDeOperacaoVO Saida = new TipoDeNaturezaDeOperacaoVO(1);

		private TipoDeNaturezaDeOperacaoVO(int id) { Id = id; }

		public int Id { get; }
	}

	/// <summary>Kind of a sales invoice; it travels with NotaFiscalDeSaidaDTO.Tipo.</summary>
	public enum TipoDeNotaFiscalDeSaidaVO
	{
		NotaFiscal,
		NotaFiscalFatura
	}

	/// <summary>NF-e purpose, numbered as the NF-e finNFe field.</summary>
	public sealed class FinalidadeDeNFeVO
	{
		public static readonly FinalidadeDeNFeVO Devolucao = new FinalidadeDeNFeVO(4);

		private FinalidadeDeNFeVO(int codigo) { Codigo = codigo; }

		public int Codigo { get; }
	}

	/// <summary>ICMS tax situation code (CST), as the invoice items store it.</summary>
	public sealed class CstIcmsVO
	{
		public static readonly CstIcmsVO SubstituicaoTributaria10 = new CstIcmsVO("10");

		private CstIcmsVO(string codigo) { Codigo = codigo; }

		public string Codigo { get; }
	}

	/// <summary>Tax regime code (CRT of the NF-e), as EmpresaDTO.CodigoRegimeTributario stores it.</summary>
	public sealed class RegimeTributarioVO
	{
		public static readonly RegimeTributarioVO SimplesNacional = new RegimeTributarioVO(1);
		public static readonly RegimeTributarioVO SimplesNacionalComExcecao = new RegimeTributarioVO(2);
		public static readonly RegimeTributarioVO RegimeNormal = new RegimeTributarioVO(3);

		private RegimeTributarioVO(int codigo) { Codigo = codigo; }

		public int Codigo { get; }
	}

	/// <summary>Countries by ISO 3166 alpha-2 code.</summary>
	public sealed class PaisVO
	{
		public static readonly PaisVO Brasil = new PaisVO("BR");

		private PaisVO(string codigoIso) { CodigoIso = codigoIso; }

		public string CodigoIso { get; }
	}

	/// <summary>Currencies by id; the Real is the local currency.</summary>
	public enum MoedaVO
	{
		Real = 1
	}
}
