/*
 * Holds a list of Fatura objects, each grouping its Lancamento entries with a date range.
 * Fatura.ValorDosAdiantamentos is derived from its Lancamentos through their IsAdiantamento flag,
 * and each Lancamento classifies itself by exact Tipo text and builds a TextoOrigem label.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
	public class DespesasAReembolsarPorFaturaDTO
	{
		public List<Fatura> Faturas { get; set; }

		public class Fatura
		{
			public int? IdFatura { get; set; }
			public List<Lancamento> Lancamentos { get; set; }
			public DateTime MenorData { get; set; }
			public DateTime MaiorData { get; set; }
			public decimal ValorDosAdiantamentos
			{
				get
				{
					// A null Lancamentos makes Where throw, which the catch turns into zero; an
					// empty list also sums to zero.
					try
					{
						return Lancamentos
							.Where(l => l.IsAdiantamento)
							.Sum(l => l.ValorCredito);
					}
					catch
					{
						return decimal.Zero;
					}
				}
			}
		}

		public class Lancamento
		{
			public string Tipo { get; set; }
			public int Id { get; set; }
			public int? IdNotaDeDebito { get; set; }
			private DateTime dataDoDocumento;
			public DateTime DataDoDocumento
			{
				get
				{
					return dataDoDocumento;
				}
				set
				{
					// Every assigned value passes through ToUtc, so the stored date is that
					// conversion's result, not the raw input.
					dataDoDocumento = value.ToUtc();
				}
			}

			public string NumeroDoDocumento { get; set; }
			public int? IdFornecedor { get; set; }
			public string NomeDoFornecedor { get; set; }
			public string Descricao { get; set; }
			public string Origem { get; set; }
			public int? IdOrigem { get; set; }
			public int? IdFatura { get; set; }
			public decimal ValorDebito { get; set; }
			public decimal ValorCredito { get; set; }
			public decimal ValorSaldo { get; set; }
			public int IdEmpresa { get; set; }
			public int IdCliente { get; set; }

			public string TextoOrigem
			{
				get
				{
					// A null IdOrigem is not 0, so with Origem "Nota" it yields "Nota " with a
					// trailing space; "Nota" and 12 give "Nota 12".
					if (Origem == null || IdOrigem == 0)
					{
						return string.Empty;
					}

					return $"{Origem} {IdOrigem}";
				}
			}

			public bool IsDespesa
			{
				get
				{
					// The == comparison is ordinal and case-sensitive, so a null or differently
					// cased Tipo leaves all three flags false.
					return Tipo == "Despesa";
				}
			}

			public bool IsAdiantamento
			{
				get
				{
					return Tipo == "Adiantamento";
				}
			}

			public bool IsRecebimento {
				get
				{
					return Tipo == "Recebimento";
				}
			}
		}
	}
}
