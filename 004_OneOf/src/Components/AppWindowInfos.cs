namespace OneOf.Components
{
    /// <summary>
    /// Saved placement of a device tile's own window. AutoClosed is true while the window is open or was closed
    /// by the application rather than the user, so the window is opened again at the next start.
    /// </summary>
    public class AppWindowInfos
    {
        public bool AutoClosed { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
