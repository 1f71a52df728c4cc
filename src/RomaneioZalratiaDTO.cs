/*
 * Holds one record as a flat set of fields. Each field is exposed by a property whose setter
 * stores the new value and then raises a change notification through ofp, which forwards to
 * OnPropertyChanged inherited from DTOBase. Every setter first compares the old and new values and
 * returns early when they match, so listeners hear only real changes. Only PesoBruto,
 * NumeroDoRomaneio, NumeroDaNotaFiscalDoProdutor and Id lack IgnoreDataMember, so a serializer
 * that honors that attribute carries just those four properties.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Constants;
using Infra;

namespace DataTransfer.DTO
{
	public class RomaneioZalratiaDTO : DTOBase
	{
		/// <summary>
		/// Every setter funnels its notification through here, passing the matching ks member as
		/// the event args. Because it is protected, subclasses can raise the same notifications.
		/// </summary>
		protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

		/// <summary>
		/// Backing fields start at their defaults (0, null, DateTime.MinValue) until a value is
		/// set. Writing a field directly bypasses its setter, so no notification is raised.
		/// </summary>
		int matricula;
		string safra;
		string nomeDaCultura;
		int codigoDoProduto;
		string nomeDoProduto;
		string placaDoVeiculo;
		int pesoBruto;
		int desconto;
		int pesoLiquido;
		DateTime data;
		string nomeDoLocalDeArmazenagem;
		string nomeDaVariedade;
		string nomeDaFazenda;
		string nomeDoMunicipio;
		int numeroDoRomaneio;
		int numeroDaNotaFiscalDoProdutor;
		decimal custoDeRecepcao;
		decimal umidade;
		decimal pesoHectolitrico;
		decimal germinados;
		decimal germinacao;
		decimal proteina;
		decimal impurezas;
		decimal ardidos;
		decimal avariados;
		int primeiroSortimento;
		int segundoSortimento;
		int terceiroSortimento;
		int quartoSortimento;
		RomaneioDeEntradaDTO romaneio;
		int id;
		[IgnoreDataMember]
		public int Matricula
		{
			get => matricula;
			set
			{
				// The equality guard makes assigning the current value a no-op: setting Matricula
				// to 5 twice in a row raises one notification, not two.
				if(matricula == value)
					return;
				matricula = value;
				// The field is assigned before the notification, so handlers that read Matricula
				// see the new value rather than the old one.
				this.ofp(ks.Matricula);
			}
		}
		[IgnoreDataMember]
		public string Safra
		{
			get => safra;
			set
			{
				// Ordinal comparison is case-sensitive and treats two nulls as equal. Changing
				// "abc" to "ABC" therefore raises a notification, while assigning null over null
				// does not.
				if(string.Equals(safra, value, StringComparison.Ordinal))
					return;
				safra = value;
				this.ofp(ks.Safra);
			}
		}
		[IgnoreDataMember]
		public string NomeDaCultura
		{
			get => nomeDaCultura;
			set
			{
				if(string.Equals(nomeDaCultura, value, StringComparison.Ordinal))
					return;
				nomeDaCultura = value;
				this.ofp(ks.NomeDaCultura);
			}
		}
		[IgnoreDataMember]
		public int CodigoDoProduto
		{
			get => codigoDoProduto;
			set
			{
				if(codigoDoProduto == value)
					return;
				codigoDoProduto = value;
				this.ofp(ks.CodigoDoProduto);
			}
		}
		[IgnoreDataMember]
		public string NomeDoProduto
		{
			get => nomeDoProduto;
			set
			{
				if(string.Equals(nomeDoProduto, value, StringComparison.Ordinal))
					return;
				nomeDoProduto = value;
				this.ofp(ks.NomeDoProduto);
			}
		}
		[IgnoreDataMember]
		public string PlacaDoVeiculo
		{
			get => placaDoVeiculo;
			set
			{
				if(string.Equals(placaDoVeiculo, value, StringComparison.Ordinal))
					return;
				placaDoVeiculo = value;
				this.ofp(ks.PlacaDoVeiculo);
			}
		}
		public int PesoBruto
		{
			get => pesoBruto;
			set
			{
				if(pesoBruto == value)
					return;
				pesoBruto = value;
				this.ofp(ks.PesoBruto);
			}
		}
		[IgnoreDataMember]
		public int Desconto
		{
			get => desconto;
			set
			{
				if(desconto == value)
					return;
				desconto = value;
				this.ofp(ks.Desconto);
			}
		}
		/// <summary>
		/// PesoLiquido is stored exactly as given; nothing in this class derives it from PesoBruto
		/// and Desconto. Callers must keep those three values consistent themselves.
		/// </summary>
		[IgnoreDataMember]
		public int PesoLiquido
		{
			get => pesoLiquido;
			set
			{
				if(pesoLiquido == value)
					return;
				pesoLiquido = value;
				this.ofp(ks.PesoLiquido);
			}
		}
		[IgnoreDataMember]
		public DateTime Data
		{
			get => data;
			set
			{
				// DateTime.Equals compares ticks only and ignores Kind. Replacing a local value
				// with a UTC value of the same ticks returns early, so the old Kind is kept and
				// nothing is announced.
				if(DateTime.Equals(data, value))
					return;
				data = value;
				this.ofp(ks.Data);
			}
		}
		[IgnoreDataMember]
		public string NomeDoLocalDeArmazenagem
		{
			get => nomeDoLocalDeArmazenagem;
			set
			{
				if(string.Equals(nomeDoLocalDeArmazenagem, value, StringComparison.Ordinal))
					return;
				nomeDoLocalDeArmazenagem = value;
				this.ofp(ks.NomeDoLocalDeArmazenagem);
			}
		}
		[IgnoreDataMember]
		public string NomeDaVariedade
		{
			get => nomeDaVariedade;
			set
			{
				if(string.Equals(nomeDaVariedade, value, StringComparison.Ordinal))
					return;
				nomeDaVariedade = value;
				this.ofp(ks.NomeDaVariedade);
			}
		}
		[IgnoreDataMember]
		public string NomeDaFazenda
		{
			get => nomeDaFazenda;
			set
			{
				if(string.Equals(nomeDaFazenda, value, StringComparison.Ordinal))
					return;
				nomeDaFazenda = value;
				this.ofp(ks.NomeDaFazenda);
			}
		}
		[IgnoreDataMember]
		public string NomeDoMunicipio
		{
			get => nomeDoMunicipio;
			set
			{
				if(string.Equals(nomeDoMunicipio, value, StringComparison.Ordinal))
					return;
				nomeDoMunicipio = value;
				this.ofp(ks.NomeDoMunicipio);
			}
		}
		/// <summary>
		/// NumeroDoRomaneio is independent of the Romaneio property: setting either one leaves the
		/// other unchanged.
		/// </summary>
		public int NumeroDoRomaneio
		{
			get => numeroDoRomaneio;
			set
			{
				if(numeroDoRomaneio == value)
					return;
				numeroDoRomaneio = value;
				this.ofp(ks.NumeroDoRomaneio);
			}
		}
		public int NumeroDaNotaFiscalDoProdutor
		{
			get => numeroDaNotaFiscalDoProdutor;
			set
			{
				if(numeroDaNotaFiscalDoProdutor == value)
					return;
				numeroDaNotaFiscalDoProdutor = value;
				this.ofp(ks.NumeroDaNotaFiscalDoProdutor);
			}
		}
		[IgnoreDataMember]
		public decimal CustoDeRecepcao
		{
			get => custoDeRecepcao;
			set
			{
				// decimal.Equals ignores scale. With 1.0m stored, assigning 1.00m returns early,
				// so the stored value keeps one decimal place and no notification fires.
				if(decimal.Equals(custoDeRecepcao, value))
					return;
				custoDeRecepcao = value;
				this.ofp(ks.CustoDeRecepcao);
			}
		}
		[IgnoreDataMember]
		public decimal Umidade
		{
			get => umidade;
			set
			{
				if(decimal.Equals(umidade, value))
					return;
				umidade = value;
				this.ofp(ks.Umidade);
			}
		}
		[IgnoreDataMember]
		public decimal PesoHectolitrico
		{
			get => pesoHectolitrico;
			set
			{
				if(decimal.Equals(pesoHectolitrico, value))
					return;
				pesoHectolitrico = value;
				this.ofp(ks.PesoHectolitrico);
			}
		}
		[IgnoreDataMember]
		public decimal Germinados
		{
			get => germinados;
			set
			{
				if(decimal.Equals(germinados, value))
					return;
				germinados = value;
				this.ofp(ks.Germinados);
			}
		}
		[IgnoreDataMember]
		public decimal Germinacao
		{
			get => germinacao;
			set
			{
				if(decimal.Equals(germinacao, value))
					return;
				germinacao = value;
				this.ofp(ks.Germinacao);
			}
		}
		[IgnoreDataMember]
		public decimal Proteina
		{
			get => proteina;
			set
			{
				if(decimal.Equals(proteina, value))
					return;
				proteina = value;
				this.ofp(ks.Proteina);
			}
		}
		[IgnoreDataMember]
		public decimal Impurezas
		{
			get => impurezas;
			set
			{
				if(decimal.Equals(impurezas, value))
					return;
				impurezas = value;
				this.ofp(ks.Impurezas);
			}
		}
		[IgnoreDataMember]
		public decimal Ardidos
		{
			get => ardidos;
			set
			{
				if(decimal.Equals(ardidos, value))
					return;
				ardidos = value;
				this.ofp(ks.Ardidos);
			}
		}
		[IgnoreDataMember]
		public decimal Avariados
		{
			get => avariados;
			set
			{
				if(decimal.Equals(avariados, value))
					return;
				avariados = value;
				this.ofp(ks.Avariados);
			}
		}
		/// <summary>
		/// The sortimento values are not range-checked; any int, including a negative one, is
		/// stored and announced.
		/// </summary>
		[IgnoreDataMember]
		public int PrimeiroSortimento
		{
			get => primeiroSortimento;
			set
			{
				if(primeiroSortimento == value)
					return;
				primeiroSortimento = value;
				this.ofp(ks.PrimeiroSortimento);
			}
		}
		[IgnoreDataMember]
		public int SegundoSortimento
		{
			get => segundoSortimento;
			set
			{
				if(segundoSortimento == value)
					return;
				segundoSortimento = value;
				this.ofp(ks.SegundoSortimento);
			}
		}
		[IgnoreDataMember]
		public int TerceiroSortimento
		{
			get => terceiroSortimento;
			set
			{
				if(terceiroSortimento == value)
					return;
				terceiroSortimento = value;
				this.ofp(ks.TerceiroSortimento);
			}
		}
		[IgnoreDataMember]
		public int QuartoSortimento
		{
			get => quartoSortimento;
			set
			{
				if(quartoSortimento == value)
					return;
				quartoSortimento = value;
				this.ofp(ks.QuartoSortimento);
			}
		}
		[IgnoreDataMember]
		public RomaneioDeEntradaDTO Romaneio
		{
			get => romaneio;
			set
			{
				// The static Equals returns true for two nulls and otherwise calls the stored
				// instance's Equals. That is reference equality unless RomaneioDeEntradaDTO
				// overrides it, so reassigning the same instance after mutating it raises nothing.
				if(Equals(romaneio, value))
					return;
				romaneio = value;
				this.ofp(ks.Romaneio);
			}
		}
		public int Id
		{
			get => id;
			set
			{
				// Id uses the same integer guard as the other properties, so reassigning an
				// unchanged Id after loading raises no notification.
				if(id == value)
					return;
				id = value;
				this.ofp(ks.Id);
			}
		}
	}
}
