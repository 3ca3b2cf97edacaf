namespace TelbeRen.DormeDor.DormeDorRemote
{
    /// <summary>
    /// Delegate that is set for the event handling when a procedure has been completed
    /// </summary>
    /// <param name="procedureId">Id of the procedure that are completed</param>
    /// <param name="xmlResult">Result as an XML set</param>
    public delegate void ProcedureCompletedEventHandler(int procedureId, string xmlResult);
}
