  /*
   * Reads the port and start timeout from configuration and passes them to CalviLorApplication,
   * while Stop only forwards the call. Unparsable values keep the defaults of 8080 and 20000.
   */
  using CalviLor.ServerConfiguration;
  using CalviLor.Server;

  namespace CalviLor.ServerConsole.Server
  {
    public class ServerFacade
    {
      public static bool Start()
      {
        ushort serverPort = 8080;
        int startTimeout = 20000;
        ushort parsedPort;
        // A value outside 0–65535, such as "70000", or a non-numeric value fails TryParse and
        // leaves 8080.
        if (ushort.TryParse(Configuration.ReadConfigurationProperty(ConfigurationProperty.Port), out parsedPort))
          serverPort = parsedPort;
        int parsedTimeout;
        if (int.TryParse(Configuration.ReadConfigurationProperty(ConfigurationProperty.StartTimeout), out parsedTimeout))
          startTimeout = parsedTimeout;
        return CalviLorApplication.Start(serverPort, startTimeout);
      }

      public static void Stop()
      {
        CalviLorApplication.Stop();
      }      
    }
  }
