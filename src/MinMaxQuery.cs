/// <summary>
/// Names eight query kinds: seven matching ConstantKind's members, plus one more.
/// </summary>
internal enum MinMaxQuery {
    Pconst__getMinMax, 
    Tconst__getMinMax, 
    Hconst__getMinMax, 
    Sconst__getMinMax, 
    Vconst__getMinMax, 
    Xconst__getMinMax, 
    All__getMinMax, 
    Cycle_FileGetSelectInfoStart
}
