  /*
   * Starts the tray context only when ApplicationSingleton grants this process the single-instance
   * lock. Otherwise it shows a message and returns without starting the server.
   */
  using System;
  using System.Windows.Forms;
  using CalviLor.ServerConsole.Server;

  namespace CalviLor.ServerConsole
  {
    static class Program
    {
      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main()
      {
        if (ApplicationSingleton.IsNotAnotherInstanceRunning())
        {
          Application.Run(new MyOrderContext());
        }
        else
        {
          MessageBox.Show("Solo un'instanza di EasyPos Web può essere attiva");
          Application.ExitThread();
        }
      }
    }
  }
