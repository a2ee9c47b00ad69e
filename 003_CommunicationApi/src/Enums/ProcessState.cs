/*
 * Process states with explicit numbers; Idle is 0 and so the default, and new members can be
 * appended without renumbering the existing ones.
 */
namespace CommunicationApi.Enums
{
    public enum ProcessState
    {
        Idle = 0,

        ComputeFrequency = 1,

        ComputeDetectionWindow = 2,

        WaitingIntegrationTime = 3,

        Processing = 4,

        Finished = 5,

        Failed = 6,

        WaitingStabilisationTime = 7,

        Paused = 8,

        Frozen = 9,

        Moving = 10,

        Downloading = 11,

        Delete = 12
    }
}
