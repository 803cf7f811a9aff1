// Summary:
//     Class program start
internal sealed class ProgramEntry
{
  public ProgramEntry() {
  }
  // Summary:
  //     Start diagram
  [System.STAThreadAttribute()]
  internal static void Main() {
    Run();
  }
  private static void Run() {
    NorriVio.DiagramHS.v2_4.App application = new NorriVio.DiagramHS.v2_4.App();
    application.Run();
  }
}
