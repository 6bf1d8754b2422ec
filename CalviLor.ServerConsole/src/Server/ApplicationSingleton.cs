  using System;
  using System.IO;
  using System.Threading;

  namespace CalviLor.ServerConsole.Server
  {
    public static class ApplicationSingleton
    {
      /// <summary>
      /// Named mutex shared across processes; the fixed name identifies this application.
      /// </summary>
      private static Mutex mutex = new Mutex(false, "{CA9D12C3-4373-432B-AD0E-5F6C5FE07789}");

      /// <summary>
      /// Mono keeps named mutexes inside one process, so a lock on a file named after the same ID,
      /// held open while the program runs, is what other processes see.
      /// </summary>
      private static FileStream lockFile;

      public static bool IsNotAnotherInstanceRunning()
      {
        // Zero timeout: returns false at once if another process holds it. An abandoned mutex
        // throws instead.
        if (!mutex.WaitOne(TimeSpan.Zero, true))
          return false;
        lockFile = new FileStream(Path.Combine(Path.GetTempPath(), "{CA9D12C3-4373-432B-AD0E-5F6C5FE07789}.lock"),
          FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        try
        {
          lockFile.Lock(0, 1);
          return true;
        }
        catch (IOException)
        {
          return false;
        }
      }     
    }
  }
