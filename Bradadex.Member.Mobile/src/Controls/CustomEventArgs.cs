/*
 * Event arguments that carry one optional selected string value.
 */
using System;

namespace Bradadex.Member.Mobile.Controls
{
    public class CustomEventArgs : EventArgs
    {
        public string? SelectedValue { get; set; }
    }
}
