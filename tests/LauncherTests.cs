/*
 * Exercises the launcher and its setup: reading and writing settings in a program's .config file
 * and its backup, the after-install custom action run against a prepared folder tree, a zip round
 * trip, the tray program started under mono, and starting and stopping the web server through
 * ServerFacade. Each test works in its own new folder from Temporary.Folder, so none sees
 * another's files. Answers is shared with the server tests to tell whether an HTTP server replies
 * on a port.
 */
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Net.Sockets;
using CalviLor.ServerConfiguration;
using CalviLor.ServerConsole.Server;
using CalviLor.SetupCustomActions;
using CalviLor.Util.Compression;
using Xunit;

namespace CalviLor.Tests
{
    public class LauncherTests
    {
        /// <summary>
        /// Sends a bare HTTP/1.0 HEAD request to the loopback port and reports whether the reply's
        /// first line starts with an HTTP/1 status; a refused connection raises SocketException and
        /// yields false.
        /// </summary>
        internal static bool Answers(int port)
        {
            try
            {
                using (var client = new TcpClient("127.0.0.1", port))
                using (var stream = client.GetStream())
                {
                    var request = System.Text.Encoding.ASCII.GetBytes("HEAD / HTTP/1.0\r\n\r\n");
                    stream.Write(request, 0, request.Length);
                    return new StreamReader(stream).ReadLine().StartsWith("HTTP/1.");
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }


        /// <summary>
        /// Port is written as 9090, then the backup is made and 9191 is written. The normal read
        /// sees 9191 in Launcher.exe.config. Passing true reads _Launcher.exe.config, which kept
        /// 9090 and never had a start timeout, hence null.
        /// </summary>
        [Fact]
        public void SettingsAreWrittenToTheProgramConfigAndReadFromItsBackupFirst()
        {
            string folder = Temporary.Folder();
            string program = Path.Combine(folder, "Launcher.exe");
            File.WriteAllText(program, string.Empty);

            Configuration.WriteConfigurationProperty(program, ConfigurationProperty.Port, "9090");
            Assert.Equal("9090", Configuration.ReadConfigurationProperty(program, ConfigurationProperty.Port));

            // The backup is taken between the two writes, so it holds 9090.
            Configuration.CreateBackupFile(program);
            Configuration.WriteConfigurationProperty(program, ConfigurationProperty.Port, "9191");

            Assert.True(File.Exists(Path.Combine(folder, "_Launcher.exe.config")));
            Assert.Contains("9191", File.ReadAllText(program + ".config"));
            Assert.Equal("9191", Configuration.ReadConfigurationProperty(program, ConfigurationProperty.Port));
            Assert.Equal("9090", Configuration.ReadConfigurationProperty(program, ConfigurationProperty.Port, true));
            Assert.Null(Configuration.ReadConfigurationProperty(program, ConfigurationProperty.StartTimeout, true));
        }

        /// <summary>
        /// Gives access to the protected OnAfterInstall: it sets an install context with no log
        /// file whose only parameter is TargetDir, then runs the step with an empty saved state.
        /// </summary>
        private class AfterInstall : CustomActions
        {
            public void Run(string targetDir)
            {
                Context = new InstallContext(null, new[] { "TargetDir=" + targetDir });
                OnAfterInstall(new Hashtable());
            }
        }

        /// <summary>
        /// The target gets a content archive and a help archive each holding one page, a
        /// Web.config, the launcher program, a leftover setup.tmp and the wizard. Afterwards
        /// Web.config is kept as _Web.config and both archives are unpacked into their folders. The
        /// setup.tmp file is gone, and the launcher settings point at the Web folder on port 8080.
        /// </summary>
        [Fact]
        public void AfterInstallBacksUpUnpacksWritesTheLauncherSettingsAndRemovesTemporaryFiles()
        {
            string target = Temporary.Folder();
            string content = Temporary.Folder();
            File.WriteAllText(Path.Combine(content, "Default.aspx"), "page");
            foreach (string folder in new[] { "Web", "Help", "Launcher" })
                Directory.CreateDirectory(Path.Combine(target, folder));
            ZipUtils.ZipFolder(content, Path.Combine(target, "Web", "content.zip"));
            ZipUtils.ZipFolder(content, Path.Combine(target, "Help", "help.zip"));
            File.WriteAllText(Path.Combine(target, "Web", "Web.config"), "<configuration />");
            File.WriteAllText(Path.Combine(target, "Launcher", "CalviLor.ServerConsole.exe"), string.Empty);
            File.WriteAllText(Path.Combine(target, "setup.tmp"), string.Empty);
            // The configuration wizard it starts last, here a script that ends at once.
            string wizard = Path.Combine(target, "Web", "CalviLor.ConfigurationWizard.exe");
            File.WriteAllText(wizard, "#!/bin/sh\n");
            // The script needs the execute bit before it can be started as a program.
            System.Diagnostics.Process.Start("chmod", "+x " + wizard).WaitForExit();

            new AfterInstall().Run(target);

            Assert.Equal("<configuration />", File.ReadAllText(Path.Combine(target, "Web", "_Web.config")));
            Assert.True(File.Exists(Path.Combine(target, "Web", "Default.aspx")));
            Assert.True(File.Exists(Path.Combine(target, "Help", "Default.aspx")));
            Assert.False(File.Exists(Path.Combine(target, "setup.tmp")));
            string program = Path.Combine(target, "Launcher", "CalviLor.ServerConsole.exe");
            Assert.Equal(Path.Combine(target, "Web"), Configuration.ReadConfigurationProperty(program, ConfigurationProperty.InstallationPath));
            Assert.Equal("8080", Configuration.ReadConfigurationProperty(program, ConfigurationProperty.Port));

            // A step that fails, here a missing content archive, fails the install.
            Assert.Throws<InstallException>(() => new AfterInstall().Run(Temporary.Folder()));
        }

        [Fact]
        public void ZipRoundTripKeepsFilesAndEmptyFolders()
        {
            string source = Temporary.Folder();
            Directory.CreateDirectory(Path.Combine(source, "empty"));
            Directory.CreateDirectory(Path.Combine(source, "css"));
            File.WriteAllText(Path.Combine(source, "css", "site.css"), "body {}");
            string zip = Path.Combine(Temporary.Folder(), "content.zip");
            string output = Temporary.Folder();

            ZipUtils.ZipFolder(source, zip);
            ZipUtils.UnzipFile(zip, output);

            Assert.Equal("body {}", File.ReadAllText(Path.Combine(output, "css", "site.css")));
            // The empty folder holds no file, so this checks that the archive keeps it as an entry
            // of its own.
            Assert.True(Directory.Exists(Path.Combine(output, "empty")));
        }
    }

    public class TrayProgramTests
    {
        [Fact]
        public void TheTrayProgramShowsItsIconWhateverTheWorkingDirectory()
        {
            // Started from another folder, where the relative web root of its settings is missing: the error icon.
            string program = Path.Combine(WebApplication.Root, "CalviLor.ServerConsole", "bin", "Debug", "net48", "CalviLor.ServerConsole.exe");
            // timeout stops the run after 10 seconds and kills it 5 seconds later. xvfb-run -a
            // gives it a virtual display on a free number. Mono's trace option prints an ENTER
            // line when SetupErrorNotifyIcon is called.
            var start = new System.Diagnostics.ProcessStartInfo("timeout", "-k 5 10 xvfb-run -a mono --trace=M:CalviLor.ServerConsole.MyOrderContext:SetupErrorNotifyIcon " + program)
            {
                WorkingDirectory = Temporary.Folder(), UseShellExecute = false, RedirectStandardOutput = true
            };
            // ReadToEnd returns only once the process closes its output, so the assertion sees the
            // whole trace.
            using (var tray = System.Diagnostics.Process.Start(start))
                Assert.Contains("ENTER: CalviLor.ServerConsole.MyOrderContext:SetupErrorNotifyIcon", tray.StandardOutput.ReadToEnd());
        }
    }

    [Collection("Web")]
    public class LauncherServerTests
    {
        [Fact]
        public void ServerFacadeStartsTheWebServerOnTheConfiguredPortAndStopsIt()
        {
            // The collection's fixture started it through ServerFacade and checks, when it stops
            // it, that the port closes.
            Assert.True(LauncherTests.Answers(WebApplication.Port));
        }

        [Fact]
        public void ServerFacadeFailsOnAPortAnotherProgramHolds()
        {
            // The server is stopped first so the listener can take its port, and the finally block
            // restarts it for the rest of the collection whatever the assertion does.
            ServerFacade.Stop();
            var other = new TcpListener(System.Net.IPAddress.Loopback, WebApplication.Port);
            other.Start();
            try
            {
                Assert.False(ServerFacade.Start());
            }
            finally
            {
                other.Stop();
                Assert.True(ServerFacade.Start());
            }
        }
    }

    internal static class Temporary
    {
        public static string Folder()
        {
            // A random name under a shared calvilor-tests folder; CreateDirectory also makes any
            // missing parent folders.
            string folder = Path.Combine(Path.GetTempPath(), "calvilor-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
