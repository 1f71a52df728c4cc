/*
 * Models a contract between a Cedente and a Favorecido company, each with a ledger account, plus
 * an optional current account for payments, as a change-notifying object built on DTOBase. Every
 * setter returns early when the new value equals the stored one; otherwise it stores the value and
 * calls OnPropertyChanged with the matching ks key, so only real changes reach listeners. The
 * nested Empresa, ContaContabil and ContaCorrente types compare and hash by Id alone, and each
 * offers a static Copia plus a Clona built on it. The contract's own Copia clones the nested
 * objects, so a Clona result shares none of them with its source.
 */
using System;

namespace DataTransfer.DTO {
    public class ContratoDeMutuoDTO : DTOBase {
        public class Empresa {
            public int Id { get; set; }
            public string Nome { get; set; }
            /// <summary>
            /// Equality looks only at Id, and GetHashCode below hashes the same Id, so the two stay
            /// consistent in hash-based collections. Two Empresa objects with Id 3 and different
            /// Nome values count as equal.
            /// </summary>
            public override bool Equals(object obj) {
                return ((Empresa)obj).Id == Id;
            }
            public override int GetHashCode() {
                return Id.GetHashCode();
            }
            public static void Copia(Empresa origem, Empresa destino) {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }
            /// <summary>
            /// Clona este objeto. A cópia será uma instância independente que possui as mesmas propriedades 
            /// e valores deste objeto, mas não possui referências a outros objetos (exceto alguns tipos 
            /// imutáveis, como string). Para obter uma lista das propriedades que estão sendo copiadas veja 
            /// o código do método "Copia".
            /// </summary>
            /// <returns>Retorna o clone deste objeto.</returns>
            public Empresa Clona() {
                var clone = new Empresa();
                Copia(this, clone);
                return clone;
            }
        }
        public class ContaContabil {
            public int Id { get; set; }
            public int CodigoReduzido { get; set; }
            public string Classificacao { get; set; }
            public string Nome { get; set; }
            /// <summary>
            /// As with Empresa, only Id is compared; CodigoReduzido, Classificacao and Nome play no
            /// part in equality or hashing.
            /// </summary>
            public override bool Equals(object obj) {
                return ((ContaContabil)obj).Id == Id;
            }
            public override int GetHashCode() {
                return Id.GetHashCode();
            }
            public static void Copia(ContaContabil origem, ContaContabil destino) {
                destino.Classificacao = origem.Classificacao;
                destino.CodigoReduzido = origem.CodigoReduzido;
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }
            /// <summary>
            /// Clona este objeto. A cópia será uma instância independente que possui as mesmas propriedades 
            /// e valores deste objeto, mas não possui referências a outros objetos (exceto alguns tipos 
            /// imutáveis, como string). Para obter uma lista das propriedades que estão sendo copiadas veja 
            /// o código do método "Copia".
            /// </summary>
            /// <returns>Retorna o clone deste objeto.</returns>
            public ContaContabil Clona() {
                var clone = new ContaContabil();
                Copia(this, clone);
                return clone;
            }
        }
        public class ContaCorrente {
            public int Id { get; set; }
            public string Nome { get; set; }
            public override bool Equals(object obj) {
                return ((ContaCorrente)obj).Id == Id;
            }
            public override int GetHashCode() {
                return Id.GetHashCode();
            }
            /// <summary>
            /// Copies only the two properties. destino must be non-null and is overwritten in place
            /// rather than replaced.
            /// </summary>
            public static void Copia(ContaCorrente origem, ContaCorrente destino) {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }
            /// <summary>
            /// Clona este objeto. A cópia será uma instância independente que possui as mesmas propriedades 
            /// e valores deste objeto, mas não possui referências a outros objetos (exceto alguns tipos 
            /// imutáveis, como string). Para obter uma lista das propriedades que estão sendo copiadas veja 
            /// o código do método "Copia".
            /// </summary>
            /// <returns>Retorna o clone deste objeto.</returns>
            public ContaCorrente Clona() {
                var clone = new ContaCorrente();
                Copia(this, clone);
                return clone;
            }
        }
        private System.DateTime data;
        public System.DateTime Data {
            get {
                return data;
            }
            set {
                // DateTime.Equals compares ticks and ignores Kind, and this check runs before
                // SpecifyKind, so assigning the same clock time with a different Kind is treated
                // as no change.
                if (DateTime.Equals(data, value))
                    return;
                // SpecifyKind only relabels the value and does not convert it: 10:00 with Kind
                // Local is stored as 10:00 with Kind Utc, not shifted by the local offset. Callers
                // must pass a time that is already meant as UTC.
                var utcValue = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                data = utcValue;
                OnPropertyChanged(ks.Data);
            }
        }

