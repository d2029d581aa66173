namespace Fenvodex.Controls
{
    using System;

    /// <summary>
    /// A container that tells the <see cref="FenvodexImage"/>s inside it whether to show their images
    /// (e.g. only the visible tab of a pivot shows them; the others unload theirs to save memory).
    /// </summary>
    public interface IFenvodexImageParent
    {
        event EventHandler<FenvodexImageParentStateChangedEventArgs> ShouldShowChanged;

        bool ShouldShowImages { get; }
    }
}
