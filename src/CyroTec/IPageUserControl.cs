namespace CyroTec
{
    public delegate void StartOutputCallback();
    public delegate void StopOutputCallback();

    /// <summary>
    /// A page of the main window that drives the device.
    /// </summary>
    public interface IPageUserControl
    {
        bool Outputting { get; }
        void onConnected();
        void onDisconnected();
        bool onStopAll();
        void onStopOutputting();
    }
}
