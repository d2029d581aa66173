namespace Fenvodex.Controls
{
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// The app's pivot: the platform <see cref="Pivot"/> (ItemsSource, ItemTemplate, SelectedIndex,
    /// SelectedItem, PivotItemLoading), named so the views can style it as their own control.
    /// </summary>
    public class FenvodexPivot : Pivot
    {
    }
}
