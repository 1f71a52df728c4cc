/*
 * Holds a company's registration, tax and electronic-invoice settings together with its list of
 * addresses, and derives display strings and tax-regime flags from them. The PropertyChanged
 * weaving attribute gives both classes change notification on their auto-properties. Setting
 * Natureza keeps IsFisica and IsJuridica in step, and Ativa and Situacao are two views of one
 * boolean. Copia moves the stored values of one company onto another and reconciles the address
 * lists by Id, reusing destination addresses that match and cloning the others. Clona builds on
 * Copia by handing it a fresh object that already has an empty address list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PropertyChanged;

namespace DataTransfer.DTO
{
    /// <summary>Objetos para transferencia dos dados da empresa</summary>
    [AddINotifyPropertyChangedInterface]
    public class EmpresaDTO
    {
        #region Propriedades
        /// <summary>
        /// Backing field for Natureza. It is read directly by Copia, so copying it does not go
        /// through the getter.
        /// </summary>
        private            string    natureza                          ;
        public             int       Id                                {   get; set; }
        public             byte[]    TimeStamp                         {   get; set; }
        public             String    Nome                              {   get; set; }
        /// <summary>
        /// The setter derives both person-type flags with exact, case-sensitive comparisons.
        /// "FISICA" gives IsFisica true, "JURIDICA" gives IsJuridica true, and any other value,
        /// including null or "fisica", leaves both false.
        /// </summary>
        public             String    Natureza                          {   get {return                              natureza ; }   set { natureza = value                              ; IsFisica = natureza == "FISICA"; IsJuridica = natureza == "JURIDICA"; } }
        public             String    CnpjCpf                           {   get; set; }
        public             String    CpfProdutorRural                  {   get; set; }
        /// <summary>
        /// Raising a change notification for Ativa also raises one for Situacao, which is computed
        /// from it and is excluded from its own notification.
        /// </summary>
        [AlsoNotifyFor(nameof(Situacao))]
        public             Boolean   Ativa                             {   get; set; }
        public             String    RazaoSocial                       {   get; set; }
        public             byte[]    Logotipo                          {   get; set; }
        public             String    SerieNFServicos                   {   get; set; }
        public             String    MunicipioNFSe                     {   get; set; }
        public             String    OptanteSimplesNacional            {   get; set; }
        public             int?      NaturezaTributacaoMunicipal       {   get; set; }
        public             int?      IdRegimeTributacaoMunicipal       {   get; set; }
        public             String    IncentivadorCultural              {   get; set; }
        public             String    NumeroCertificadoNFSe             {   get; set; }
        public             String    NomeCertificadoNFe                {   get; set; }
        public             Int32     CodigoRegimeTributario            {   get; set; }
        public             String    AtividadePrincipal                {   get; set; }
        public             String    Telefone                          {   get; set; }
        public             String    Email                             {   get; set; }
        /// <summary>
        /// Assigned by the Natureza setter, but it can also be set on its own, so it may disagree
        /// with Natureza until Natureza is set again.
        /// </summary>
        public             Boolean   IsFisica                          {   get; set; }
        public             Boolean   IsJuridica                        {   get; set; }
        public             String    SiglaDoEstado                     {   get; set; }
        public             Boolean   ControlarComprasPorEmpenho        {   get; set; }
        public             Int32?    IdEmpresaPrincipal                {   get; set; }
        public             String    UrlWebServiceNFSe                 {   get; set; }
        public             String    UrlWebServiceHomologacaoNFSe      {   get; set; }
        public             Boolean   IsAmbienteDeProducaoNFSe          {   get; set; }
        public             String    SenhaWebServiceNFSe               {   get; set; }
        public             Boolean   IsPossuiIncentivoFiscalMunicipio  {   get; set; }
        public             String    NumeroCertificadoCTe              {   get; set; }
        public             String    Rntrc                             {   get; set; }
        public             String    NumeroGGN                         {   get; set; }
        public             List<Endereco> Enderecos                    {   get; set; }
        public             Boolean   IsChecked                         {   get; set; }
        #endregion
        #region PropriedadesCalculadas
        /// <summary>
        /// Joins the name and the Id with at least two digits for the Id. For example, Nome
        /// "Matriz" with Id 7 gives "Matriz - 07", and Id 123 gives "Matriz - 123".
        /// </summary>
        public String Caption
        {
            get
            {
                return string.Format( "{0} - {1:#00}", Nome, Id);
            }
        }
        /// <summary>
        /// Not notified directly. Its setter writes Ativa, and the attribute on Ativa announces the
        /// change for both.
        /// </summary>
        [DoNotNotify]
        public String Situacao
        {
            // Only two outputs exist: "ATIVA" when Ativa is true and "INATIVA" otherwise.
            get
            {
                if(!this.Ativa)
                {
                    return "INATIVA";
                }

                return "ATIVA";
            }
            // Only the exact text "ATIVA" makes the company active. "INATIVA", "ativa", null or
            // any other text sets Ativa to false.
            set { this.Ativa = value == "ATIVA"; }
        }
        public string CnpjCpfComRotulo
        {
            get
            {
                // A null or empty document number gives an empty string rather than a bare label.
                if (string.IsNullOrEmpty(this.CnpjCpf))
                {
                    return string.Empty;
                }

                // The label depends only on IsFisica, so a company whose Natureza is unset or
                // unrecognised is shown with "CNPJ".
                string rotulo = this.IsFisica ? "CPF" : "CNPJ";
                return rotulo + " " + this.CnpjCpf;
            }
        }

        public EmpresaDTO.Endereco EnderecoDaSede
        {
            get
            {
                // Returns the first address flagged IsSede in list order, or null when none is.
                // Enderecos must not be null here, or the Where call throws.
                return this.Enderecos.Where(endereco => endereco.IsSede ).FirstOrDefault();
            }
        }
        public string RazaoSocialENomeFantasia
        {
            // Null parts are concatenated as empty text, so a null RazaoSocial gives " - Nome".
            get { return this.RazaoSocial + " - " + this.Nome; }
        }
        /// <summary>
        /// Retorna se possui um certificado de nfe
        /// </summary>
        public bool IsPossuiCertificadoNFe
        {
            get
            {
                // Only checks that a certificate name is present. Nothing here confirms that such
                // a certificate exists.
                return !string.IsNullOrEmpty(this.NomeCertificadoNFe);
            }
        }
        /// <summary>
        /// Retorna se o regime tributario e o normal
        /// </summary>
        public bool IsRegimeTributarioNormal
        {
            get
            {
                // True only when the stored code equals the code of the RegimeNormal entry in
                // RegimeTributarioVO.
                return this.CodigoRegimeTributario == Constants.VO.RegimeTributarioVO.RegimeNormal.Codigo ;
            }
        }
        /// <summary>
        /// Retorna se o regime tributario e o simples nacional
        /// </summary>
        public bool IsRegimeTributarioSimplesNacional
        {
            get
            {
                // Two codes count as Simples Nacional here: the plain one and the one with an
                // exception.
                return this.CodigoRegimeTributario == Constants.VO.RegimeTributarioVO.SimplesNacional.Codigo ||
                       this.CodigoRegimeTributario == Constants.VO.RegimeTributarioVO.SimplesNacionalComExcecao.Codigo ;
            }
        }
        /// <summary>
        /// Retorna se optante pelo simples nacional, do contrario retorna false
        /// </summary>
        public bool IsOptanteSimplesNacional
        {
            get
            {
                // Null yields false. Otherwise only the exact, case-sensitive text "Sim" yields
                // true, so "SIM" or "sim" also give false.
                if (this.OptanteSimplesNacional == null)
                {
                    return false;
                }

                return this.OptanteSimplesNacional == "Sim" ;
            }
        }
        #endregion

        #region Methods

        /// <summary>Método para fazer copia de um objeto para o outro</summary>
        /// <param name="origem">objeto de origem com os dados copiados por este método</param>
        /// <param name="destino">objeto de destino nos dados copiados por este método</param>
        public static void Copia( EmpresaDTO origem, EmpresaDTO destino )
        {
            // Arrays such as Logotipo and TimeStamp are assigned as references, so after the copy
            // both objects share the same array instances.
            destino.Ativa                        = origem.Ativa                       ;
            destino.AtividadePrincipal           = origem.AtividadePrincipal          ;
            destino.CnpjCpf                      = origem.CnpjCpf                     ;
            destino.CpfProdutorRural             = origem.CpfProdutorRural            ;
            destino.ControlarComprasPorEmpenho   = origem.ControlarComprasPorEmpenho  ;
            destino.Email                        = origem.Email                       ;
            destino.Id                           = origem.Id                          ;
            destino.IdEmpresaPrincipal           = origem.IdEmpresaPrincipal          ;
            destino.NaturezaTributacaoMunicipal  = origem.NaturezaTributacaoMunicipal ;
            destino.IdRegimeTributacaoMunicipal  = origem.IdRegimeTributacaoMunicipal ;
            destino.IncentivadorCultural         = origem.IncentivadorCultural        ;
            destino.IsAmbienteDeProducaoNFSe     = origem.IsAmbienteDeProducaoNFSe    ;
            destino.IsChecked                    = origem.IsChecked                   ;
            // These two flags are copied as stored, but the Natureza assignment that follows runs
            // the setter and recomputes both from the source's natureza, so that later assignment
            // decides their final values.
            destino.IsFisica                     = origem.IsFisica                    ;
            destino.IsJuridica                   = origem.IsJuridica                  ;
            destino.IsPossuiIncentivoFiscalMunicipio = origem.IsPossuiIncentivoFiscalMunicipio;
            destino.Logotipo                     = origem.Logotipo                    ;
            destino.MunicipioNFSe                = origem.MunicipioNFSe               ;
            // Reads the source's backing field and writes through the destination's setter, which
            // also rewrites IsFisica and IsJuridica.
            destino.Natureza                     = origem.natureza                    ;
            destino.Nome                         = origem.Nome                        ;
            destino.NomeCertificadoNFe           = origem.NomeCertificadoNFe          ;
            destino.NumeroCertificadoCTe         = origem.NumeroCertificadoCTe        ;
            destino.NumeroCertificadoNFSe        = origem.NumeroCertificadoNFSe       ;
            destino.OptanteSimplesNacional       = origem.OptanteSimplesNacional      ;
            destino.RazaoSocial                  = origem.RazaoSocial                 ;
            destino.Rntrc                        = origem.Rntrc                       ;
            destino.CodigoRegimeTributario       = origem.CodigoRegimeTributario      ;
            destino.SenhaWebServiceNFSe          = origem.SenhaWebServiceNFSe         ;
            destino.SerieNFServicos              = origem.SerieNFServicos             ;
            destino.SiglaDoEstado                = origem.SiglaDoEstado               ;
            // Assigning Situacao writes destino.Ativa again. Because the source's Situacao is
            // derived from its Ativa, the result matches the value copied at the start.
            destino.Situacao                     = origem.Situacao                    ;
            destino.Telefone                     = origem.Telefone                    ;
            destino.TimeStamp                    = origem.TimeStamp                   ;
            destino.UrlWebServiceNFSe            = origem.UrlWebServiceNFSe           ;
            destino.UrlWebServiceHomologacaoNFSe = origem.UrlWebServiceHomologacaoNFSe;
            destino.NumeroGGN                    = origem.NumeroGGN                   ;

            // The existing destination addresses are indexed by Id before the list is cleared, so
            // they can be reused below. Both lists must be non-null. Two destination addresses
            // with the same Id make ToDictionary throw ArgumentException.
            Dictionary<int, EmpresaDTO.Endereco> destinoEnderecos = destino.Enderecos.ToDictionary(e=>e.Id);
            // Clearing the list removes destination addresses whose Id is not in the source. After
            // the loop the list holds exactly one entry per source address, in source order.
            destino.Enderecos.Clear();

            // Example: the destination holds Ids {1, 2} and the source holds Ids {2, 3}. The
            // result is the original object 2, updated in place, followed by a new clone of 3.
            // Object 1 is dropped.
            foreach(EmpresaDTO.Endereco enderecoDeOrigem in origem.Enderecos)
            {
                // A source address with no matching Id is added as a new copy, so the
                // source and destination lists do not share that object.
                if(!destinoEnderecos.ContainsKey(enderecoDeOrigem.Id))
                {
                    // endereco só existe na origem
                    destino.Enderecos.Add(enderecoDeOrigem.Clona());
                }
                else
                {
                    // endereco existe nas duas listas, temos que atualizar o existente

                    EmpresaDTO.Endereco enderecoDeDestino = destinoEnderecos[enderecoDeOrigem.Id];
                    // The existing destination object is put back into the list rather than
                    // replaced. Code that still holds a reference to it therefore sees the updated
                    // values.
                    destino.Enderecos.Add(enderecoDeDestino);

                    // Overwrites all fields of the reused address with the source values,
                    // including Id and IsSede.
                    EmpresaDTO.Endereco.Copia(enderecoDeOrigem, enderecoDeDestino);
                }
            }
        }
        /// <summary>Método para clonar o objeto</summary>
        /// <returns>retorna um novo objeto com os dados idênticos aos dados deste objeto</returns>
        public EmpresaDTO Clona()
        {
            // The new object starts with Enderecos null.
            EmpresaDTO retornoDoMetodo = new EmpresaDTO();
            // Copia indexes and clears destino.Enderecos, so the clone needs a list before the
            // call. Because that list starts empty, every source address is added to the clone as
            // a new copy.
            retornoDoMetodo.Enderecos = new List<EmpresaDTO.Endereco>();
            // Copia also runs the Natureza setter, so the clone's IsFisica and IsJuridica are
            // recomputed from the source's natureza.
            EmpresaDTO.Copia(this, retornoDoMetodo);
            return retornoDoMetodo;
        }
        #endregion

        #region SUBCLASSES

        /// <summary>
        /// An address belonging to a company. Flags mark its uses (sede, billing, delivery,
        /// correspondence, invoicing), and computed properties build display strings from its
        /// parts. EmpresaDTO.Copia matches addresses by Id, so Id must be unique within one
        /// company's list.
        /// </summary>
        [AddINotifyPropertyChangedInterface]
        public class Endereco
        {
            #region Propriedades
            public int      Id                                  {   get; set; }
            public byte[] TimeStamp                             {   get; set; }
            public int IdEmpresa                                {   get; set; }
            public String Logradouro                            {   get; set; }
            public String Numero                                {   get; set; }
            public String Complemento                           {   get; set; }
            public String Bairro                                {   get; set; }
            public String Cep                                   {   get; set; }
            public bool IsCorrespondencia                       {   get; set; }
            public bool IsEntrega                               {   get; set; }
            public bool IsCobranca                              {   get; set; }
            public bool IsFaturamento                           {   get; set; }
            public String InscricaoEstadual                     {   get; set; }
            public String Roteiro                               {   get; set; }
            public bool IsSede                                  {   get; set; }
            public int IdMunicipio                              {   get; set; }
            public String NomeDoMunicipio                       {   get; set; }
            public String SiglaDoEstado                         {   get; set; }
            public String CodigoIbgeDoMunicipio                 {   get; set; }
            public String CodigoTomDoMunicipio                  {   get; set; }
            public String NomeDoMunicipioESiglaDoEstado         {   get; set; }
            public byte[] LogoNFSe                              {   get; set; }
            public String DescricaoNFSe                         {   get; set; }
            #endregion
            #region PropriedadesCalculadas

            public string EnderecoCompleto
            {
                get
                {
                    string retorno = string.Empty;
                    // Each part is added only when it holds something other than whitespace, but
                    // it is appended untrimmed. Separators are attached to the later parts, so a
                    // missing Logradouro with Numero "10" and Bairro "Centro" gives ", 10 -
                    // Centro".
                    if (this.Logradouro != null && this.Logradouro.Trim().Length > 0)
                    {
                        retorno = retorno + this.Logradouro;
                    }

                    // Example: Logradouro "Rua A", Numero "10", a blank Complemento and Bairro
                    // "Centro" give "Rua A, 10 - Centro".
                    if (this.Numero != null && this.Numero.Trim().Length > 0)
                    {
                        retorno = retorno + ", " + this.Numero;
                    }

                    if (this.Complemento != null && this.Complemento.Trim().Length > 0)
                    {
                        retorno = retorno + " - " + this.Complemento;
                    }

                    if (this.Bairro != null && this.Bairro.Trim().Length > 0)
                    {
                        retorno = retorno + " - " + this.Bairro;
                    }
                    // When every part is null or blank, the result is an empty string, never null.
                    return retorno;
                }
            }
            /// <summary> Retorna string com os valores de logradouro, numero, bairro
            ///  complemento, cidade e sigla-uf No formato logradouro numero complemento
            ///  bairro - cidade sigla-uf</summary>
            public string EnderecoComMunicipioEEstado
            {
                get
                {
                    // The separator is always added, so an empty street part yields " - " followed
                    // by the city text, and a null city text leaves a trailing " - ".
                    return this.EnderecoCompleto + " - " + this.NomeDoMunicipioESiglaDoEstado;
                }
            }
            /// <summary> Retorna string com os valores de logradouro, numero, bairro
            ///  complemento, cidade e sigla-uf e CEP No formato logradouro numero complemento
            ///  bairro - cidade sigla-uf - CEP</summary>
            public string EnderecoComMunicipioEstadoECep
            {
                get
                {
                    // Same as EnderecoComMunicipioEEstado with " - " and the CEP appended. A null
                    // Cep leaves the string ending in " - ".
                    return this.EnderecoCompleto + " - " + this.NomeDoMunicipioESiglaDoEstado + " - " + this.Cep;
                }
            }
            public string InscricaoEstadualApenasNumeros
            {
                get
                {
                    // Removes only dots, slashes and hyphens. Other characters, such as spaces or
                    // letters, remain. For example, "12.345/67-8" becomes "12345678". A null
                    // registration gives null.
                    return this.InscricaoEstadual?.Replace(".", "").Replace("/", "").Replace("-", "");
                }
            }
            #endregion

            #region Methods

            /// <summary>
            /// Copies all stored fields, including Id and IdEmpresa, from origem onto destino. The
            /// byte arrays are shared by reference rather than duplicated.
            /// </summary>
            public static void Copia( Endereco origem, Endereco destino )
            {
                destino.Bairro = origem.Bairro;
                destino.Cep = origem.Cep;
                destino.CodigoIbgeDoMunicipio = origem.CodigoIbgeDoMunicipio;
                destino.CodigoTomDoMunicipio = origem.CodigoTomDoMunicipio;
                destino.Complemento = origem.Complemento;
                destino.Id = origem.Id;
                destino.IdEmpresa = origem.IdEmpresa;
                destino.IdMunicipio = origem.IdMunicipio;
                destino.InscricaoEstadual = origem.InscricaoEstadual;
                destino.IsCobranca = origem.IsCobranca;
                destino.IsCorrespondencia = origem.IsCorrespondencia;
                destino.IsEntrega = origem.IsEntrega;
                destino.IsFaturamento = origem.IsFaturamento;
                destino.IsSede = origem.IsSede;
                destino.Logradouro = origem.Logradouro;
                destino.NomeDoMunicipio = origem.NomeDoMunicipio;
                destino.NomeDoMunicipioESiglaDoEstado = origem.NomeDoMunicipioESiglaDoEstado;
                destino.Numero = origem.Numero;
                destino.Roteiro = origem.Roteiro;
                destino.SiglaDoEstado = origem.SiglaDoEstado;
                destino.TimeStamp = origem.TimeStamp;
                destino.LogoNFSe = origem.LogoNFSe;
                destino.DescricaoNFSe = origem.DescricaoNFSe;
            }

            public Endereco Clona()
            {
                // The clone is a separate Endereco object, so later edits to its fields do not
                // touch the source. Its TimeStamp and LogoNFSe arrays are still the same instances
                // as the source's.
                Endereco retornoDoMetodo = new Endereco();
                Copia(this, retornoDoMetodo);
                return retornoDoMetodo;
            }
            #endregion
        }
        #endregion

    }
}