        private int id;
        public int Id {
            get {
                return id;
            }
            set {
                // Id 0, the int default, counts as unchanged on a fresh instance, so setting 0
                // first raises nothing.
                if (id == value)
                    return;

                id = value;
                OnPropertyChanged(ks.Id);
            }
        }

        private byte[] timeStamp;
        public byte[] TimeStamp {
            get {
                return timeStamp;
            }

            set {
                // Object.Equals on arrays compares references, so a new array with the same bytes
                // counts as a change and raises the notification. Editing the stored array in
                // place raises nothing.
                if (Object.Equals(timeStamp, value))
                    return;

                timeStamp = value;
                OnPropertyChanged(ks.TimeStamp);
            }
        }

        private bool ativo;
        public bool Ativo {
            get {
                return ativo;
            }
            set {
                if (ativo == value)
                    return;

                ativo = value;
                OnPropertyChanged(ks.Ativo);
            }
        }

        private int idCedente;
        public int IdCedente {
            get {
                return idCedente;
            }
            set {
                if (idCedente == value)
                    return;

                idCedente = value;
                OnPropertyChanged(ks.IdCedente);
            }
        }

        private int idFavorecido;
        public int IdFavorecido {
            get {
                return idFavorecido;
            }
            set {
                if (idFavorecido == value)
                    return;

                idFavorecido = value;
                OnPropertyChanged(ks.IdFavorecido);
            }
        }

        private int idContaContabilCedente;
        public int IdContaContabilCedente {
            get {
                return idContaContabilCedente;
            }
            set {
                if (idContaContabilCedente == value)
                    return;

                idContaContabilCedente = value;
                OnPropertyChanged(ks.IdContaContabilCedente);
            }
        }

        private int idContaContabilFavorecido;
        public int IdContaContabilFavorecido {
            get {
                return idContaContabilFavorecido;
            }
            set {
                if (idContaContabilFavorecido == value)
                    return;

                idContaContabilFavorecido = value;
                OnPropertyChanged(ks.IdContaContabilFavorecido);
            }
        }

        private bool permitePagamentos;
        public bool PermitePagamentos {
            get {
                return permitePagamentos;
            }
            set {
                if (permitePagamentos == value)
                    return;

                permitePagamentos = value;
                OnPropertyChanged(ks.PermitePagamentos);
            }
        }

        private int? idContaCorrentePagamentos;
        public int? IdContaCorrentePagamentos {
            get {
                return idContaCorrentePagamentos;
            }
            set {
                // Nullable.Equals treats two nulls as equal and a null against any value as
                // different, so going from 7 to null notifies once.
                if (Nullable.Equals(idContaCorrentePagamentos, value))
                    return;

                idContaCorrentePagamentos = value;
                OnPropertyChanged(ks.IdContaCorrentePagamentos);
            }
        }

        private Empresa cedente;
        public Empresa Cedente {
            get {
                return cedente;
            }
            set {
                // When both sides are non-null, Object.Equals falls through to Empresa.Equals,
                // which compares only Id. Assigning a different instance with the same Id but
                // another Nome is therefore ignored: the old object stays and no notification is
                // raised.
                if (Object.Equals(cedente, value))
                    return;

                cedente = value;
                OnPropertyChanged(ks.Cedente);
            }
        }

