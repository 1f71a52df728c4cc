using Constants.VO;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    [DataContract]
    public class ItemDeEstoqueDTO : INotifyPropertyChanged
    {
        int _Id;

        [DataMember(EmitDefaultValue = false)]
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value)
                    return;

                _Id = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Id));
            }
        }

        byte[] _TimeStamp;

        [DataMember(EmitDefaultValue = false)]
        public byte[] TimeStamp
        {
            get { return _TimeStamp; }
            set
            {
                if (Object.Equals(_TimeStamp, value))
                    return;

                _TimeStamp = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.TimeStamp));
            }
        }

        string _Nome;

        [DataMember(EmitDefaultValue = false)]
        public string Nome
        {
            get { return _Nome; }
            set
            {
                if (String.Equals(_Nome, value))
                    return;

                _Nome = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Caption));
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Nome));
            }
        }

        bool _Ativo;

        [DataMember(EmitDefaultValue = false)]
        public bool Ativo
        {
            get { return _Ativo; }
            set
            {
                if (_Ativo == value)
                    return;

                _Ativo = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Ativo));
            }
        }

        int _IdTipo;

        [DataMember(EmitDefaultValue = false)]
        public int IdTipo
        {
            get { return _IdTipo; }
            set
            {
                if (_IdTipo == value)
                    return;

                _IdTipo = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IsCombustivel));
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IsRacao));
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IsIngredienteParaRacao));
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IsMedicamentoVeterinario));
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IsProdutoDaFruticultura));
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IdTipo));
            }
        }

        int _IdGrupo;

        [DataMember(EmitDefaultValue = false)]
        public int IdGrupo
        {
            get { return _IdGrupo; }
            set
            {
                if (_IdGrupo == value)
                    return;

                _IdGrupo = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IdGrupo));
            }
        }

        string _Codigo;

        [DataMember(EmitDefaultValue = false)]
        public string Codigo
        {
            get { return _Codigo; }
            set
            {
                if (String.Equals(_Codigo, value))
                    return;

                _Codigo = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Codigo));
            }
        }

        int _IdUnidade;

        [DataMember(EmitDefaultValue = false)]
        public int IdUnidade
        {
            get { return _IdUnidade; }
            set
            {
                if (_IdUnidade == value)
                    return;

                _IdUnidade = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IdUnidade));
            }
        }

        decimal _PrecoReferenciaDescontoFrete;

        [DataMember(EmitDefaultValue = false)]
        public decimal PrecoReferenciaDescontoFrete
        {
            get { return _PrecoReferenciaDescontoFrete; }
            set
            {
                if (Decimal.Equals(_PrecoReferenciaDescontoFrete, value))
                    return;

                _PrecoReferenciaDescontoFrete = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.PrecoReferenciaDescontoFrete));
            }
        }

        int? _IdCultura;

        [DataMember(EmitDefaultValue = false)]
        public int? IdCultura
        {
            get { return _IdCultura; }
            set
            {
                if (Nullable<int>.Equals(_IdCultura, value))
                    return;

                _IdCultura = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IdCultura));
            }
        }

        bool _ExigeRequisicao;

        [DataMember(EmitDefaultValue = false)]
        public bool ExigeRequisicao
        {
            get { return _ExigeRequisicao; }
            set
            {
                if (_ExigeRequisicao == value)
                    return;

                _ExigeRequisicao = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.ExigeRequisicao));
            }
        }

        decimal? _EstoqueMinimo;

        [DataMember(EmitDefaultValue = false)]
        public decimal? EstoqueMinimo
        {
            get { return _EstoqueMinimo; }
            set
            {
                if (Nullable<decimal>.Equals(_EstoqueMinimo, value))
                    return;

                _EstoqueMinimo = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.EstoqueMinimo));
            }
        }

        bool _DeduzirDescontos;

        [DataMember(EmitDefaultValue = false)]
        public bool DeduzirDescontos
        {
            get { return _DeduzirDescontos; }
            set
            {
                if (_DeduzirDescontos == value)
                    return;

                _DeduzirDescontos = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.DeduzirDescontos));
            }
        }

        string _ReferenciaAlternativa;

        [DataMember(EmitDefaultValue = false)]
        public string ReferenciaAlternativa
        {
            get { return _ReferenciaAlternativa; }
            set
            {
                if (String.Equals(_ReferenciaAlternativa, value))
                    return;

                _ReferenciaAlternativa = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.ReferenciaAlternativa));
            }
        }

        string _Aplicacao;

        [DataMember(EmitDefaultValue = false)]
        public string Aplicacao
        {
            get { return _Aplicacao; }
            set
            {
                if (String.Equals(_Aplicacao, value))
                    return;

                _Aplicacao = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Aplicacao));
            }
        }

        string _GTIN;

        [DataMember(EmitDefaultValue = false)]
        public string GTIN
        {
            get { return _GTIN; }
            set
            {
                if (String.Equals(_GTIN, value))
                    return;

                _GTIN = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.GTIN));
            }
        }
		
		bool _ControlarEstoquePorLote;

        [DataMember(EmitDefaultValue = false)]
        public bool ControlarEstoquePorLote
        {
            get { return _ControlarEstoquePorLote; }
            set
            {
                if (_ControlarEstoquePorLote == value)
                    return;

                _ControlarEstoquePorLote = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.ControlarEstoquePorLote));
            }
        }

        bool _PesagemHabilitada;

        [DataMember(EmitDefaultValue = false)]
        public bool PesagemHabilitada
        {
            get { return _PesagemHabilitada; }
            set
            {
                if (_PesagemHabilitada == value)
                    return;

                _PesagemHabilitada = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.PesagemHabilitada));
            }
        }

        bool _PesagemObrigatoria;

        [DataMember(EmitDefaultValue = false)]
        public bool PesagemObrigatoria
        {
            get { return _PesagemObrigatoria; }
            set
            {
                if (_PesagemObrigatoria == value)
                    return;

                _PesagemObrigatoria = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.PesagemObrigatoria));
            }
        }

        string _CodigoNcm;

        [DataMember(EmitDefaultValue = false)]
        public string CodigoNcm
        {
            get { return _CodigoNcm; }
            set
            {
                if (String.Equals(_CodigoNcm, value))
                    return;

                _CodigoNcm = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.CodigoNcm));
            }
        }

        string _OrigemMercadoria;

        [DataMember(EmitDefaultValue = false)]
        public string OrigemMercadoria
        {
            get { return _OrigemMercadoria; }
            set
            {
                if (String.Equals(_OrigemMercadoria, value))
                    return;

                _OrigemMercadoria = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.OrigemMercadoria));
            }
        }

        int? _IdUnidadeDeMedidaTributavel;

        [DataMember(EmitDefaultValue = false)]
        public int? IdUnidadeDeMedidaTributavel
        {
            get { return _IdUnidadeDeMedidaTributavel; }
            set
            {
                if (Nullable<int>.Equals(_IdUnidadeDeMedidaTributavel, value))
                    return;

                _IdUnidadeDeMedidaTributavel = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IdUnidadeDeMedidaTributavel));
            }
        }

        string _CodigoSped;

        [DataMember(EmitDefaultValue = false)]
        public string CodigoSped
        {
            get { return _CodigoSped; }
            set
            {
                if (String.Equals(_CodigoSped, value))
                    return;

                _CodigoSped = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.CodigoSped));
            }
        }

        string _CodigoExcecaoIpi;

        [DataMember(EmitDefaultValue = false)]
        public string CodigoExcecaoIpi
        {
            get { return _CodigoExcecaoIpi; }
            set
            {
                if (String.Equals(_CodigoExcecaoIpi, value))
                    return;

                _CodigoExcecaoIpi = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.CodigoExcecaoIpi));
            }
        }

        int? _IdServicoISS;

        [DataMember(EmitDefaultValue = false)]
        public int? IdServicoISS
        {
            get { return _IdServicoISS; }
            set
            {
                if (Nullable<int>.Equals(_IdServicoISS, value))
                    return;

                _IdServicoISS = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IdServicoISS));
            }
        }

        decimal? _AliquotaIcms;

        [DataMember(EmitDefaultValue = false)]
        public decimal? AliquotaIcms
        {
            get { return _AliquotaIcms; }
            set
            {
                if (Nullable<decimal>.Equals(_AliquotaIcms, value))
                    return;

                _AliquotaIcms = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.AliquotaIcms));
            }
        }

        string _CodigoServicoISS;

        [DataMember(EmitDefaultValue = false)]
        public string CodigoServicoISS
        {
            get { return _CodigoServicoISS; }
            set
            {
                if (String.Equals(_CodigoServicoISS, value))
                    return;

                _CodigoServicoISS = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.CodigoServicoISS));
            }
        }

        string _DescricaoServicoISS;

        [DataMember(EmitDefaultValue = false)]
        public string DescricaoServicoISS
        {
            get { return _DescricaoServicoISS; }
            set
            {
                if (String.Equals(_DescricaoServicoISS, value))
                    return;

                _DescricaoServicoISS = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.DescricaoServicoISS));
            }
        }

        string _Cest;

        [DataMember(EmitDefaultValue = false)]
        public string Cest
        {
            get { return _Cest; }
            set
            {
                if (String.Equals(_Cest, value))
                    return;

                _Cest = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Cest));
            }
        }

        int? _IdClasseDeIngrediente;

        [DataMember(EmitDefaultValue = false)]
        public int? IdClasseDeIngrediente
        {
            get { return _IdClasseDeIngrediente; }
            set
            {
                if (Nullable<int>.Equals(_IdClasseDeIngrediente, value))
                    return;

                _IdClasseDeIngrediente = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IdClasseDeIngrediente));
            }
        }

        decimal? _CustoUnitarioEstimado;

        [DataMember(EmitDefaultValue = false)]
        public decimal? CustoUnitarioEstimado
        {
            get { return _CustoUnitarioEstimado; }
            set
            {
                if (Nullable<decimal>.Equals(_CustoUnitarioEstimado, value))
                    return;

                _CustoUnitarioEstimado = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.CustoUnitarioEstimado));
            }
        }

        bool _IsIncideIS;

        [DataMember(EmitDefaultValue = false)]
        public bool IsIncideIS
        {
            get { return _IsIncideIS; }
            set
            {
                if (_IsIncideIS == value)
                    return;

                _IsIncideIS = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IsIncideIS));
            }
        }

        string _Variedade;

        [DataMember(EmitDefaultValue = false)]
        public string Variedade
        {
            get { return _Variedade; }
            set
            {
                if (String.Equals(_Variedade, value))
                    return;

                _Variedade = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Variedade));
            }
        }

        string _Categoria;

        [DataMember(EmitDefaultValue = false)]
        public string Categoria
        {
            get { return _Categoria; }
            set
            {
                if (String.Equals(_Categoria, value))
                    return;

                _Categoria = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Categoria));
            }
        }

        string _TipoDeCaixa;

        [DataMember(EmitDefaultValue = false)]
        public string TipoDeCaixa
        {
            get { return _TipoDeCaixa; }
            set
            {
                if (String.Equals(_TipoDeCaixa, value))
                    return;

                _TipoDeCaixa = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.TipoDeCaixa));
            }
        }

        InfoCombustivelDTO _InfoCombustivel;

        [DataMember(EmitDefaultValue = false)]
        public InfoCombustivelDTO InfoCombustivel
        {
            get { return _InfoCombustivel; }
            set
            {
                if (Object.Equals(_InfoCombustivel, value))
                    return;

                _InfoCombustivel = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.InfoCombustivel));
            }
        }

        InfoInsumoDTO _InfoInsumo;

        [DataMember(EmitDefaultValue = false)]
        public InfoInsumoDTO InfoInsumo
        {
            get { return _InfoInsumo; }
            set
            {
                if (Object.Equals(_InfoInsumo, value))
                    return;

                _InfoInsumo = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.InfoInsumo));
            }
        }

        List<GranjaConsumidoraDTO> _GranjasConsumidoras;

        [DataMember(EmitDefaultValue = false)]
        public List<GranjaConsumidoraDTO> GranjasConsumidoras
        {
            get { return _GranjasConsumidoras; }
            set
            {
                if (Object.Equals(_GranjasConsumidoras, value))
                    return;

                _GranjasConsumidoras = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.GranjasConsumidoras));
            }
        }

        CategoriaDeRacaoDTO _CategoriaDeRacao;

        [DataMember(EmitDefaultValue = false)]
        public CategoriaDeRacaoDTO CategoriaDeRacao
        {
            get { return _CategoriaDeRacao; }
            set
            {
                if (Object.Equals(_CategoriaDeRacao, value))
                    return;

                _CategoriaDeRacao = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.CategoriaDeRacao));
            }
        }

        NutrientesDTO _Nutrientes;

        [DataMember(EmitDefaultValue = false)]
        public NutrientesDTO Nutrientes
        {
            get { return _Nutrientes; }
            set
            {
                if (Object.Equals(_Nutrientes, value))
                    return;

                _Nutrientes = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Nutrientes));
            }
        }

        TipoDeEstoqueVO _Tipo;

        [IgnoreDataMember]
        public TipoDeEstoqueVO Tipo
        {
            get { return _Tipo; }
            set
            {
                if (_Tipo == value)
                    return;

                _Tipo = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.IsRequerCultura));
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Tipo));
            }
        }

        TipoSpedDeProdutoVO _TipoSped;

        [IgnoreDataMember]
        public TipoSpedDeProdutoVO TipoSped
        {
            get { return _TipoSped; }
            set
            {
                if (_TipoSped == value)
                    return;

                _TipoSped = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.TipoSped));
            }
        }

        NaturezaDeOperacaoDTO.GrupoDeEstoqueDTO _Grupo;

        [IgnoreDataMember]
        public NaturezaDeOperacaoDTO.GrupoDeEstoqueDTO Grupo
        {
            get { return _Grupo; }
            set
            {
                if (Object.Equals(_Grupo, value))
                    return;

                _Grupo = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Grupo));
            }
        }

        UnidadeDeMedidaDTO _Unidade;

        [IgnoreDataMember]
        public UnidadeDeMedidaDTO Unidade
        {
            get { return _Unidade; }
            set
            {
                if (Object.Equals(_Unidade, value))
                    return;

                _Unidade = value;
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Caption));
                OnPropertyChanged(PropertyChangedEventArgsPool.Get(PropriedadeDTO.Unidade));
            }
        }

        public bool IsCombustivel
        {
            get { return IdTipo == TipoDeEstoqueVO.Combustivel.Id; }
        }

        public bool IsRacao
        {
            get { return IdTipo == TipoDeEstoqueVO.Racao.Id; }
        }

        public bool IsIngredienteParaRacao
        {
            get { return IdTipo == TipoDeEstoqueVO.IngredienteParaRacao.Id; }
        }

        public bool IsMedicamentoVeterinario
        {
            get { return IdTipo == TipoDeEstoqueVO.MedicamentoVeterinario.Id; }
        }

        public bool IsRequerCultura
        {
            get { return Tipo != null && Tipo.RequerCultura; }
        }

        public bool IsProdutoDaFruticultura
        {
            get { return IdTipo == TipoDeEstoqueVO.ProdutoDaFruticultura.Id; }
        }

        public string Caption
        {
            get
            {
                var caption = String.Empty;

                if (Nome != null && Nome.Trim().Length > 0)
                    caption = caption + Nome;

                if (Unidade != null && Unidade.Abreviatura.Trim().Length > 0)
                    caption = caption + "(" + Unidade.Abreviatura + ")";

                return caption;
            }
        }

        public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino)
        {
            destino.AliquotaIcms = origem.AliquotaIcms;
            destino.Aplicacao = origem.Aplicacao;
            destino.Ativo = origem.Ativo;
            destino.Cest = origem.Cest;
            destino.Codigo = origem.Codigo;
            destino.CodigoExcecaoIpi = origem.CodigoExcecaoIpi;
            destino.CodigoNcm = origem.CodigoNcm;
            destino.CodigoServicoISS = origem.CodigoServicoISS;
            destino.CodigoSped = origem.CodigoSped;
            destino.ControlarEstoquePorLote = origem.ControlarEstoquePorLote;
            destino.DeduzirDescontos = origem.DeduzirDescontos;
            destino.DescricaoServicoISS = origem.DescricaoServicoISS;
            destino.EstoqueMinimo = origem.EstoqueMinimo;
            destino.ExigeRequisicao = origem.ExigeRequisicao;
            destino.GTIN = origem.GTIN;
            destino.Id = origem.Id;
            destino.IdCultura = origem.IdCultura;
            destino.IdGrupo = origem.IdGrupo;
            destino.IdServicoISS = origem.IdServicoISS;
            destino.IdTipo = origem.IdTipo;
            destino.IdUnidade = origem.IdUnidade;
            destino.IsIncideIS = origem.IsIncideIS;
            destino.Nome = origem.Nome;
            destino.OrigemMercadoria = origem.OrigemMercadoria;
            destino.PesagemHabilitada = origem.PesagemHabilitada;
            destino.PesagemObrigatoria = origem.PesagemObrigatoria;
            destino.PrecoReferenciaDescontoFrete = origem.PrecoReferenciaDescontoFrete;
            destino.ReferenciaAlternativa = origem.ReferenciaAlternativa;
            destino.TimeStamp = origem.TimeStamp;
            destino.Tipo = origem.Tipo;
            destino.Grupo = origem.Grupo;
            destino.Unidade = origem.Unidade;

            destino.IdUnidadeDeMedidaTributavel = origem.IdUnidadeDeMedidaTributavel;
            destino.IdClasseDeIngrediente = origem.IdClasseDeIngrediente;
            destino.CustoUnitarioEstimado = origem.CustoUnitarioEstimado;

            destino.InfoCombustivel = origem.InfoCombustivel?.Clona();
            destino.InfoInsumo = origem.InfoInsumo?.Clona();
            destino.GranjasConsumidoras = origem.GranjasConsumidoras?.Select(g => g.Clona()).ToList();
            destino.CategoriaDeRacao = origem.CategoriaDeRacao?.Clona();
            destino.Nutrientes = origem.Nutrientes?.Clona();

            destino.IsIncideIS = origem.IsIncideIS;

            destino.Variedade = origem.Variedade;
            destino.Categoria = origem.Categoria;
            destino.TipoDeCaixa = origem.TipoDeCaixa;
        }

        public ItemDeEstoqueDTO Clona()
        {
            var copia = new ItemDeEstoqueDTO();
            Copia(this, copia);
            return copia;
        }

        public bool IsRacaoConsumidaPelaGranja(int idGranja)
        {
            return GranjasConsumidoras != null && GranjasConsumidoras.Any(g => g.IdGranja == idGranja);
        }

        #region INotifyPropertyChanged

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var propertyChangedHandler = PropertyChanged;
            if (propertyChangedHandler != null)
