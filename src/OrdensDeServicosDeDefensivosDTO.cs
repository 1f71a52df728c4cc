using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
namespace DataTransfer.DTO
{
	public class OrdensDeServicosDeDefensivosDTO : INotifyPropertyChanged
	{

		private Dictionary<int, AnoAgricolaDTO> anosAgricolas;
		private Dictionary<int, FazendaDTO> fazendas;
		private Dictionary<int, CulturaDTO> culturas;
		private Dictionary<int, FaseDeCulturaDTO> fasesDaCulturas;
		private Dictionary<int, VariedadeDTO> variedades;
		private Dictionary<int, TalhaoDTO> talhoes;
		private Dictionary<int, OperacaoDTO> operacoes;
		private Dictionary<int, UnidadeDeMedidaDTO> unidadesDeMedida;
		private Dictionary<int, ItemDeEstoqueDTO> itensDeEstoque;
		private Dictionary<int, EquipamentoDTO> equipamentos;
		private Dictionary<int, OperadorDTO> operadores;
		private Dictionary<int, LavouraDTO> lavouras;
		private Dictionary<int, CoordenadorDeCampoDTO> coordenadoresDeCampo;
		private Dictionary<int, ResponsavelTecnicoDTO> responsaveisTecnicos;
		public List<OrdemDTO> Ordens;
		public Dictionary<int, AnoAgricolaDTO> AnosAgricolas
		{
			get
			{
				return this.anosAgricolas;
			}
			set
			{
				if (object.Equals(this.anosAgricolas, value))
				{
					return;
				}
				this.anosAgricolas = value;
				this.OnPropertyChanged(ks.AnosAgricolas);
			}
		}
		public Dictionary<int, FazendaDTO> Fazendas
		{
			get
			{
				return this.fazendas;
			}
			set
			{
				if (object.Equals(this.fazendas, value))
				{
					return;
				}
				this.fazendas = value;
				this.OnPropertyChanged(ks.Fazendas);
			}
		}
		public Dictionary<int, CulturaDTO> Culturas
		{
			get
			{
				return this.culturas;
			}
			set
			{
				if (object.Equals(this.culturas, value))
				{
					return;
				}
				this.culturas = value;
				this.OnPropertyChanged(ks.Culturas);
			}
		}
		public Dictionary<int, FaseDeCulturaDTO> FasesDaCulturas
		{
			get
			{
				return this.fasesDaCulturas;
			}
			set
			{
				if (object.Equals(this.fasesDaCulturas, value))
				{
					return;
				}
				this.fasesDaCulturas = value;
				this.OnPropertyChanged(ks.FasesDaCulturas);
			}
		}
		public Dictionary<int, VariedadeDTO> Variedades
		{
			get
			{
				return this.variedades;
			}
			set
			{
				if (object.Equals(this.variedades, value))
				{
					return;
				}
				this.variedades = value;
				this.OnPropertyChanged(ks.Variedades);
			}
		}
		public Dictionary<int, TalhaoDTO> Talhoes
		{
			get
			{
				return this.talhoes;
			}
			set
			{
				if (object.Equals(this.talhoes, value))
				{
					return;
				}
				this.talhoes = value;
				this.OnPropertyChanged(ks.Talhoes);
			}
		}
		public Dictionary<int, OperacaoDTO> Operacoes
		{
			get
			{
				return this.operacoes;
			}
			set
			{
				if (object.Equals(this.operacoes, value))
				{
					return;
				}
				this.operacoes = value;
				this.OnPropertyChanged(ks.Operacoes);
			}
		}
		public Dictionary<int, UnidadeDeMedidaDTO> UnidadesDeMedida
		{
			get
			{
				return this.unidadesDeMedida;
			}
			set
			{
				if (object.Equals(this.unidadesDeMedida, value))
				{
					return;
				}
				this.unidadesDeMedida = value;
				this.OnPropertyChanged(ks.UnidadesDeMedida);
			}
		}
		public Dictionary<int, ItemDeEstoqueDTO> ItensDeEstoque
		{
			get
			{
				return this.itensDeEstoque;
			}
			set
			{
				if (object.Equals(this.itensDeEstoque, value))
				{
					return;
				}
				this.itensDeEstoque = value;
				this.OnPropertyChanged(ks.ItensDeEstoque);
			}
		}
		public Dictionary<int, EquipamentoDTO> Equipamentos
		{
			get
			{
				return this.equipamentos;
			}
			set
			{
				if (object.Equals(this.equipamentos, value))
				{
					return;
				}
				this.equipamentos = value;
				this.OnPropertyChanged(ks.Equipamentos);
			}
		}
		public Dictionary<int, OperadorDTO> Operadores
		{
			get
			{
				return this.operadores;
			}
			set
			{
				if (object.Equals(this.operadores, value))
				{
					return;
				}
				this.operadores = value;
				this.OnPropertyChanged(ks.Operadores);
			}
		}
		public Dictionary<int, LavouraDTO> Lavouras
		{
			get
			{
				return this.lavouras;
			}
			set
			{
				if (object.Equals(this.lavouras, value))
				{
					return;
				}
				this.lavouras = value;
				this.OnPropertyChanged(ks.Lavouras);
			}
		}
		public Dictionary<int, CoordenadorDeCampoDTO> CoordenadoresDeCampo
		{
			get
			{
				return this.coordenadoresDeCampo;
			}
			set
			{
				if (object.Equals(this.coordenadoresDeCampo, value))
				{
					return;
				}
				this.coordenadoresDeCampo = value;
				this.OnPropertyChanged(ks.CoordenadoresDeCampo);
			}
		}
		public Dictionary<int, ResponsavelTecnicoDTO> ResponsaveisTecnicos
		{
			get
			{
				return this.responsaveisTecnicos;
			}
			set
			{
				if (object.Equals(this.responsaveisTecnicos, value))
				{
					return;
				}
				this.responsaveisTecnicos = value;
				this.OnPropertyChanged(ks.ResponsaveisTecnicos);
			}
		}
		public void Denormaliza()
		{
			foreach (OrdemDTO ordem in this.Ordens)
			{
				ordem.AnoAgricola = this.AnosAgricolas[ordem.IdAnoAgricola];
				ordem.Fazenda = this.Fazendas[ordem.IdFazenda];
				ordem.Cultura = this.Culturas[ordem.IdCultura];
				int? idFaseDaCultura = ordem.IdFaseDaCultura;
				ordem.FaseDaCultura = ((!idFaseDaCultura.HasValue) ? null : this.FasesDaCulturas[idFaseDaCultura.Value]);
				ordem.Operacao = this.Operacoes[ordem.IdOperacaoAgricola];
				int? idCoordenadorDeCampo = ordem.IdCoordenadorDeCampo;
				ordem.CoordenadorDeCampo = ((!idCoordenadorDeCampo.HasValue) ? null : this.CoordenadoresDeCampo[idCoordenadorDeCampo.Value]);
				int? idResponsavelTecnico = ordem.IdResponsavelTecnico;
				ordem.ResponsavelTecnico = ((!idResponsavelTecnico.HasValue) ? null : this.ResponsaveisTecnicos[idResponsavelTecnico.Value]);
				foreach (LavouraDeOrdemDTO lavouraDeOrdem in ordem.Lavouras)
				{
					lavouraDeOrdem.Lavoura = this.Lavouras[lavouraDeOrdem.IdLavoura];
				}
				foreach (InsumoDTO insumo in ordem.Insumos)
				{
					insumo.ItemDeEstoque = this.ItensDeEstoque[insumo.IdItemDeEstoque];
				}
				ordem.Operadores = new List<OperadorDTO>();
				foreach (int idOperador in ordem.IdsOperadores)
				{
					ordem.Operadores.Add(this.Operadores[idOperador]);
				}
				ordem.Maquinas = new List<EquipamentoDTO>();
				ordem.Implementos = new List<EquipamentoDTO>();
				foreach (int idEquipamento in ordem.IdsEquipamentos)
				{
					EquipamentoDTO equipamento = this.Equipamentos[idEquipamento];
					if (equipamento.IsConsomeCombustivel)
					{
						ordem.Maquinas.Add(equipamento);
					}
					else
					{
						ordem.Implementos.Add(equipamento);
					}
				}
			}
			foreach (LavouraDTO lavoura in this.Lavouras.Values)
			{
				lavoura.Talhao = this.Talhoes[lavoura.IdTalhao];
				int? idVariedade = lavoura.IdVariedade;
				lavoura.Variedade = ((!idVariedade.HasValue) ? null : this.Variedades[idVariedade.Value]);
			}
			foreach (ItemDeEstoqueDTO item in this.ItensDeEstoque.Values)
			{
				item.Unidade = this.UnidadesDeMedida[item.IdUnidadeDeMedida];
			}
		}
		[field: NonSerialized]
		[System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
		public event PropertyChangedEventHandler PropertyChanged;
		[System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}
		[DataContract(Name = "DC289", Namespace = "")]
		public class OrdemDTO
		{
			private DateTime dataDeEmissao;
			private DateTime dataExecucaoInicial;
			private DateTime dataExecucaoFinal;
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id
			{
				get;
				set;
			}
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int IdAnoAgricola
			{
				get;
				set;
			}
			[DataMember(Name = "D", EmitDefaultValue = false)]
			public string Safra
			{
				get;
				set;
			}
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public DateTime DataDeEmissao
			{
				get
				{
					return this.dataDeEmissao;
				}
				set
				{
					this.dataDeEmissao = value.ToUtc();
				}
			}
			[DataMember(Name = "F", EmitDefaultValue = false)]
			public DateTime DataExecucaoInicial
			{
				get
				{
					return this.dataExecucaoInicial;
				}
				set
				{
					this.dataExecucaoInicial = value.ToUtc();
				}
			}
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public DateTime DataExecucaoFinal
			{
				get
				{
					return this.dataExecucaoFinal;
				}
				set
				{
					this.dataExecucaoFinal = value.ToUtc();
				}
			}
			[DataMember(Name = "H", EmitDefaultValue = false)]
			public int IdFazenda
			{
				get;
				set;
			}
			[DataMember(Name = "I", EmitDefaultValue = false)]
			public int IdOperacaoAgricola
			{
				get;
				set;
			}
			[DataMember(Name = "J", EmitDefaultValue = false)]
			public int IdCultura
			{
				get;
				set;
			}
			[DataMember(Name = "K", EmitDefaultValue = false)]
			public int? IdFaseDaCultura
			{
				get;
				set;
			}
			[DataMember(Name = "L", EmitDefaultValue = false)]
			public string Situacao
			{
				get;
				set;
			}
			[DataMember(Name = "M", EmitDefaultValue = false)]
			public int QuantidadeDeLavouras
			{
				get;
				set;
			}
			[DataMember(Name = "N", EmitDefaultValue = false)]
			public decimal AreaTotal
			{
				get;
				set;
			}
			[DataMember(Name = "O", EmitDefaultValue = false)]
			public string Observacao
			{
				get;
				set;
			}
			[DataMember(Name = "P", EmitDefaultValue = false)]
			public string Numero
			{
				get;
				set;
			}
			[DataMember(Name = "Q", EmitDefaultValue = false)]
			public decimal Vazao
			{
				get;
				set;
			}
			[DataMember(Name = "R", EmitDefaultValue = false)]
			public int CapacidadeDoTanque
			{
				get;
				set;
			}
			[DataMember(Name = "S", EmitDefaultValue = false)]
			public decimal NumeroDeTanques
			{
				get;
				set;
			}
			[DataMember(Name = "T", EmitDefaultValue = false)]
			public int? QuantidadeDeAgua
			{
				get;
				set;
			}
			[DataMember(Name = "U", EmitDefaultValue = false)]
			public string MarchaDoTrator
			{
				get;
				set;
			}
			[DataMember(Name = "V", EmitDefaultValue = false)]
			public int? RotacaoDoMotor
			{
				get;
				set;
			}
			[DataMember(Name = "W", EmitDefaultValue = false)]
			public int? PressaoNoPulverizador
			{
				get;
				set;
			}
			[DataMember(Name = "X", EmitDefaultValue = false)]
			public string TipoDeBico
			{
				get;
				set;
			}
			[DataMember(Name = "Y", EmitDefaultValue = false)]
			public string UnidadeDePressao
			{
				get;
				set;
			}
			[DataMember(Name = "Z", EmitDefaultValue = false)]
			public List<LavouraDeOrdemDTO> Lavouras
			{
				get;
				set;
			}
			[DataMember(Name = "a", EmitDefaultValue = false)]
			public List<InsumoDTO> Insumos
			{
				get;
				set;
			}
			[DataMember(Name = "b", EmitDefaultValue = false)]
			public List<int> IdsEquipamentos
			{
				get;
				set;
			}
			[DataMember(Name = "c", EmitDefaultValue = false)]
			public List<int> IdsOperadores
			{
				get;
				set;
			}
			[DataMember(Name = "d", EmitDefaultValue = false)]
			public int? IdCoordenadorDeCampo
			{
				get;
				set;
			}
			[DataMember(Name = "e", EmitDefaultValue = false)]
			public int? IdResponsavelTecnico
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public DateTime? DataDaColheitaPrecedente
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public AnoAgricolaDTO AnoAgricola
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public FazendaDTO Fazenda
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public OperacaoDTO Operacao
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public CulturaDTO Cultura
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public FaseDeCulturaDTO FaseDaCultura
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public List<EquipamentoDTO> Maquinas
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public List<EquipamentoDTO> Implementos
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public List<OperadorDTO> Operadores
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public CoordenadorDeCampoDTO CoordenadorDeCampo
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public ResponsavelTecnicoDTO ResponsavelTecnico
			{
				get;
				set;
			}
			public bool IsPossuiRestricoes
			{
				get
				{
					return this.Insumos != null && this.Insumos.Any((InsumoDTO i) => i.Verificacoes.IsPossuiRestricoes);
				}
			}
		}
		[DataContract(Name = "DC289a", Namespace = "")]
		public class InsumoDTO
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdOrdemDeServico
			{
				get;
				set;
			}
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int IdItemDeEstoque
			{
				get;
				set;
			}
			[DataMember(Name = "C", EmitDefaultValue = false)]
			public decimal QuantidadeTotal
			{
				get;
				set;
			}
			[DataMember(Name = "D", EmitDefaultValue = false)]
			public decimal DosePorHectare
			{
				get;
				set;
			}
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public decimal DosePorTanque
			{
				get;
				set;
			}
			[DataMember(Name = "F", EmitDefaultValue = false)]
			public int NumeroDaAplicacao
			{
				get;
				set;
			}
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public int TotalDeAplicacoes
			{
				get;
				set;
			}
			[DataMember(Name = "H", EmitDefaultValue = false)]
			public int? Intervalo
			{
				get;
				set;
			}
			[DataMember(Name = "I", EmitDefaultValue = false)]
			public int? Carencia
			{
				get;
				set;
			}
			[DataMember(Name = "J", EmitDefaultValue = false)]
			public string NomeDoAlvoBiologico
			{
				get;
				set;
			}
			[DataMember(Name = "K", EmitDefaultValue = false)]
			public DateTime? DataPermitidaColheita
			{
				get;
				set;
			}
			[DataMember(Name = "L", EmitDefaultValue = false)]
			public VerificacoesDTO Verificacoes
			{
				get;
				set;
			}
			[IgnoreDataMember]
			public ItemDeEstoqueDTO ItemDeEstoque
			{
				get;
				set;
			}
		}
		[DataContract(Name = "DC289b", Namespace = "")]
		public class LavouraDeOrdemDTO
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdOrdemDeServico
			{
				get;
				set;
			}
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int Sequencia
			{
				get;
				set;
			}
			[DataMember(Name = "C", EmitDefaultValue = false)]
			public int IdLavoura
			{
				get;
				set;
			}
			[DataMember(Name = "D", EmitDefaultValue = false)]
			public decimal Area
			{
				get;
				set;
			}
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public LavouraDTO Lavoura
			{
				get;
				set;
			}
		}
		public class AnoAgricolaDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string AnoFormatado
			{
				get;
				set;
			}
		}
		public class FazendaDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
		}
		public class TalhaoDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Codigo
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
		}
		public class CulturaDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
		}
		public class FaseDeCulturaDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
		}
		public class LavouraDTO
		{
			public int Id
			{
				get;
				set;
			}
			public int IdEmpresa
			{
				get;
				set;
			}
			public int IdTalhao
			{
				get;
				set;
			}
			public int? IdVariedade
			{
				get;
				set;
			}
			public decimal Area
			{
				get;
				set;
			}
			public TalhaoDTO Talhao
			{
				get;
				set;
			}
			public VariedadeDTO Variedade
			{
				get;
				set;
			}
		}
		public class VariedadeDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
		}
		public class OperacaoDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
		}
		public class UnidadeDeMedidaDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Abreviatura
			{
				get;
				set;
			}
		}
		public class ItemDeEstoqueDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Grupo
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
			public int IdUnidadeDeMedida
			{
				get;
				set;
			}
			public UnidadeDeMedidaDTO Unidade
			{
				get;
				set;
			}
			public List<PrincipioAtivoDTO> PrincipiosAtivos
			{
				get;
				set;
			}
			public List<IndicacaoDeUsoDTO> IndicacoesDeUso
			{
				get;
				set;
			}
		}
		public class PrincipioAtivoDTO
		{
			public string Nome
			{
				get;
				set;
			}
			public string Concentracao
			{
				get;
				set;
			}
		}
		public class IndicacaoDeUsoDTO
		{
			public int IdCultura
			{
				get;
				set;
			}
			public string NomeDoAlvoBiologico
			{
				get;
				set;
			}
			public int? Carencia
			{
				get;
				set;
			}
			public decimal? MaiorDose
			{
				get;
				set;
			}
			public int? IntervaloEntreAplicacoes
			{
				get;
				set;
			}
			public int? MaximoDeAplicacoes
			{
				get;
				set;
			}
		}
		public class EquipamentoDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string CodigoDeFrota
			{
				get;
				set;
			}
			public string Descricao
			{
				get;
				set;
			}
			public bool IsConsomeCombustivel
			{
				get;
				set;
			}
		}
		public class OperadorDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
			public string Funcao
			{
				get;
				set;
			}
		}
		public class CoordenadorDeCampoDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
		}
		public class ResponsavelTecnicoDTO
		{
			public int Id
			{
				get;
				set;
			}
			public string Nome
			{
				get;
				set;
			}
		}
		public class VerificacoesDTO
		{
			public bool IsPossuiIndicacaoDeUso
			{
				get;
				set;
			}
			public bool IsDoseDentroDoLimite
			{
				get;
				set;
			}
			public bool IsIntervaloDentroDoLimite
			{
				get;
				set;
			}
			public bool IsNumeroDeAplicacoesDentroDoLimite
			{
				get;
				set;
			}
			public bool IsPossuiRestricoes
			{
				get
				{
					return !this.IsPossuiIndicacaoDeUso || !this.IsDoseDentroDoLimite || !this.IsIntervaloDentroDoLimite || !this.IsNumeroDeAplicacoesDentroDoLimite;
				}
			}
		}
	}
}
