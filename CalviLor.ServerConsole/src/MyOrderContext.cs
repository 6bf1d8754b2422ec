  /*
   * Runs the program as a tray icon with no window. The constructor builds the help and exit menu,
   * shows a loading icon, then starts the server and switches the icon to loaded or error
   * depending on the result. Choosing exit ends the message loop, and the ThreadExit handler then
   * hides the icon and stops the server. The icon and the menu are created lazily by their
   * properties and shared by all the methods.
   */
  using System;
  using System.Windows.Forms;
  using CalviLor.ServerConsole.Server;

  namespace CalviLor.ServerConsole
  {
    public class MyOrderContext : ApplicationContext
    {
      private NotifyIcon notifyIcon;
      /// <summary>
      /// Created on first access; all code reads the icon through this property, so one instance is
      /// used throughout.
      /// </summary>
      private NotifyIcon NotifyIcon { get { if (notifyIcon == null) { notifyIcon = new NotifyIcon(); } return notifyIcon; } }
      private ContextMenu contextMenu;
      private ContextMenu ContextMenu { get { if (contextMenu == null) { contextMenu = new ContextMenu(); } return contextMenu; } }
      
      public MyOrderContext()
      {                        
        // Hooked first so that the icon is hidden and the server stopped whenever the context's
        // thread exits.
        ThreadExit += MyOrderContext_ThreadExit;        
        InitializeNotifyIconContextMenu();
        NotifyIcon.ContextMenu = ContextMenu;        
        // Start runs here, before Application.Run starts the message loop, so the loading icon is
        // what the tray shows until Start returns.
        SetupLoadingNotifyIcon();
        Start();
      }

      protected void Start() 
      {
        bool serverStarted = ServerFacade.Start();
        if (serverStarted) 
        {
          SetupLoadedNotifyIcon(); 
        } else 
        {
          SetupErrorNotifyIcon();
        }   
      }
      
      protected void MyOrderContext_ThreadExit(object sender, EventArgs e)
      {        
        // Hiding the icon before exit removes it from the tray; left visible, it can linger until
        // the pointer passes over it.
        NotifyIcon.Visible = false;
        ServerFacade.Stop();                      
      }

      protected void exitMenuItem_Click(object sender, EventArgs e)
      {        
        // ExitThread raises ThreadExit, so the cleanup happens in MyOrderContext_ThreadExit.
        ExitThread();
      }

      private void helpMenuItem_Click(object sender, EventArgs e) 
      {
        // Resolved against the executable folder, whatever the working directory. Mono cannot
        // shell-open a document on Unix, so there the desktop's opener is called by name.
        if (Environment.OSVersion.Platform == PlatformID.Unix)
          System.Diagnostics.Process.Start("xdg-open", System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Help", "index.html")));
        else
          System.Diagnostics.Process.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"..\Help\index.html"));
      }

      private void InitializeNotifyIconContextMenu()
      {                           
        var helpMenuItem = new MenuItem("Manuale utente");
        var exitMenuItem = new MenuItem("Esci");
        
        exitMenuItem.Click += exitMenuItem_Click;
        helpMenuItem.Click += helpMenuItem_Click;
        
        // Items appear in the order added, with help above exit.
        ContextMenu.MenuItems.Add(helpMenuItem);
        ContextMenu.MenuItems.Add(exitMenuItem);
      }

      private void SetupLoadingNotifyIcon()
      {
        // Icon paths are resolved against the executable folder too, whatever the working
        // directory.
        NotifyIcon.Icon = new System.Drawing.Icon(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources\status_warning.ico"));
        NotifyIcon.Text = "EasyPOS Web - Sto avviando";
        NotifyIcon.Visible = true;
      }

      private void SetupLoadedNotifyIcon() 
      {
        NotifyIcon.Icon = new System.Drawing.Icon(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources\status_loaded.ico"));
        NotifyIcon.Text = "EasyPos Web - Avviato";
        NotifyIcon.Visible = true;
      }

      private void SetupErrorNotifyIcon() 
      {
        NotifyIcon.Icon = new System.Drawing.Icon(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources\status_error.ico"));
        NotifyIcon.Text = "EasyPos Web - Errore durante l'avvio";
        NotifyIcon.Visible = true;
      }
    }      
  }
