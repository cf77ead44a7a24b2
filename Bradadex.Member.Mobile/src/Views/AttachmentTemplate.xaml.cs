/*
 * Forwards an attachment item's delete, save and contact-us actions to the nearest enclosing
 * AttachmentsView, which holds the commands and the CanDelete and CanSave gates; the item itself
 * passes only its bound model's Id, or null.
 */
using System.Windows.Input;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;

namespace Bradadex.Member.Mobile.Views
{
    public class AttachmentTemplate : ContentView
    {
        /// <summary>
        /// Null when the binding context is not an AttachmentModel, in which case the delete and
        /// save commands receive a null Id.
        /// </summary>
        public AttachmentModel ViewModel => BindingContext as AttachmentModel;

        protected void DeleteButtonClicked()
        {
            var view = this.FindParentElement<AttachmentsView>();
            if (view != null && view.CanDelete)
            {
                view.DeleteAttachmentTappedCommand?.Execute(ViewModel?.Id);
            }
        }

        /// <summary>
        /// Each read returns a new Command wrapping SaveAttachment.
        /// </summary>
        public ICommand SaveButtonClicked => new Command(SaveAttachment);

        protected void SaveAttachment()
        {
            var view = this.FindParentElement<AttachmentsView>();
            if (view != null && view.CanSave)
            {
                view.SaveAttachmentTappedCommand?.Execute(ViewModel?.Id);
            }
        }

        protected void ContactUsLinkCLicked()
        {
            var view = this.FindParentElement<AttachmentsView>();
            if (view != null)
            {
                view.ContactUsTappedCommand?.Execute(null);
            }
        }
    }
}
