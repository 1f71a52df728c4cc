/*
 * Links the id-only orders to the lookup dictionaries sent alongside them. Denormaliza walks each
 * order and fills its navigation properties (those marked IgnoreDataMember) from the dictionaries.
 * It then fills the nested references inside the shared lavoura and stock-item objects. Every
 * dictionary and Ordens must be set before the call.
 */
using System.Collections.Generic;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public partial class OrdensDeServicosDeFertirrigacaoDTO
    {
        /// <summary>
        /// Public field, not a property; Denormaliza enumerates it directly, so it must not be
        /// null.
        /// </summary>
        public List<OrdemDTO> Ordens;

        /// <summary>
        /// Each id that an order, lavoura or stock item refers to must be a key here, because the
        /// dictionary indexer throws KeyNotFoundException for a missing key.
        /// </summary>
        public Dictionary<int, AnoAgricolaDTO> AnosAgricolas { get; set; }
        public Dictionary<int, FazendaDTO> Fazendas { get; set; }
        public Dictionary<int, CulturaDTO> Culturas { get; set; }
        public Dictionary<int, FaseDeCulturaDTO> FasesDaCulturas { get; set; }
        public Dictionary<int, VariedadeDTO> Variedades { get; set; }
        public Dictionary<int, TalhaoDTO> Talhoes { get; set; }
        public Dictionary<int, OperacaoDTO> Operacoes { get; set; }
        public Dictionary<int, UnidadeDeMedidaDTO> UnidadesDeMedida { get; set; }
        public Dictionary<int, ItemDeEstoqueDTO> ItensDeEstoque { get; set; }
        public Dictionary<int, EquipamentoDTO> Equipamentos { get; set; }
        public Dictionary<int, OperadorDTO> Operadores { get; set; }
        public Dictionary<int, LavouraDTO> Lavouras { get; set; }
        public Dictionary<int, CoordenadorDeCampoDTO> CoordenadoresDeCampo { get; set; }
        public Dictionary<int, ResponsavelTecnicoDTO> ResponsaveisTecnicos { get; set; }
        public Dictionary<int, NutrientesDTO> Nutrientes { get; set; }

        public void Denormaliza()
        {
            foreach (var ordem in Ordens)
            {
                ordem.AnoAgricola = AnosAgricolas[ordem.IdAnoAgricola];
                ordem.Fazenda = Fazendas[ordem.IdFazenda];
                ordem.Cultura = Culturas[ordem.IdCultura];
                // A null nullable id leaves the reference null instead of being looked up.
                ordem.FaseDaCultura = ordem.IdFaseDaCultura.HasValue ? FasesDaCulturas[ordem.IdFaseDaCultura.Value] : null;
                ordem.Operacao = Operacoes[ordem.IdOperacaoAgricola];
                ordem.CoordenadorDeCampo = ordem.IdCoordenadorDeCampo.HasValue ? CoordenadoresDeCampo[ordem.IdCoordenadorDeCampo.Value] : null;
                ordem.ResponsavelTecnico = ordem.IdResponsavelTecnico.HasValue ? ResponsaveisTecnicos[ordem.IdResponsavelTecnico.Value] : null;

                // Lavouras, Insumos, IdsOperadores and IdsEquipamentos must be non-null; an empty
                // list just assigns nothing.
                foreach (var lavouraOS in ordem.Lavouras)
                {
                    lavouraOS.Lavoura = Lavouras[lavouraOS.IdLavoura];
                }

                foreach (var insumo in ordem.Insumos)
                {
                    insumo.ItemDeEstoque = ItensDeEstoque[insumo.IdItemDeEstoque];
                }

                // Lists are recreated on each call, so running Denormaliza again replaces them
                // instead of appending duplicates.
                ordem.Operadores = new List<OperadorDTO>();
                foreach (var idOperador in ordem.IdsOperadores)
                {
                    ordem.Operadores.Add(Operadores[idOperador]);
                }

                ordem.Maquinas = new List<EquipamentoDTO>();
                ordem.Implementos = new List<EquipamentoDTO>();

                foreach (var idEquipamento in ordem.IdsEquipamentos)
                {
                    var equipamento = Equipamentos[idEquipamento];

                    // Fuel use decides the split: ids [4, 9] where only 4 consumes fuel give
                    // Maquinas [4] and Implementos [9].
                    if (equipamento.IsConsomeCombustivel) ordem.Maquinas.Add(equipamento);
                    else ordem.Implementos.Add(equipamento);
                }
            }

            // Orders hold these same LavouraDTO instances, so Talhao and Variedade set here are
            // reachable through each order's lavouras.
            foreach (var lavoura in Lavouras.Values)
            {
                lavoura.Talhao = Talhoes[lavoura.IdTalhao];
                lavoura.Variedade = lavoura.IdVariedade.HasValue ? Variedades[lavoura.IdVariedade.Value] : null;
            }

            foreach (var itemDeEstoque in ItensDeEstoque.Values)
            {
                itemDeEstoque.Unidade = UnidadesDeMedida[itemDeEstoque.IdUnidadeDeMedida];
                // Nutrient data is optional per item, so a missing key yields null.
                itemDeEstoque.Nutrientes = Nutrientes.ContainsKey(itemDeEstoque.Id) ? Nutrientes[itemDeEstoque.Id] : null;
            }
        }
    }
}
