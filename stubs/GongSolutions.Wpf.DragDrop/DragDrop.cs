// Stand-in for GongSolutions.Wpf.DragDrop (not served here): the drop-target contract the view
// models implement. Called members only.
using System.Collections;
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>What is being dragged and where it comes from.</summary>
    public interface IDragInfo
    {
        IEnumerable SourceCollection { get; }
    }

    /// <summary>The state of a drag over a drop target.</summary>
    public interface IDropInfo
    {
        object Data { get; set; }
        IDragInfo DragInfo { get; }
        object TargetItem { get; }
        IEnumerable TargetCollection { get; }
        DragDropEffects Effects { get; set; }
    }

    /// <summary>Implemented by a view model that accepts drops.</summary>
    public interface IDropTarget
    {
        void DragOver(IDropInfo dropInfo);
        void Drop(IDropInfo dropInfo);
    }
}
