//Данные для перерисовки графического объекта
internal sealed class DiagramSnapshot
{
  /// <summary>
  /// Mode, state and lines as captured for redrawing the diagram.
  /// </summary>
  internal ConstantKind Mode;          //Постоянный параметр
  internal SteamState State;           //Текущее состояние
  internal SteamState[] Path;          //Точки линии
  internal SteamState[] Envelope;      //Линия для отрисовки

  /// <summary>
  /// Display flags restored along with the state.
  /// </summary>
  internal bool UseRange;
  internal bool IsSuppressed;
  internal bool ShowGrid;
  internal bool ShowMarkers;
  internal bool ShowAxes;
}
