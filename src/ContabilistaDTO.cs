/*
 * Holds one registration record as change-notifying properties on a DTOBase: ids, a TimeStamp byte
 * array, a name, document numbers, address and contact fields, municipality fields and an active
 * flag. Each setter returns early when the new value equals the stored one. Otherwise it stores
 * the value and calls Notifica, which hands the event args to the base class's OnPropertyChanged,
 * so notification happens only on a detected change. Copia moves every property from one instance
 * into another through those same setters.
 */
using System;
using Constants;

namespace DataTransfer.DTO {
    public class ContabilistaDTO : DTOBase {
        private int _Id;
        public int Id {
            get { return _Id; }
            // Value types compare with ==, so setting the same Id again raises no notification.
            // IdMunicipio and Ativo below follow the same rule.
            set {
                if (_Id == value) return;
                _Id = value;
                Notifica(ks.Id);
            }
        }
        private byte[] _TimeStamp;
        public byte[] TimeStamp {
            get { return _TimeStamp; }
            set {
                // Equals(object, object) on arrays compares references, not contents. Assigning a
                // new array with identical bytes counts as a change and notifies. Altering bytes
                // inside the stored array goes through no setter and does not notify.
                if (Equals(_TimeStamp, value)) return;
                _TimeStamp = value;
                Notifica(ks.TimeStamp);
            }
        }
        private string _Nome;
        public string Nome {
            get { return _Nome; }
            set {
                // Ordinal comparison is case-sensitive and exact, so changing "Ana" to "ana"
                // notifies. Changing null to an empty string also notifies, since the two are not
                // equal. Every string property below uses the same test.
                if (string.Equals(_Nome, value, StringComparison.Ordinal)) return;
                _Nome = value;
                Notifica(ks.Nome);
            }
        }
        private string _Cpf;
        public string Cpf {
            get { return _Cpf; }
            set {
                if (string.Equals(_Cpf, value, StringComparison.Ordinal)) return;
                _Cpf = value;
                Notifica(ks.Cpf);
            }
        }
        private string _Crc;
        public string Crc {
            get { return _Crc; }
            set {
                if (string.Equals(_Crc, value, StringComparison.Ordinal)) return;
                _Crc = value;
                Notifica(ks.Crc);
            }
        }        
        private string _Cnpj;
        public string Cnpj {
            get { return _Cnpj; }
            set {
                if (string.Equals(_Cnpj, value, StringComparison.Ordinal)) return;
                _Cnpj = value;
                Notifica(ks.Cnpj);
            }
        }
        private string _Cep;
        public string Cep {
            get { return _Cep; }
            set {
                if (string.Equals(_Cep, value, StringComparison.Ordinal)) return;
                _Cep = value;
                Notifica(ks.Cep);
            }
        }
        private string _Logradouro;
        public string Logradouro {
            get { return _Logradouro; }
            set {
                if (string.Equals(_Logradouro, value, StringComparison.Ordinal)) return;
                _Logradouro = value;
                Notifica(ks.Logradouro);
            }
        }
        private string _NumeroDoImovel;
        public string NumeroDoImovel {
            get { return _NumeroDoImovel; }
            set {
                if (string.Equals(_NumeroDoImovel, value, StringComparison.Ordinal)) return;
                _NumeroDoImovel = value;
                Notifica(ks.NumeroDoImovel);
            }
        }
        private string _ComplementoDoEndereco;
        public string ComplementoDoEndereco {
            get { return _ComplementoDoEndereco; }
            set {
                if (string.Equals(_ComplementoDoEndereco, value, StringComparison.Ordinal)) return;
                _ComplementoDoEndereco = value;
                Notifica(ks.ComplementoDoEndereco);
            }
        }
        private string _Bairro;
        public string Bairro {
            get { return _Bairro; }
            set {
                if (string.Equals(_Bairro, value, StringComparison.Ordinal)) return;
                _Bairro = value;
                Notifica(ks.Bairro);
            }
        }
        private string _Telefone;
        public string Telefone {
            get { return _Telefone; }
            set {
                if (string.Equals(_Telefone, value, StringComparison.Ordinal)) return;
                _Telefone = value;
                Notifica(ks.Telefone);
            }
        }
        private string _Fax;
        public string Fax {
            get { return _Fax; }
            set {
                if (string.Equals(_Fax, value, StringComparison.Ordinal)) return;
                _Fax = value;
                Notifica(ks.Fax);
            }
        }
        private string _Email;
        public string Email {
            get { return _Email; }
            set {
                if (string.Equals(_Email, value, StringComparison.Ordinal)) return;
                _Email = value;
                Notifica(ks.Email);
            }
        }
        private int _IdMunicipio;
        public int IdMunicipio {
            get { return _IdMunicipio; }
            set {
                if (_IdMunicipio == value) return;
                _IdMunicipio = value;
                Notifica(ks.IdMunicipio);
            }
        }
        private bool _Ativo;
        public bool Ativo {
            get { return _Ativo; }
            set {
                if (_Ativo == value) return;
                _Ativo = value;
                Notifica(ks.Ativo);
            }
        }
        private string _NomeDoMunicipio;
        /// <summary>
        /// NomeDoMunicipio and SiglaDoEstado are stored independently of IdMunicipio, and nothing
        /// in this class updates them when IdMunicipio changes.
        /// </summary>
        public string NomeDoMunicipio {
            get { return _NomeDoMunicipio; }
            set {
                if (string.Equals(_NomeDoMunicipio, value, StringComparison.Ordinal)) return;
                _NomeDoMunicipio = value;
                Notifica(ks.NomeDoMunicipio);
            }
        }
        private string _SiglaDoEstado;
        public string SiglaDoEstado {
            get { return _SiglaDoEstado; }
            set {
                if (string.Equals(_SiglaDoEstado, value, StringComparison.Ordinal)) return;
                _SiglaDoEstado = value;
                Notifica(ks.SiglaDoEstado);
            }
        }

        /// <summary>
        /// Copies all 18 properties from origem to destino through the setters, so destino notifies
        /// only for the properties whose values differ. TimeStamp is copied by reference, leaving
        /// both instances sharing one array. Id and TimeStamp are copied too, so destino ends up
        /// carrying the same identity as origem. Both arguments must be non-null.
        /// </summary>
        public static void Copia(ContabilistaDTO origem, ContabilistaDTO destino) {
            destino.Ativo = origem.Ativo;
            destino.Bairro = origem.Bairro;
            destino.Cep = origem.Cep;
            destino.Cnpj = origem.Cnpj;
            destino.ComplementoDoEndereco = origem.ComplementoDoEndereco;
            destino.Cpf = origem.Cpf;
            destino.Crc = origem.Crc;
            destino.Email = origem.Email;
            destino.Fax = origem.Fax;
            destino.Id = origem.Id;
            destino.IdMunicipio = origem.IdMunicipio;
            destino.Logradouro = origem.Logradouro;
            destino.Nome = origem.Nome;
            destino.NomeDoMunicipio = origem.NomeDoMunicipio;
            destino.NumeroDoImovel = origem.NumeroDoImovel;
            destino.SiglaDoEstado = origem.SiglaDoEstado;
            destino.Telefone = origem.Telefone;
            destino.TimeStamp = origem.TimeStamp;
        }

        /// <summary>
        /// Being protected, this method can be called only by this class and its subclasses.
        /// </summary>
        protected void Notifica(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
