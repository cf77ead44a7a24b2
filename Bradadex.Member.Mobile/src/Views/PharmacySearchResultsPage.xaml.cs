/*
 * Shows pharmacy search results bound to the view model passed to the constructor. Leaving the
 * page cancels animations, disposes the view model and clears binding and content. Returning
 * reattaches both and sets the loading flag. The map size properties notify bindings when set.
 */
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class PharmacySearchResultsPage : FadePage
{
    private readonly PharmacySearchResultsViewModel _viewModel;

    public double BRADADEXMapHeight
    {
        get => _bradadexMapHeight;
        set
        {
            _bradadexMapHeight = value;
            OnPropertyChanged(nameof(BRADADEXMapHeight));
        }
    }

    public double BradadexMapWidth
    {
        get => _bradadexMapWidth;
        set
        {
            _bradadexMapWidth = value;
            OnPropertyChanged(nameof(BradadexMapWidth));
        }
    }

    private double _bradadexMapHeight = 331;
    private double _bradadexMapWidth = 411;
    
    public PharmacySearchResultsPage(PharmacySearchResultsViewModel vm)
    {
        InitializeComponent();
        _viewModel = vm;
        BindingContext = _viewModel;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // BindingContext is only null after OnDisappearing, so this restores the view model and
        // baseView.
        if (BindingContext == null)
        {
            BindingContext = _viewModel;
            Content = baseView;
        }

        // Runs on every appearance, including the first.
        _viewModel.IsLoading = true;
    }
    
    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        this.CancelAnimations();
        _viewModel.Dispose();
        BindingContext = null;
        Content = null;
    }
}
