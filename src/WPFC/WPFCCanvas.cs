/*
 * Canvas subclass whose render pass only runs the base Canvas rendering.
 */
namespace WPFC
{
    using System.Windows.Controls;
    using System.Windows.Media;

    public class WPFCCanvas : Canvas
    {
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
        }
    }
}
