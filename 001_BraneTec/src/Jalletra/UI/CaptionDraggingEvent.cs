/*
 * Delegate type for handlers that receive a sender and CaptionDraggingEventArgs.
 */
using System.Windows.Forms;

namespace Jalletra.UI
{
	internal delegate void CaptionDraggingEvent(object sender, CaptionDraggingEventArgs e);
}
