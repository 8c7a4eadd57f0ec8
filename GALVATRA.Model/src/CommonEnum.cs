/*
 * Declares two enumerations for the model.
 */
namespace GALVATRA.Model
{
    public enum AttachmentFileType
    {
        FileAttachment,
        ImageAttachment,
        All
    }

    /// <summary>
    /// 3 equals 1 plus 2, and 5 to 7 equal 1 to 3 plus 4.
    /// </summary>
    public enum ReceivePMSettingType
    {
        ReceiveNone = 0,
        ReceiveSystemPM = 1,
        ReceiveUserPM = 2,
        ReceiveAllPM = 3,
        ReceiveSystemPMWithHint = 5,
        ReceiveUserPMWithHint = 6,
        ReceiveAllPMWithHint = 7
    }
}
