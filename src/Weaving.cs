[assembly: PropertyChanged.FilterType(@"^(?!DataTransfer\.DTO\.UnidadeDeMedidaDTO$)")]