#pragma warning disable RECS0003 // Detects possible "'this' escaping before object is constructed" scenarios
                propertyChangedHandler(this, eventArgs);
#pragma warning restore RECS0003 // Detects possible "'this' escaping before object is constructed" scenarios
        }
        #endregion INotifyPropertyChanged

        [DataContract] public class InfoCombustivelDTO
        {
            [DataMember(EmitDefaultValue = false)]
            public string CodigoAnp { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string NomeAnp { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal AliquotaIcmsAdRem { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int? CodigoNuntec { get; set; }

            public static void Copia(InfoCombustivelDTO origem, InfoCombustivelDTO destino)
            {
                destino.CodigoAnp = origem.CodigoAnp;
                destino.CodigoNuntec = origem.CodigoNuntec;
                destino.NomeAnp = origem.NomeAnp;
                destino.AliquotaIcmsAdRem = origem.AliquotaIcmsAdRem;
            }

            public InfoCombustivelDTO Clona()
            {
                var copia = new InfoCombustivelDTO();
                Copia(this, copia);
                return copia;
            }
        }

        [DataContract] public class InfoInsumoDTO
        {
            [DataMember(EmitDefaultValue = false)]
            public List<PrincipioAtivoDTO> PrincipiosAtivos { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public List<IndicacaoDeUsoDTO> IndicacoesDeUso { get; set; }

            public static void Copia(InfoInsumoDTO origem, InfoInsumoDTO destino)
            {
                destino.PrincipiosAtivos = origem.PrincipiosAtivos?.ToList();
                destino.IndicacoesDeUso = origem.IndicacoesDeUso?.ToList();
            }

            public InfoInsumoDTO Clona()
            {
                var copia = new InfoInsumoDTO();
                Copia(this, copia);
                return copia;
            }
        }

        [DataContract] public class PrincipioAtivoDTO
        {
            [DataMember(EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int IdItemDeEstoque { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Concentracao { get; set; }

            public static void Copia(PrincipioAtivoDTO origem, PrincipioAtivoDTO destino)
            {
                destino.Concentracao = origem.Concentracao;
                destino.Id = origem.Id;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
                destino.Nome = origem.Nome;
            }

            public PrincipioAtivoDTO Clona()
            {
                var copia = new PrincipioAtivoDTO();
                Copia(this, copia);
                return copia;
            }
        }

        [DataContract] public class IndicacaoDeUsoDTO
        {
            [DataMember(EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int IdItemDeEstoque { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int IdCultura { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string NomeDaCultura { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string NomeComumDoAlvoBiologico { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string NomeCientificoDoAlvoBiologico { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal? MenorDose { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal? MaiorDose { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int? UnidadeDeDosagem { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int? VolumeDeCalda { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int? MaximoDeAplicacoes { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int? IntervaloEntreAplicacoes { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int? Carencia { get; set; }

            public static void Copia(IndicacaoDeUsoDTO origem, IndicacaoDeUsoDTO destino)
            {
                destino.Carencia = origem.Carencia;
                destino.Id = origem.Id;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
                destino.IdCultura = origem.IdCultura;
                destino.IntervaloEntreAplicacoes = origem.IntervaloEntreAplicacoes;
                destino.MenorDose = origem.MenorDose;
                destino.MaiorDose = origem.MaiorDose;
                destino.MaximoDeAplicacoes = origem.MaximoDeAplicacoes;
                destino.NomeCientificoDoAlvoBiologico = origem.NomeCientificoDoAlvoBiologico;
                destino.NomeComumDoAlvoBiologico = origem.NomeComumDoAlvoBiologico;
                destino.NomeDaCultura = origem.NomeDaCultura;
                destino.UnidadeDeDosagem = origem.UnidadeDeDosagem;
                destino.VolumeDeCalda = origem.VolumeDeCalda;
            }

            public IndicacaoDeUsoDTO Clona()
            {
                var copia = new IndicacaoDeUsoDTO();
                Copia(this, copia);
                return copia;
            }
        }

        [DataContract] public class GranjaConsumidoraDTO
        {
            [DataMember(EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int IdItemDeEstoque { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int IdGranja { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string NomeDaGranja { get; set; }

            public static void Copia(GranjaConsumidoraDTO origem, GranjaConsumidoraDTO destino)
            {
                destino.Id = origem.Id;
                destino.IdGranja = origem.IdGranja;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
                destino.NomeDaGranja = origem.NomeDaGranja;
            }

            public GranjaConsumidoraDTO Clona()
            {
                var copia = new GranjaConsumidoraDTO();
                Copia(this, copia);
                return copia;
            }
        }

        [DataContract] public class CategoriaDeRacaoDTO
        {
            [DataMember(EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Nome { get; set; }

            public static void Copia(CategoriaDeRacaoDTO origem, CategoriaDeRacaoDTO destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }

            public CategoriaDeRacaoDTO Clona()
            {
                var copia = new CategoriaDeRacaoDTO();
                Copia(this, copia);
                return copia;
            }
        }

        [DataContract] public class NutrientesDTO
        {
            [DataMember(EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int IdItemDeEstoque { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercN { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercP { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercK { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercCa { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercMg { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercS { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercB { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercZn { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercFe { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercCu { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercMn { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercMo { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercCo { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercMo1 { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercC { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercCn { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercNa { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercCOT { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercP2O { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercSi { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercP2O5 { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercEHT { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercAh { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercAf { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercCaO { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercK2O { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercMa { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercSO4 { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercMgO { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal PercIS { get; set; }

            public static void Copia(NutrientesDTO origem, NutrientesDTO destino)
            {
                destino.Id = origem.Id;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
                destino.PercN = origem.PercN;
                destino.PercP = origem.PercP;
                destino.PercK = origem.PercK;
                destino.PercCa = origem.PercCa;
                destino.PercMg = origem.PercMg;
                destino.PercS = origem.PercS;
                destino.PercB = origem.PercB;
                destino.PercZn = origem.PercZn;
                destino.PercFe = origem.PercFe;
                destino.PercCu = origem.PercCu;
                destino.PercMn = origem.PercMn;
                destino.PercMo = origem.PercMo;
                destino.PercCo = origem.PercCo;
                destino.PercMo1 = origem.PercMo1;
                destino.PercC = origem.PercC;
                destino.PercCn = origem.PercCn;
                destino.PercNa = origem.PercNa;
                destino.PercCOT = origem.PercCOT;
                destino.PercP2O = origem.PercP2O;
                destino.PercSi = origem.PercSi;
                destino.PercP2O5 = origem.PercP2O5;
                destino.PercEHT = origem.PercEHT;
                destino.PercAh = origem.PercAh;
                destino.PercAf = origem.PercAf;
                destino.PercCaO = origem.PercCaO;
                destino.PercK2O = origem.PercK2O;
                destino.PercMa = origem.PercMa;
                destino.PercSO4 = origem.PercSO4;
                destino.PercMgO = origem.PercMgO;
                destino.PercIS = origem.PercIS;
            }

            public NutrientesDTO Clona()
            {
                var copia = new NutrientesDTO();
                Copia(this, copia);
                return copia;
            }
        }
    }
}
