using System;

namespace ShopMgr
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Global.DesignTime = false;
      Global.InitApp();
      Global.CloseApp();
    }
  }
}
