  using System;
  using System.Threading;

  namespace CalviLor.ServerConsole.Server
  {
    public static class ApplicationSingleton
    {
      /// <summary>
      /// Named mutex shared across processes; the fixed name identifies this application.
      /// </summary>
      private static Mutex mutex = new Mutex(false, "{CA9D12C3-4373-432B-AD0E-5F6C5FE07789}");

      public static bool IsNotAnotherInscanceRunning()
      {
        // Zero timeout: returns false at once if another process holds it. An abandoned mutex
        // throws instead.
        return mutex.WaitOne(TimeSpan.Zero, true);
      }     
    }
  }