        private Empresa favorecido;
        public Empresa Favorecido {
            get {
                return favorecido;
            }
            set {
                if (Object.Equals(favorecido, value))
                    return;

                favorecido = value;
                OnPropertyChanged(ks.Favorecido);
            }
        }

        private ContaContabil contaContabilDoCedente;
        public ContaContabil ContaContabilDoCedente {
            get {
                return contaContabilDoCedente;
            }
            set {
                if (Object.Equals(contaContabilDoCedente, value))
                    return;

                contaContabilDoCedente = value;
                OnPropertyChanged(ks.ContaContabilDoCedente);
            }
        }

        private ContaContabil contaContabilDoFavorecido;
        public ContaContabil ContaContabilDoFavorecido {
            get {
                return contaContabilDoFavorecido;
            }
            set {
                if (Object.Equals(contaContabilDoFavorecido, value))
                    return;

                contaContabilDoFavorecido = value;
                OnPropertyChanged(ks.ContaContabilDoFavorecido);
            }
        }

        private ContaCorrente contaCorrentePagamentos;
        public ContaCorrente ContaCorrentePagamentos {
            get {
                return contaCorrentePagamentos;
            }
            set {
                // The same Id-only rule as for Cedente applies: a ContaCorrente with an equal Id
                // is not stored even if its Nome differs.
                if (Object.Equals(contaCorrentePagamentos, value))
                    return;

                contaCorrentePagamentos = value;
                OnPropertyChanged(ks.ContaCorrentePagamentos);
            }
        }

        /// <summary>
        /// Copia as propriedades e valores de <paramref name="origem"/> para <paramref name="destino"/>.
        /// </summary>
        /// <param name="origem">O objeto de origem.</param>
        /// <param name="destino">O objeto de destino.</param>
        public static void Copia(ContratoDeMutuoDTO origem, ContratoDeMutuoDTO destino) {
            // Every assignment goes through the public setters, so destino raises one
            // PropertyChanged per property whose value actually differs, in the order of these
            // lines.
            destino.Ativo = origem.Ativo;
            // Cedente, Favorecido and both ledger accounts may still be unset on origem; a null
            // is carried over as null.
            destino.Cedente = origem.Cedente == null ? null : origem.Cedente.Clona();
            destino.ContaContabilDoCedente = origem.ContaContabilDoCedente == null ? null : origem.ContaContabilDoCedente.Clona();
            destino.ContaContabilDoFavorecido = origem.ContaContabilDoFavorecido == null ? null : origem.ContaContabilDoFavorecido.Clona();
            destino.ContaCorrentePagamentos = origem.ContaCorrentePagamentos == null ? null : origem.ContaCorrentePagamentos.Clona();
            // The value passes through the Data setter again, which re-applies the Utc label.
            // Unless origem.Data was never set, its Kind is already Utc, so the value itself is
            // unchanged.
            destino.Data = origem.Data;
            destino.Favorecido = origem.Favorecido == null ? null : origem.Favorecido.Clona();
            destino.Id = origem.Id;
            // The scalar ids are copied separately from the objects above. Nothing here checks
            // that IdCedente matches Cedente.Id or that the other id and object pairs agree.
            destino.IdCedente = origem.IdCedente;
            destino.IdContaContabilCedente = origem.IdContaContabilCedente;
            destino.IdContaContabilFavorecido = origem.IdContaContabilFavorecido;
            destino.IdContaCorrentePagamentos = origem.IdContaCorrentePagamentos;
            destino.IdFavorecido = origem.IdFavorecido;
            destino.PermitePagamentos = origem.PermitePagamentos;
            // Only the array reference is assigned, so origem and destino share one TimeStamp
            // array, and a change to its bytes shows in both.
            destino.TimeStamp = origem.TimeStamp;
        }

        public ContratoDeMutuoDTO Clona() {
            // A fresh instance starts with every property at its default, so no equality early
            // return blocks a nested clone from being stored. Each copied value that differs from
            // its default triggers a notification on the clone.
            var clone = new ContratoDeMutuoDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
