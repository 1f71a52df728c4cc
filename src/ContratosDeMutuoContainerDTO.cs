/*
 * Carries a list of loan contracts plus lookup tables of companies, accounting accounts and
 * current accounts keyed by Id. Each property raises change notification through the base
 * OnPropertyChanged. Normalize moves the objects each contract references into those shared tables
 * and clears the references. Denormalize restores them by looking up each contract's Id
 * properties, so it needs the tables filled with keys matching those Ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class ContratosDeMutuoContainerDTO : DTOBase
    {
        private List<ContratoDeMutuoDTO> contratos;
        public List<ContratoDeMutuoDTO> Contratos
        {
            get { return contratos; }
            set
            {
                // List and Dictionary do not override Equals, so this is a reference check:
                // reassigning the same instance raises nothing, but a different collection with
                // equal contents still notifies.
                if (object.Equals(contratos, value)) return;
                contratos = value;
                OnPropertyChanged(nameof(Contratos));
            }
        }

        private Dictionary<int, ContratoDeMutuoDTO.Empresa> empresas;
        public Dictionary<int, ContratoDeMutuoDTO.Empresa> Empresas
        {
            get { return empresas; }
            set
            {
                if (object.Equals(empresas, value)) return;
                empresas = value;
                OnPropertyChanged(nameof(Empresas));
            }
        }

        private Dictionary<int, ContratoDeMutuoDTO.ContaContabil> contasContabeis;
        public Dictionary<int, ContratoDeMutuoDTO.ContaContabil> ContasContabeis
        {
            get { return contasContabeis; }
            set
            {
                if (object.Equals(contasContabeis, value)) return;
                contasContabeis = value;
                OnPropertyChanged(nameof(ContasContabeis));
            }
        }

        private Dictionary<int, ContratoDeMutuoDTO.ContaCorrente> contasCorrentes;
        public Dictionary<int, ContratoDeMutuoDTO.ContaCorrente> ContasCorrentes
        {
            get { return contasCorrentes; }
            set
            {
                if (object.Equals(contasCorrentes, value)) return;
                contasCorrentes = value;
                OnPropertyChanged(nameof(ContasCorrentes));
            }
        }

        public void Normalize()
        {
            var cedentes = Contratos.Select(x => x.Cedente);
            var f = Contratos.Select(x => x.Favorecido);
            // Union drops repeats under the default comparer, so one company instance used in
            // several contracts yields one entry; two objects with the same Id that the comparer
            // sees as different make ToDictionary throw on the duplicate key.
            Empresas = cedentes.Union(f).Distinct().ToDictionary(e => e.Id);
            var p = Contratos.Select(x => x.ContaContabilDoCedente);
            var q = Contratos.Select(x => x.ContaContabilDoFavorecido);
            ContasContabeis = p.Union(q).Distinct().ToDictionary(c => c.Id);
            // The payment account is optional, so nulls are filtered out here, whereas a null
            // company or accounting account reaches the key selector and throws.
            ContasCorrentes = Contratos
                .Where(i => i.ContaCorrentePagamentos != null)
                .Select(i => i.ContaCorrentePagamentos).Distinct().ToDictionary(c => c.Id);

            // References are cleared only after all three tables are built from them; clearing
            // first would leave nothing to collect.
            foreach (var i in Contratos)
            {
                i.Cedente = null;
                i.Favorecido = null;
                i.ContaContabilDoCedente = null;
                i.ContaContabilDoFavorecido = null;
                i.ContaCorrentePagamentos = null;
            }

        }

        public void Denormalize()
        {
            foreach (var i in Contratos)
            {
                i.Cedente = Empresas[i.IdCedente];
                i.Favorecido = Empresas[i.IdFavorecido];
                i.ContaContabilDoCedente = ContasContabeis[i.IdContaContabilCedente];
                i.ContaContabilDoFavorecido = ContasContabeis[i.IdContaContabilFavorecido];
                // A null payment account id gives back null, so such contracts survive a Normalize
                // and Denormalize round trip; any other id missing from its table makes the
                // indexer throw KeyNotFoundException.
                i.ContaCorrentePagamentos = i.IdContaCorrentePagamentos == null
                    ? null
                    : ContasCorrentes[i.IdContaCorrentePagamentos.Value];
            }
        }
    }
}
