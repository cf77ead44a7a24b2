/*
 * Chooses a data template for each bound item: a provider model flagged as empty gets the empty
 * template, and every other item gets the item template.
 */
using System;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider.Subviews
{
    public class MemberProviderTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ItemTemplate { get; set; }

        public DataTemplate EmptyTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Both templates must be set, even if only one is ever used, or every selection
            // throws.
            if (EmptyTemplate == null || ItemTemplate == null)
            {
                throw new InvalidOperationException("EmptyTemplate or ItemTemplate must be set.");
            }

            // A null item or one of any other type falls through to ItemTemplate.
            var model = item as PrimaryCareProviderModel;
            if (model != null)
                return model.IsEmptyView ? EmptyTemplate : ItemTemplate;
            else
                return ItemTemplate;
        }


    }
}
