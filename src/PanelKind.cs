/// <summary>
/// The main window's three panels: HSTblg is the default mode, IsoParam slides along the cycle and
/// Phase edits the cycle. None is what AppContext.GetCurrentMode answers when the active mode is
/// none of the three.
/// </summary>
internal enum PanelKind {
    HSTblg, 
    IsoParam, 
    Phase, 
    None
}
