/*
 * Holds a tree of data classes with two branches, Is and IbsCbs, and gives every class declared
 * here the same copy pair. Clona creates an empty instance and passes it, with this, to the static
 * Copia, which writes each member of the source onto the destination. Nested objects go through
 * their own Clona behind ?., so a null branch stays null and a present one becomes a new object. A
 * Clona on the root therefore walks down through IbsCbsDTO, IbsCbsRegimeGeralDTO,
 * GrupoDeTributoDTO and the smaller leaves. No code here computes or checks a value: every amount
 * is stored exactly as given.
 */
using Constants;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class IbsCbsIsDTO
    {
        /// <summary>
        /// Either branch may be null. Copia keeps a null branch null rather than creating an empty
        /// one, so callers must test both after cloning.
        /// </summary>
        public IsDTO Is { get; set; }
        public IbsCbsDTO IbsCbs { get; set; }

        /// <summary>
        /// A flat group of nullable amounts plus two object references. A null decimal? means the
        /// value was never set, which is distinct from 0.
        /// </summary>
        public class IsDTO
        {
            /// <summary>
            /// Member letters restart at A in every nested class, so the same letter names
            /// different data in different classes. Changing a letter changes the name used in
            /// serialized data.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public SituacaoTributariaDTO SituacaoTributaria { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public ServicoNbsDTO.ClasseTributariaDTO ClasseTributaria { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal? ValorBcIs { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal? AliquotaIs { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal? AliquotaIsEspecifica { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string UTribIs { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal? QuantidadeTributavelIs { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal? ValorIs { get; set; }

            /// <summary>
            /// Both arguments must be non-null, because the first member access on either throws
            /// NullReferenceException. The decimal? members copy as values, so null stays null.
            /// UTribIs copies a string reference, which is harmless because strings are immutable.
            /// </summary>
            public static void Copia(IsDTO origem, IsDTO destino)
            {
                destino.SituacaoTributaria = origem.SituacaoTributaria?.Clona();
                destino.ClasseTributaria = origem.ClasseTributaria;
                destino.ValorBcIs = origem.ValorBcIs;
                destino.AliquotaIs = origem.AliquotaIs;
                destino.AliquotaIsEspecifica = origem.AliquotaIsEspecifica;
                destino.UTribIs = origem.UTribIs;
                destino.QuantidadeTributavelIs = origem.QuantidadeTributavelIs;
                destino.ValorIs = origem.ValorIs;
            }

            /// <summary>
            /// Returns a new IsDTO filled by Copia. The result is never the same reference as this,
            /// even when every member is null.
            /// </summary>
            public IsDTO Clona()
            {
                var destino = new IsDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// Pairs identification values (Id, Origem, IdOrigem) with optional subgroup objects. Any
        /// of the subgroups may be null, and Copia handles each one independently.
        /// </summary>
        public class IbsCbsDTO
        {

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Origem { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdOrigem { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public SituacaoTributariaDTO SituacaoTributaria { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public ServicoNbsDTO.ClasseTributariaDTO ClasseTributaria { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public IbsCbsRegimeGeralDTO IbsCbsRegimeGeral { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public CreditoPresumidoOperacaoDTO CreditoPresumidoOperacao { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public IbsCbsMonofasicoDTO IbsCbsMonofasico { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public TransferenciaDeCreditoDTO TransferenciaDeCredito { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public CreditoPresumidoIbsZfmDTO CreditoPresumidoIbsZfm { get; set; }


            /// <summary>
            /// Id is never written, so destino keeps whatever Id it already had. Every other
            /// reference member, ClasseTributaria included, is taken through its Clona when
            /// non-null, so the subgroup objects of classes declared here are not shared between
            /// origem and destino.
            /// </summary>
            public static void Copia(IbsCbsDTO origem, IbsCbsDTO destino)
            {
                destino.Origem = origem.Origem;
                destino.IdOrigem = origem.IdOrigem;
                destino.SituacaoTributaria = origem.SituacaoTributaria?.Clona();
                destino.ClasseTributaria = origem.ClasseTributaria?.Clona();
                destino.IbsCbsRegimeGeral = origem.IbsCbsRegimeGeral?.Clona();
                destino.CreditoPresumidoOperacao = origem.CreditoPresumidoOperacao?.Clona();
                destino.IbsCbsMonofasico = origem.IbsCbsMonofasico?.Clona();
                destino.TransferenciaDeCredito = origem.TransferenciaDeCredito?.Clona();
                destino.CreditoPresumidoIbsZfm = origem.CreditoPresumidoIbsZfm?.Clona();
            }

            /// <summary>
            /// Because Copia skips Id, the result always has Id 0. For example, cloning an object
            /// with Id 42 and IdOrigem 7 gives Id 0 and IdOrigem 7.
            /// </summary>
            public IbsCbsDTO Clona()
            {
                var destino = new IbsCbsDTO();
                Copia(this, destino);
                return destino;
            }

        }

        /// <summary>
        /// ValorIbs is stored beside the per-UF and per-municipality groups rather than derived
        /// from them. No code in this class keeps it equal to any sum of IbsDaUF and
        /// IbsDoMunicipio.
        /// </summary>
        public class IbsCbsRegimeGeralDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public decimal ValorBcIbsCbs { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public GrupoDeTributoDTO IbsDaUF { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public GrupoDeTributoDTO IbsDoMunicipio { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal? ValorIbs { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public GrupoDeTributoDTO Cbs { get; set; }


            [DataMember(Name = "F", EmitDefaultValue = false)]
            public IbsCbsTributacaoRegularDTO TributacaoRegular { get; set; }


            /// <summary>
            /// Each assignment reads only from origem, so their order makes no difference. If
            /// origem and destino are the same object, the nested members are simply replaced by
            /// clones of themselves. The three GrupoDeTributoDTO members are cloned separately, so
            /// their Diferido and ReducaoDeAliquota objects are not shared either.
            /// </summary>
            public static void Copia(IbsCbsRegimeGeralDTO origem, IbsCbsRegimeGeralDTO destino)
            {
                destino.TributacaoRegular = origem.TributacaoRegular?.Clona();
                destino.ValorBcIbsCbs = origem.ValorBcIbsCbs;
                destino.IbsDaUF = origem.IbsDaUF?.Clona();
                destino.IbsDoMunicipio = origem.IbsDoMunicipio?.Clona();
                destino.ValorIbs = origem.ValorIbs;
                destino.Cbs = origem.Cbs?.Clona();
            }

            public IbsCbsRegimeGeralDTO Clona()
            {
                var destino = new IbsCbsRegimeGeralDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// Two non-nullable decimals that are 0 until set. With no references inside, Copia and
        /// Clona give a fully independent object.
        /// </summary>
        public class IbsCbsDiferidoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public decimal PercDiferimento { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public decimal ValorDiferimento { get; set; }

            public static void Copia(IbsCbsDiferidoDTO origem, IbsCbsDiferidoDTO destino)
            {
                destino.PercDiferimento = origem.PercDiferimento;
                destino.ValorDiferimento = origem.ValorDiferimento;
            }

            public IbsCbsDiferidoDTO Clona()
            {
                var destino = new IbsCbsDiferidoDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// Built like IbsCbsDiferidoDTO: two decimals that default to 0 and are copied by value
        /// only.
        /// </summary>
        public class IbsCbsReducaoDeAliquotaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public decimal PercReducaoAliquota { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public decimal AliquotaEfetiva { get; set; }

            public static void Copia(IbsCbsReducaoDeAliquotaDTO origem, IbsCbsReducaoDeAliquotaDTO destino)
            {
                destino.PercReducaoAliquota = origem.PercReducaoAliquota;
                destino.AliquotaEfetiva = origem.AliquotaEfetiva;
            }

            public IbsCbsReducaoDeAliquotaDTO Clona()
            {
                var destino = new IbsCbsReducaoDeAliquotaDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// A single shape reused for IbsDaUF, IbsDoMunicipio and Cbs. Aliquota is non-nullable and
        /// defaults to 0, while the two amounts are nullable, so an unset amount stays
        /// distinguishable from a real 0.
        /// </summary>
        public class GrupoDeTributoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public decimal Aliquota { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public decimal? ValorDevolucaoTributo { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public IbsCbsDiferidoDTO Diferido { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public IbsCbsReducaoDeAliquotaDTO ReducaoDeAliquota { get; set; }
            
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal? ValorTributo { get; set; }

            /// <summary>
            /// Diferido and ReducaoDeAliquota are the only references here, and each is cloned only
            /// when present. The three decimals copy directly.
            /// </summary>
            public static void Copia(GrupoDeTributoDTO origem, GrupoDeTributoDTO destino)
            {
                destino.Aliquota = origem.Aliquota;
                destino.ValorDevolucaoTributo = origem.ValorDevolucaoTributo;
                destino.Diferido = origem.Diferido?.Clona();
                destino.ReducaoDeAliquota = origem.ReducaoDeAliquota?.Clona();
                destino.ValorTributo = origem.ValorTributo;
            }

            public GrupoDeTributoDTO Clona()
            {
                var destino = new GrupoDeTributoDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// All eight members are nullable, so a fresh instance is entirely unset. The ids here are
        /// plain int? values rather than nested objects, so Copia has nothing to clone.
        /// </summary>
        public class IbsCbsTributacaoRegularDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int? IdSituacaoTributaria { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? IdClasseTributaria { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal? AliquotaIbsUf { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal? ValorIbsUf { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal? AliquotaIbsMunicipio { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal? ValorIbsMunicipio { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal? AliquotaCbs { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal? ValorCbs { get; set; }

            public static void Copia(IbsCbsTributacaoRegularDTO origem, IbsCbsTributacaoRegularDTO destino)
            {
                destino.IdSituacaoTributaria = origem.IdSituacaoTributaria;
                destino.IdClasseTributaria = origem.IdClasseTributaria;
                destino.AliquotaIbsUf = origem.AliquotaIbsUf;
                destino.ValorIbsUf = origem.ValorIbsUf;
                destino.AliquotaIbsMunicipio = origem.AliquotaIbsMunicipio;
                destino.ValorIbsMunicipio = origem.ValorIbsMunicipio;
                destino.AliquotaCbs = origem.AliquotaCbs;
                destino.ValorCbs = origem.ValorCbs;
            }

            public IbsCbsTributacaoRegularDTO Clona()
            {
                var destino = new IbsCbsTributacaoRegularDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// Holds one base amount and one code alongside two separate CreditoPresumidoDTO entries.
        /// Copia clones both entries, so editing a credit on the copy leaves the source's credit
        /// untouched.
        /// </summary>
        public class CreditoPresumidoOperacaoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public decimal ValorBaseDeCalculo { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Codigo { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public CreditoPresumidoDTO CreditoPresumidoIbs { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public CreditoPresumidoDTO CreditoPresumidoCbs { get; set; }

            public static void Copia(CreditoPresumidoOperacaoDTO origem, CreditoPresumidoOperacaoDTO destino)
            {
                destino.ValorBaseDeCalculo = origem.ValorBaseDeCalculo;
                destino.Codigo = origem.Codigo;
                destino.CreditoPresumidoIbs = origem.CreditoPresumidoIbs?.Clona();
                destino.CreditoPresumidoCbs = origem.CreditoPresumidoCbs?.Clona();
            }

            public CreditoPresumidoOperacaoDTO Clona()
            {
                var destino = new CreditoPresumidoOperacaoDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// Three nullable amounts with no nested objects, so a clone shares nothing with its
        /// source.
        /// </summary>
        public class CreditoPresumidoDTO
        {
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public decimal? PercentagemCredito { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal? ValorCredito { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal? ValorCreditoCondicaoSuspensiva { get; set; }

            public static void Copia(CreditoPresumidoDTO origem, CreditoPresumidoDTO destino)
            {
                destino.PercentagemCredito = origem.PercentagemCredito;
                destino.ValorCredito = origem.ValorCredito;
                destino.ValorCreditoCondicaoSuspensiva = origem.ValorCreditoCondicaoSuspensiva;
            }

            public CreditoPresumidoDTO Clona()
            {
                var destino = new CreditoPresumidoDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// Four subgroups share the SubgrupoIbsCbsMonofasicoDTO type, and each is cloned on its
        /// own, so any mix of null and present subgroups carries over as it is. TotalIbsMonofasico
        /// and TotalCbsMonofasico are stored values: nothing here adds them up from the subgroups.
        /// </summary>
        public class IbsCbsMonofasicoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public SubgrupoIbsCbsMonofasicoDTO IbsCbsMonofasicoPadrao { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public SubgrupoIbsCbsMonofasicoDTO IbsCbsMonofasicoSujeitoARetencao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public SubgrupoIbsCbsMonofasicoDTO IbsCbsMonofasicoRetidoAnteriormente { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public SubgrupoIbsCbsMonofasicoDTO IbsCbsMonofasicoDiferido { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal TotalIbsMonofasico { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal TotalCbsMonofasico { get; set; }

            public static void Copia(IbsCbsMonofasicoDTO origem, IbsCbsMonofasicoDTO destino)
            {
                destino.IbsCbsMonofasicoPadrao = origem.IbsCbsMonofasicoPadrao?.Clona();
                destino.IbsCbsMonofasicoSujeitoARetencao = origem.IbsCbsMonofasicoSujeitoARetencao?.Clona();
                destino.IbsCbsMonofasicoRetidoAnteriormente = origem.IbsCbsMonofasicoRetidoAnteriormente?.Clona();
                destino.IbsCbsMonofasicoDiferido = origem.IbsCbsMonofasicoDiferido?.Clona();
                destino.TotalIbsMonofasico = origem.TotalIbsMonofasico;
                destino.TotalCbsMonofasico = origem.TotalCbsMonofasico;
            }

            public IbsCbsMonofasicoDTO Clona()
            {
                var destino = new IbsCbsMonofasicoDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// Five nullable members and no references, so Copia copies values only.
        /// </summary>
        public class SubgrupoIbsCbsMonofasicoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public decimal? QuantidadeTributada { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public decimal? AliquotaIbs { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal? AliquotaCbs { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal? ValorIbs { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal? ValorCbs { get; set; }

            public static void Copia(SubgrupoIbsCbsMonofasicoDTO origem, SubgrupoIbsCbsMonofasicoDTO destino)
            {
                destino.QuantidadeTributada = origem.QuantidadeTributada;
                destino.AliquotaIbs = origem.AliquotaIbs;
                destino.AliquotaCbs = origem.AliquotaCbs;
                destino.ValorIbs = origem.ValorIbs;
                destino.ValorCbs = origem.ValorCbs;
            }

            public SubgrupoIbsCbsMonofasicoDTO Clona()
            {
                var destino = new SubgrupoIbsCbsMonofasicoDTO();
                Copia(this, destino);
                return destino;
            }
        }


        /// <summary>
        /// Two non-nullable decimals that default to 0, so a new instance reads as zero amounts
        /// rather than unset ones.
        /// </summary>
        public class TransferenciaDeCreditoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public decimal ValorIbs { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public decimal ValorCbs { get; set; }
            public static void Copia(TransferenciaDeCreditoDTO origem, TransferenciaDeCreditoDTO destino)
            {
                destino.ValorIbs = origem.ValorIbs;
                destino.ValorCbs = origem.ValorCbs;
            }

            public TransferenciaDeCreditoDTO Clona()
            {
                var destino = new TransferenciaDeCreditoDTO();
                Copia(this, destino);
                return destino;
            }
        }

        /// <summary>
        /// CompetenciaApuracao and Tipo are plain strings with no format check here. Valor is
        /// non-nullable and defaults to 0.
        /// </summary>
        public class CreditoPresumidoIbsZfmDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public string CompetenciaApuracao { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Tipo { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal Valor { get; set; }

            public static void Copia(CreditoPresumidoIbsZfmDTO origem, CreditoPresumidoIbsZfmDTO destino)
            {
                destino.CompetenciaApuracao = origem.CompetenciaApuracao;
                destino.Tipo = origem.Tipo;
                destino.Valor = origem.Valor;
            }
            public CreditoPresumidoIbsZfmDTO Clona()
            {
                var destino = new CreditoPresumidoIbsZfmDTO();
                Copia(this, destino);
                return destino;
            }
        }
        /// <summary>
        /// The entry point of the deep copy. Cloning the IbsCbs branch goes through
        /// IbsCbsDTO.Copia, so the copy's IbsCbs.Id is 0 whatever the source holds.
        /// </summary>
        public static void Copia(IbsCbsIsDTO origem, IbsCbsIsDTO destino)
        {
            destino.Is = origem.Is?.Clona();
            destino.IbsCbs = origem.IbsCbs?.Clona();
        }

        /// <summary>
        /// Returns a new root filled by Copia. Reassigning the result's branches or editing the
        /// objects of classes declared here does not reach back into this instance.
        /// </summary>
        public IbsCbsIsDTO Clona()
        {
            var destino = new IbsCbsIsDTO();
            Copia(this, destino);
            return destino;
        }
    }
}
