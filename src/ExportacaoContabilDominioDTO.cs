/*
 * Holds an integer count, a decimal total and two string lists, with no logic; both lists stay
 * null until assigned.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
	public class ExportacaoContabilDominioDTO
	{
		public Int32 NumeroDeLancamentos { get; set; }

		public Decimal ValorTotal { get; set; }

		public List<String> LancamentosPartidasDobradas { get; set; }

		public List<String> LancamentosPartidasSimples { get; set; }
	}
}
