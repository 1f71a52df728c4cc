using System;
using System.Collections.Generic;
using System.Linq;
using Core = Constants.VO;

namespace DataTransfer.DTO
{
	/// <summary>
	///   Data Transfer Object genérico. Utilizado para enviar ou receber dados da interface.
	///   Possui propriedades proprias que correspondem a campos de tabelas do banco de dados.
	///   NÃO utiliza atributos nem métodos relacionados com Entity.
	///</summary>
	#region Classe FiltroDePesagensVacinacoesDTO

	public class FiltroDePesagensVacinacoesDTO
	{
		#region Propriedades

		/// <summary>
		/// Each IsFiltrar flag switches on the filter built from the matching list or period below;
		/// the flags and their data are copied independently.
		/// </summary>
		public bool IsFiltrarLocaisDePecuaria { get; set; }
		public bool IsFiltrarLocaisDeArmazenagem { get; set; }
		public bool IsFiltrarDataRealizacao { get; set; }

		public List<int> IdsLocaisDePecuaria { get; set; }
		public List<int> IdsLocaisDeArmazenagem { get; set; }

		public BasicPeriodoDTO PeriodoRealizacao { get; set; }

		#endregion Propriedades

		public static void Copia(FiltroDePesagensVacinacoesDTO origem, FiltroDePesagensVacinacoesDTO destino)
		{
			destino.IsFiltrarLocaisDePecuaria = origem.IsFiltrarLocaisDePecuaria;
			destino.IsFiltrarLocaisDeArmazenagem = origem.IsFiltrarLocaisDeArmazenagem;
			destino.IsFiltrarDataRealizacao = origem.IsFiltrarDataRealizacao;

			// Lists are copied into new instances so editing the clone's ids never changes the
			// source; a null list stays null.
			destino.IdsLocaisDePecuaria = origem.IdsLocaisDePecuaria == null ? null : origem.IdsLocaisDePecuaria.ToList();
			destino.IdsLocaisDeArmazenagem = origem.IdsLocaisDeArmazenagem == null ? null : origem.IdsLocaisDeArmazenagem.ToList();

			// Unlike the lists, the period has no null check, so copying a filter whose
			// PeriodoRealizacao is null throws.
			destino.PeriodoRealizacao = origem.PeriodoRealizacao.Clone();
		}

		/// <summary>
		/// Returns an independent copy built through Copia, sharing no list with this instance.
		/// </summary>
		public FiltroDePesagensVacinacoesDTO Clona()
		{
			var novo = new FiltroDePesagensVacinacoesDTO();
			Copia(this, novo);
			return novo;
		}
	}

	#endregion Classe FiltroDePesagensVacinacoesDTO
}
