namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A file attached to a message or reimbursement request; Status is an AttachmentStatus name.
/// </summary>
public class AttachmentModel
{
    public string Id { get; set; }

    public string Name { get; set; }

    public byte[] File { get; set; }

    public string Status { get; set; }

    public bool IsInvalidType { get; set; }

    public bool HasExceedLimit { get; set; }

    public Color FileNameColor { get; set; }

    /// <summary>
    /// The template state from Status: Ok is Valid, Invalid and Malware keep their name, and any
    /// other status (none included) is Unavailable.
    /// </summary>
    public AttachmentEnums.AttachmentState AttachmentState => Status switch
    {
        nameof(AttachmentEnums.AttachmentStatus.Ok) => AttachmentEnums.AttachmentState.Valid,
        nameof(AttachmentEnums.AttachmentStatus.Invalid) => AttachmentEnums.AttachmentState.Invalid,
        nameof(AttachmentEnums.AttachmentStatus.Malware) => AttachmentEnums.AttachmentState.Malware,
        _ => AttachmentEnums.AttachmentState.Unavailable
    };
}
