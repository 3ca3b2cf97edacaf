namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Something whose commands can be collected and sent to the instrument at once.
    /// </summary>
    public interface ITransaction
    {
        bool IsTransactionActive();

        void BeginTransaction();

        void ExecuteTransaction();

        void ClearTransaction();
    }
}
