/*
 * Holds one company address with its municipality and state identifiers, plus an Id and a
 * byte-array TimeStamp. Each setter stores the value and calls OnPropertyChanged only when it
 * differs from the stored one: numbers are compared by value, strings ordinally, and the TimeStamp
 * array by reference. The municipality and state fields are independent of each other, so nothing
 * here keeps a municipality's id, name and codes consistent; whoever fills the object must set
 * them together.
 */
using PropertyChanged;
using System;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface()]
    public class EnderecoDeEmpresaDTO : DTOBase
    {
        private int id;
        /// <summary>
        /// Kept as the raw bytes received; this class never reads or compares their contents.
        /// </summary>
        private byte[] timeStamp;
        private int idEmpresa;
        private string logradouro;
        private string numero;
        private string complemento;
        private string bairro;
        private string cep;
        private int idMunicipio;
        private string nomeDoMunicipio;
        private string codigoIbgeDoMunicipio;
        private string siglaDoEstado;
        private string codigoIbgeDoEstado;

        /// <summary>
        /// An unassigned object carries 0 here, the int default.
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                if (id == value)
                    return;
                id = value;
                OnPropertyChanged(ks.Id);
            }
        }
        public byte[] TimeStamp
        {
            get { return timeStamp; }
            set
            {
                // Equals on arrays compares references. Assigning a new array with identical bytes
                // calls OnPropertyChanged, while changing bytes inside the current array does not.
                if (Equals(timeStamp, value))
                    return;
                timeStamp = value;
                OnPropertyChanged(ks.TimeStamp);
            }
        }
        public int IdEmpresa
        {
            get { return idEmpresa; }
            set
            {
                if (idEmpresa == value)
                    return;
                idEmpresa = value;
                OnPropertyChanged(ks.IdEmpresa);
            }
        }
        public string Logradouro
        {
            get { return logradouro; }
            set
            {
                // Ordinal comparison means case changes, and null versus empty, both count as
                // changes; the same holds for every string property below.
                if (string.Equals(logradouro, value, StringComparison.Ordinal))
                    return;
                logradouro = value;
                OnPropertyChanged(ks.Logradouro);
            }
        }
        public string Numero
        {
            get { return numero; }
            set
            {
                if (string.Equals(numero, value, StringComparison.Ordinal))
                    return;
                numero = value;
                OnPropertyChanged(ks.Numero);
            }
        }
        public string Complemento
        {
            get { return complemento; }
            set
            {
                if (string.Equals(complemento, value, StringComparison.Ordinal))
                    return;
                complemento = value;
                OnPropertyChanged(ks.Complemento);
            }
        }
        public string Bairro
        {
            get { return bairro; }
            set
            {
                if (string.Equals(bairro, value, StringComparison.Ordinal))
                    return;
                bairro = value;
                OnPropertyChanged(ks.Bairro);
            }
        }
        /// <summary>
        /// Stored exactly as given, with no formatting or validation on assignment, so "01000-000"
        /// and "01000000" are distinct values.
        /// </summary>
        public string Cep
        {
            get { return cep; }
            set
            {
                if (string.Equals(cep, value, StringComparison.Ordinal))
                    return;
                cep = value;
                OnPropertyChanged(ks.Cep);
            }
        }
        /// <summary>
        /// Changing the municipality id leaves NomeDoMunicipio and CodigoIbgeDoMunicipio untouched;
        /// each must be assigned separately to stay in step.
        /// </summary>
        public int IdMunicipio
        {
            get { return idMunicipio; }
            set
            {
                if (idMunicipio == value)
                    return;
                idMunicipio = value;
                OnPropertyChanged(ks.IdMunicipio);
            }
        }
        public string NomeDoMunicipio
        {
            get { return nomeDoMunicipio; }
            set
            {
                if (string.Equals(nomeDoMunicipio, value, StringComparison.Ordinal))
                    return;
                nomeDoMunicipio = value;
                OnPropertyChanged(ks.NomeDoMunicipio);
            }
        }
        public string CodigoIbgeDoMunicipio
        {
            get { return codigoIbgeDoMunicipio; }
            set
            {
                if (string.Equals(codigoIbgeDoMunicipio, value, StringComparison.Ordinal))
                    return;
                codigoIbgeDoMunicipio = value;
                OnPropertyChanged(ks.CodigoIbgeDoMunicipio);
            }
        }
        /// <summary>
        /// SiglaDoEstado and CodigoIbgeDoEstado are likewise independent and are not derived from
        /// the municipality fields.
        /// </summary>
        public string SiglaDoEstado
        {
            get { return siglaDoEstado; }
            set
            {
                if (string.Equals(siglaDoEstado, value, StringComparison.Ordinal))
                    return;
                siglaDoEstado = value;
                OnPropertyChanged(ks.SiglaDoEstado);
            }
        }
        public string CodigoIbgeDoEstado
        {
            get { return codigoIbgeDoEstado; }
            set
            {
                if (string.Equals(codigoIbgeDoEstado, value, StringComparison.Ordinal))
                    return;
                codigoIbgeDoEstado = value;
                OnPropertyChanged(ks.CodigoIbgeDoEstado);
            }
        }
    }
}
