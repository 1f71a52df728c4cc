using System.Collections.Generic;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public partial class OrdensDeServicosDeFertirrigacaoDTO : INotifyPropertyChanged
    {
        [field: NonSerializedAttribute()]
        [GeneratedCodeAttribute("PropertyChanged.Fody", "4.1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;

        [GeneratedCodeAttribute("PropertyChanged.Fody", "4.1.0.0")]
        [DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        [DataContract(Name = "DC289", Namespace = "")]
        public class OrdemDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdAnoAgricola { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Safra { get; set; }
            DateTime dataDeEmissao;
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime DataDeEmissao { get => dataDeEmissao; set => dataDeEmissao = value.ToUtc(); }
            DateTime dataExecucaoInicial;
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public DateTime DataExecucaoInicial { get => dataExecucaoInicial; set => dataExecucaoInicial = value.ToUtc(); }
            DateTime dataExecucaoFinal;
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public DateTime DataExecucaoFinal { get => dataExecucaoFinal; set => dataExecucaoFinal = value.ToUtc(); }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int IdFazenda { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int IdOperacaoAgricola { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int IdCultura { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public int? IdFaseDaCultura { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string Situacao { get; set; }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int QuantidadeDeLavouras { get; set; }
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal AreaTotal { get; set; }
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string Observacao { get; set; }
            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string Numero { get; set; }
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal Vazao { get; set; }
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public int CapacidadeDoTanque { get; set; }
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public decimal NumeroDeTanques { get; set; }
            [DataMember(Name = "T", EmitDefaultValue = false)]
            public int? QuantidadeDeAgua { get; set; }
            [DataMember(Name = "U", EmitDefaultValue = false)]
            public string MarchaDoTrator { get; set; }
            [DataMember(Name = "V", EmitDefaultValue = false)]
            public int? RotacaoDoMotor { get; set; }
            [DataMember(Name = "W", EmitDefaultValue = false)]
            public int? PressaoNoPulverizador { get; set; }
            [DataMember(Name = "X", EmitDefaultValue = false)]
            public string TipoDeBico { get; set; }
            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public string UnidadeDePressao { get; set; }
            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public List<LavouraDeOrdemDTO> Lavouras { get; set; }
            [DataMember(Name = "a", EmitDefaultValue = false)]
            public List<InsumoDTO> Insumos { get; set; }
            [DataMember(Name = "b", EmitDefaultValue = false)]
            public List<int> IdsEquipamentos { get; set; }
            [DataMember(Name = "c", EmitDefaultValue = false)]
            public List<int> IdsOperadores { get; set; }
            [DataMember(Name = "d", EmitDefaultValue = false)]
            public int? IdCoordenadorDeCampo { get; set; }
            [DataMember(Name = "e", EmitDefaultValue = false)]
            public int? IdResponsavelTecnico { get; set; }
            [DataMember(Name = "f", EmitDefaultValue = false)]
            public DateTime? DataPermitidaColheita { get; set; }

            [IgnoreDataMember] public DateTime? DataDaColheitaPrecedente { get; set; }
            [IgnoreDataMember] public AnoAgricolaDTO AnoAgricola { get; set; }
            [IgnoreDataMember] public FazendaDTO Fazenda { get; set; }
            [IgnoreDataMember] public OperacaoDTO Operacao { get; set; }
            [IgnoreDataMember] public CulturaDTO Cultura { get; set; }
            [IgnoreDataMember] public FaseDeCulturaDTO FaseDaCultura { get; set; }
            [IgnoreDataMember] public List<EquipamentoDTO> Maquinas { get; set; }
            [IgnoreDataMember] public List<EquipamentoDTO> Implementos { get; set; }
            [IgnoreDataMember] public List<OperadorDTO> Operadores { get; set; }
            [IgnoreDataMember] public CoordenadorDeCampoDTO CoordenadorDeCampo { get; set; }
            [IgnoreDataMember] public ResponsavelTecnicoDTO ResponsavelTecnico { get; set; }

            public bool IsPossuiRestricoes => Insumos != null && Insumos.Any(i => i.Verificacoes.IsPossuiRestricoes);
        }

        [DataContract(Name = "DC289a", Namespace = "")]
        public class InsumoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdOrdemDeServico { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdItemDeEstoque { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal QuantidadeTotal { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal DosePorHectare { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal DosePorTanque { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int NumeroDaAplicacao { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int TotalDeAplicacoes { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? Intervalo { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int? Carencia { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string NomeDoAlvoBiologico { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public VerificacoesDTO Verificacoes { get; set; }

            [IgnoreDataMember] public ItemDeEstoqueDTO ItemDeEstoque { get; set; }
        }

        [DataContract(Name = "DC289b", Namespace = "")]
        public class LavouraDeOrdemDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdOrdemDeServico { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int Sequencia { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdLavoura { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal Area { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public LavouraDTO Lavoura { get; set; }
        }
        public class AnoAgricolaDTO
        {
            public int Id { get; set; }
            public string AnoFormatado { get; set; }
        }
        public class FazendaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
        public class TalhaoDTO
        {
            public int Id { get; set; }
            public string Codigo { get; set; }
            public string Nome { get; set; }
        }
        public class CulturaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
        public class FaseDeCulturaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
        public class LavouraDTO
        {
            public int Id { get; set; }
            public int IdEmpresa { get; set; }
            public int IdTalhao { get; set; }
            public int? IdVariedade { get; set; }
            public decimal Area { get; set; }

            public TalhaoDTO Talhao { get; set; }
            public VariedadeDTO Variedade { get; set; }
        }
        public class VariedadeDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
        public class OperacaoDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
        public class UnidadeDeMedidaDTO
        {
            public int Id { get; set; }
            public string Abreviatura { get; set; }
        }
        public class ItemDeEstoqueDTO
        {
            public int Id { get; set; }
            public string Grupo { get; set; }
            public string Classe { get; set; }
            public string Nome { get; set; }
            public int IdUnidadeDeMedida { get; set; }
            public UnidadeDeMedidaDTO Unidade { get; set; }
            public List<PrincipioAtivoDTO> PrincipiosAtivos { get; set; }
            public List<IndicacaoDeUsoDTO> IndicacoesDeUso { get; set; }
            [IgnoreDataMember] public NutrientesDTO Nutrientes { get; set; }
        }
        public class NutrientesDTO
        {
            public int Id { get; set; }
            public int IdItemDeEstoque { get; set; }
            public decimal PercN { get; set; }
            public decimal PercP { get; set; }
            public decimal PercK { get; set; }
            public decimal PercCa { get; set; }
            public decimal PercMg { get; set; }
            public decimal PercS { get; set; }
            public decimal PercB { get; set; }
            public decimal PercZn { get; set; }
            public decimal PercFe { get; set; }
            public decimal PercCu { get; set; }
            public decimal PercMn { get; set; }
            public decimal PercMo { get; set; }
            public decimal PercCo { get; set; }
            public decimal PercMo1 { get; set; }
            public decimal PercC { get; set; }
            public decimal PercCn { get; set; }
            public decimal PercNa { get; set; }
            public decimal PercCOT { get; set; }
            public decimal PercP2O { get; set; }
            public decimal PercSi { get; set; }
            public decimal PercP2O5 { get; set; }
            public decimal PercEHT { get; set; }
            public decimal PercAh { get; set; }
            public decimal PercAf { get; set; }
            public decimal PercCaO { get; set; }
            public decimal PercK2O { get; set; }
            public decimal PercMa { get; set; }
            public decimal PercSO4 { get; set; }
            public decimal PercMgO { get; set; }
            public decimal PercIS { get; set; }
        }
        public class PrincipioAtivoDTO
        {
            public string Nome { get; set; }
            public string Concentracao { get; set; }
        }
        public class IndicacaoDeUsoDTO
        {
            public int IdCultura { get; set; }
            public string NomeDoAlvoBiologico { get; set; }
            public int? Carencia { get; set; }
            public decimal? MaiorDose { get; set; }
            public int? IntervaloEntreAplicacoes { get; set; }
            public int? MaximoDeAplicacoes { get; set; }
        }
        public class EquipamentoDTO
        {
            public int Id { get; set; }
            public string CodigoDeFrota { get; set; }
            public string Descricao { get; set; }
            public bool IsConsomeCombustivel { get; set; }

        }
        public class OperadorDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public string Funcao { get; set; }
        }
        public class CoordenadorDeCampoDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
        public class ResponsavelTecnicoDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
        public class VerificacoesDTO
        {
            public bool IsPossuiIndicacaoDeUso { get; set; }
            public bool IsDoseDentroDoLimite { get; set; }
            public bool IsIntervaloDentroDoLimite { get; set; }
            public bool IsNumeroDeAplicacoesDentroDoLimite { get; set; }
            public bool IsPossuiRestricoes => !IsPossuiIndicacaoDeUso || !IsDoseDentroDoLimite || !IsIntervaloDentroDoLimite || !IsNumeroDeAplicacoesDentroDoLimite;
        }
    }
}
