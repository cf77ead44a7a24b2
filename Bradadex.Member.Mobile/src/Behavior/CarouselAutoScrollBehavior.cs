namespace Bradadex.Member.Mobile.Behavior
{
    /// <summary>
    /// Moves a carousel on to its next item every few seconds, back to the first after the last;
    /// it stops when detached. A carousel with fewer than two items, or no dispatcher, stays put.
    /// </summary>
    public class CarouselAutoScrollBehavior : Behavior<CarouselView>
    {
        private static readonly TimeSpan Interval = TimeSpan.FromSeconds(5);

        private CarouselView _carouselView;
        private IDispatcherTimer _timer;

        protected override void OnAttachedTo(CarouselView bindable)
        {
            base.OnAttachedTo(bindable);
            _carouselView = bindable;

            _timer = bindable.Dispatcher?.CreateTimer();
            if (_timer is null)
            {
                return;
            }

            _timer.Interval = Interval;
            _timer.Tick += OnTick;
            _timer.Start();
        }

        protected override void OnDetachingFrom(CarouselView bindable)
        {
            if (_timer is not null)
            {
                _timer.Stop();
                _timer.Tick -= OnTick;
                _timer = null;
            }

            _carouselView = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnTick(object sender, EventArgs e)
        {
            var count = _carouselView?.ItemsSource?.Cast<object>().Count() ?? 0;
            if (count < 2)
            {
                return;
            }

            _carouselView.Position = (_carouselView.Position + 1) % count;
        }
    }
}
