namespace CyroTec
{
    /// <summary>
    /// A test of the Quick Test page, started on QuickPage's worker thread.
    /// </summary>
    public interface IQuickTest
    {
        void StartTest();
        void StopTest();
    }
}
