/*
 * Runs the background host: Run starts the logger, opens an app-service connection wrapped in a
 * Channel, builds and starts a DeviceManager on that channel, and, when VersionHelper.IsMM2000 is
 * set, starts Detect on its own thread. Detect builds an MM2000Manager over the same channel and
 * then performs device detection, hall detection, event registration and the regulation loop, in
 * that order. It then gives the found device to the DeviceManager and shares its scheduler. Run
 * blocks until Connection_ServiceClosed signals the exit event, then stops the DeviceManager and
 * returns 0, or returns 1 if startup threw.
 */
using System;
using System.Linq;
using System.Runtime;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.AppService;
using OneOf.Core.Helpers;
using Windows.Storage;
using CommunicationApi;
using MM2000Module;
using MM2000Module.Services;
using NAudio.CoreAudioApi;
using OneOf.BackgroundProcess.Native;

namespace OneOf.BackgroundProcess
{
    public partial class Application
    {
        /// <summary>
        /// Set once in Run before DeviceManager or Detect use it; both managers work over this one
        /// channel.
        /// </summary>
        private Channel _channel;



        private Thread DetectThread;

        private readonly LoggerService _logger;
        /// <summary>
        /// Starts unset; Run waits on it after startup, and only Connection_ServiceClosed sets it.
        /// </summary>
        private readonly ManualResetEvent _exitEvent;

        private DeviceManager _deviceManager;

        private MM2000Manager _mm2000Manager;

        public Application()
        {
            this._logger = LoggerService.GetInstance();
            this._logger.LogPath = ApplicationData.Current.LocalFolder.Path;
            _exitEvent = new ManualResetEvent(false);
        }



        public bool IsVerbose
        {
            get;
            set;
        }

        public static Task<int> Main(string[] args)
        {
            return new Application { IsVerbose = args.Contains("Verbose") }.Run();
        }

        public async Task<int> Run()
        {
            // Read once here, so IsVerbose must be set before Run is called.
            this._logger.IsDebugMode = IsVerbose;
            this._logger.Start();

            try
            {
                this._logger.Info("Starting the server...");
                this._channel = await this.InitializeAppServiceConnection();

                this._deviceManager = new DeviceManager(this._channel);

                await Task.Delay(500);

                this._deviceManager.Start();

                if (VersionHelper.IsMM2000)
                {
                    // Detect is neither awaited nor joined, so Run goes on to DebugMM2000 and the
                    // wait at once, and failures inside Detect do not reach the catch below.
                    DetectThread = new Thread(Detect);
                    DetectThread.Start();
                }

                this._deviceManager.DebugMM2000();
            }
            catch (Exception ex )
            {
                // On this path Run returns without waiting on the exit event, so
                // DeviceManager.Stop is not called.
                this._logger.FatalError(string.Format("Error while starting the server :\n{0}", ex));
                return 1;
            }
            // Blocks the calling thread until the service-closed handler sets the event.
            this._exitEvent.WaitOne();

            this._logger.Info("Stopping the server...");
            this._deviceManager.Stop();

            return 0;
        }

        public async void Detect()
        {
            try
            {
                await Task.Delay(1000);


                this._mm2000Manager = new MM2000Manager(this._channel);

                this._logger.Info("DetectDevice...");

                await this._mm2000Manager.DetectDevice();

                this._logger.Info("DetectDevice done...");

                // If no device is found, Detect ends here and the DeviceManager is never given an
                // MM2000 device.
                if (this._mm2000Manager.HasFoudDevice)
                {
                    this._logger.Info("DetectHall...");


                    await this._mm2000Manager.DetectHall();
                    this._logger.Info("DetectHall done...");


                    this._mm2000Manager.RegisterToEvents();
                    this._logger.Info("RegisterToEvents done...");


                    // Runs only after hall detection and event registration have completed.
                    this._mm2000Manager.StartRegulationLoop();

                    if (this._mm2000Manager?._mm2000Device != null)
                    {
                        // The handoff happens only when a device object exists; afterwards both
                        // managers refer to the same device and the same scheduler.
                        this._deviceManager._mm2000Device = this._mm2000Manager._mm2000Device;
                        this._mm2000Manager.scheduler = this._deviceManager.scheduler;
                    }
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(string.Format("Error while detecting the MM2000 device :\n{0}", ex));
            }
        }

        private async Task<Channel> InitializeAppServiceConnection()
        {
            var connection = new AppServiceConnection
            {
                AppServiceName = "TorterenCommunicationService",
                PackageFamilyName = Package.Current.Id.FamilyName
            };
            // Handlers are attached before OpenAsync, so they are already in place once the
            // connection opens.
            connection.RequestReceived += this.Connection_RequestReceived;
            connection.ServiceClosed += this.Connection_ServiceClosed;

            var status = await connection.OpenAsync();
            // Any status other than Success throws, and Run's catch turns it into exit code 1.
            if (status != AppServiceConnectionStatus.Success)
            {
                throw new Exception(string.Format("Error while opening the connection, status : {0}", status));
            }

            return new Channel(connection);
        }

        private void Connection_RequestReceived(AppServiceConnection sender, AppServiceRequestReceivedEventArgs args)
        {
            this._logger.Trace("Request received from the application");
        }

        private void Connection_ServiceClosed(AppServiceConnection sender, AppServiceClosedEventArgs args)
        {
            // The UWP application exited, exit now.
            if (!this._exitEvent.Set())
            {
                this._logger.Error("Could not set the exit signal, hard quitting");
                Environment.Exit(1);
            }
        }
    }
}
