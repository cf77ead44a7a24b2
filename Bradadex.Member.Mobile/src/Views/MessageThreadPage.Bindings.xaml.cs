/*
 * Builds one compiled binding per MessageThreadViewModel member that the message thread page
 * displays or invokes. Each factory is static and returns a new BindingBase from a static lambda
 * getter, so the source path is checked against the view model type when compiled rather than
 * resolved from a string at run time. Command properties are cast to ICommand so the binding's
 * value type is ICommand. Nested paths use null-conditional access, so the binding yields null
 * instead of throwing when the intermediate Reply, NewAttachments or MessageThread object is null.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MessageThreadPage : FadePage
{
    /// <summary>
    /// The getter reads IsPopupVisible directly from the view model passed as the binding source,
    /// so this binding only resolves when that source is a MessageThreadViewModel.
    /// </summary>
    private static BindingBase CreateIsPopupVisibleBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.IsPopupVisible);

    /// <summary>
    /// The cast gives the binding a value type of ICommand, matching the type of command properties
    /// on controls.
    /// </summary>
    private static BindingBase CreateBackCommandBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.BackCommand as System.Windows.Input.ICommand);

    private static BindingBase CreateSendMessageCommandBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.SendMessageCommand as System.Windows.Input.ICommand);

    private static BindingBase CreateIsFromReplyMessageBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.IsFromReplyMessage);

    private static BindingBase CreateCloseClickedCommandBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.CloseClickedCommand as System.Windows.Input.ICommand);

    private static BindingBase CreateIsLoadingBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.IsLoading);

    private static BindingBase CreateMessageOpacityBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.MessageOpacity);

    private static BindingBase CreateMessageListBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.MessageList);

    private static BindingBase CreateThreadStatusBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.ThreadStatus);

    /// <summary>
    /// When Reply is null the binding produces null rather than failing, and the cast keeps the
    /// value type as a plain IEnumerable.
    /// </summary>
    private static BindingBase CreateReplyErrorsBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.Reply?.Errors as System.Collections.IEnumerable);

    /// <summary>
    /// The result is bool?, so a missing Reply yields null, while a present Reply yields its
    /// IsValid value, for example true.
    /// </summary>
    private static BindingBase CreateReplyIsValidBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.Reply?.IsValid as bool?);

    private static BindingBase CreateReplyBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.Reply);

    private static BindingBase CreateFocusedCommandBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.FocusedCommand as System.Windows.Input.ICommand);

    private static BindingBase CreateEditorUnFocusedCommandBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.EditorUnFocusedCommand as System.Windows.Input.ICommand);

    /// <summary>
    /// The count becomes int?; a null NewAttachments gives null instead of 0, and a collection of 3
    /// items gives 3.
    /// </summary>
    private static BindingBase CreateNewAttachmentsCountBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.NewAttachments?.Count);

    private static BindingBase CreateNewAttachmentsBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.NewAttachments);

    private static BindingBase CreateContactUsClickCommandBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.ContactUsClickCommand as System.Windows.Input.ICommand);

    private static BindingBase CreateDeleteAttachmentCommandBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.DeleteAttachmentCommand as System.Windows.Input.ICommand);

    private static BindingBase CreateSaveAttachmentClickedCommandBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.SaveAttachmentClickedCommand as System.Windows.Input.ICommand);

    /// <summary>
    /// A null MessageThread makes the bound value null.
    /// </summary>
    private static BindingBase CreateInquireForNameBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.MessageThread?.InquireForName);

    /// <summary>
    /// Like the binding above, this one reads through MessageThread and yields null when
    /// MessageThread is null.
    /// </summary>
    private static BindingBase CreateTopicBinding() =>
        BindingBase.Create(static (MessageThreadViewModel vm) => vm.MessageThread?.Topic);
}
