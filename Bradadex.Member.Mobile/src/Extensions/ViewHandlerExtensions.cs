/*
 * Supplies a handler property mapper that runs when a view's binding context changes. It copies
 * the navigation service's current path into the view model's CurrentShellPath.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Bradadex.Member.Mobile.Services;
using System;

namespace Bradadex.Member.Mobile.Extensions
{
    public static class ViewHandlerExtensions
    {
        /// <summary>
        /// Only Layout views are handled; every other view passes through unchanged.
        /// </summary>
        private static void MapBindingContext(IViewHandler handler, IView view)
        {
            if (view is Layout layout)
            {
                SetLayoutShellPath(layout, new EventArgs());
            }
        }

        /// <summary>
        /// Does nothing unless the sender is a View whose BindingContext is a ViewModelBase.
        /// </summary>
        private static void SetLayoutShellPath(object sender, EventArgs? e)
        {
            if (sender is View senderView && senderView.BindingContext is ViewModels.ViewModelBase viewModel)
            {
                viewModel.CurrentShellPath = viewModel.NavigationService.CurrentPath;
            }                
        }        

        /// <summary>
        /// The mapper is built from ViewHandler.ViewMapper, so the base mappings are kept and a
        /// "BindingContextChanged" entry is added. It has no effect until a handler is set up to
        /// use this mapper.
        /// </summary>
        public static IPropertyMapper<IView, IViewHandler> CustomMapper =
                    new PropertyMapper<IView, IViewHandler>(ViewHandler.ViewMapper)
                    {                       
                        ["BindingContextChanged"] = MapBindingContext,
                    };        
    }
}
