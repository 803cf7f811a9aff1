/*
 * Declares six kinds matching ConstantKind's first six, with no All member.
 */
namespace NorriVio.DiagramHS.v2_4 {
    internal enum EnumSetka {
        Pconst,
        Tconst,
        Hconst,
        Sconst,
        Vconst,
        Xconst,
    }
}
