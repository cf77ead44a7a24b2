/*
 * Wraps one content view so the user can zoom it with a pinch, move it with a pan and reset it
 * with a double tap, all by changing the content's Scale and Translation rather than its layout.
 * Pinch and pan share xOffset and yOffset: each gesture reads them as its starting translation and
 * writes the final translation back on Completed, so one gesture picks up where the other ended.
 * currentScale carries the zoom across pinches and is never set below 1. The handlers use Content
 * without a null check, so they assume content is set before any gesture arrives.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Controls
{
    public class PinchToZoomContainer : ContentView
    {
        /// <summary>
        /// Zoom applied to Content, accumulated across pinches and reset only by the double tap.
        /// </summary>
        private double currentScale = 1;
        /// <summary>
        /// Content.Scale captured when a pinch starts, used to weight each incremental scale step.
        /// </summary>
        private double startScale = 1;
        /// <summary>
        /// Translation committed when the last pinch or pan completed; both gestures start from
        /// these values.
        /// </summary>
        private double xOffset = 0;
        private double yOffset = 0;
        private PinchGestureRecognizer _pinchGestureRecognizer;
        private TapGestureRecognizer _doubleTapGestureRecognizer;
        private PanGestureRecognizer _panGestureRecognizer;


        public PinchToZoomContainer()
        {
            _pinchGestureRecognizer = new PinchGestureRecognizer();
            _pinchGestureRecognizer.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(_pinchGestureRecognizer);

            _doubleTapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 2 };
            _doubleTapGestureRecognizer.Tapped += TapGestureRecognizer_DoubleTapped;
            GestureRecognizers.Add(_doubleTapGestureRecognizer);

            _panGestureRecognizer = new PanGestureRecognizer();
            _panGestureRecognizer.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(_panGestureRecognizer);
        }

        /// <summary>
        /// Detaches the three gesture handlers when the container is finalized.
        /// </summary>
        ~PinchToZoomContainer()
        {
            _pinchGestureRecognizer.PinchUpdated -= OnPinchUpdated;
            _doubleTapGestureRecognizer.Tapped -= TapGestureRecognizer_DoubleTapped;
            _panGestureRecognizer.PanUpdated -= OnPanUpdated;
        }

        private void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (e.Status == GestureStatus.Started)
            {
                // Store the current scale
                startScale = Content.Scale;
                // Anchoring at the top-left corner makes scaling grow right and down, which is why
                // translation is later held between a negative limit and 0.
                Content.AnchorX = 0;
                Content.AnchorY = 0;
            }

            if (e.Status == GestureStatus.Running)
            {
                // Calculate the scale factor to be applied.
                currentScale += (e.Scale - 1) * startScale;
                // Each Running update adds e.Scale's change from 1, so with startScale 1 an update
                // of 1.1 adds 0.1; there is a floor of 1 but no upper limit.
                currentScale = Math.Max(1, currentScale);

                // relation is the content's committed left edge as a fraction of the container
                // width, and renderedX moves the pinch origin (ScaleOrigin, a 0..1 fraction) into
                // content coordinates at the starting scale.
                double relation = ((Content.X + xOffset) / Width);
                double relativeContentWidth = Width / (Content.Width * startScale);
                double renderedX = (e.ScaleOrigin.X - relation) * relativeContentWidth;

                // Same for Y
                double relationy = ((Content.Y + yOffset) / Height);
                double relativeContentHeight = Height / (Content.Height * startScale);
                double renderedY = (e.ScaleOrigin.Y - relationy) * relativeContentHeight;
                // Calculate the X and Y constraints, to make sure we don't pinch outisde the visible bounds.
                double consumedWidth = currentScale - startScale;

                // Shifts the content against the growth since the pinch began, in proportion to
                // how far the pinch origin sits from the left, so the point under the fingers
                // stays roughly in place.
                double targetX = xOffset - (renderedX * Content.Width * consumedWidth);
                double targetY = yOffset - (renderedY * Content.Height * consumedWidth);

                var bounds = currentScale - 1;

                // With width 300 and scale 2 the range is -300 to 0, so the scaled content's edges
                // never move inside the container.
                Content.TranslationX = Math.Clamp(targetX, -Content.Width * bounds, 0);
                Content.TranslationY = Math.Clamp(targetY, -Content.Height * bounds, 0);


                Content.Scale = currentScale;
            }
            // Without storing the final translation here, the next pan or pinch would start from
            // the old offsets and the content would jump.
            if (e.Status == GestureStatus.Completed)
            {
                // Store the translation delta's of the wrapped user control.
                xOffset = Content.TranslationX;
                yOffset = Content.TranslationY;

            }
        }
        private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            switch (e.StatusType)
            {
                case GestureStatus.Running:
                    // TotalX is cumulative from the pan start, so it is added to the stored offset
                    // rather than to the current translation; it is multiplied by the container's
                    // own Scale, not the content's.
                    double X = e.TotalX * Scale + xOffset;
                    double Y = e.TotalY * Scale + yOffset;

                    double currentContentWidthScaled = Content.Width * Content.Scale;
                    double currentContentHeightScaled = Content.Height * Content.Scale;

                    bool isLargerThenWidth = currentContentWidthScaled > Content.Width;
                    bool isLargerThenHeight = currentContentHeightScaled > Content.Height;

                    if (isLargerThenWidth)
                    {
                        // For width 300 at content scale 2 the scaled width is 600, giving a range
                        // of -450 to 150.
                        double width_minW = ((currentContentWidthScaled - (Content.Width / 2)) * -1);
                        double width_maxW = Math.Min(Content.Width / 2, currentContentWidthScaled / 2);
                        if (X < width_minW)
                        {
                            X = width_minW;
                        }
                        if (X > width_maxW)
                        {
                            X = width_maxW;
                        }
                    }
                    else
                    {
                        // At scale 1 the content cannot be panned on this axis and snaps back to
                        // 0.
                        X = 0;
                    }
                    if (isLargerThenHeight)
                    {
                        double height_minH = ((currentContentHeightScaled - (Content.Height / 2)) * -1);
                        double height_maxH = Math.Min(Content.Height / 2, currentContentHeightScaled / 2);

                        if (Y < height_minH)
                        {
                            Y = height_minH;
                        }
                        if (Y > height_maxH)
                        {
                            Y = height_maxH;
                        }
                    }
                    else
                    {
                        Y = 0;
                    }

                    Content.TranslationX = X;
                    Content.TranslationY = Y;
                    break;
                case GestureStatus.Started:
                case GestureStatus.Canceled:
                    break;
                case GestureStatus.Completed:
                    // Store the translation applied during the pan
                    xOffset = Content.TranslationX;
                    yOffset = Content.TranslationY;
                    break;
                default:
                    // Reached only for a status value outside the four named cases.
                    throw new ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// Resets the content and the stored fields together; leaving the fields would make the
        /// next gesture resume the old zoom and offsets.
        /// </summary>
        private void TapGestureRecognizer_DoubleTapped(object sender, EventArgs e)
        {
            Content.Scale = 1;
            Content.AnchorX = 0;
            Content.AnchorY = 0;
            Content.TranslationX = 0;
            Content.TranslationY = 0;

            currentScale = 1;
            startScale = 1;
            xOffset = 0;
            yOffset = 0;

        }


    }
}
