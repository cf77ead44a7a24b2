/*
 * Receives a PDF file path and a page title as navigation query values and exposes them as
 * observable properties for binding.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class PdfViewerViewModel : ViewModelBase
{
    /// <summary>
    /// nameof yields "PDFFilePath", the same text as the key read in ApplyQueryAttributes.
    /// </summary>
    public const string PDFFilePath = nameof(PDFFilePath);

    [ObservableProperty]
    private string _filePath;

    [ObservableProperty]
    private string _title;

    public PdfViewerViewModel(
        ICommunicationService communicationService,
        INavigationService navigationService,
        ITestableLogger<PdfViewerViewModel> logger)
        : base(communicationService, logger, navigationService)
    {
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The base handling runs before this view model reads its own keys.
        base.ApplyQueryAttributes(query);

        if (query is not null)
        {
            // A missing key leaves FilePath unchanged, and a null value sets it to null.
            if (query.TryGetValue("PDFFilePath", out var pdfFilePath))
            {
                FilePath = pdfFilePath?.ToString();
            }

            if (query.TryGetValue("pageTitle", out var pageTitle))
            {
                Title = pageTitle?.ToString();
            }
        }
    }
}
