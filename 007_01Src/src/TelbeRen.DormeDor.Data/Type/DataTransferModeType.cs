/*
 * Choices for when view entries are passed on: at once, or after a row is complete.
 */
namespace TelbeRen.DormeDor.Data {
    public enum DataTransferModeType {
        Instantaneous,
        WaitForRowCompletion
    }
}
