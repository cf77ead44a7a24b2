/*
 * Plain property bags for an ID card screen: IDCardDetailModel gathers card images and media, plan
 * and member details, and flags that choose which view to show, while ImageSourceHolder wraps a
 * single ImageSource so it can sit in a collection.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;

namespace Bradadex.Member.Mobile.Models.IdCards;

public class IDCardDetailModel
{
    public ObservableCollection<ImageSourceHolder> IdCardImageSources { get; set; }
    public ObservableCollection<MediaItem> IdCardMediaItems { get; set; }
    public string Id { get; set; }
    public string GroupNumber { get; set; }
    public string PlanName { get; set; }
    public string PlanType { get; set; }
    public string Type { get; set; }
    public bool? HasAdditionalCards { get; set; }
    /// <summary>
    /// Starts false until a caller sets it.
    /// </summary>
    public bool HasIdCardImage { get; set; } = false;
    public MemberInformation MemberInformation { get; set; }
    public MemberPlan MemberPlan { get; set; }
    public string DerivedID { get; set; }
    public bool ShowReloadCardView { get; set; }
    public bool ShowFutureEffectiveNoCardView { get; set; }
}

public class ImageSourceHolder
{
    public ImageSource SourceImage { get; set; }
}
