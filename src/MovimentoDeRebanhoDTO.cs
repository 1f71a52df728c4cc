/*
 * Holds one herd movement: its header fields, lists of linked supplier and outgoing invoices, and
 * the items that each tie a weight and value to an animal. Derived properties filter the items
 * into distinct positive animal ids and an AnimaisDTO ordered by Codigo, and classify the movement
 * by looking up its type from IdTipoDeMovimento and comparing its Natureza text. Clona builds an
 * empty object and fills it through Copia, which copies only the header fields, while an item's
 * Copia also clones its animal.
 */
using Constants;
using Constants.VO;
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
	public class MovimentoDeRebanhoDTO : INotifyPropertyChanged
	{
		private DateTime data;

		public int Id { get; set; }
		public System.Byte[] TimeStamp { get; set; }
		public DateTime Data
		{
			get => data;
			// Every assignment, including the one in Copia, passes the value through
			// DateTimeExtension.ToUtc before storing it.
			set => data = DateTimeExtension.ToUtc(value);
		}
		public Int32 IdLocal { get; set; }
		public Int32? IdLote { get; set; }
		public Int32 IdTipoDeMovimento { get; set; }
		public String NumeroDocumento { get; set; }
		public String NomeDoLocal { get; set; }
		public String NumeroDoLote { get; set; }
		public String NumeroDaGTA { get; set; }
		public Int32? IdEmpresaGTA { get; set; }
		public String NomeDaEmpresaGTA { get; set; }
		public Decimal PrecoUnitario { get; set; }
		public String UnidadeDoPreco { get; set; }
		public Int32? IdPesagemVacinacao { get; set; }
		public List<NotaFiscalVinculada> NotasDeFornecedores { get; set; }
		public List<NotaFiscalVinculada> NotasDeSaida { get; set; }
		public List<Item> Itens { get; set; }

		public List<int> IdsDosAnimaisMovimentados
		{
			get
			{
				// A null or empty Itens gives a new empty list, never null.
				if (this.Itens != null && this.Itens.Any())
				{
					// Animal ids of zero or less are left out, and Distinct keeps one entry per
					// animal, so items with animal ids 5, 5 and 0 give [5].
					return Itens.Where(m => m.Animal.Id > 0).Select(m => m.Animal.Id).Distinct().ToList();
				}
				else
					return new List<int>();
			}

		}
		public AnimaisDTO AnimaisMovimentados
		{
			get
			{
				// The filter reuses the positive ids, but duplicates are not removed here, so an
				// animal appearing in two items yields two entries.
				var resultado = (this.Itens ?? new List<Item>()).Where(item => IdsDosAnimaisMovimentados.Contains(item.Animal.Id)).OrderBy(item => item.Animal.Codigo)
					.Select(item => new AnimaisDTO.Animal
					{
						NomeDaCategoria = item.Animal.Categoria,
						Codigo = item.Animal.Codigo,
						Codigo2 = item.Animal.Codigo2,
						Codigo3 = item.Animal.Codigo3,
						Id = item.Animal.Id,
						NomeDaRaca = item.Animal.NomeDaRaca
					});
				return new AnimaisDTO { Animais = resultado.ToList() };
			}

		}
		/// <summary>
		/// The lookup runs again on every read, so changing IdTipoDeMovimento changes all the flags
		/// below.
		/// </summary>
		public TipoDeMovimentoDeRebanhoVO TipoDeMovimento => TipoDeMovimentoDeRebanhoVO.Tipo(this.IdTipoDeMovimento);
		public String Natureza => TipoDeMovimento.Natureza;
		/// <summary>
		/// These compare exact strings, including the accent in "Saída", and since Natureza holds
		/// one value at most one of them can be true.
		/// </summary>
		public bool IsEntrada => Natureza == "Entrada";
		public bool IsSaida => Natureza == "Saída";
		/// <summary>
		/// This flag compares the looked-up type with == against SaidaPorTransferencia instead of
		/// checking Natureza.
		/// </summary>
		public bool IsSaidaPorTransferencia => TipoDeMovimento != null && TipoDeMovimento == TipoDeMovimentoDeRebanhoVO.SaidaPorTransferencia;
		public bool IsPesagem => Natureza == "Pesagem";

		public class Item : INotifyPropertyChanged
		{
			public Int32 Id { get; set; }
			public Int32 IdMovimento { get; set; }
			public Decimal Peso { get; set; }
			public Decimal? PesoCarcaca { get; set; }
			public Decimal? RendimentoCarcaca { get; set; }
			public Decimal Valor { get; set; }
			public Int32 Idade { get; set; }
			public String FaixaEtaria { get; set; }
			public Decimal? ValorFrete { get; set; }
			public Decimal? ValorComissao { get; set; }
			public string Observacoes { get; set; }

			public AnimalDTO Animal { get; set; }

			public static void Copia(Item origem, Item destino)
			{
				destino.FaixaEtaria = origem.FaixaEtaria;
				destino.Id = origem.Id;
				destino.Idade = origem.Idade;
				destino.IdMovimento = origem.IdMovimento;
				destino.Peso = origem.Peso;
				destino.PesoCarcaca = origem.PesoCarcaca;
				destino.RendimentoCarcaca = origem.RendimentoCarcaca;
				destino.Valor = origem.Valor;
				destino.ValorFrete = origem.ValorFrete;
				destino.ValorComissao = origem.ValorComissao;
				destino.Observacoes = origem.Observacoes;
				// The animal is cloned rather than shared, so editing the destination's animal
				// leaves the source's untouched.
				destino.Animal = origem.Animal.Clona();
			}
			public Item Clona()
			{
				var resultado = new Item();
				Copia(this, resultado);
				return resultado;
			}

			public event PropertyChangedEventHandler PropertyChanged;
		}

		public class NotaFiscalVinculada
		{
			public Int32 IdMovimento { get; set; }
			public String NumeroDaNota { get; set; }
			public String NomeDoClienteFornecedor { get; set; }
		}

		/// <summary>
		/// Itens and both invoice lists are not copied, so a result of Clona has them null, and
		/// TimeStamp ends up referring to the same array as the source.
		/// </summary>
		public static void Copia(MovimentoDeRebanhoDTO origem, MovimentoDeRebanhoDTO destino)
		{
			destino.Data = origem.Data;
			destino.Id = origem.Id;
			destino.IdLocal = origem.IdLocal;
			destino.IdLote = origem.IdLote;
			destino.IdPesagemVacinacao = origem.IdPesagemVacinacao;
			destino.IdTipoDeMovimento = origem.IdTipoDeMovimento;
			destino.PrecoUnitario = origem.PrecoUnitario;
			destino.UnidadeDoPreco = origem.UnidadeDoPreco;
			destino.NumeroDaGTA = origem.NumeroDaGTA;
			destino.IdEmpresaGTA = origem.IdEmpresaGTA;
			destino.NomeDaEmpresaGTA = origem.NomeDaEmpresaGTA;
			destino.NomeDoLocal = origem.NomeDoLocal;
			destino.NumeroDoLote = origem.NumeroDoLote;
			destino.NumeroDocumento = origem.NumeroDocumento;
			destino.TimeStamp = origem.TimeStamp;
		}
		public MovimentoDeRebanhoDTO Clona()
		{
			var resultado = new MovimentoDeRebanhoDTO();
			Copia(this, resultado);
			return resultado;
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
