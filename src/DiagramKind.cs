/// <summary>
/// Names five diagram kinds, numbered zero through four by default.
/// </summary>
internal enum DiagramKind {
    EnthalpyEntropy, 
    TemperatureEntropy, 
    PressureEntropy, 
    PressureTemperature, 
    PressureVolume
}
