/*
 * Lets touch move, rotate and scale a canvas by folding each manipulation delta into its matrix
 * render transform. Inertia decelerates slowly, and inertial motion stops once the canvas leaves
 * its container.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;


namespace QB {
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : System.Windows.Window {

        /// <summary>
        /// Window1
        /// </summary>
        public Window1() {
            this.InitializeComponent();
        }

        private void ZAM3DCanvas_ManipulationDelta(object sender, System.Windows.Input.ManipulationDeltaEventArgs e) {
            Canvas origSender = (Canvas)e.OriginalSource;

            // The canvas must already carry a MatrixTransform, and each delta builds on its
            // current matrix.
            Matrix m = ((MatrixTransform)origSender.RenderTransform).Matrix;
            // Rotation and scaling pivot on the manipulation origin, so the canvas turns around
            // the fingers.
            m.RotateAt(e.DeltaManipulation.Rotation, e.ManipulationOrigin.X, e.ManipulationOrigin.Y);
            m.ScaleAt(e.DeltaManipulation.Scale.X, e.DeltaManipulation.Scale.Y, e.ManipulationOrigin.X, e.ManipulationOrigin.Y);
            m.Translate(e.DeltaManipulation.Translation.X, e.DeltaManipulation.Translation.Y);
            origSender.RenderTransform = new MatrixTransform(m);

            Rect containingRect = new Rect(((FrameworkElement)e.ManipulationContainer).RenderSize);
            Rect shapeBounds = origSender.RenderTransform.TransformBounds(new Rect(origSender.RenderSize));

            // Only inertial motion is stopped at the edge; a live drag can still leave the
            // container.
            if (e.IsInertial && !containingRect.Contains(shapeBounds))
            {
                e.Complete();
            }

            e.Handled = true;
        }

        private void ZAM3DCanvas_ManipulationInertiaStarting(object sender, System.Windows.Input.ManipulationInertiaStartingEventArgs e) {
            // This value is in units per millisecond squared, so flicks coast far.
            e.TranslationBehavior.DesiredDeceleration = 0.0001;
            e.ExpansionBehavior.DesiredDeceleration = 0.0001;
            e.RotationBehavior.DesiredDeceleration = 0.0001;

            e.Handled = true;
        }
    }
}
