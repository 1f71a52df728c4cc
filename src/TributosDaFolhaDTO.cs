/*
 * Holds ten values (three dates, four numeric ids of which one is nullable, and three texts) and
 * calls the inherited OnPropertyChanged with a name from PropertyNames whenever a setter stores a
 * value different from the current one. Every setter follows the same order: compare, return early
 * if equal, assign, then notify, so listeners read the new value and repeated assignments stay
 * silent.
 */
using System;
 
namespace DataTransfer.DTO
{    
    public class TributosDaFolhaDTO : DTOBase
    {   
        private DateTime _mDataDeLancamento;
private DateTime _mDataDeReferencia;
private int _mIdAnoAgricola;
private string _mNomeDoAnoAgricola;
private int _mIdEmpresa;
private string _mMatriculaCEI;
private int _mIdCentroDeCusto;
private string _mNomeDoCentroDeCusto;
private int? _mIdUnidadeDeNegocio;
private DateTime _mDataDeVencimento;
        
/// <summary>
/// DateTime.Equals compares ticks only, so a value that differs just in Kind (Utc versus Local)
/// counts as equal and is neither stored nor announced.
/// </summary>
public DateTime DataDeLancamento { get { return _mDataDeLancamento; } set { if (DateTime.Equals(_mDataDeLancamento, value)) { return; } _mDataDeLancamento = value; OnPropertyChanged(PropertyNames.DataDeLancamento); } }
public DateTime DataDeReferencia { get { return _mDataDeReferencia; } set { if (DateTime.Equals(_mDataDeReferencia, value)) { return; } _mDataDeReferencia = value; OnPropertyChanged(PropertyNames.DataDeReferencia); } }
public int IdAnoAgricola { get { return _mIdAnoAgricola; } set { if (_mIdAnoAgricola == value) { return; } _mIdAnoAgricola = value; OnPropertyChanged(PropertyNames.IdAnoAgricola); } }
/// <summary>
/// Ordinal comparison treats two nulls as equal and "abc" versus "ABC" as different, so a change in
/// case alone does notify.
/// </summary>
public string NomeDoAnoAgricola { get { return _mNomeDoAnoAgricola; } set { if (string.Equals(_mNomeDoAnoAgricola, value, StringComparison.Ordinal)) { return; } _mNomeDoAnoAgricola = value; OnPropertyChanged(PropertyNames.NomeDoAnoAgricola); } }
public int IdEmpresa { get { return _mIdEmpresa; } set { if (_mIdEmpresa == value) { return; } _mIdEmpresa = value; OnPropertyChanged(PropertyNames.IdEmpresa); } }
public string MatriculaCEI { get { return _mMatriculaCEI; } set { if (string.Equals(_mMatriculaCEI, value, StringComparison.Ordinal)) { return; } _mMatriculaCEI = value; OnPropertyChanged(PropertyNames.MatriculaCEI); } }
public int IdCentroDeCusto { get { return _mIdCentroDeCusto; } set { if (_mIdCentroDeCusto == value) { return; } _mIdCentroDeCusto = value; OnPropertyChanged(PropertyNames.IdCentroDeCusto); } }
public string NomeDoCentroDeCusto { get { return _mNomeDoCentroDeCusto; } set { if (string.Equals(_mNomeDoCentroDeCusto, value, StringComparison.Ordinal)) { return; } _mNomeDoCentroDeCusto = value; OnPropertyChanged(PropertyNames.NomeDoCentroDeCusto); } }
/// <summary>
/// Nullable.Equals treats null and null as equal but null and 0 as different, so clearing an id to
/// null raises a notification.
/// </summary>
public int? IdUnidadeDeNegocio { get { return _mIdUnidadeDeNegocio; } set { if (Nullable.Equals(_mIdUnidadeDeNegocio, value)) { return; } _mIdUnidadeDeNegocio = value; OnPropertyChanged(PropertyNames.IdUnidadeDeNegocio); } }
public DateTime DataDeVencimento { get { return _mDataDeVencimento; } set { if (DateTime.Equals(_mDataDeVencimento, value)) { return; } _mDataDeVencimento = value; OnPropertyChanged(PropertyNames.DataDeVencimento); } }
    }
}
