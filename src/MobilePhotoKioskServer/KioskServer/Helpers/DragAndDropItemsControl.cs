using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace MobilePhotoKioskServer.KioskServer.Helpers
{
    /// <summary>
    /// Items control whose item containers can be dragged onto each other to reorder the Items
    /// collection; only items whose DataContext is a T can be dragged or dropped on.
    /// </summary>
    public class DragAndDropItemsControl<T> : System.Windows.Controls.ItemsControl where T : class
    {
        Point dragStartPoint;
        T src;

        /// <summary>
        /// Walks up the visual tree until an ancestor of type TP is found; returns null when the
        /// root is reached without a match.
        /// </summary>
        static TP findVisualParent<TP>(DependencyObject child) where TP : DependencyObject
        {

            DependencyObject parentObject = VisualTreeHelper.GetParent(child);

            //we've reached the end of the tree
            if (parentObject == null) return null;

            //check if the parent matches the type we're looking for
            TP parent = parentObject as TP;
            if (parent != null)
                return parent;
            else
                return findVisualParent<TP>(parentObject);
        }

        public DragAndDropItemsControl()
        {
            ModifyStyle();
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ListBoxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ListBoxItem;
        }

        /// <summary>
        /// Runs once from the constructor, so Background is read before any XAML value is applied
        /// and the border gets whatever Background held at construction.
        /// </summary>
        public void ModifyStyle()
        {

            // If its already an ItemsControl then, I want it drag-reorderable; implement by adding handlers to the 
            // ListBoxItem's PreviewLeftMouse Down/Up, Mouse Drag, and Drop events which bubble up from child controls.

            this.PreviewMouseMove += new MouseEventHandler(ListBox_PreviewMouseMove);

            // This transparent Border background allows you to drag reorder by clicking "whitespace" 
            // in a ListBox itemscontrol and not have it activate the containing window, EG: "click and drag in empty space" UI

            // We need to use FrameworkElementFactory because the ListBoxItem template is already defined - 
            // especially because ListBoxItem's control template from generic.xaml uses a {TemplateBinding Border.Background}
            // to set its own backing control's value, so that overrides our styling attempts and we need to do it manually.
            FrameworkElementFactory fefBorder = new FrameworkElementFactory(typeof(Border));
            fefBorder.Name = "ListBoxItemBorder";
            // Sets this user control's background color from <local:ListBoxReorder.Background/>
            fefBorder.SetValue(Border.BackgroundProperty, this.Background);

            FrameworkElementFactory fefCP = new FrameworkElementFactory(typeof(ContentPresenter));
            fefCP.Name = "ListBoxItemContentPresenter";
            fefCP.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(ContentControl.ContentProperty));
            fefCP.SetValue(ContentPresenter.ContentTemplateProperty, new TemplateBindingExtension(ContentControl.ContentTemplateProperty));
            fefBorder.AppendChild(fefCP);

            // Replacing ItemContainerStyle drops any style set earlier; a style assigned later in
            // XAML would remove the drag handlers and the AllowDrop setter.
            this.ItemContainerStyle = new Style(typeof(System.Windows.Controls.ListBoxItem));
            
            this.ItemContainerStyle.Setters.Add(new EventSetter(ListBoxItem.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(ListBoxItem_PreviewMouseLeftButtonDown)));
            this.ItemContainerStyle.Setters.Add(new EventSetter(ListBoxItem.DropEvent, new DragEventHandler(ListBoxItem_Drop)));
            this.ItemContainerStyle.Setters.Add(new Setter(ListBoxItem.AllowDropProperty, true));
            // The template has only a border and a content presenter, so selection and focus
            // visuals of the default item template are not shown.
            this.ItemContainerStyle.Setters.Add(new Setter(ListBoxItem.TemplateProperty, new ControlTemplate()
            {
                VisualTree = fefBorder

            }));
        }

        void ListBox_PreviewMouseMove(object sender, MouseEventArgs e)
        {

            // Get the current mouse position
            Point mousePos = e.GetPosition(null);
            // Both positions are taken relative to the window (GetPosition(null)), so they stay
            // comparable even if the list scrolls between press and move.
            Vector diff = dragStartPoint - mousePos;
            var x = e.GetPosition(null);
            System.Diagnostics.Debug.WriteLine(mousePos);
            System.Diagnostics.Debug.WriteLine(diff);
            System.Diagnostics.Debug.WriteLine(x);
            Debug.WriteLine("preview mouse move");
            // A drag starts only after the pointer passes the system minimum drag distance, so a
            // plain click still selects without starting a drag.
            if (e.LeftButton == MouseButtonState.Pressed &&
                (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                 Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance))
            {
                Debug.Print("to drag");
                // Find the data behind the ListBoxItem
                if (src != null)
                {
                    // Initialize the drag & drop operation
                    DataObject dragData = new DataObject("T", src);
                    // DoDragDrop blocks until the drop completes, so the drop handler runs while
                    // src still holds the dragged item; clearing it afterwards keeps the next move
                    // from restarting a drag.
                    DragDrop.DoDragDrop((DependencyObject)sender, dragData, DragDropEffects.Move);
                    src = null; 
                }
            }

        }

        /// <summary>
        /// Records the pressed item and position on every press; src stays null when the item's
        /// DataContext is not a T.
        /// </summary>
        void ListBoxItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var item = sender as ListBoxItem;
            src = item.DataContext as T;
            // Store the mouse position
            dragStartPoint = e.GetPosition(null);
            Debug.WriteLine("spré mouse left button down");
        }



        void ListBoxItem_Drop(object sender, DragEventArgs e)
        {
            Debug.WriteLine("drop");
            if (sender is ListBoxItem)
            {
                Debug.WriteLine("asd");
                var target = ((ListBoxItem)(sender)).DataContext as T;
                // Dropping on itself, with no recorded source or on a target that is not a T is
                // ignored.
                if (src == null || target == null || src.Equals(target))
                    return;

                move(src, Items.IndexOf(src), Items.IndexOf(target));
            }
        }

        /// <summary>
        /// Moves source from sourceIndex to targetIndex by inserting a copy first and then removing
        /// the old entry. Moving down, the insert goes after the target so the item lands after it
        /// once the original is removed; e.g. 0 to 2 in [A,B,C] gives [A,B,C,A] then [B,C,A].
        /// Moving up, the insert shifts the original one place, hence RemoveAt(sourceIndex + 1);
        /// e.g. 2 to 0 in [A,B,C] gives [C,A,B,C] then [C,A,B].
        /// </summary>
        void move(T source, int sourceIndex, int targetIndex)
        {
            Debug.Print("luija");
            if (sourceIndex < targetIndex)
            {
                Debug.Print("luija2");
                Items.Insert(targetIndex + 1, source);
                Items.RemoveAt(sourceIndex);
            }
            else
            {
                Debug.Print("luija3");
                if (sourceIndex >= Items.Count + 1)
                {
                    Items.Insert(targetIndex, source);
                    Items.RemoveAt(sourceIndex + 1);
                }
                else
                {
                    Items.Insert(targetIndex, source);
                    Items.RemoveAt(sourceIndex + 1);
                }
            }
        }
    }
}
