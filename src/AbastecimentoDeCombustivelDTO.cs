/*
 * Holds one record of a stock item being drawn and charged to a crop year, a storage place, an
 * optional farm, an operation and an operator. Each record carries a quantity, an average cost, a
 * total value and a meter reading, plus a display name for each referenced id and a nested asset
 * item. The class is pure state: no member computes from another. DataReferencia is the only
 * setter that alters its value.
 */
using Constants;
using Infra;
using Infra.TypeExtension;
using PropertyChanged;
using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Fody's PropertyChanged weaver adds INotifyPropertyChanged to this class and makes the
    /// property setters raise PropertyChanged, which is why the explicit backing fields carry no
    /// notification code.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AbastecimentoDeCombustivelDTO
    {
        private int _id;
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// Kept as the exact array reference assigned; nothing here copies it, so a caller that
        /// mutates the array also changes this record's value.
        /// </summary>
        private byte[] _timeStamp;
        public byte[] TimeStamp { get { return this._timeStamp; } set { this._timeStamp = value; } }
        private int _idAnoAgricola;
        public int IdAnoAgricola { get { return this._idAnoAgricola; } set { this._idAnoAgricola = value; } }
        private int _idLocalDeArmazenagem;
        public int IdLocalDeArmazenagem { get { return this._idLocalDeArmazenagem; } set { this._idLocalDeArmazenagem = value; } }
        private int _idItemDeEstoque;
        public int IdItemDeEstoque { get { return this._idItemDeEstoque; } set { this._idItemDeEstoque = value; } }
        private DateTime _dataReferencia;
        /// <summary>
        /// Only this date is passed through the ToUtc extension on assignment, so reading it
        /// returns the converted value rather than what was set; DataEHora below is stored as
        /// given.
        /// </summary>
        public DateTime DataReferencia { get { return this._dataReferencia; } set { this._dataReferencia = value.ToUtc(); } }
        /// <summary>
        /// Quantidade, CustoMedio and ValorTotal are independent fields: setting a quantity of 10
        /// and an average cost of 5 leaves ValorTotal unchanged until a caller sets it to 50.
        /// </summary>
        private decimal _quantidade;
        public decimal Quantidade { get { return this._quantidade; } set { this._quantidade = value; } }
        private decimal _custoMedio;
        public decimal CustoMedio { get { return this._custoMedio; } set { this._custoMedio = value; } }
        private decimal _valorTotal;
        public decimal ValorTotal { get { return this._valorTotal; } set { this._valorTotal = value; } }
        private decimal _horimetroOdometro;
        public decimal HorimetroOdometro { get { return this._horimetroOdometro; } set { this._horimetroOdometro = value; } }
        /// <summary>
        /// The nullable ids can hold null when nothing is referenced, while plain int ids such as
        /// IdAnoAgricola and IdContaDebito read 0 when never assigned.
        /// </summary>
        private Int32? _idOperacao;
        public Nullable<int> IdOperacao { get { return this._idOperacao; } set { this._idOperacao = value; } }
        private Int32? _idOperador;
        public Nullable<int> IdOperador { get { return this._idOperador; } set { this._idOperador = value; } }
        private Int32? _idFazenda;
        public Nullable<int> IdFazenda { get { return this._idFazenda; } set { this._idFazenda = value; } }
        private int _idUsuario;
        public int IdUsuario { get { return this._idUsuario; } set { this._idUsuario = value; } }
        private DateTime _dataEHora;
        public DateTime DataEHora { get { return this._dataEHora; } set { this._dataEHora = value; } }
        private string _origem;
        public string Origem { get { return this._origem; } set { this._origem = value; } }
        private Int32? _idOrigem;
        public Nullable<int> IdOrigem { get { return this._idOrigem; } set { this._idOrigem = value; } }
        /// <summary>
        /// The Nome fields are display copies that go with the ids above; changing an id does not
        /// refresh its name, so both must be assigned together.
        /// </summary>
        private string _nomeDoAnoAgricola;
        public string NomeDoAnoAgricola { get { return this._nomeDoAnoAgricola; } set { this._nomeDoAnoAgricola = value; } }
        private string _nomeDoLocalDeArmazenagem;
        public string NomeDoLocalDeArmazenagem { get { return this._nomeDoLocalDeArmazenagem; } set { this._nomeDoLocalDeArmazenagem = value; } }
        private string _nomeDoItemDeEstoque;
        public string NomeDoItemDeEstoque { get { return this._nomeDoItemDeEstoque; } set { this._nomeDoItemDeEstoque = value; } }
        private string _nomeDaOperacao;
        public string NomeDaOperacao { get { return this._nomeDaOperacao; } set { this._nomeDaOperacao = value; } }
        private string _nomeDoOperador;
        public string NomeDoOperador { get { return this._nomeDoOperador; } set { this._nomeDoOperador = value; } }
        private string _nomeDaFazenda;
        public string NomeDaFazenda { get { return this._nomeDaFazenda; } set { this._nomeDaFazenda = value; } }
        private string _nomeDoUsuario;
        public string NomeDoUsuario { get { return this._nomeDoUsuario; } set { this._nomeDoUsuario = value; } }
        private int? _idCentroDeCusto;
        public int? IdCentroDeCusto { get { return this._idCentroDeCusto; } set { this._idCentroDeCusto = value; } }
        private int _idContaDebito;
        public int IdContaDebito { get { return this._idContaDebito; } set { this._idContaDebito = value; } }
        private string _nomeDoCentroDeCusto;
        public string NomeDoCentroDeCusto { get { return this._nomeDoCentroDeCusto; } set { this._nomeDoCentroDeCusto = value; } }
        private string _nomeDaContaDebito;
        public string NomeDaContaDebito { get { return this._nomeDaContaDebito; } set { this._nomeDaContaDebito = value; } }
        /// <summary>
        /// Replacing this reference raises the outer notification, but edits to the held object's
        /// own properties pass through no setter of this class.
        /// </summary>
        private ItemDeImobilizadoDTO _itemDeImobilizado;
        public ItemDeImobilizadoDTO ItemDeImobilizado { get { return this._itemDeImobilizado; } set { this._itemDeImobilizado = value; } }

        /// <summary>
        /// Plain auto-property holder with no change-notification attribute of its own;
        /// IdProprietario is nullable, so an item can carry no owner id.
        /// </summary>
        public class ItemDeImobilizadoDTO
        {
            public int Id { get; set; }
            public string CodigoDeFrota { get; set; }
            public string Descricao { get; set; }
            public string UnidadeDeTrabalho { get; set; }
            public string RelacaoDePosse { get; set; }
            public Nullable<int> IdProprietario { get; set; }
            public string NomeDoProprietario { get; set; }
        }
    }
}
