/*
 * Holds one maintenance type whose property setters all go through the shared SetProperty helper.
 * It also offers a static copy of every property from one instance onto another.
 */
#pragma warning disable 1591

using Infra;

// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    public class TipoDeManutencaoDTO : DTOBase
    {
        private int _id;
        private byte[] _timeStamp;
        private string _descricao;
        private bool _isAtivo;
        private string _observacoes;

        public int Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        public byte[] TimeStamp
        {
            get { return _timeStamp; }
            set { SetProperty(ref _timeStamp, value); }
        }

        public string Descricao
        {
            get => _descricao;
            set => SetProperty(ref _descricao, value);
        }

        public bool IsAtivo
        {
            get { return _isAtivo; }
            set { SetProperty(ref _isAtivo, value); }
        }

        public string Observacoes
        {
            get { return _observacoes; }
            set { SetProperty(ref _observacoes, value); }
        }

        /// <summary>
        /// Both arguments must be non-null, and each property is assigned through its setter.
        /// TimeStamp ends up sharing the same array instance, so changing bytes in one shows in the
        /// other.
        /// </summary>
        public static void Copia(TipoDeManutencaoDTO origem, TipoDeManutencaoDTO destino)
        {
            destino.Descricao = origem.Descricao;
            destino.Id = origem.Id;
            destino.IsAtivo = origem.IsAtivo;
            destino.Observacoes = origem.Observacoes;
            destino.TimeStamp = origem.TimeStamp;
        }
    }
}

#pragma warning restore 1591
