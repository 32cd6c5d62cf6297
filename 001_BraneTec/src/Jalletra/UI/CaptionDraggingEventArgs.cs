/*
 * Event data carrying a width and height for a caption drag; the parameterless constructor leaves
 * both at zero until set.
 */
using System;

namespace Jalletra.UI
{
    class CaptionDraggingEventArgs : EventArgs
    {
        int width;
        int height;

        public CaptionDraggingEventArgs() { }

        public CaptionDraggingEventArgs(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int Width { get => width; set => width = value; }
        public int Height { get => height; set => height = value; }
    }
}
