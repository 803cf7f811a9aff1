/// <summary>
/// Names six kinds plus an All member, numbered zero through six by default.
/// </summary>
internal enum ConstantKind {
    Pconst, 
    Tconst, 
    Hconst, 
    Sconst, 
    Vconst, 
    Xconst, 
    All
}
